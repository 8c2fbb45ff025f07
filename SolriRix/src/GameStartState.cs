/*
 * Keeps LoadingWindow open for exactly as long as this state is active: opened on enter, closed on
 * exit.
 */
using UnityEngine;

public class GameStartState : SolriRix.StateControl.ISimpleState
{
    public string GetName()
    {
        return GameStateNames.STATE_GAME_START;
    }

    public void OnEnter()
    {
        GameCenter.WindowManager.OpenWindow("LoadingWindow", GameUIProxy.eUILayer.Normal);
    }

    public void OnExit()
    {
        GameCenter.WindowManager.CloseWindow("LoadingWindow");
    }
}
