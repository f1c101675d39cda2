using ProtoBuf.Meta;

namespace FullInspector.Serializers.ProtoBufNet {
    /// <summary>
    /// This is implemented by the type that handles generating code for serializers registryed
    /// with the FullInspector ProtoBuf.net serializer.
    /// </summary>
    public interface IProtoModelWorker {
        /// <summary>
        /// Mutates the given RuntimeTypeModel in place and returns nothing.
        /// </summary>
        void Work(RuntimeTypeModel model);
    }
}
