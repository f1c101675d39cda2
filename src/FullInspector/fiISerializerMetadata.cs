/*
 * Describes a serializer: its identifying GUID and type, plus the annotation types that opt
 * members into serialization or out of it.
 */
using System;

namespace FullInspector {
    public interface fiISerializerMetadata {
        Guid SerializerGuid {
            get;
        }

        Type SerializerType {
            get;
        }

        Type[] SerializationOptInAnnotationTypes {
            get;
        }

        Type[] SerializationOptOutAnnotationTypes {
            get;
        }
    }
}
