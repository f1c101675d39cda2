/*
 * Observable values: a read-only form, and a writable one that hides Value with a setter.
 */
namespace UniRx {
    public interface IReadOnlyReactiveProperty<T> : IObservable<T> {
        T Value { get; }
    }

    public interface IReactiveProperty<T> : IReadOnlyReactiveProperty<T>, IObservable<T> {
        new T Value { get; set; }
    }
}
