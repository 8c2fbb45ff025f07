/*
 * Runs the login screen, which has an account panel and a server-select panel. Each init or back
 * press hides both panels, clears the server list, fills in the saved account and requests login
 * from the configured path. Both the login reply and the server refresh notification run
 * SignInBack, which shows the select panel and fills in the last used server. Entering the game or
 * changing server opens the next window and closes this one.
 */
using S1;
using UnityEngine;

public class UILogin : UIWindow
{
    public GameObject inputUI;
    public GameObject selectUI;
    public GameObject btn_register;
    public GameObject btn_login;
    public GameObject btn_changeServer;
    public GameObject btn_enterGame;
    public UIInput inp_account;
    public UIInput inp_password;
    public UILabel lab_GameServer;
    public UILabel lab_version;
    public GameObject btn_backLogin;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "login", ref inputUI);
        QUtil.FindTo(transform, "select", ref selectUI);
        QUtil.FindTo(transform, "login/btn_register", ref btn_register);
        QUtil.FindTo(transform, "login/btn_login", ref btn_login);
        QUtil.FindTo(transform, "select/btn_changeServer", ref btn_changeServer);
        QUtil.FindTo(transform, "select/btn_enterGame", ref btn_enterGame);
        QUtil.FindTo<UIInput>(transform, "login/inp_account", ref inp_account);
        QUtil.FindTo<UIInput>(transform, "login/inp_password", ref inp_password);
        QUtil.FindTo<UILabel>(transform, "select/lab_serverInfo", ref lab_GameServer);
        QUtil.FindTo(transform, "select/btn_back", ref btn_backLogin);
        QUtil.FindTo<UILabel>(transform, "version", ref lab_version);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_register).onClick = Register_Click;
        GameButton.Get(btn_login).onClick = Login_Click;
        GameButton.Get(btn_enterGame).onClick = EnterGame_Click;
        GameButton.Get(btn_changeServer).onClick = ChangeServer_Click;
        GameButton.Get(btn_backLogin).onClick = BackLogin_Click;
        ListeningNotify(eNotifyMessage.S2C_Login_Back, SignInBack);
		ListeningNotify(eNotifyMessage.C2C_Refresh_Server, SignInBack, true);
        InitLogin();
    }

    eClickResult BackLogin_Click(GameButton gb)
    {
        InitLogin();
        return eClickResult.None;
    }
    void InitLogin()
    {
        inputUI.SetActive(false);
        selectUI.SetActive(false);
        // The list is cleared here and filled again by the login flow before SignInBack reads it.
        GameClient.Instance.serverList.Clear();
        string userAccount = string.Empty;
        if (PlayerPrefs.HasKey("UserAccount"))
        {
            userAccount = PlayerPrefs.GetString("UserAccount");
            GameClient.Instance.GameAccount = userAccount;
        }
        else
        {
            userAccount = string.Empty;
        }
        inp_account.value = userAccount;
        // The path is reset to the configured net path before each request, since SignInBack
        // points it at a game server.
        GameClient.Instance.ServerPath = ConfigClass.s_NetPath;
        GameClient.Instance.RequestLogin();
    }
    eClickResult ChangeServer_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UISelectServer", GameUIProxy.eUILayer.Normal, null);
        Close(false);
        return eClickResult.None;
    }
    eClickResult EnterGame_Click(GameButton gb)
    {
        Debugger.Log(string.Format("account:{0}", inp_account.value));
        GameCenter.WindowManager.OpenWindow("UISelectRole", GameUIProxy.eUILayer.Normal, null);
        Close(false);
        return eClickResult.None;
    }
    eClickResult Login_Click(GameButton gb)
    {
        // Sends the typed account with an empty second argument on the Self channel.
        MessagesSend.VerifyAccountLogin(inp_account.value, string.Empty, GameChannel.Self);
        return eClickResult.None;
    }
    void SignInBack(object pObj)
    {
        GameClient.Instance.GameAccount = inp_account.value;
        inputUI.SetActive(false);
        selectUI.SetActive(true);
        // A last-server id of 0 counts as unset and becomes 1. serverList is then indexed by that
        // id, so an entry must exist for it.
        if (GameClient.Instance.serverLastIndex.id == 0)
        {
            GameClient.Instance.serverLastIndex.id = 1;
        }
        GameClient.Instance.ServerPath = GameClient.Instance.serverList[GameClient.Instance.serverLastIndex.id].url;
        lab_GameServer.text = GameClient.Instance.serverList[GameClient.Instance.serverLastIndex.id].name;
    }
    eClickResult Register_Click(GameButton gb)
    {
        return eClickResult.None;
    }

    public override void OnOpenWindow(object data)
    {
        base.OnOpenWindow(data);
        // The version label is refreshed on every open, not only at init.
        lab_version.text = GameClient.Instance.GetClientVersion();
    }
}
