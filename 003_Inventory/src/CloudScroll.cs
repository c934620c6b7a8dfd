/*
 * Moves a target left at _moveVelocity units per second and resets it to zero once it passes one
 * cloud width. That width is read from the next cloud's x scale, and the same read places that
 * cloud one width to the right.
 */
using UnityEngine;

public class CloudScroll : MonoBehaviour {

    [SerializeField]
    private GameObject _scrollTarget;   // 直接移動させるオブジェクト

    [SerializeField]
    private GameObject _nextScrollCloud;

    [SerializeField]
    private float _moveVelocity = 15;   // 秒速移動量

    private float _scrollScaleWidth;  // ScaleWidth

    private Vector3 nowPos = Vector3.zero;

    private void Update() {
        if (_scrollScaleWidth == 0)
        {
            if (_nextScrollCloud.transform.localScale.x != 0)
            {
                _scrollScaleWidth = _nextScrollCloud.transform.localScale.x;
                _nextScrollCloud.transform.localPosition = Vector3.right * _scrollScaleWidth;
            }
        }
        if(-_scrollScaleWidth > _scrollTarget.transform.localPosition.x) {
            nowPos = Vector3.zero;
        }
        var newPos = nowPos + Vector3.left * _moveVelocity * Time.deltaTime;
        nowPos = newPos;
        // Only the displayed x is floored. nowPos keeps the fraction, so slow speeds still add up
        // across frames.
        newPos.x = Mathf.Floor(newPos.x);
        _scrollTarget.transform.localPosition = newPos;
    }

}
