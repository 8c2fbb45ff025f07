/*
 * Recovery state that resets the client, switches straight to the login state and shows a tip
 * asking the player to log in again.
 */
using UnityEngine;


public class ReloginState : SolriRix.StateControl.ISimpleState
{
    public string GetName()
    {
        return GameStateNames.STATE_RELOGIN_GAME;
    }

    public void OnEnter()
    {
        GameClient.Instance.ResetGame();
        GameCenter.StateController.SwitchState(GameStateNames.STATE_GAME_LOGIN);
        GameCenter.TipsPool.ShowTips("网络信号弱，请重新登陆", true);
    }

    public void OnExit()
    {
    }
}
