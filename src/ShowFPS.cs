/*
 * Shows frames per second on the attached GUIText, recomputed about every half second of real
 * time.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour
{
    private const float INTERVAL = 0.5f;
 
    private float oldTime;
    private int frame;
    private float frameRate;
 
    void Start()
    {
        oldTime = Time.realtimeSinceStartup;
    }
 
    void Update()
    {
        frame++;
 
        float deltaTime = Time.realtimeSinceStartup - oldTime;
        if (deltaTime >= INTERVAL)
        {
            // Frames counted over the real time elapsed: 31 frames in 0.52 s gives about 59.6;
            // realtimeSinceStartup keeps time scale out of it.
            frameRate = frame / deltaTime;
            guiText.text = frameRate.ToString();
 
            oldTime = Time.realtimeSinceStartup;
            frame = 0;
        }
    }
}
