/*
 * Shows or hides a red dot on this object for one eRedDotLogic. It registers with RedDotMgr while
 * enabled and asks the manager to check its logic on enable and on Init. SetReddot attaches the
 * dot at the locate offset, or removes it.
 */
using UnityEngine;

public class RedDotAgent : MonoBehaviour, IInitUI
{
    public eRedDotLogic logic;
    public Vector3 locate;

    private GameObject mReddot;

    public void Init()
    {
        InitLocate();

        Singleton<RedDotMgr>.Instance.CheckReddotLogic(logic);
    }

    private void OnEnable()
    {
        Singleton<RedDotMgr>.Instance.AddReddotAgent(this);
        // The check runs right after registering, so the dot reflects the current state as soon as
        // the agent is enabled.
        Singleton<RedDotMgr>.Instance.CheckReddotLogic(logic);

    }

    private void OnDisable()
    {
        Singleton<RedDotMgr>.Instance.RemoveReddotAgent(this);
    }

    /// <summary>
    /// The four listed logics override the inspector offset; any other logic keeps the serialized
    /// locate.
    /// </summary>
    void InitLocate() {
        switch (logic)
        {
            case eRedDotLogic.Chat_New_Msg:
                locate = new Vector3(37, 34, 0);
                break;
            case eRedDotLogic.Bag_NewItem:
                locate = new Vector3(48, 48, 0);
                break;
            case eRedDotLogic.NewSkill_RedPoint:
                locate = new Vector3(71, 42, 0);
                break;
            case eRedDotLogic.Email_Red_Point:
                locate = new Vector3(52, 122, 0);
                break;
        }
    }

    public void SetReddot(bool value)
    {
        if (value)
        {
            transform.AttachReddot(locate);
        }
        else
        {
            transform.RemoveReddot(false);
        }
    }
}
