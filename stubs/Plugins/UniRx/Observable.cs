// Stand-in for UniRx (Reactive Extensions for Unity): the parts src/UniRx lacks. The operators hand
// on to System.Reactive, src/UniRx's own IObservable, IObserver and IScheduler adapted to it; what is
// tied to the engine (coroutines, frames, the main thread) runs on MainThreadDispatcher.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.Headless;
using UniRx.Triggers;
using Rx = System.Reactive.Linq.Observable;
using RxScheduler = System.Reactive.Concurrency.IScheduler;

namespace UniRx
{
    public struct Unit
    {
        public static readonly Unit Default = new Unit();
        public override string ToString() { return "()"; }
    }

    /// <summary>A UniRx observable over a System.Reactive one.</summary>
    class RxObservable<T> : IObservable<T>
    {
        internal readonly System.IObservable<T> rx;
        public RxObservable(System.IObservable<T> rx) { this.rx = rx; }
        public IDisposable Subscribe(IObserver<T> observer)
        {
            return System.ObservableExtensions.Subscribe(rx, observer.OnNext, observer.OnError, observer.OnCompleted);
        }
    }

    sealed class RxConnectable<T> : RxObservable<T>, IConnectableObservable<T>
    {
        internal readonly System.Reactive.Subjects.IConnectableObservable<T> connectable;
        public RxConnectable(System.Reactive.Subjects.IConnectableObservable<T> c) : base(c) { connectable = c; }
        public IDisposable Connect() { return connectable.Connect(); }
    }

    sealed class RxObserver<T> : IObserver<T>
    {
        readonly System.IObserver<T> rx;
        public RxObserver(System.IObserver<T> rx) { this.rx = rx; }
        public void OnNext(T value) { rx.OnNext(value); }
        public void OnError(Exception error) { rx.OnError(error); }
        public void OnCompleted() { rx.OnCompleted(); }
    }

    /// <summary>A UniRx scheduler over a System.Reactive one.</summary>
    sealed class RxSchedulerAdapter : IScheduler
    {
        internal readonly RxScheduler rx;
        public RxSchedulerAdapter(RxScheduler rx) { this.rx = rx; }
        public DateTimeOffset Now { get { return rx.Now; } }
        public IDisposable Schedule(Action action) { return System.Reactive.Concurrency.Scheduler.Schedule(rx, action); }
        public IDisposable Schedule(TimeSpan dueTime, Action action) { return System.Reactive.Concurrency.Scheduler.Schedule(rx, dueTime, action); }
    }

    /// <summary>The thread pool, each piece of work counted as the engine's background work from queued to done,
    /// so that the frames keep to real time while it is pending; a wait (dueTime) is not counted.</summary>
    sealed class CountedThreadPool : RxScheduler
    {
        internal static readonly CountedThreadPool Instance = new CountedThreadPool();
        static readonly RxScheduler pool = System.Reactive.Concurrency.ThreadPoolScheduler.Instance;

        public DateTimeOffset Now { get { return pool.Now; } }

