/*
 * Pairs a sender with its event arguments as read-only properties.
 */
namespace UniRx {
    public interface IEventPattern<TSender, TEventArgs> {
        TSender Sender { get; }
        TEventArgs EventArgs { get; }
    }
}
