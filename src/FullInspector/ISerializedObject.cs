/*
 * Contract for an object that saves its own state into string key and value lists plus Unity
 * object references, then restores it and flags that it did so.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace FullInspector {
    /// <summary>
    /// This type serializes itself.
    /// </summary>
    public interface ISerializedObject {
        void RestoreState();
        void SaveState();

        bool IsRestored { get; set; }

        List<UnityEngine.Object> SerializedObjectReferences { get; set; }
        List<string> SerializedStateKeys { get; set; }
        List<string> SerializedStateValues { get; set; }
    }
}
