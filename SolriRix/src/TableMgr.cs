/*
 * Loads every data table named in arr_Tables as a text asset as soon as it is constructed. Each
 * request goes through LocalResManager under the Tables folder, and ResourceReadyCallback strips
 * quotes from the returned text and splits it into rows with TableFile. mCount starts at the
 * number of tables and drops by one per callback, so zero means every table's callback has run.
 * mCurFileName holds the path of the latest table.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 表格管理器
/// </summary>
public class TableMgr
{
    public int mCount;//计数器
    public string mCurFileName = string.Empty;
    /// <summary>
    /// Entries are paths below the Tables folder. A segment before a slash is a subfolder, and the
    /// resource name is the part after the last slash.
    /// </summary>
    private string[] arr_Tables = {
                                      //属性相关
                                      "AttributeLibrary/BasePropLibrary",
                                      "AttributeLibrary/SuitPropLibrary",
                                      "AttributeLibrary/AttributeIDTable",
                                      
                                      "buff",
                                      
                                      //副本表等
                                      "stage_base",
                                      "stage_round",
                                      "titancheck",
                                      "corpscheck",
                                    
                                      //任务表
                                      "dailytask",
                                      "achievementtask",

                                      //商城
                                      "mallrecharge",
                                      "mallfunction",
                                      "mallprop",
                                      "mallmonthcard",

                                      "vip",                             
                                      "shop",
                                      "blackmarket",
                                      
                                      "stagedegree",
                                      "stageworldmap",

                                      //随机名字库
                                      "randomname",

                                      //怪物等级表
                                      "monster",
                                      "allmonsteratt",

                                      //玩家属性
                                      "role",

                                      //召唤兽表
                                      "Summon",

                                      //技能表
                                      "skill",
                                      
                                      //装备
                                      "Equip",

                                      //强化
                                      "Instensify",

                                      //基础属性合成
                                      "ItemPropertyTable",

                                      //装备升级
                                      "EquipUpgrade",

                                      //装备洗练
                                      "EquipRecast",

                                      //装备重铸
                                      "EquipClear",

                                      //宝石
                                      "Gem",
                                      
                                      //养成
                                      "guide",
                                      //升级表
                                      "levelexp",
  
                                      //套装
                                      "Suit",
                                      //逻辑设计表
                                      "GameDesign",
                                      //功能开启表
                                      "FunctionOpening",
                                  };

    /// <summary>
    /// 表格管理器构造
    /// </summary>
    public TableMgr()
    {
        // Set before StartLoad, so a callback that fires during the request loop still counts down
        // from the full total.
        mCount = arr_Tables.Length;
        StartLoad();
    }

    #region 加载相关
    /// <summary>
    /// 开始加载
    /// </summary>
    public void StartLoad()
    {
        foreach (string file in arr_Tables)
        {
            TextAsset obj;
            // For example, AttributeLibrary/BasePropLibrary is requested at
            // Tables/AttributeLibrary/BasePropLibrary under the name BasePropLibrary. An entry
            // such as buff keeps its whole name because index is -1.
            int index = file.LastIndexOf('/');
            LocalResManager.Instance.GetRes<TextAsset>("Tables/" + file, index != -1 ? file.Substring(index + 1) : file, ResourceType.Table, out obj, ResourceReadyCallback, string.Empty);
        }
    }

    /// <summary>
    /// 数据加载成功
    /// </summary>
    public void ResourceReadyCallback(string path, string name, UnityEngine.Object obj, string customData)
    {
        // obj must be a TextAsset. Double quotes are removed from the whole text before parsing,
        // so no cell keeps a quote character.
        string str = (obj as TextAsset).text;
        str = str.Replace("\"", string.Empty);
        TableFile data = new TableFile(name);
        List<string[]> temp = data.AnalyzeString(str);
        // Records the path of the table that finished last, then counts it off.
        mCurFileName = path;
        mCount--;
    }
    #endregion
}
