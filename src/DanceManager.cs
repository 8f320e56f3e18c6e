/*
 * Keeps one scene-wide Animation and a clip table. danceChange only sets the clip by index, and
 * Play enables the component and starts that clip.
 */
using UnityEngine;

public class DanceManager : MonoBehaviour
{
    public static DanceManager instance;
    public Animation murAnim;

    public AnimationClip[] animationClips;



    private void Awake()
    {
        instance = this;
    }

    public void Play()
    {

        murAnim.enabled = true;
        murAnim.Play();

    }

    public void danceChange(int num)
    {
        murAnim.clip = animationClips[num];
    }


}
