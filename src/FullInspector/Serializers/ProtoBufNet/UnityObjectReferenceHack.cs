/*
 * An internal static slot holding one serialization operator, which is shared by every caller in
 * this assembly.
 */
using ProtoBuf;
using UnityEngine;
namespace FullInspector.Serializers.ProtoBufNet {
	internal static class UnityObjectReferenceHack {
		public static ISerializationOperator ActiveOperator;
	}
}
