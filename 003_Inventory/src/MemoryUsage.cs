/*
 * Refreshes a managed-heap size label about once a second and hands it to OnScreenTextRenderer for
 * display.
 */
using System.Globalization;
using UnityEngine;

public sealed class MemoryUsage : MonoBehaviour
{
    private float lastTime = 0.0f;
    private string _memoryUsageText = string.Empty;

    private void Start()
    {
        OnScreenTextRenderer.Instance.GenerateOnScreenText += GetMemoryUsageText;
    }

    private void OnDestroy()
    {
        if (OnScreenTextRenderer.Instance != null)
        {
            OnScreenTextRenderer.Instance.GenerateOnScreenText -= GetMemoryUsageText;
        }
    }

    private void Update()
    {
        float tmp = Time.realtimeSinceStartup;
        if (tmp > lastTime)
        {
            // lastTime advances one second per refresh, so after a stall it catches up one frame
            // at a time. Integer division truncates, so 5,500,000 bytes shows as 5MB.
            lastTime++;
            _memoryUsageText = string.Format("Memory Usage:{0}MB",
                (System.GC.GetTotalMemory(false) / 1024 / 1024).ToString(CultureInfo.InvariantCulture));
        }
    }

    private string GetMemoryUsageText()
    {
        return _memoryUsageText;
    }
}
