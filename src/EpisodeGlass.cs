/*
 * Shows the glass object for DisableTime seconds and schedules the opening sound on the audio
 * clock one second after the effect starts.
 */
using UnityEngine;
using System.Collections;

public class EpisodeGlass : EffectBase {
    public GameObject Glass;
    public float DisableTime;
    public AudioSource OpenSound;

    protected override IEnumerator EffectPlay() {
        OpenSound.PlayScheduled(AudioSettings.dspTime + 1f);
        Glass.SetActive(true);

        yield return new WaitForSeconds(DisableTime);

        Glass.SetActive(false);
    }
}
