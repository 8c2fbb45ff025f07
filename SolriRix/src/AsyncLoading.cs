/*
 * Loads two scenes in turn from one persistent helper object. The first scene is loaded and then
 * activated once its progress reaches 0.9. The second is then loaded with activation held back,
 * while Update moves a displayed progress value toward the real progress each frame. When the
 * displayed value reaches 1, the held scene is activated, the finish callback runs and the helper
 * destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;

public class AsyncLoading : MonoBehaviour
{
    private float loadingTime;
    private float curProgress;
    private float toProgress;

    private AsyncOperation async;
    public UnityAction<float> loadingProgress;
    public UnityAction loadingStart;
    public UnityAction loadingFinish;

    /// <summary>
    /// Callbacks are assigned before StartLoad so that the coroutines and Update see them; any of
    /// them may be null.
    /// </summary>
    public static AsyncLoading Startup(string sceneName, string loadingName, UnityAction loadingStart, UnityAction<float> loadingProg, UnityAction loadingEnd)
    {
        AsyncLoading loading = Create();
        loading.loadingStart = loadingStart;
        loading.loadingProgress = loadingProg;
        loading.loadingFinish = loadingEnd;
        loading.StartLoad(sceneName, loadingName);
        return loading;
    }

    public static AsyncLoading Create()
    {
        GameObject go = new GameObject("_AsyncLoadingScene_");
        AsyncLoading loading = go.AddComponent<AsyncLoading>();
        // Kept across scene loads, because the non-additive loads it starts would otherwise
        // destroy it while its coroutines run.
        GameObject.DontDestroyOnLoad(go);
        return loading;
    }

    public void StartLoad(string sceneName, string loadingName)
    {
        this.loadingTime = 0;
        this.curProgress = 0;
        this.toProgress = 0;
        StartCoroutine(JumpLoadingScene(sceneName, loadingName));
    }

    void EndLoading()
    {
        if (this.async != null)
        {
            this.async.allowSceneActivation = true;
            if (loadingFinish != null)
            {
                loadingFinish();
            }
            GameObject.Destroy(this.gameObject);
        }
    }

    IEnumerator JumpLoadingScene(string sceneName, string loadingName)
    {
        AsyncOperation loading;
        loading = Application.LoadLevelAsync(sceneName);
        loading.allowSceneActivation = false;
        // Unity stops progress at 0.9 while allowSceneActivation is false, so 0.9 here means the
        // scene is loaded and waiting.
        while (loading.progress < 0.9f)
        {
            yield return 0;
        }
        loading.allowSceneActivation = true;

        Debugger.Log("JumpLoading ok..");
        // Started before loadingStart fires, and it runs up to its first yield at once, so async
        // is already assigned when the callback runs.
        StartCoroutine(StartAsyncLoading(loadingName));
        if (loadingStart != null) loadingStart();
    }

    IEnumerator StartAsyncLoading(string loadingName)
    {
        async = Application.LoadLevelAsync(loadingName);
        async.allowSceneActivation = false;
        while (async.progress < 0.9f)
        {
            toProgress = async.progress;
            yield return 0;
        }

        Debugger.Log("Loading done..");
        toProgress = 1.0f;
    }

    void Update()
    {
        if(curProgress < 1)
        {
            //加载进度
            loadingTime += Time.deltaTime;

            // If loading finished less than one second after StartLoad, the value follows elapsed
            // time instead; for example, finishing at 0.4 s makes it reach 1 at about 1 s.
            if (toProgress >= 1f && loadingTime < 1f)
            {
                if (loadingTime > curProgress)
                {
                    curProgress = loadingTime;
                    StartCallback(curProgress);
                }
            }
            else if (curProgress < toProgress)
            {
                // Otherwise it chases toProgress by frame time and may overshoot it; StartCallback
                // clamps the reported value to 1.
                curProgress += Time.deltaTime;
                StartCallback(curProgress);
            }

            if(curProgress >= 1f)
            {
                EndLoading();
            }
        }
    }

    void StartCallback(float progress)
    {
        if(progress >= 1)
        {
            progress = 1f;
        }
        if (loadingProgress != null)
        {
            loadingProgress(progress);
        }
    }
}
