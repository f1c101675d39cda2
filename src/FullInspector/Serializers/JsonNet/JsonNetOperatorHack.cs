using Newtonsoft.Json;
namespace FullInspector.Serializers.JsonNet {
    /// <summary>
    /// Holds the ISerializationOperator instance that is currently active for Json.NET
    /// serialization.
    /// </summary>
    public static class JsonNetOperatorHack {
        /// <summary>
        /// Static and shared, so set it before serialization starts, because every caller sees one
        /// value.
        /// </summary>
        public static ISerializationOperator ActivateOperator;
    }
}
