/*
 * State entered when play begins: it closes every open window, opens the main bar on the fixed
 * layer, loads the S_One scene and then reports the account to TalkingData.
 */
using UnityEngine;

public class EnterGameState : SolriRix.StateControl.ISimpleState
{
    public string GetName()
    {
        return GameStateNames.STATE_ENTER_GAME;
    }

    public void OnEnter()
    {
        GameCenter.WindowManager.ClearAndCloseAllWindow();
        GameCenter.WindowManager.OpenWindow("UIMainBar", GameUIProxy.eUILayer.Fixed);
        Application.LoadLevel("S_One");
        
        // The server name is read from serverList, with serverLastIndex.id used as the list index.
        Singleton<TalkingDataSDK>.Instance.TrackAccount(GameClient.Instance.m_NowPlayerId,
			GameClient.Instance.serverList[GameClient.Instance.serverLastIndex.id].name, GameClient.Instance.m_UserData.s_Name, GameClient.Instance.m_UserData.CurLevel);
    }

    public void OnExit()
    {
    }
}
