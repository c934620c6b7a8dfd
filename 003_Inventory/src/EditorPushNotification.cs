/*
 * Completes its task with the fixed string "EditorToken" after yielding once, so the callback runs
 * on the second step rather than the first; Clear does nothing.
 */
using Aiming.IteratorTasks;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// プッシュ通知を管理するクラス
/// </summary>
public class EditorPushNotification : IPushNotification
{
    public Task<string> LoadAsync()
    {
        return new Task<string>(PollingDeviceID);
    }

    private IEnumerator PollingDeviceID(Action<string> onCompleted)
    {
        yield return null;
        onCompleted("EditorToken");
    }

    public void Clear()
    {
    }
}
