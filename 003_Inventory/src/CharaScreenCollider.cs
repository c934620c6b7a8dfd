/*
 * Makes a clickable box over a character on screen. It sizes itself from common parameters, joins
 * the virtual stick's layer and forwards press and drag events to the stick so movement input
 * still works over it. OnClick fires only when no drag happened since the last press.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

public class CharaScreenCollider : MonoBehaviour
{
    private bool _isOneShotClick = true;

    List<CharaScreenCollider> triggerTarget = new List<CharaScreenCollider> ();

    public event System.Action OnClick = delegate {};

    public CPlayer TargetPlayer;

    private BoxCollider _collider;

    void Awake ()
    {
        // Without a virtual stick, setup stops early, so no collider or click listener is added.
        var vs = MainScene.Instance.VirtualStick;
        if (null == vs) {
            Debug.LogError ("VirtualStick is Null");
            return;
        }

        var scale = Vector3.one;
        var cpl = CommonParameterLoader.Instance;
        scale.x = cpl.getFloatData (e_CommonParameter_Float.CHARACTER_SCREENCOLLIDER_SCALE_W);
        scale.y = cpl.getFloatData (e_CommonParameter_Float.CHARACTER_SCREENCOLLIDER_SCALE_H);
        this.transform.localScale = scale;
        this.gameObject.layer = vs.gameObject.layer;

        this._collider = this.gameObject.AddComponent<BoxCollider> ();
        // A unit size makes the collider's extent equal to the transform's localScale, which the
        // controller uses for overlap tests.
        this._collider.size = Vector3.one;
        UIClickListener.Get (this.gameObject).onClick += OnClickCollider;
        var forwardEvents = this.gameObject.AddComponent<UIForwardEvents> ();
        forwardEvents.target = vs.gameObject;
        forwardEvents.onPress = true;
        forwardEvents.onDrag = true;

        this.triggerTarget.Add (this);
    }

    void OnDrag (Vector2 delta)
    {
        // Any drag turns the current gesture into a non-click until the next press resets the
        // flag.
        this._isOneShotClick = false;
    }

    void OnPress (bool isPress)
    {
        if (isPress) {
            this._isOneShotClick = true;
        }
    }

    private void OnClickCollider (GameObject g)
    {
        if (this._isOneShotClick) {
            this.OnClick ();
        }
    }
}
