/*
 * Declares UniRx's own observable and observer contracts, plus connectable, keyed-group and
 * thread-aware variants. Subscribe and Connect each return an IDisposable handle.
 */
using System;

namespace UniRx {
    public interface IObservable<T> {
        IDisposable Subscribe(IObserver<T> observer);
    }

    public interface IObserver<T> {
        void OnCompleted();
        void OnError(Exception error);
        void OnNext(T value);
    }

    public interface IConnectableObservable<T> : IObservable<T> {
        IDisposable Connect();
    }

    public interface IGroupedObservable<TKey, TElement> : IObservable<TElement> {
        TKey Key { get; }
    }

    public interface IOptimizedObservable<T> : IObservable<T> {
        bool IsRequiredSubscribeOnCurrentThread();
    }
}
