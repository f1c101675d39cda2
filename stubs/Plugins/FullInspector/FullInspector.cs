// Stand-in for Full Inspector (an inspector and serializer plug-in): the behaviour base the game's
// scripts derive from, the serializer they name, the inspector attributes and the types that
// src/FullInspector's interfaces name. Scenes are built in code, so nothing is serialized or drawn.
using System;
using System.Runtime.Serialization;
using UnityEngine;

namespace FullInspector
{
    public abstract class BaseSerializer { }
    public sealed class FullSerializerSerializer : BaseSerializer { }

    /// <summary>A MonoBehaviour whose state the serializer would keep; its scripts' messages are their own.</summary>
    public abstract class BaseBehavior<TSerializer> : MonoBehaviour where TSerializer : BaseSerializer { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class InspectorCategoryAttribute : Attribute
    {
        public readonly string Category;
        public InspectorCategoryAttribute(string category) { Category = category; }
    }

    /// <summary>Marks a method the inspector shows as a button (the console's `call` reaches it).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class InspectorButtonAttribute : Attribute { }

    public class fiGraphMetadata { }
    public class InspectedProperty { }
    public class InspectedMethod { }
    public abstract class tkControlEditor { }
}

namespace FullInspector.Serializers.Formatter
{
    public class DictionarySurrogateSelector : SurrogateSelector { }
}
