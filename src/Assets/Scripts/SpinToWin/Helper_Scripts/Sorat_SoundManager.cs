/*
 * Plays clips on three sources. PlayBG takes its clip from BG for BGAudio, while PlaySFX and
 * PlaySFX_SPIN take theirs from the same SFX array for separate sources, so a spin sound and
 * another effect can overlap. StopSFX stops both effect sources, and MuteUnmuteAudio sets all
 * three.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sorat_SoundManager : MonoBehaviour
{
    public static Sorat_SoundManager Inst;
    [SerializeField]
    public AudioClip[] BG;
    [SerializeField]
    AudioClip[] SFX;
    [SerializeField]
    public AudioSource BGAudio, SFXAudio;
    [SerializeField]
    public AudioSource SFXAdio_spin;
    void Awake()
    {
        // Only the first instance to wake becomes Inst; any later one keeps running but cannot be
        // reached through Inst.
        if (Inst == null)
        {
            Inst = this;
        }
    }
    public void PlayBG(int clipID)
    {
        BGAudio.clip = BG[clipID];
        BGAudio.Play();
    }
    private bool isStopBg;
    internal void StopBG()
    {
        BGAudio.Stop();
    }
    internal void StopSFX()
    {
        SFXAudio.Stop();
        SFXAdio_spin.Stop();
    }
    internal void PlaySFX(int clipID)
    {
        SFXAudio.clip = SFX[clipID];

        SFXAudio.Play();
    }
    internal void PlaySFX_SPIN(int clipID)
    {
        SFXAdio_spin.clip = SFX[clipID];

        SFXAdio_spin.Play();
    }

    internal void MuteUnmuteAudio(bool mute)
    {
        BGAudio.mute = mute;
        SFXAudio.mute = mute;
        SFXAdio_spin.mute = mute;
    }
}
