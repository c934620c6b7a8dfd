/*
 * Single-instance reconnect dialog: a static flag blocks a second copy. Start retries login with
 * the last used address and character against a deadline coroutine, and returns the player to the
 * title with a disconnect message when the retry gives up. Each scene load closes the dialog once
 * the client is connected, no connection is needed, or the deadline has passed.
 */
using System;
using System.Collections;
using SolteRex;
using UnityEngine;

public sealed class TryReconnectDialog : MonoBehaviour
{
    public const float PositionZ = -510f;
    private DateTime reconnectLimit;
    private static bool opened;
    /// <summary>
    /// Set on copies destroyed in Awake, so their OnDestroy leaves the flag of the live dialog
    /// untouched.
    /// </summary>
    private bool forceClose = false;
    /// <summary>
    /// Completes once the deadline passes; it is handed to DoLogin.
    /// </summary>
    private IEnumerator CheckReconnectLimit()
    {
        while (DateTime.Now < reconnectLimit)
        {
            yield return null;
        }
    }
    public static bool TryingReconnect()
    {
        return opened;
    }
    public static void Close()
    {
        // Finds the dialog by the default name Unity gives an instantiated clone, so a renamed
        // instance is not found.
        GameObject o = GameObject.Find("TryReconnectDialog(Clone)");
        if( o )
        {
            Destroy( o );
        }
    }
    private void Awake()
    {
        if (!Application.isPlaying)
        {
            forceClose = true;
            Destroy(gameObject);
            return;
        }
        if (opened)
        {
            forceClose = true;
            Destroy(gameObject);
            return;
        }
        opened = true;
    }
    private void OnDestroy()
    {
        if (!forceClose) opened = false;
    }
    private void Start()
    {
        CommonParameterLoader cpl = CommonParameterLoader.Instance;
        reconnectLimit = DateTime.Now;
        if (cpl == null)
        {
            // Without the parameter loader the deadline is 60 seconds from now.
            reconnectLimit += TimeSpan.FromSeconds(60);
        }
        else
        {
            reconnectLimit += TimeSpan.FromSeconds(
                cpl.getUintData(e_CommonParameter_Int.RECONNECT_LIMIT_SECONDS));
        }
        float WaittingTime = 15;
        ServerAddress lsa = TitleScene.LastUsedAddress;
        CharacterUID lsu = TitleScene.LastUsedUid;
        IEnumerator IECheckReconnectLimit = CheckReconnectLimit();
        TitleScene.DoLogin(WaittingTime, lsa, lsu, IECheckReconnectLimit,
            () =>
            {
                MainSystem.Instance.ReturnTitleByDisconnected(
                    MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(180, 0, 2)));
            });
    }
    private void OnLevelWasLoaded(int level)
    {
        if (CGmClCli.Instance != null && CGmClCli.Instance.HasConnected)
        {
            Close();
        }
        else if (!MainSystem.Instance.IsNeedConnection())
        {
            Close();
        }
        else if (DateTime.Now >= reconnectLimit)
        {
            Close();
        }
    }
    public void ChangeLayer(int layer)
    {
        gameObject.layer = layer;
        foreach (Transform t in GetComponentsInChildren<Transform>(true))
            t.gameObject.layer = layer;
    }
}
