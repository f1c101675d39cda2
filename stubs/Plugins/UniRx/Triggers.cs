// Stand-in for UniRx's triggers (UniRx.Triggers): hidden components that turn an object's Update
// and OnDestroy messages into observables.
using System;
using System.Reactive.Subjects;
using UnityEngine;

namespace UniRx.Triggers
{
    public class ObservableUpdateTrigger : MonoBehaviour
    {
        internal readonly Subject<Unit> update = new Subject<Unit>();
        void Update() { update.OnNext(Unit.Default); }
        void OnDestroy() { update.OnCompleted(); }
    }

    public class ObservableDestroyTrigger : MonoBehaviour
    {
        internal readonly AsyncSubject<Unit> destroyed = new AsyncSubject<Unit>();
        readonly System.Reactive.Disposables.CompositeDisposable disposables = new System.Reactive.Disposables.CompositeDisposable();
        internal void Add(IDisposable disposable) { disposables.Add(disposable); }
        void OnDestroy()
        {
            destroyed.OnNext(Unit.Default);
            destroyed.OnCompleted();
            disposables.Dispose();
        }
    }

    public static class ObservableTriggerExtensions
    {
        /// <summary>A value in every Update of the component's object, completing when it is destroyed.</summary>
        public static IObservable<Unit> UpdateAsObservable(this Component component)
        {
            return Observable.Own(Trigger<ObservableUpdateTrigger>(component.gameObject).update);
        }

        internal static T Trigger<T>(GameObject gameObject) where T : Component
        {
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }
    }
}
