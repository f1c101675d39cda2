/*
 * Plain enums for count-change status, frame-count timing, main-thread dispatch timing and
 * notification kind; the timing enums share Update, FixedUpdate and EndOfFrame at 0 to 2.
 */
namespace UniRx {
    public enum CountChangedStatus {
        Increment = 0,
        Decrement = 1,
        Empty = 2,
        Max = 3
    }

    public enum FrameCountType {
        Update = 0,
        FixedUpdate = 1,
        EndOfFrame = 2
    }

    public enum MainThreadDispatchType {
        Update = 0,
        FixedUpdate = 1,
        EndOfFrame = 2,
        GameObjectUpdate = 3,
        LateUpdate = 4
    }

    public enum NotificationKind {
        OnNext = 0,
        OnError = 1,
        OnCompleted = 2
    }
}
