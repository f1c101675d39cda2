// Stand-in for UniRx: the main-thread dispatcher, a hidden object kept across scenes whose Update
// and coroutines carry UniRx's frame-bound work on the engine's loop, and the main-thread
// scheduler, whose work runs from the engine's main-thread queue and whose waits are game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Disposables;
using UnityEngine;
using UnityEngine.Headless;
using RxScheduler = System.Reactive.Concurrency.IScheduler;

namespace UniRx
{
    public sealed class MainThreadDispatcher : MonoBehaviour
    {
        static MainThreadDispatcher instance;
        readonly List<Action> updates = new List<Action>();

        /// <summary>Made on first use, on the main thread.</summary>
        static MainThreadDispatcher Instance
        {
            get
            {
                if (instance == null)
                {
                    var go = new GameObject("MainThreadDispatcher");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<MainThreadDispatcher>();
                }
                return instance;
            }
        }

        internal static Coroutine Run(IEnumerator routine) { return Instance.StartCoroutine(routine); }

        /// <summary>Calls onFrame with a frame count, 0 first, in every Update until disposed.</summary>
        internal static IDisposable EveryUpdate(Action<long> onFrame)
        {
            long frame = 0;
            Action tick = () => onFrame(frame++);
            var list = Instance.updates;
            list.Add(tick);
            return Disposable.Create(() => list.Remove(tick));
        }

        void Update()
        {
            foreach (var tick in updates.ToArray())
            {
                try { tick(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    sealed class MainThreadScheduler : RxScheduler
    {
        internal static readonly MainThreadScheduler Instance = new MainThreadScheduler();
        static readonly DateTimeOffset origin = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);

        /// <summary>Game time, so timers and delays follow the engine's clock.</summary>
        public DateTimeOffset Now { get { return origin.AddSeconds(Time.time); } }

        public IDisposable Schedule<TState>(TState state, Func<RxScheduler, TState, IDisposable> action)
        {
            return Schedule(state, TimeSpan.Zero, action);
        }

        public IDisposable Schedule<TState>(TState state, DateTimeOffset dueTime, Func<RxScheduler, TState, IDisposable> action)
        {
            return Schedule(state, dueTime - Now, action);
        }

        /// <summary>Work due now runs from the main-thread queue at the next frame; later work waits
        /// in a coroutine of the dispatcher.</summary>
        public IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<RxScheduler, TState, IDisposable> action)
        {
            var work = new SingleAssignmentDisposable();
            Action run = () => { if (!work.IsDisposed) work.Disposable = action(this, state); };
            if (dueTime <= TimeSpan.Zero) Engine.Post(run);
            else
            {
                Action wait = () => { if (!work.IsDisposed) MainThreadDispatcher.Run(After((float)dueTime.TotalSeconds, run)); };
                if (Engine.IsMainThread) wait(); else Engine.Post(wait);
            }
            return work;
        }

        static IEnumerator After(float seconds, Action run)
        {
            yield return new WaitForSeconds(seconds);
            run();
        }
    }
}
