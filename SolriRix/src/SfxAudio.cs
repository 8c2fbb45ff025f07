/*
 * Pooled one-shot sound player: Create makes a GameObject carrying this component, Awake gives it
 * a non-looping AudioSource, and Play activates the object and starts the clip. Once the source is
 * no longer playing, Update calls Stop, which deactivates the object and passes it to onRecycle so
 * the owner can put it back in its pool.
 */
using System;
using UnityEngine;

public class SfxAudio : MonoBehaviour
{
    public System.Action<SfxAudio> onRecycle;

    AudioSource m_audioSoure;
	
    public static SfxAudio Create()
    {
        GameObject go = new GameObject("SfxAudio");
        return go.AddComponent<SfxAudio>();
    }

    void Awake()
    {
        m_audioSoure = gameObject.AddComponent<AudioSource>();
        m_audioSoure.playOnAwake = false;
        m_audioSoure.loop = false;
    }

    public bool IsPlaying
    {
        get { return m_audioSoure.isPlaying; }
    }
	
    public void Play(AudioClip clip, float volume = 1)
    {
        gameObject.SetActive(true);
        m_audioSoure.volume = volume;
        m_audioSoure.clip = clip;
        m_audioSoure.Play();
    }

    public void Stop()
    {
        if (m_audioSoure.isPlaying)
        {
            m_audioSoure.Stop();
        }
        m_audioSoure.clip = null;
        gameObject.SetActive(false);
        if (onRecycle != null)
            onRecycle(this);
    }

    void Update()
    {
        if(!m_audioSoure.isPlaying)
        {
            Stop();
        }
    }
}
