/*
 * Plays BuffSound and shows the Effect child for 1.6 seconds, then hides it and waits one more
 * frame before EffectBase runs OnComplete.
 */
using UnityEngine;
using System.Collections;

public class BuffEffect : EffectBase {
    public GameObject Effect;
    public AudioSource BuffSound;

    private float Duration = 1.6f;

    protected override IEnumerator EffectPlay()
    {
        BuffSound.Play();
        Effect.SetActive(true);

        yield return new WaitForSeconds(Duration);

        Effect.SetActive(false);

        yield return null;
    }
}
