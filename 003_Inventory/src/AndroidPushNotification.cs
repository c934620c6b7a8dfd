/*
 * Reports the device's push registration ID through an iterator task: the ID is read and passed to
 * the callback on the first step, and Clear does nothing.
 */
using Aiming.IteratorTasks;
using System;
using System.Collections;
using UnityEngine;

internal class AndroidPushNotification : IPushNotification
{
    public Task<string> LoadAsync()
    {
        return new Task<string>(PollingDeviceID);
    }

    private IEnumerator PollingDeviceID(Action<string> onCompleted)
    {
        string token = AndroidGCMWrapper.GetRegistrationID();

        onCompleted(token);
        yield break;
    }

    public void Clear()
    {
    }
}
