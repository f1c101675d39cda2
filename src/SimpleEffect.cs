/*
 * Shows the Effect child for Duration seconds, then hides it; completion follows EffectBase.
 */
using UnityEngine;
using System.Collections;

public class SimpleEffect : EffectBase {

    public GameObject Effect;
    public float Duration;

    protected override IEnumerator EffectPlay()
    {
        Effect.SetActive(true);

        yield return new WaitForSeconds(Duration);

        Effect.SetActive(false);
    }
}
