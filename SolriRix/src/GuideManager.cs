/*
 * Runs the tutorial. Guide entries are read from the Guide table into a dictionary keyed by id,
 * and GameClient.Instance.n_GuideID picks the current one. On start it skips past entries not
 * flagged Restart. Each frame it tests the current entry's condition; once the condition is met,
 * it pauses the game by setting Time.timeScale to 0 and opens the UIGuide window with that entry's
 * contents. b_BeginGuide then blocks another trigger until something else clears it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideManager : MonoBehaviour
{
    static GuideManager _instance;
    public static GuideManager Instance
    {
        get
        {
            return _instance;
        }
    }
    
    public Dictionary<int, GuideDes> dic_GuideDes = new Dictionary<int,GuideDes>();
    public Dictionary<int, GuideDes> GuideData
    {
        get
        {
            // Filled on first read. If the table has no rows, this check runs again on every
            // access. A repeated Id in the table makes Add throw.
            if (dic_GuideDes.Count == 0)
            {
                List<GuideTD> list_Guide = TableManager.Singleton.GetTable<GuideTD>(eTableNames.Guide);
                for (int i = 0; i < list_Guide.Count; i++)
                {
                    dic_GuideDes.Add(list_Guide[i].Id, new GuideDes(list_Guide[i]));
                }
            }
            return dic_GuideDes;
        }
    }
    public GuideDes CurGuideDesc
    {
        get
        {
            // Plain indexer lookup, so an n_GuideID with no table entry throws
            // KeyNotFoundException.
            return GuideData[GameClient.Instance.n_GuideID];
        }
    }
    private bool b_FirstEnter = true;
    public bool b_BeginGuide = false;
    public int n_step;
    public Camera GuideCamera = null;
    public float originTimeScale = 1f;
    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        // Moves n_GuideID past each entry whose Restart is false and stops at the first one that
        // is true. Example: n_GuideID 2, entries 2 and 3 not Restart, entry 4 Restart, so it ends
        // at 4.
        for (int i = GameClient.Instance.n_GuideID; i < GuideData.Count; i++)
        {
            if (!CurGuideDesc.Restart)
            {
                GameClient.Instance.n_GuideID++;
            }
            else
            {
                break;
            }
        }
    }

    void Update()
    {
        if (GameClient.Instance.n_GuideID > GuideData.Count)
        {
            enabled = false;
            return;
        }

        if (!b_BeginGuide && CheckCondition())
        {
            //游戏暂停
            originTimeScale = Time.timeScale;
            Time.timeScale = 0;
            b_BeginGuide = true;
            // Under ConditionID 5 the main bar buttons and open popups are left alone. Other
            // conditions reset the bar and close the Popup layer before the guide opens.
            if (CurGuideDesc.ConditionID != 5)//战斗开始不切换 
            {
                UIMainBar mainBar = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
                mainBar.SwitchButtons(0);
                GameCenter.WindowManager.CloseLayerWindow(GameUIProxy.eUILayer.Popup,false);
            }
            GameCenter.WindowManager.OpenWindow("UIGuide", GameUIProxy.eUILayer.Notice, CurGuideDesc.list_Contents);
        }
    }

    /// <summary>
    /// 检测条件
    /// </summary>
    bool CheckCondition()
    {
        if (GameClient.Instance.m_UserData != null)
        {
            // A null m_UserData or an unlisted ConditionID gives false.
            switch (CurGuideDesc.ConditionID)
            {
                case 1:
                    bool hasOpenAwardWindow = false;
                    if (GameCenter.WindowManager.GetWindow("UIBattleBar"))
                    {
                        hasOpenAwardWindow = GameCenter.WindowManager.GetWindow("UIBattleBar").transform.FindChild("battleResult").gameObject.activeInHierarchy;
                    }
                    // Needs the battle result panel showing and a max map id above ConditionVaule.
                    // For example, a value of 3 needs n_curMaxMapID of at least 4.
                    if ((GameClient.Instance.m_UserData.n_curMaxMapID >= (CurGuideDesc.ConditionVaule + 1)) && hasOpenAwardWindow)
                        return true;
                    return false;
                case 2:
                    // ConditionVaule is an index into SkillFactorys, and the player's level is
                    // compared with that skill's NeedLevel.
                    if (GameClient.Instance.m_UserData.CurLevel >= BattleSkillManager.Instance.SkillFactorys[CurGuideDesc.ConditionVaule].m_Desc.NeedLevel)
                        return true;
                    return false;
                case 4:
                    if (GameClient.Instance.m_UserData.CurLevel >= CurGuideDesc.ConditionVaule)
                        return true;
                    return false;
                case 5:
                    if (GameClient.Instance.n_GuideID > CurGuideDesc.ConditionVaule)
                        return true;
                    return false;
                case 6:
                    return true;
                default:
                    break;
            }
        }
        return false;
    }
}
