using UnityEngine;

public sealed class FramerateLimitter : MonoBehaviour
{
    [SerializeField] int targetFrameRate;

    void Awake()
    {
        Application.targetFrameRate = GetTargetFrameRate();
    }

    int updateCount;
    float lastTime;
    string framerateText = string.Empty;

    void Start()
    {
        OnScreenTextRenderer.Instance.GenerateOnScreenText += GetFramerateText;
    }

    void OnDestroy()
    {
        if (OnScreenTextRenderer.Instance != null)
        {
            OnScreenTextRenderer.Instance.GenerateOnScreenText -= GetFramerateText;
        }
    }

    string GetFramerateText()
    {
        return framerateText;
    }

    void Update()
    {
        var time = Time.realtimeSinceStartup;

        updateCount++;

        if (time - lastTime >= 1.0f)
        {
            var currentTargetFrameRae = GetTargetFrameRate();
#if RELEASE
            framerateText = string.Format("FPS: {0}\n", updateCount);
#else
            framerateText = string.Format("FPS: {0}/{1}\n", updateCount, currentTargetFrameRae);
#endif
            lastTime += 1.0f;
            updateCount = 0;
            Application.targetFrameRate = currentTargetFrameRae;
        }
    }

    public int GetTargetFrameRate()
    {

        if (targetFrameRate != 0)
        {
            return targetFrameRate;
        }

        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                {
#if UNITY_IPHONE
                    var generation = UnityEngine.iOS.Device.generation;

                    switch (generation)
                    {
                        case UnityEngine.iOS.DeviceGeneration.iPad4Gen:
                        case UnityEngine.iOS.DeviceGeneration.iPad5Gen:
                        case UnityEngine.iOS.DeviceGeneration.iPad6Gen:
                        case UnityEngine.iOS.DeviceGeneration.iPhone6S:
                        case UnityEngine.iOS.DeviceGeneration.iPhoneSE1Gen:
                            return 30;
                    }
#endif
                    return 60;
                }
        }

        return 60;
    }
}
