/*
 * Plain data holders passed to UI code, with no behaviour beyond SliderModel's ratio and text.
 */
using UnityEngine;

public class UIDataModels
{
    public class ValueModel
    {
        public int value;
    }

    //滑动条数据模型
    public class SliderModel
    {
        public float value;
        public float max;

        public float percent
        {
            get
            {
                // Float division, so a max of 0 yields Infinity or NaN rather than an exception.
                return value / max;
            }
        }

        public override string ToString()
        {
            // Both parts are rounded; for example, 12.6 of 100 prints "13/100".
            return string.Format("{0}/{1}", Mathf.Round(value), Mathf.Round(max));
        }
    }

    /// <summary>
    /// 释放技能数据模型
    /// </summary>
    public class CastSkillModel
    {
        public int skillID;
        public float coolTime;
        public bool returnValue;
    }

    /// <summary>
    /// 战场信息数据模型
    /// </summary>
    public class BattlefieldInfoModel
    {
        public string sceneName;
        /// <summary>需要击杀的数量</summary>
        public int count;
        /// <summary>最大击杀数量</summary>
        public int maxCount;
        public int exp;
        public int coin;
    }
}
