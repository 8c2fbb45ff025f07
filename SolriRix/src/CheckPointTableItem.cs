/*
 * Shows one chapter tile on the world map: its name, a lock state and up to three summary stars.
 * SetData keeps the StageWorldMap and its stage ID list. InitItem must follow, because it reads
 * that kept map to decide the lock state and then totals the player's stars over the given stage
 * IDs from GameClient.checkDataList.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;


/// <summary>
/// 关卡表item
/// </summary>
public class CheckPointTableItem : MonoBehaviour, IItem<StageWorldMap>, IBindComponent
{
    public UISprite checkIcon;

    public UILabel checkName;

    public UISprite[] checkStarArray = new UISprite[3];

    public UISprite[] checkStarBGArray = new UISprite[3];

    private int i_Index;

    private int[] checkIdArray;

    private StageWorldMap p_SaveStageMap;

    public void BindComponent()
    {
        QUtil.FindTo<UISprite>(this.transform, "icon", ref checkIcon);

        for (int i = 1; i <= 3; i++)
        {
            QUtil.FindTo<UISprite>(this.transform, "stars/star_" + i, ref checkStarArray[i - 1]);
        }

        for (int i = 1; i <= 3; i++)
        {
            QUtil.FindTo<UISprite>(this.transform, "stars/bg" + i, ref checkStarBGArray[i - 1]);
        }


        QUtil.FindTo<UILabel>(this.transform, "lab_name", ref checkName);

    }

    public void SetData(StageWorldMap data)
    {
        this.p_SaveStageMap = data;

        i_Index = data.Id;

        // Every digit is removed and a newline appended, so a name such as Area12 becomes Area
        // followed by a line break.
        string s = Regex.Replace(data.CheckName, @"\d", string.Empty) + "\n";

        checkName.text = s;

        checkIdArray = data.CheckIdList;

    }

    /// <summary>
    /// InitItem replaces the ID list that SetData stored with the one passed in. Stars and the
    /// reward marker use the passed list, while the lock check uses the first ID of the kept map's
    /// CheckIdList.
    /// </summary>
    public void InitItem(int[] i_checkIdArray)
    {
        checkIdArray = i_checkIdArray;


        // The chapter is open once its first stage ID is at or below the player's highest reached
        // map ID. A locked chapter hides its stars, backgrounds and name and turns off its
        // collider.
        if (this.p_SaveStageMap.CheckIdList[0] <= GameClient.Instance.m_UserData.n_curMaxMapID)
        {
            for (int i = 0; i < checkStarBGArray.Length; i++)
            {
                checkStarBGArray[i].gameObject.SetActive(true);
                checkStarArray[i].gameObject.SetActive(true);
            }

            checkIcon.spriteName = "ui_map_03";

            checkName.gameObject.SetActive(true);

            this.gameObject.GetComponent<BoxCollider>().enabled = true;

        }
        else
        {
            for (int i = 0; i < checkStarBGArray.Length; i++)
            {
                checkStarArray[i].gameObject.SetActive(false);
                checkStarBGArray[i].gameObject.SetActive(false);
            }

            checkIcon.spriteName = "ui_map_02";

            checkName.gameObject.SetActive(false);

            this.gameObject.GetComponent<BoxCollider>().enabled = false;
        }


        



        int i_star = 0;

        Dictionary<int, S1.SCPlayerStageData> checkData = GameClient.Instance.checkDataList;

        List<S1.SCPlayerStageData> hasInDataList = new List<S1.SCPlayerStageData>();

        for (int i = 0; i < i_checkIdArray.Length; i++)
        {

            if (checkData.ContainsKey(i_checkIdArray[i]))
            {
                hasInDataList.Add(checkData[i_checkIdArray[i]]);

                i_star += checkData[i_checkIdArray[i]].star;
            }


        }

        // The marker is removed before the scan, so repeated calls attach at most one. One is
        // attached only when some recorded stage has three stars and an unclaimed reward.
        GameUIExtend.RemoveReddot(this.transform);

        for (int i = 0; i < hasInDataList.Count; i++)
        {
            if (hasInDataList[i].received == 0 && hasInDataList[i].star == 3)
            {
                GameUIExtend.AttachReddot(this.transform, this.checkName.transform.localPosition + Vector3.right * -65f);
                break;
            }
        }

        // Summed stars are scaled from 15 to 3 icons and truncated: 14 stars give 2.8, so 2 icons;
        // 9 stars give 1.8, so 1 icon.
        int i_starTimes = (int)(((float)i_star / 15f) * 3);

        for (int i = 0; i < checkStarArray.Length; i++)
        {
            if (i < i_starTimes)
            {
                checkStarArray[i].gameObject.SetActive(true);
                checkStarBGArray[i].gameObject.SetActive(true);
            }
            else
            {
                // For an unlit slot only the star is hidden; its background keeps whatever the
                // lock branch set.
                checkStarArray[i].gameObject.SetActive(false);
            }
        }
    }

    public int[] GetCheckArray()
    {
        return this.checkIdArray;
    }

    public StageWorldMap GetTableClass()
    {
        return this.p_SaveStageMap;
    }

    public int GetIndex()
    {
        return i_Index;
    }
}
