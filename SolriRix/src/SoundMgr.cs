/*
 * Indexes the sound table by ID once, then plays rows on request. PlaySound loads the row's clip
 * through LocalResManager and sends it to AudioManager: as background music if the row is flagged
 * BGM, otherwise as a sound effect whose handle is returned. An unknown ID, an empty file name, a
 * missing clip or a BGM row all return null.
 */
using UnityEngine;
using System.Collections.Generic;
using UIFw;

public class SoundMgr : Singleton<SoundMgr>
{
    public enum eSoundType
    {
        UseEquip = 1,
        OpenMail = 2,
        DecompositionEquip = 3,
        ComposeGem = 4,
        RoleUpgrade = 5,
        ObtainGold = 6,
        EquipUpgrade = 7,
        InlayGem = 8,
        RemoveGem = 9,
        Win = 10,
        Punch = 11,
        ObtainDiamond = 12,
        Button = 13,
    }

    private Dictionary<int, SoundTableTD> m_SoundMap;

    public SoundMgr()
    {
        List<SoundTableTD> sounds = TableManager.Singleton.GetTable<SoundTableTD>(eTableNames.SoundTable);
        m_SoundMap = new Dictionary<int, SoundTableTD>();
        for (int i = 0; i < sounds.Count; i++)
        {
            SoundTableTD td = sounds[i];
            // A duplicate ID throws from Dictionary.Add, which stops construction.
            m_SoundMap.Add(td.ID, td);
        }
    }

    /// <summary>
    /// Each enum value is used directly as a table ID, so it must match a row; this overload throws
    /// away the returned handle.
    /// </summary>
    public void PlaySound(eSoundType type, bool lowerBGM = false)
    {
        PlaySound((int)type,lowerBGM);
    }

    public SfxAudio PlaySound(int tableId, bool lowerBGM = false)
    {
        if (m_SoundMap.ContainsKey(tableId))
        {
            SoundTableTD td = m_SoundMap[tableId];
            string name = td.FileName;
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            string path = GlobalClass.getSoundPath(name);
            AudioClip clip = LocalResManager.Instance.GetRes<AudioClip>(path, name);
            if (clip != null)
            {
                if (td.IsBGM)
                {

                    // BGM is started only when the track with this name is not already playing, so
                    // asking again does not restart it.
                    if (!AudioManager.Instance.isPlaying(name))
                    {
                        //当前背景音乐不是触发时播放背景音乐
                        AudioManager.Instance.PlayBGM(clip, true);
                    }
                }
                else
                {
                    return AudioManager.Instance.PlaySFX(clip, lowerBGM);
                }
            }
        }
        // Reached for a BGM row even when it starts playing, so BGM calls never return a handle.
        return null;
    }
}
