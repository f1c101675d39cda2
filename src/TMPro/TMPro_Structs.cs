/*
 * Plain data structs for text layout: link ranges, mesh buffers, page bounds, sprite positions,
 * per-vertex attributes and tag spans. None of them has behaviour.
 */
using UnityEngine;

namespace TMPro {
    public struct TMP_LinkInfo {
        public int hashCode;
        public int firstCharacterIndex;
        public int lastCharacterIndex;
        public int characterCount;
    }

    /// <summary>
    /// Every member is an array reference, so copying this struct copies the references and both
    /// copies share the same arrays.
    /// </summary>
    public struct TMP_MeshInfo {
        public Vector3[] vertices;
        public Vector2[] uv0s;
        public Vector2[] uv2s;
        public Color32[] vertexColors;
        public Vector3[] normals;
        public Vector4[] tangents;
        public UIVertex[] uiVertices;
        /// <summary>
        /// A jagged array; each inner array is sized on its own, and all of them are null until
        /// assigned.
        /// </summary>
        public UIVertex[][] meshArrays;
    }

    public struct TMP_PageInfo {
        public int firstCharacterIndex;
        public int lastCharacterIndex;
        public float ascender;
        public float baseLine;
        public float descender;
    }

    public struct TMP_SpriteInfo {
        public int spriteIndex;
        public int characterIndex;
        public int vertexIndex;
    }

    public struct TMP_Vertex {
        public Vector3 position;
        public Vector2 uv;
        public Vector2 uv2;
        public Color32 color;
        public Vector3 normal;
        public Vector4 tangent;
    }

    /// <summary>
    /// Identifies a tag by its start index, its length and a hash code.
    /// </summary>
    public struct TagAttribute {
        public int startIndex;
        public int length;
        public int hashCode;
    }
}
