/*
 * Plays a flash-and-burst drop animation every time the object is enabled, then deactivates
 * itself. InnerPlay makes both sprites invisible and runs a DOTween sequence on White and then
 * Bust. It plays the sound at 0.3 s, shows DropEnd at 0.5 s and disables the object at 1.0 s.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class DropEffect : MonoBehaviour {
    public Transform Bust;
    public tk2dSprite BustSprite;

    public Transform White;
    public tk2dSprite WhiteSprite;

    public GameObject DropEnd;

    private Transform _thisTransform;

    private Sequence Seq;
    public AudioSource EffSound;

    private Ease FirstEase = Ease.Linear;

    public Transform thisTransform
    {
        get
        {
            if (_thisTransform == null)
            {
                _thisTransform = this.transform;
            }

            return _thisTransform;
        }
    }

    void OnEnable()
    {
        StartCoroutine(InnerPlay());
    }

    IEnumerator InnerPlay()
    {
        BustSprite.DOFade(0f, 0f);
        Bust.localScale = Vector3.one;
        WhiteSprite.DOFade(0f, 0f);
        White.localScale = Vector3.one;
        DropEnd.SetActive(false);

        Seq = DOTween.Sequence();
        Seq.Append(White.DOScale(new Vector3(1.6f, 1.6f, 1f), 0.45f)
            .SetEase(FirstEase)
            .OnStart(() =>
            {
                WhiteSprite.DOFade(1f, 0.25f)
                .SetEase(FirstEase);
            })
            .OnComplete(() =>
            {
               
            }));

        Seq.Append(WhiteSprite.DOFade(0f, 0.05f)
           .OnStart(() =>
           {
               White.DOScale(new Vector3(1.45f, 1.45f, 1f), 0.05f);
           }));

        Seq.Append(Bust.DOScale(new Vector3(3.6f, 3.6f, 1f), 0.15f)
            .OnStart(() =>
            {
                // From() animates alpha from 1 back to its current value, which the reset set to
                // 0, so Bust appears and then fades out while it grows.
                BustSprite.DOFade(1f, 0.1f).From()
                    .SetDelay(0.05f);
            }));

        Seq.Play();

        yield return new WaitForSeconds(0.3f);
        EffSound.Play();

        // The three steps last 0.45 + 0.05 + 0.15 = 0.65 s. This waits 0.2 s, so DropEnd appears
        // at 0.5 s, when the Bust step starts.
        yield return new WaitForSeconds(Seq.Duration() - 0.45f);

        DropEnd.SetActive(true);

        yield return new WaitForSeconds(0.5f);

        this.gameObject.SetActive(false);
    }
}
