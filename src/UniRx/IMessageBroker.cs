/*
 * Publishes messages by type and hands out a typed observable to receive them.
 */
namespace UniRx {
    public interface IMessageBroker {
        void Publish<T>(T message);
        IObservable<T> Receive<T>();
    }
}
