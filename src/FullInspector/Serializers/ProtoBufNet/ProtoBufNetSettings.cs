namespace FullInspector.Serializers.ProtoBufNet {
    /// <summary>
    /// Both values are const and get compiled into calling assemblies, so changing them requires
    /// rebuilding those assemblies.
    /// </summary>
    public static class ProtoBufNetSettings {
        /// <summary>
        /// The name of the precompiled serializer data type.
        /// </summary>
        public const string PrecompiledSerializerTypeName
            = "ProtoBufNetPrecompiledSeriaizer";
        /// <summary>
        /// If true, then the FullInspector asset post processor will deal with automatic
        /// compilation of the proto-buf-net model file.
        /// </summary>
        public const bool AutomaticDllRecompilation = true;
    }
}
