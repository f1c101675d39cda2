/*
 * Lets a worker act on a dictionary surrogate selector and a streaming context.
 */
using System.Runtime.Serialization;
namespace FullInspector.Serializers.Formatter {
    public interface IFormatterWorker {
        void Work(DictionarySurrogateSelector surrogates, StreamingContext context);
    }
}
