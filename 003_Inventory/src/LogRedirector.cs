/*
 * Captures Unity log messages while enabled and shows the recent ones through
 * OnScreenTextRenderer. Each message is queued with an expiry logDisplayDuration seconds ahead.
 * Update drops expired entries, and displayLog joins the remaining entries between separator
 * lines.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class LogRedirector : MonoBehaviour
{
    public int maxLogDisplayCount = 3;
    public float logDisplayDuration = 3.0f;

    Queue<LogText> logQueue = new Queue<LogText>();

    void Start()
    {
        OnScreenTextRenderer.Instance.GenerateOnScreenText += displayLog;
    }

    void OnDestroy()
    {
        if (OnScreenTextRenderer.Instance != null)
        {
            OnScreenTextRenderer.Instance.GenerateOnScreenText -= displayLog;
        }
    }

    void OnEnable()
    {
        Application.logMessageReceived += handleLog;
    }

    void OnDisable()
    {
        Application.logMessageReceived -= handleLog;
    }

    void Update()
    {
        // Entries are queued in Time.time order, so expiry times only grow and stopping at the
        // first unexpired head is enough.
        while (logQueue.Count() > 0 && logQueue.Peek().expireTime < Time.time)
        {
            logQueue.Dequeue();
        }
    }

    void handleLog(string text, string trace, LogType type)
    {
        // Produces lines such as "Warning:message". The stack trace is discarded.
        logQueue.Enqueue(new LogText {
            text = type + ":" + text,
            expireTime = Time.time + logDisplayDuration
        });
    }

    string displayLog()
    {
        // Shows nothing while disabled, even if entries are still queued.
        if (!enabled || !logQueue.Any())
        {
            return string.Empty;
        }

        return "\n--------------------\n" + logQueue.Select(x => x.text).Aggregate((x, y) => x + "\n" + y) + "\n--------------------\n";
    }

    class LogText
    {
        public string text;
        public float expireTime;
    }
}
