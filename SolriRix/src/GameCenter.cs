/*
 * Static hub that holds the game's managers and opens popup windows. Initialization must run
 * before any manager getter or popup call: it creates the window, localize, atlas and font
 * managers and the state machine, which the getters return as null until then. Resources, Audio
 * and the two pools come from their own singletons instead. Each popup method does nothing until
 * isPlaying is true; otherwise it opens a window on the popup layer through the window manager and
 * fills it.
 */
using SolriRix.StateControl;
using UIFw;

public class GameCenter
{
    /// <summary>
    /// Gate for the popup methods; nothing in this class sets it to true.
    /// </summary>
    public static bool isPlaying = false;
    
    public static void Initialization()
    {
        windowManager = new WindowManager();
        localizeManager = new LocalizeManager();
        atlasManager = new AtlasManager();
        fontManager = new FontManager();
        stateMachine = new SimpleStateMachine();
    }

    private static WindowManager windowManager;

    public static WindowManager WindowManager
    {
        get { return windowManager; }
    }

    public static ResourcesManager Resources
    {
        get { return ResourcesManager.Instance; }
    }

    public static AudioManager Audio
    {
        get { return AudioManager.Instance; }
    }
    
    private static LocalizeManager localizeManager;

    public static LocalizeManager LocalizeManager
    {
        get { return localizeManager; }
    }

    private static AtlasManager atlasManager;

    public static AtlasManager AtlasManager
    {
        get { return atlasManager; }
    }

    private static FontManager fontManager;

    public static FontManager FontManager
    {
        get { return fontManager; }
    }

    public static UITipsObjectPool TipsPool
    {
        get { return UITipsObjectPool.Instance; }
    }

    public static UIHealthbarPool HealthbarPool
    {
        get { return UIHealthbarPool.Instance; }
    }

    private static SimpleStateMachine stateMachine;
    public static SimpleStateMachine StateController { get { return stateMachine; } }

    /// <summary>
    /// Single-button popup: the cancel callback and the cancel text are passed as null.
    /// </summary>
    public static void ShowPopup(string text, System.Action<object> onOk = null, string okText = null, object param = null)
    {
        if (GameCenter.isPlaying == false)
            return;
        // OpenWindow returns the existing instance if the popup is already shown, so repeated
        // calls reuse one popup and overwrite its content.
        UIPopup uiPopup = windowManager.OpenWindow("UIPopup", GameUIProxy.eUILayer.Popup) as UIPopup;
        uiPopup.SetPopup(text, onOk, param, null, okText, null);
    }

    public static void ShowPopup(string text, string okText, System.Action<object> onOk, object param, string cancelText, System.Action onCancel)
    {
        if (GameCenter.isPlaying == false)
            return;
        UIPopup uiPopup = windowManager.OpenWindow("UIPopup", GameUIProxy.eUILayer.Popup) as UIPopup;
        uiPopup.SetPopup(text, onOk, param, onCancel, okText, cancelText);
    }

    /// <summary>
    /// Opens the separate UIPopup2 window, whose ok callback also receives a bool.
    /// </summary>
    public static void ShowOptionPopup(string text, System.Action<object, bool> onOk = null, string okText = null, object param = null)
    {
        if (GameCenter.isPlaying == false)
            return;
        UIPopup2 uiPopup = windowManager.OpenWindow("UIPopup2", GameUIProxy.eUILayer.Popup) as UIPopup2;
        uiPopup.SetPopup(text, onOk, param, okText);
    }
}
