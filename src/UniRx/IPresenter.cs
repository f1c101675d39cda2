/*
 * A presenter contract that links a presenter to a parent and its GameObject, with setup hooks.
 */
using UnityEngine;

namespace UniRx {
    public interface IPresenter {
        IPresenter Parent { get; }
        GameObject gameObject { get; }
        void RegisterParent(IPresenter parent);
        void InitializeCore();
        void StartCapturePhase();
        void Awake();
    }
}
