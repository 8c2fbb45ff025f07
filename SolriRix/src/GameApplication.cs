using UnityEngine;

/// <summary>
/// Global access point; Instance stays null until InitApplication runs, which GameLauncher does in
/// Start.
/// </summary>
public class GameApplication : MonoBehaviour
{
    static GameApplication _instance;
    public static GameApplication Instance { get { return _instance; } }

    public void InitApplication()
    {
        _instance = this;

        TalkingDataSDK.Instance.StartTrack();
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void QuitGame()
    {
        Application.Quit();
    }

    public void OnLoginGame() { }

    /// <summary>
    /// 登陆进入游戏后的回调
    /// </summary>
    public void OnLoginRole()
    {
 
    }

    /// <summary>
    /// 退出登入角色
    /// </summary>
    public void OnLoginoutRole()
    {
    }

    void OnApplicationQuit()
    {
        TalkingDataSDK.Instance.StopTrack();
    }

    private float PreTimeScale;
    void OnApplicationFocus(bool focus)
    {
        Debugger.Log("OnApplicationFocus:" + focus);
        // Losing focus schedules a reminder 30 seconds ahead, ends the analytics session and records
        // when the pause began; regaining focus clears the reminder and restarts tracking.
        if (!focus)
        {
            NotificationServiceManager.NotificationMessage("你已经有半分钟没有上线了！快来玩游戏啊！", System.DateTime.Now.AddSeconds(30), false);
            //设置暂停时间
            if (BattleSystem.Instance != null)
            {
                BattleSystem.Instance.SetPauseStartTime();
            }
            //获取当前时间
            // Stored as DateTime.Now.ToString(), so the saved format follows the device culture.
            PlayerPrefs.SetString("PauseTime", System.DateTime.Now.ToString());
            TalkingDataSDK.Instance.StopTrack();
        }
        else
        {
            NotificationServiceManager.CleanNotification();
            if (BattleSystem.Instance != null)
            {
                BattleSystem.Instance.GetPauseTime();
            }
            TalkingDataSDK.Instance.StartTrack();
       }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            AndroidSDKManager.Instance.JavaCall("Exit");
    }
}
