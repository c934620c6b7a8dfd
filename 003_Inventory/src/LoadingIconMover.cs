/*
 * Scrolls a loading icon across the screen, right to left when the display width and icon scale
 * are positive, and wraps it back to the start. Start reads the display resolution from the object
 * named "UI Root (2D)" to place the start and end just outside the two edges. Update moves the
 * icon a fixed share of the distance each frame. LateUpdate holds the icon's scale at the value it
 * had at start.
 */
using UnityEngine;

public class LoadingIconMover : MonoBehaviour
{
    [SerializeField] private UISpriteAnimation m_Icon;
    public float m_RequiredTime = 5f;

    private Vector3 m_BasePos;
    private Vector3 m_NowPos;
    private Vector3 m_Destination = Vector3.zero;
    private float m_Distance;
    private Vector3 m_BaseScale = Vector3.zero;

    private void Start()
    {
        UICameraAspectRatioAdjuster adjuster = GameObject
            .Find("UI Root (2D)")
            .GetComponent<UICameraAspectRatioAdjuster>();

        m_Destination = transform.localPosition;
        m_Destination.x = -adjuster.DisplayResolution.x / 2f - m_Icon.transform.localScale.y / 2f;

        m_BasePos = m_Destination;
        m_BasePos.x = adjuster.DisplayResolution.x / 2f + m_Icon.transform.localScale.y / 2f;

        m_NowPos = m_BasePos;
        // For width 1000 and icon scale 100: the destination is -550, the base is 550, and the
        // distance is -1100 - 50 = -1150. That gives a speed of -230 units per second when
        // m_RequiredTime is 5.
        m_Distance = m_Destination.x - m_BasePos.x;
        m_Distance -= m_Icon.transform.localScale.x / 2f;
        m_BaseScale = m_Icon.transform.localScale;
    }

    public void Reset()
    {
        m_NowPos = m_BasePos;
    }

    private void Update()
    {
        var pos = m_NowPos;

        pos.x += Time.deltaTime * m_Distance / m_RequiredTime;
        m_NowPos = pos;
        // m_NowPos keeps the fractional position so slow speeds still add up. Only the displayed
        // position is floored to a whole unit.
        pos.x = Mathf.Floor(pos.x);

        transform.localPosition = pos;

        var restDistance = m_Destination.x - pos.x;

        // The test depends on the sign of the direction. Once the floored position reaches or
        // passes the destination, the icon jumps back to the base.
        if (m_Distance < 0f)
        {
            if (restDistance >= 0f)
            {
                Reset();
            }
        }
        else
        {
            if (restDistance <= 0f)
            {
                Reset();
            }
        }
    }

    private void LateUpdate()
    {
        // This runs after every Update, so it undoes any change made to the icon's scale earlier
        // in the same frame.
        m_Icon.transform.localScale = m_BaseScale;
    }
}
