/*
 * Scheduling contracts: a base scheduler with a current time and immediate or delayed actions,
 * plus optional long-running, periodic and queueing capabilities. Every scheduling call returns an
 * IDisposable, except queueing, which takes an ICancelable instead.
 */
using System;

namespace UniRx {
    public interface ICancelable : IDisposable {
        bool IsDisposed { get; }
    }

    public interface IScheduler {
        DateTimeOffset Now { get; }
        IDisposable Schedule(Action action);
        IDisposable Schedule(TimeSpan dueTime, Action action);
    }

    public interface ISchedulerLongRunning {
        IDisposable ScheduleLongRunning(Action<ICancelable> action);
    }

    public interface ISchedulerPeriodic {
        IDisposable SchedulePeriodic(TimeSpan period, Action action);
    }

    public interface ISchedulerQueueing {
        void ScheduleQueueing<T>(ICancelable cancel, T state, Action<T> action);
    }
}
