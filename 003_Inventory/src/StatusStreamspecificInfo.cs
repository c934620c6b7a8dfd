/*
 * A panel that starts hidden; opening it fills its list child with the own player's total status
 * and equipped items, and the close button's handler closes it first and then raises OnClose.
 */
using System;
using UnityEngine;

/// <summary>
/// 装備画面のステータス詳細パネル (開くと自キャラの現在ステータスを一覧表示する)
/// </summary>
public class StatusStreamspecificInfo : MonoBehaviour
{
    [SerializeField] StatusStreamspecificInfoOneUI statusList;
    [SerializeField] GameObject closeButton;

    public event Action OnClose = () => { };

    void Awake()
    {
        UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ =>
        {
            CloseStreamspecific();
            OnClose();
        });
        // Hiding happens after the close handler is attached, so the panel stays invisible until
        // OpenStreamspecific activates it.
        gameObject.SetActive(false);
    }

    public void OpenStreamspecific()
    {
        gameObject.SetActive(true);
        statusList.SetStreamspecific(COwnPlayerData.Instance.TotalStatus, COwnPlayerData.Instance.EquippingItemData.EquippingItems);
    }

    public void CloseStreamspecific()
    {
        statusList.CloseStreamspecific();
        gameObject.SetActive(false);
    }
}
