/*
 * Scene audio singleton: Instance is whichever component last ran Awake, and it stays null until
 * one does. Background music plays on the attached AudioSource, and sound effects come from a pool
 * of SfxAudio children, each returned through RecycleSfx when its clip ends. Effects played with
 * isRepelBGM lower the music to a tenth of its volume while the count of them is above zero. Both
 * volumes are read from and saved to PlayerPrefs.
 */
using System.Collections.Generic;
using SolriRix.ObjectManage;
using UnityEngine;

namespace UIFw
{
    [RequireComponent(typeof (AudioListener), typeof (AudioSource))]
    public class AudioManager : MonoBehaviour
    {
        #region Property
        private static AudioManager m_instance;
        private AudioSource m_AudioSource;
        private float f_bgmVolume;
        private float f_sfxVolume;
        /// <summary>
        /// Count of music-lowering effects; the music stays at a tenth of its volume while this is
        /// above zero.
        /// </summary>
        private int n_repelSfxCount;

        public static AudioManager Instance
        {
            get { return m_instance; }
        }

        public AudioSource AudioSource
        {
            get { return m_AudioSource; }
        }

        #endregion

        List<GameObject> list_RemainAudio = new List<GameObject>();
        private ObjectPool<SfxAudio> m_sfxAudioPool;

        #region OVERRIDE FUNCS
        void Awake()
        {
            m_instance = this;

            m_AudioSource = GetComponent<AudioSource>();
            CheckAudioSource();
            
            f_bgmVolume = PlayerPrefs.GetFloat("BGSvolume", 1f);
            f_sfxVolume = PlayerPrefs.GetFloat("SFXvolume", 1f);
            n_repelSfxCount = 0;
            CheckRepelAudio();
            InitSfxPool();
        }

        private void InitSfxPool()
        {
            // The pool's create callback makes SfxAudio objects as children of this object, wired
            // to RecycleSfx.
            m_sfxAudioPool = new ObjectPool<SfxAudio>(20, OnCreateSfx, OnDestroySfx);
        }

        private SfxAudio OnCreateSfx()
        {
            SfxAudio sfx = SfxAudio.Create();
            sfx.onRecycle = RecycleSfx;
            var t = sfx.gameObject.transform;
            t.SetParent(this.transform);
            return sfx;
        }

        private void OnDestroySfx(SfxAudio sfx)
        {
            Destroy(sfx.gameObject);
        }

        private void RecycleSfx(SfxAudio sfx)
        {
            m_sfxAudioPool.Recycle(sfx);
            // Each recycle lowers the count by one, never below zero, and re-applies the music
            // volume.
            if (n_repelSfxCount > 0)
            {
                n_repelSfxCount--;
                CheckRepelAudio();
            }
        }

        void CheckRepelAudio()
        {
            if (n_repelSfxCount > 0)
            {
                // For example, a music volume of 0.8 drops to 0.08.
                m_AudioSource.volume = f_bgmVolume * 0.1f;
            }
            else
            {
                m_AudioSource.volume = f_bgmVolume;
            }
        }

        bool CheckAudioSource()
        {
            // The source is enabled only while it has a clip, so a null or failed load leaves the
            // music off.
            var isSource = m_AudioSource.clip != null;
            m_AudioSource.enabled = isSource;

            return isSource;
        }

        public void PlayBGM(string audioPath, bool loop = true)
        {
            // Cache defaults to false, so the clip comes from the cache only if another caller
            // cached this path.
            var clip = GameCenter.Resources.Load<AudioClip>(audioPath);
            PlayBGM(clip,loop);
        }

        public void PlayBGM(AudioClip audioClip, bool loop = true)
        {
            if (m_AudioSource.isPlaying)
            {
                m_AudioSource.Stop();
            }

            m_AudioSource.clip = audioClip;
            if (CheckAudioSource())
            {
                m_AudioSource.Play();
                m_AudioSource.loop = loop;
            }
        }

        public bool isPlaying()
        {
            return m_AudioSource.isPlaying;
        }

        public bool isPlaying(string clipName)
        {
            // Compares with the assigned clip's name only, so it is true even while that clip is
            // stopped or paused.
            if (m_AudioSource.clip != null && clipName == m_AudioSource.clip.name)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region CALL FUNCS

        //是否暂停音乐
        public bool Pause
        {
            // This is the global AudioListener pause, so it affects effects as well as music.
            get { return AudioListener.pause; }
            set { AudioListener.pause = value; }
        }

        //设置音量
        public void SetVolume(float volume, AudioSourceType audioType)
        {
            // Music volume is applied at once through CheckRepelAudio; effect volume only reaches
            // effects played afterwards.
            switch (audioType)
            {
                case AudioSourceType.BGS:
                    f_bgmVolume = volume;
                    PlayerPrefs.SetFloat("BGSvolume", volume);
                    CheckRepelAudio();
                    break;
                case AudioSourceType.SFX:
                    f_sfxVolume = volume;
                    PlayerPrefs.SetFloat("SFXvolume", volume);
                    break;
                default:
                    break;
            }
        }

        public SfxAudio PlaySFX(AudioClip clip, bool isRepelBGM = false)
        {
            // Each effect gets the current effect volume; the caller may keep the returned
            // SfxAudio and stop it early, which also recycles it.
            var audio = m_sfxAudioPool.Take();
            audio.Play(clip, f_sfxVolume);
            if (isRepelBGM)
            {
                n_repelSfxCount++;
                CheckRepelAudio();
            }

            return audio;
        }

        #endregion
    }
}
