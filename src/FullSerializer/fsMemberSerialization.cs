namespace FullSerializer
{
    /// <summary>
    /// What members should be serialized?
    /// </summary>
    public enum fsMemberSerialization
    {
        /// <summary>
        /// Members will only be serialized if they are annotated with the [fsProperty]
        /// attribute.
        /// </summary>
        OptIn = 0,

        /// <summary>
        /// Members will be serialized unless they are annotated with the
        /// [fsIgnore] attribute, or are otherwise ignored (such as compiler
        /// generated fields).
        /// </summary>
        OptOut = 1,

        /// <summary>
        /// Default behavior is to use the serializers underlying default,
        /// normally the same as OptOut.
        /// </summary>
        Default = 2
    }
}
