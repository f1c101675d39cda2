/*
 * Receives progress reports of a given value type.
 */
namespace UniRx {
    public interface IProgress<T> {
        void Report(T value);
    }
}
