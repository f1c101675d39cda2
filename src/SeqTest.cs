/*
 * Plays three moves one after another from the inspector context menu, each lasting one second.
 */
using DG.Tweening;
using UnityEngine;

public class SeqTest : MonoBehaviour {

    public Transform OB1;

    [ContextMenu("Play")]
    public void Play()
    {
        Sequence seq = DOTween.Sequence();

        seq.Append(transform.DOMoveX(3, 1));
        seq.Append(transform.DOMoveY(3, 1));
        seq.Append(OB1.DOMoveX(7, 1));

        // Appended tweens run in order, so the whole sequence takes three seconds.
        seq.Play();
    }
}
