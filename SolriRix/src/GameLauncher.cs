/*
 * Startup component that configures the device and the shared GameCenter services, then hands
 * control to the state machine. Awake optionally adds the FPS display, keeps the screen awake,
 * caps the frame rate at 30 and sets the debugger flag. Start plays the splash movie, initializes
 * GameCenter, loads localization for the chosen language, registers atlases, fonts and five game
 * states, and adds and initializes GameApplication. It then destroys itself and starts the state
 * controller in "gamestart".
 */
using UnityEngine;

/// <summary>
/// 游戏启动组件
/// </summary>
[RequireComponent(typeof(GameUIProxy))]
public class GameLauncher : MonoBehaviour
{
    public bool showFPS;
    public eLanguage language;

    public UIAtlas commonAtlas;
    public UIAtlas skillAtlas;
    public UIAtlas iconAtlas;
    public Font defaultFont;
    public Font fightFont;
    public UIFont uiFont;

    public bool useDubgger = true;

    void Awake()
    {
        if (showFPS) gameObject.AddComponent<GameFPS>();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 30;
        Debugger.Disabled = !useDubgger;
    }

    void Start()
    {
        Handheld.PlayFullScreenMovie("Splash.mp4", Color.black, FullScreenMovieControlMode.Hidden);
        GameCenter.Initialization();
        GameCenter.LocalizeManager.Load(language);
        // Must run before StartUp below, since "gamestart" can only become the default once its
        // state has been registered.
        Init();

        // init application
        GameApplication gameApp = gameObject.AddComponent<GameApplication>();
        gameApp.InitApplication();
        
        // Only this component is removed; Destroy is deferred, so the remaining lines of Start
        // still execute.
        Destroy(this);

        GameCenter.StateController.SetDefault("gamestart");
        GameCenter.StateController.StartUp();
    }

    void Init()
    {
        // Resources
        GameCenter.AtlasManager.AddToManager(eAtlas.common, commonAtlas);
        GameCenter.AtlasManager.AddToManager(eAtlas.skill, skillAtlas);
        GameCenter.AtlasManager.AddToManager(eAtlas.icon, iconAtlas);

        GameCenter.FontManager.defaultFont = defaultFont;
        GameCenter.FontManager.fightFont = fightFont;
        GameCenter.FontManager.ngui_Refractive = uiFont;

        // State
        GameCenter.StateController.Register(new GameStartState());
        GameCenter.StateController.Register(new GameLoginState());
        GameCenter.StateController.Register(new EnterGameState());
        GameCenter.StateController.Register(new ReselectRoleState());
        GameCenter.StateController.Register(new ReloginState());

        GameCenter.isPlaying = true;
    }
}
