/*
 * Holds one scene-wide audio source and a clip table. MusicChange disables the source and swaps in
 * a clip by index, and Play re-enables the source and starts that clip.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;
    public AudioSource audioSource;
    public AudioClip[] audioClips;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        audioSource.enabled = false;
    }

    public void Play()
    {
        audioSource.enabled = true;
        audioSource.Play();
    }

    public void MusicChange(int num)
    {
        audioSource.enabled = false;
        audioSource.clip = audioClips[num];
    }
}
