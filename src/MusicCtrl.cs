/*
 * Plays one-shot sound effects on audioSource from the clip array and owns the background source.
 * NoMusic stops the background and sets a flag that makes both Play_Audio overloads do nothing,
 * until Can_Music clears the flag and restarts the background.
 */
using UnityEngine;
using DG.Tweening;

public class MusicCtrl : MonoBehaviour
{
    public static MusicCtrl Instance;
    public AudioSource audioSource;
    public AudioSource bgm_audio;
    
    public AudioClip[] clip;

    bool No_Music;
    void Awake()
    {
        Instance = this;
    }

    public void NoMusic()
    {
        bgm_audio.Stop();
        No_Music = true;
    }

    public void Can_Music()
    {
        No_Music = false;
        bgm_audio.Play();
    }
    public void Play_Audio(int index)
    {
        // Any exception here, such as an index outside clip, is swallowed, so a bad index clears
        // the current clip and plays nothing.
        try
        {
            if(No_Music)
            {
                return;
            }
            audioSource.clip = null;
            audioSource.clip = clip[index];
            audioSource.Play();
            CancelInvoke("End_Audio");
        }
        catch
        {

        }
        
    }

    /// <summary>
    /// Unlike the untimed overload this one has no try block, so an index outside clip throws;
    /// time_end is the number of seconds until End_Audio stops the clip.
    /// </summary>
    public void Play_Audio(int index,float time_end)
    {
        if(No_Music)
        {
            return;
        }
        audioSource.clip = null;
        audioSource.clip = clip[index];
        audioSource.Play();
        // Invoke calls End_Audio by name, so renaming that method stops the timed stop. An earlier
        // clip's pending stop is cancelled first, so it cannot cut this one short.
        CancelInvoke("End_Audio");
        Invoke("End_Audio",time_end);
    }


    public void End_Audio()
    {
        audioSource.Stop();
        audioSource.clip = null;
    }


    public void Change_Audio_Value(float value)
    {
        audioSource.volume = value;
    }

    public void Change_Bgm_Value(float value)
    {
        bgm_audio.volume = value;
    }


    void Start()
    {
    }

    void Update()
    {
        
    }
}
