/*
 * Handles Android SDK callbacks: LoginCallback splits a "CODE:payload" message and either verifies
 * a game-center login or asks Java to log in again, while ExitGame quits.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using S1;

public class MISDK : AndroidSDKManager
{   
    public void LoginCallback(string msg)
    {
        string[] temp = QUtil.SplitRE(msg, ':');
        string cb = temp[0];
        switch (cb)
        {
            case "GAMECENTER_SUCCESS":
                // The payload has the form "username|session", and both parts are trimmed before
                // VerifyLogin.
                string[] gameCenter = QUtil.SplitRE(temp[1], '|');
                string username = gameCenter[0].Trim();
                string session = gameCenter[1].Trim();
                GameClient.Instance.VerifyLogin(username, session);
                break;
            default:
                AndroidSDKManager.Instance.JavaCall("Login");
                break;
        }

        Debugger.Log(cb);
    }

    public void ExitGame(string msg)
    {
        Application.Quit();
    }
}