        public IDisposable Schedule<TState>(TState state, Func<RxScheduler, TState, IDisposable> action)
        {
            var work = new System.Reactive.Disposables.SingleAssignmentDisposable();
            Engine.BeginBackground();
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                try { if (!work.IsDisposed) work.Disposable = action(this, state); }
                finally { Engine.EndBackground(); }
            });
            return work;
        }

        public IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<RxScheduler, TState, IDisposable> action)
        {
            if (dueTime <= TimeSpan.Zero) return Schedule(state, action);
            return pool.Schedule(state, dueTime, (_, s) => Schedule(s, action));
        }

        public IDisposable Schedule<TState>(TState state, DateTimeOffset dueTime, Func<RxScheduler, TState, IDisposable> action)
        {
            return Schedule(state, dueTime - Now, action);
        }
    }

    public static class Scheduler
    {
        public static IScheduler ThreadPool { get; } = new RxSchedulerAdapter(CountedThreadPool.Instance);
        /// <summary>Runs work on the engine's main thread; waits are in game time.</summary>
        public static IScheduler MainThread { get; } = new RxSchedulerAdapter(MainThreadScheduler.Instance);
    }

    public sealed class CompositeDisposable : ICancelable
    {
        readonly System.Reactive.Disposables.CompositeDisposable items = new System.Reactive.Disposables.CompositeDisposable();
        /// <summary>Once disposed, whatever is added is disposed at once.</summary>
        public void Add(IDisposable item) { items.Add(item); }
        public void Dispose() { items.Dispose(); }
        public bool IsDisposed { get { return items.IsDisposed; } }
    }

    public static class DisposableExtensions
    {
        /// <summary>Disposes the subscription when the object is destroyed.</summary>
        public static T AddTo<T>(this T disposable, GameObject gameObject) where T : IDisposable
        {
            if (gameObject == null) disposable.Dispose();
            else ObservableTriggerExtensions.Trigger<ObservableDestroyTrigger>(gameObject).Add(disposable);
            return disposable;
        }
    }

    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source) { return Subscribe(source, Ignore, Unhandled, Nothing); }
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext) { return Subscribe(source, onNext, Unhandled, Nothing); }
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action onCompleted) { return Subscribe(source, onNext, Unhandled, onCompleted); }
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError) { return Subscribe(source, onNext, onError, Nothing); }
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError, Action onCompleted)
        {
            return System.ObservableExtensions.Subscribe(Observable.AsRx(source), onNext, onError, onCompleted);
        }

        static void Ignore<T>(T value) { }
        static void Nothing() { }
        /// <summary>An error nobody handles is logged, as the engine logs an exception thrown by a script.</summary>
        static void Unhandled(Exception e) { Debug.LogException(e); }
    }

    public static class Observable
    {
        internal static System.IObservable<T> AsRx<T>(IObservable<T> source)
        {
            var own = source as RxObservable<T>;
            return own != null ? own.rx : Rx.Create<T>(o => source.Subscribe(new RxObserver<T>(o)));
        }
        internal static IObservable<T> Own<T>(System.IObservable<T> rx) { return new RxObservable<T>(rx); }
        static RxScheduler AsRx(IScheduler scheduler) { return ((RxSchedulerAdapter)scheduler).rx; }

        /// <summary>A frame count (0 first) in every Update of the dispatcher.</summary>
        public static IObservable<long> EveryUpdate() { return Own(Rx.Create<long>(o => MainThreadDispatcher.EveryUpdate(o.OnNext))); }

        /// <summary>Fires once after the game time has passed, on the main thread.</summary>
        public static IObservable<long> Timer(TimeSpan dueTime) { return Own(Rx.Timer(dueTime, MainThreadScheduler.Instance)); }

        public static IObservable<T> Return<T>(T value, IScheduler scheduler) { return Own(Rx.Return(value, AsRx(scheduler))); }
        public static IObservable<T> Start<T>(Func<T> function, IScheduler scheduler) { return Own(Rx.Start(function, AsRx(scheduler))); }
        public static IObservable<T> ToObservable<T>(this IEnumerable<T> source) { return Own(Rx.ToObservable(source)); }
        public static IObservable<T> ToObservable<T>(this IEnumerable<T> source, IScheduler scheduler) { return Own(Rx.ToObservable(source, AsRx(scheduler))); }

        /// <summary>Runs the coroutine on the dispatcher when subscribed; one value and completion when it ends
        /// (with publishEveryYield, a value at every yield too). Disposing stops it.</summary>
        public static IObservable<Unit> FromCoroutine(Func<IEnumerator> coroutine, bool publishEveryYield = false)
        {
            return Own(Rx.Create<Unit>(o =>
            {
                var cancel = new System.Reactive.Disposables.BooleanDisposable();
                MainThreadDispatcher.Run(RunCoroutine(coroutine(), o, publishEveryYield, cancel));
                return cancel;
            }));
        }

        static IEnumerator RunCoroutine(IEnumerator routine, System.IObserver<Unit> observer, bool publishEveryYield, System.Reactive.Disposables.ICancelable cancel)
        {
            while (!cancel.IsDisposed)
            {
                bool more;
                try { more = routine.MoveNext(); }
                catch (Exception e) { observer.OnError(e); yield break; }
                if (!more)
                {
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                    yield break;
                }
                if (publishEveryYield) observer.OnNext(Unit.Default);
                yield return routine.Current;
            }
        }

        /// <summary>A coroutine that subscribes and ends when the sequence ends; an error is thrown in it.</summary>
        public static Coroutine StartAsCoroutine<T>(this IObservable<T> source, CancellationToken cancel = default(CancellationToken))
        {
            return MainThreadDispatcher.Run(WaitForEnd(AsRx(source), cancel));
        }

        static IEnumerator WaitForEnd<T>(System.IObservable<T> source, CancellationToken cancel)
        {
            bool done = false;
            Exception error = null;
            using (System.ObservableExtensions.Subscribe(source, _ => { }, e => { error = e; done = true; }, () => done = true))
                while (!done && !cancel.IsCancellationRequested) yield return null;
            if (error != null) throw error;
        }

        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate) { return Own(Rx.Where(AsRx(source), predicate)); }
        public static IObservable<TR> Select<T, TR>(this IObservable<T> source, Func<T, TR> selector) { return Own(Rx.Select(AsRx(source), selector)); }
        public static IObservable<T> First<T>(this IObservable<T> source) { return Own(Rx.FirstAsync(AsRx(source))); }
        public static IObservable<T> Repeat<T>(this IObservable<T> source) { return Own(Rx.Repeat(AsRx(source))); }
        public static IObservable<IList<T>> Buffer<T>(this IObservable<T> source, int count) { return Own(Rx.Buffer(AsRx(source), count)); }
        public static IObservable<T> Scan<T>(this IObservable<T> source, Func<T, T, T> accumulator) { return Own(Rx.Scan(AsRx(source), accumulator)); }
        public static IConnectableObservable<T> Publish<T>(this IObservable<T> source) { return new RxConnectable<T>(Rx.Publish(AsRx(source))); }
        public static IObservable<T> RefCount<T>(this IConnectableObservable<T> source) { return Own(Rx.RefCount(((RxConnectable<T>)source).connectable)); }

        /// <summary>Delays each value by game time, delivering it on the main thread.</summary>
        public static IObservable<T> Delay<T>(this IObservable<T> source, TimeSpan dueTime) { return Own(Rx.Delay(AsRx(source), dueTime, MainThreadScheduler.Instance)); }
        public static IObservable<T> ObserveOn<T>(this IObservable<T> source, IScheduler scheduler) { return Own(Rx.ObserveOn(AsRx(source), AsRx(scheduler))); }
        public static IObservable<T> ObserveOnMainThread<T>(this IObservable<T> source) { return ObserveOn(source, Scheduler.MainThread); }

        /// <summary>On an error of that type: calls onError and subscribes again; other errors pass on.</summary>
        public static IObservable<T> OnErrorRetry<T, TException>(this IObservable<T> source, Action<TException> onError) where TException : Exception
        {
            System.IObservable<T> retrying = null;
            retrying = Rx.Catch(AsRx(source), (TException e) => { onError(e); return retrying; });
            return Own(retrying);
        }

        /// <summary>Subscribes again each time the source completes, until the object is destroyed.</summary>
        public static IObservable<T> RepeatUntilDestroy<T>(this IObservable<T> source, GameObject target)
        {
            return Own(Rx.TakeUntil(Rx.Repeat(AsRx(source)), ObservableTriggerExtensions.Trigger<ObservableDestroyTrigger>(target).destroyed));
        }
    }
}
