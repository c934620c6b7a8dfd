/*
 * Keeps one screen-space collider per player in town and lobby scenes. Each frame it projects
 * every player's ground position onto the UI plane, moves the collider there and removes colliders
 * whose player or model is gone. On a click it gathers every collider overlapping the clicked one,
 * checks tutorial progress through the cleared-mission cache, and opens a player's page directly
 * or through a selection list.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

public class CharaScreenController : MonoBehaviour
{
    [SerializeField]
    private Camera _camera;

    [SerializeField]
    private UICameraAspectRatioAdjuster _adjuster;

    [SerializeField]
    private MypageWindow _mypageWindowPrefab;

    [SerializeField]
    private ShowMypageList _selectMypageList;

    private List<CharaScreenCollider> _colliders = new List<CharaScreenCollider> ();

    private TemporaryArray<CharaScreenCollider> removes = new TemporaryArray<CharaScreenCollider> (32);

    private Vector2 _screenScale = Vector2.zero;

    private Vector2 _positionOffset = Vector2.zero;

    public bool IsTutorial;

    void Start ()
    {
        // Outside town, lobby and party lobby the object is deactivated, which turns
        // CreateCollider and DestroyCollider into no-ops.
        if (null == MainScene.Instance ||
            (!MainScene.IsTown ()
                && !MainScene.IsLobby ()
                && !MainScene.IsPartyLobby ())) {
            this.gameObject.SetActive (false);
            return;
        }

        // Until the adjuster reports a resolution, _screenScale stays zero, so every collider sits
        // at the offset position.
        if (this._adjuster.Adjusted) {
            this._screenScale = this._adjuster.DisplayResolution;
        } else {
            this._adjuster.OnAdjusted += (obj) => {
                this._screenScale = this._adjuster.DisplayResolution;
            };
        }

        var cpl = CommonParameterLoader.Instance;
        this._positionOffset.x = cpl.getFloatData (e_CommonParameter_Float.CHARACTER_SCREENCOLLIDER_POSITIONOFFSET_X);
        this._positionOffset.y = cpl.getFloatData (e_CommonParameter_Float.CHARACTER_SCREENCOLLIDER_POSITIONOFFSET_Y);
    }

    public void CreateCollider (CPlayer player)
    {
        if (false == this.gameObject.activeSelf) {
            return;
        }
        // At most one collider per player; repeated calls for the same player do nothing.
        var exist = this._colliders.Find (x => x.TargetPlayer == player);
        if (null != exist) {
            return;
        }

        var g = new GameObject (string.Format ("CharaScreenCollider({0})", player.Name));
        g.transform.parent = this.transform;
        var collider = g.AddComponent<CharaScreenCollider> ();
        collider.TargetPlayer = player;
        // The lambda captures this collider so the handler knows which one was clicked.
        collider.OnClick += () => { OnClickCollider (collider); };

        _colliders.Add (collider);
    }

    public void DestroyCollider (CPlayer player)
    {
        if (this.gameObject.activeSelf == false) {
            return;
        }
        var collider = _colliders.Find (x => x.TargetPlayer == player);
        if (null != collider) {
            RemoveCollider (collider);
        }
    }

    private void OnClickCollider (CharaScreenCollider c)
    {
        ClearedMissionCache
            .Load (false)
            .OnComplete ((result) => {
            // The query is lazy, so Any, Count, First and ToList each re-run the overlap scan and
            // the connection filter.
            var triggerTargets = GetTriggerTargets (c).Where (chara => chara.TargetPlayer.ConnectionStatus != CPlayer.ConnectionStatuses.WentAway);
            if (!triggerTargets.Any ()) {
                return;
            }
            // After the first forest mission is cleared, the mypage tutorial must also be finished
            // before pages open; the common tutorial is always required.
            if (result.Result.ClearedMaps.ContainsKey (TutorialConfig.MissionForest1)
                    && TutorialFactory.IsPlayerFlag (PlayerFlag.END_TUTORIAL_MISSION_MYPAGE) == false) {
                return;
            }
            if (TutorialFactory.IsPlayerFlag (PlayerFlag.END_TUTORIAL_COMMON)==false) {
                return;
            }
            if (1 == triggerTargets.Count ()) {
                ShowMyPage (triggerTargets.First ().TargetPlayer.Uid);
            } else {
                var playerList = this._selectMypageList.InstantiateAsChildOf (MainScene.Instance.Anchor.gameObject);
                playerList.transform.localPosition = Vector3.back * 100f;
                playerList.SetPlayers (triggerTargets.ToList ());
                playerList.OnClickItem += (player) => {
                    ShowMyPage (player.Uid);
                };
            }
        }).Start (new CoroutineRunner (this));
    }

    private System.Collections.Generic.IEnumerable<CharaScreenCollider> GetTriggerTargets (CharaScreenCollider c)
    {
        var cPosition = c.transform.localPosition;
        // Packs the rectangle as (minX, maxX, minY, maxY), using localPosition as its centre and
        // localScale as its size.
        var origin = new Vector4 (cPosition.x - c.transform.localScale.x / 2, c.transform.localPosition.x + c.transform.localScale.x / 2,
            c.transform.localPosition.y - c.transform.localScale.y / 2, c.transform.localPosition.y + c.transform.localScale.y / 2);

        foreach (var target in this._colliders) {
            var position = target.transform.localPosition;
            var targetArea = new Vector4 (position.x - target.transform.localScale.x / 2, target.transform.localPosition.x + target.transform.localScale.x / 2,
                target.transform.localPosition.y - target.transform.localScale.y / 2, target.transform.localPosition.y + target.transform.localScale.y / 2);

            // Two rectangles overlap when their ranges overlap on both axes, and touching edges
            // count. For example, x ranges (-1,1) and (0.5,2.5) overlap. The clicked collider
            // always matches itself.
            if (origin.x <= targetArea.y
                && origin.y >= targetArea.x
                && origin.z <= targetArea.w
                && origin.w >= targetArea.z) {
                yield return target;
            }
        }
    }

    void Update ()
    {
        // Removals are collected first because removing from _colliders inside the foreach would
        // break the enumeration.
        this.removes.Clear ();
        foreach (var c in this._colliders) {
            if (null == c || c.TargetPlayer == null || null == c.TargetPlayer.Model) {
                this.removes.Add (c);
                continue;
            }


            UpdatePosition (c);
        }
        for (int i = 0; i < this.removes.Length; i++) {
            RemoveCollider (this.removes [i]);
        }
    }

    private void RemoveCollider (CharaScreenCollider c)
    {
        GameObject.Destroy (c.gameObject);
        this._colliders.Remove (c);
    }

    private void UpdatePosition (CharaScreenCollider c)
    {
        var target = c.TargetPlayer.PositionXZ.AdjustYPosByGroundHeight ();
        // In view space the camera looks along negative z. Points at or behind the camera plane
        // are mirrored in front so the projection does not invert them.
        var screenPos = this._camera.worldToCameraMatrix.MultiplyPoint (target);
        if (0f <= screenPos.z) {
            screenPos.z = screenPos.z * -1;
        }
        screenPos = this._camera.projectionMatrix.MultiplyPoint (screenPos);

        var pos = Vector2.zero;
        // Projection gives coordinates from -1 to 1; half the screen size turns them into pixels
        // from the centre. For example, 0.5 on a 1280-wide screen gives 320.
        pos.x = screenPos.x * this._screenScale.x / 2f;
        pos.y = screenPos.y * this._screenScale.y / 2f;
        // The collider is enabled only while the projected point lies on screen; the offset is
        // added after this test.
        c.GetComponent<Collider> ().enabled = ((Mathf.Abs (pos.x) <= this._screenScale.x / 2) && (Mathf.Abs (pos.y) <= this._screenScale.y / 2));
        c.transform.localPosition = pos + _positionOffset;
    }

    private void ShowMyPage (CharacterUID uid)
    {
        // A zero uid opens nothing.
        if (0 == uid) {
            return;
        }

        var obj = this._mypageWindowPrefab.InstantiateAsChildOf (MainScene.Instance.Anchor.gameObject);
        obj.transform.localPosition = this._mypageWindowPrefab.transform.localPosition;
        var window = obj.GetComponent<MypageWindow> ();
        window.StartCoroutine (window.ShowPageAsync (uid));
    }
}
