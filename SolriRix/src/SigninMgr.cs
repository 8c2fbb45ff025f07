/*
 * Builds the sign-in reward list once, in the constructor that Singleton runs on first Instance
 * access, from every SignTable row sorted by ascending day; GetSignReward returns that same list.
 */
using System.Collections.Generic;
using UnityEngine;

public class SigninMgr : Singleton<SigninMgr> {
    private List<SigninReward> m_list;
    public SigninMgr(){
        LoadSigninTable();
    }

    public List<SigninReward> GetSignReward(){
        return m_list;
    }

    private void LoadSigninTable(){
        m_list = new List<SigninReward>();

        List<SignTableTD> tds = TableManager.Singleton.GetTable<SignTableTD>(eTableNames.SignTable);

        for (int i = 0; i < tds.Count; i++) {
            m_list.Add(new SigninReward(tds[i]));
        }

        m_list.Sort((a,b)=>a.day.CompareTo(b.day));

    }

}
