/*
 * Shows which team holds each of four map positions by swapping a tower mark sprite. Awake maps
 * the positions to sprites and subscribes to the begin and update messages. The begin message
 * turns the marks round once for team B players, and each update shows a blue or red mark for each
 * position or hides it.
 */
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

public class PvPUITower : MonoBehaviour
{
    void Awake()
    {
        m_TowerSprites = new Dictionary<ValueWrapper<e_PvPSwitchPosition>, UISprite>
        {
            {e_PvPSwitchPosition.TopRight,      m_TowerTopRight},
            {e_PvPSwitchPosition.TopLeft,       m_TowerTopLeft},
            {e_PvPSwitchPosition.BottomRight,   m_TowerBottomRight},
            {e_PvPSwitchPosition.BottomLeft,    m_TowerBottomLeft},
        };

        CGmClCli.Instance.OnRecvGmsvPvPBeginGame += OnRecvGmsvPvPBeginGame;
        CGmClCli.Instance.OnRecvGmsvPvPUpdateInfo += OnRecvGmsvPvPUpdateInfo;
    }

    void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvPvPBeginGame -= OnRecvGmsvPvPBeginGame;
        CGmClCli.Instance.OnRecvGmsvPvPUpdateInfo -= OnRecvGmsvPvPUpdateInfo;
    }

    #region 回転させるための処理。

    void OnRecvGmsvPvPBeginGame(GmsvPvPBeginGame param)
    {
        // For a team B player every mark turns 180 degrees about the view axis; multiplying keeps
        // any rotation already set in the scene.
        if (param.m_group == e_CharGroup.PvP_Team_B)
        {
            Quaternion reverse = Quaternion.AngleAxis(180, Vector3.forward);
            foreach (var sprite in m_TowerSprites.Values)
            {
                sprite.transform.localRotation *= reverse;
            }
        }

        // Unsubscribing here means only the first begin message is applied, so the turn cannot
        // repeat and cancel itself.
        CGmClCli.Instance.OnRecvGmsvPvPBeginGame -= OnRecvGmsvPvPBeginGame;
    }

    #endregion // 回転

    void OnRecvGmsvPvPUpdateInfo(GmsvPvPUpdateInfo Param)
    {
        if (Param.m_switchGroup.Length != 4)
        {
            Debug.LogError("Param.m_switchGroup Length is Different");
            return;
        }

        // The index is cast back to a position, so each value from TopRight up to three must be
        // one of the four mapped positions, or the dictionary lookup throws.
        for (int i = (int)e_PvPSwitchPosition.TopRight; i < Param.m_switchGroup.Length; i++)
        {
            UISprite sprite = m_TowerSprites[(e_PvPSwitchPosition)i];
            switch (Param.m_switchGroup[i])
            {
                case e_CharGroup.PvP_Team_A:
                    {
                        sprite.enabled = true;
                        sprite.spriteName = m_TowerSpriteNames[e_CharGroup.PvP_Team_A];
                    }
                    break;

                case e_CharGroup.PvP_Team_B:
                    {
                        sprite.enabled = true;
                        sprite.spriteName = m_TowerSpriteNames[e_CharGroup.PvP_Team_B];
                    }
                    break;

                default:
                    {
                        // Any group other than the two teams hides the mark.
                        sprite.enabled = false;
                    }
                    break;
            }
        }
    }

    [SerializeField] UISprite m_TowerTopLeft;
    [SerializeField] UISprite m_TowerTopRight;
    [SerializeField] UISprite m_TowerBottomRight;
    [SerializeField] UISprite m_TowerBottomLeft;

    Dictionary<ValueWrapper<e_PvPSwitchPosition>, UISprite> m_TowerSprites;

    readonly Dictionary<ValueWrapper<e_CharGroup>, string> m_TowerSpriteNames = new Dictionary<ValueWrapper<e_CharGroup>, string>()
    {
        {e_CharGroup.PvP_Team_A, "mark_blue"},
        {e_CharGroup.PvP_Team_B, "mark_red"},
    };
}
