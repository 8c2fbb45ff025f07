/*
 * Role reselection state: it resets the client, opens the role selection window and loads the
 * GameLogin scene asynchronously. It then spawns and animates the dengluye object the same way the
 * login state does and destroys it on exit.
 */
using UnityEngine;

public class ReselectRoleState : SolriRix.StateControl.ISimpleState
{
	/// <summary>
	/// Stays null until the scene load finishes, so OnExit checks it first.
	/// </summary>
	GameObject dengluye;

    public string GetName()
    {
        return GameStateNames.STATE_RESELECT_ROLE;
    }

    public void OnEnter()
    {
        GameClient.Instance.ResetGame();
        GameCenter.WindowManager.OpenWindow("UISelectRole", GameUIProxy.eUILayer.Normal);
        GameUIProxy.Instance.AsyncLoadScene("GameLogin", LoadComplete);
    }


    private void LoadComplete()
    {
		var light = GameCenter.Resources.Load("dengluye", false);
		dengluye = GameObject.Instantiate(light, Vector3.zero, Quaternion.identity) as GameObject;
		Animation ani = dengluye.GetComponentInChildren<Animation>();
		ani.Play("go");
		ani.PlayQueued("ani");
    }
    
    public void OnExit()
    {
        if (dengluye != null)
        {
            GameObject.Destroy(dengluye);
        }
    }
}
