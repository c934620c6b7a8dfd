/*
 * Keeps the bonus effect list in step with the player's sub equipment. The list is refreshed
 * whenever the object is enabled and whenever sub equipment changes, and ExistOverRangeEffect is
 * raised when the list setup reports that condition. The change subscription lasts from Awake to
 * OnDestroy.
 */
using System;
using UnityEngine;

/// <summary>
/// 装備中のポークロップボーナス効果一覧を管理しているコンポーネント
/// </summary>
public class SubEquipmentBonusEffects : MonoBehaviour
{
    /// <summary>
    /// ポークロップボーナス効果一覧
    /// </summary>
    [SerializeField]
    private SubEquipmentBonusEffectComponents bonusEffectListComponents;

    /// <summary>
    /// ボーナス効果一覧を装備変更時に更新するために登録
    /// </summary>
    void Awake()
    {
        // Subscribed in Awake rather than OnEnable, so it stays registered while hidden.
        // ResetBonusEffectList ignores those calls, and OnEnable catches up later.
        COwnPlayerData.Instance.OnChangedSubEquipments += ResetBonusEffectList;
    }

    /// <summary>
    /// ボーナス効果一覧をリセットする。
    /// ボーナス効果一覧が表示される場合(OnEnableが実行された時)に呼び出される。
    /// </summary>
    void OnEnable()
    {
        ResetBonusEffectList();
    }

    void OnDestroy()
    {
        COwnPlayerData.Instance.OnChangedSubEquipments -= ResetBonusEffectList;
    }

    /// <summary>
    /// 特定の条件を満たすボーナス効果がある場合に実行されるコールバック関数
    /// 以下の条件に当てはまる場合に、特別な表示用のカーテンなどを表示・非表示することを想定している
    ///
    ///  ・「常時発動するボーナス効果」「非表示のボーナス効果」が一つも存在しない場合。
    ///    つまり、装備変更によって常時発動も非表示もない状態になった場合にコールバックされる
    ///    （保護Lvが一つ以上の状態で、外すと常時発動も非表示も
    ///      無い状態になった時にコールバックされる）
    /// </summary>
    public Action ExistOverRangeEffect = () => {};

    /// <summary>
    /// ボーナス効果一覧をリセットする。
    /// </summary>
    void ResetBonusEffectList()
    {
        // アクティブでない場合は何もしない
        if (false == gameObject.activeSelf)
        {
            return;
        }

        // 現在装備中のアイテム情報を取得
        EquippingItems equippingItems = COwnPlayerData.Instance.EquippingItemData.EquippingItems;
        // 装備中のポークロップボーナス情報をもとに表示を更新し、結果を格納
        Tuple<bool, bool> result = bonusEffectListComponents.Setup(equippingItems, CharManager.Instance.OwnPlayer.SubEquipments);

        // 常時発動か、非表示のボーナス効果が一つもない場合
        if (result.Item1)
        {
            // The empty default delegate lets this be called without a null check. Item2 of the
            // result is not used here.
            ExistOverRangeEffect();
        }
    }
}
