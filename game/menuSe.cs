/*
 * Plays audioClip once per PlayAudio call, layered over any sound already playing.
 */
using UnityEngine;

public class menuSe : MonoBehaviour {
    public AudioClip audioClip;

    void Start () {
    }

    public void PlayAudio () {
        audio.PlayOneShot (audioClip);
    }
}
