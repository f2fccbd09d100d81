using UnityEngine;

public class SoundController : MonoBehaviour
{
    public static SoundController instance;

    public AudioSource audioSource;

    /// <summary>
    /// One clip for each value of Sounds, in the enum's order.
    /// </summary>
    public AudioClip[] clips;

    void Awake()
    {
        instance = this;
    }

    public void PlaySound(Sounds sound)
    {
        audioSource.PlayOneShot(clips[(int)sound]);
    }
}
