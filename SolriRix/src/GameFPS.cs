/*
 * Shows a frame rate in the top-left corner, recomputed every updateInterval seconds of real time
 * as frames counted divided by elapsed time; for example, 30 frames in 0.5 s gives 60.00.
 */
using UnityEngine;

public class GameFPS : MonoBehaviour
{

    float lastInterval;
    float frames = 0;
    float fps;
    public float updateInterval = 0.5F;


    void OnGUI()
    {
        GUI.Label(new Rect(5, 5, 100, 30), string.Format("FPS: {0}", fps.ToString("f2")));
    }

    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void Update()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval)
        {
            fps = frames / (timeNow - lastInterval);
            frames = 0;
            lastInterval = timeNow;
        }
    }
}
