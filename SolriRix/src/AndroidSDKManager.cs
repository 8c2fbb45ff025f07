/*
 * Calls Java from Unity on Android: JavaCall invokes a named method with string arguments on the
 * object held in a static field of a Java class, and subclasses may override both names.
 */
using UnityEngine;

public class AndroidSDKManager : MonoBehaviour
{
    static AndroidSDKManager instance;
    public static AndroidSDKManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    protected virtual string javaClass
    {
        get { return "com.unity3d.player.UnityPlayer"; }
    }

    protected virtual string javaObject
    {
        get { return "currentActivity"; }
    }

    public void JavaCall(string functionName, params string[] args)
    {
        using (var javaClazz = new AndroidJavaClass(javaClass))
        {
            using (var javaObj = javaClazz.GetStatic<AndroidJavaObject>(javaObject))
            {
                // The cast to object[] makes each string go as its own Java argument.
                javaObj.Call(functionName, (object[])args);
            }
        }
    }
}
