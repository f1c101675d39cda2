/*
 * Asset type carrying a guid string, with static Save and Load entry points that take a path.
 */
using UnityEngine;

namespace Utage
{
    /// <summary>
    /// Guidを持つアセット
    /// </summary>
    public class GuidAsset : ScriptableObject
    {
        public string guid;
        public static void Save(string path, UnityEngine.Object asset)
        {
        }
        public static UnityEngine.Object Load(string path)
        {
            return null;
        }
    }
}
