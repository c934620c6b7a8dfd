/*
 * Makes a widget blink by swapping its color between the color read in Awake and secondaryColor
 * each blinkInterval seconds. A non-positive interval stops blinking, and disabling restores the
 * first color.
 */
using UnityEngine;

public sealed class UIBlink : MonoBehaviour
{
	[SerializeField]
	UIWidget target;

	[SerializeField]
	public Color secondaryColor;

	[SerializeField]
	public float blinkInterval;

    public Color PrimaryColor { get; set; }

	float lastBlink;
	bool primary;

    void Awake()
    {
        PrimaryColor = target.color;
    }

	void Start()
	{
		lastBlink = Time.time;
		primary = true;
	}

	void OnDisable()
	{
		target.color = PrimaryColor;
	}

	void LateUpdate()
	{
		if(blinkInterval <= 0)
		{
			return;
		}

		if(lastBlink + blinkInterval < Time.time)
		{
			target.color = primary ? PrimaryColor : secondaryColor;
			primary = !primary;
			lastBlink = Time.time;
		}
	}
}
