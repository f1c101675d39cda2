/*
 * Restores stored graph metadata onto a given Unity object.
 */
using System;
using UnityEngine;
namespace FullInspector.Internal {
	public interface fiIGraphMetadataStorage {
		void RestoreData(UnityEngine.Object target);
	}
}
