/*
 * Wraps one main-menu entry's UILabelButton, tracking whether the entry is usable and showing a
 * "_NewIcon" child sprite. Usability gates the button, the new icon and every UIButtonMessage
 * under the entry.
 */
using UnityEngine;


public class CMainMenuItem : MonoBehaviour
{
    private UILabelButton m_Button = null;

    private bool m_Usable = true;

    void Awake()
    {
        m_Button = GetComponent<UILabelButton>();

        if(m_Button == null)
        {
            Debug.LogError("m_Button == null:" + this.gameObject.name);
        }
    }

    public void SetUsable(bool Usable)
    {
        m_Button.isEnabled = Usable;
        m_Usable = Usable;

        UIFilledSprite Icon = this.gameObject.FindChildAs<UIFilledSprite>("_NewIcon");

        // An unusable entry always hides its new icon, and becoming usable again does not bring it
        // back.
        if (null != Icon && !Usable && Icon.enabled) {
            Icon.enabled = false;
        }

        UIButtonMessage[] components = this.gameObject.GetComponentsInChildren<UIButtonMessage>();
        for (int i = 0, max = components.Length; i < max; i++) {
            UIButtonMessage c = components[i];
            c.enabled = Usable;
        }
    }

    public bool GetUsable()
    {
        return m_Usable;
    }

    public void SetNew(bool b)
    {
    }


    public void SetNewIcon(bool flag)
    {
        
        UIFilledSprite Icon = this.gameObject.FindChildAs<UIFilledSprite>("_NewIcon");
        if( null != Icon )
        {
            // The icon shows only when the entry is usable and flag is true.
            if(!m_Usable)
            {
                Icon.enabled = false;
            }
            else
            {
                Icon.enabled = flag;
            }
        }
    }

    public bool GetNewIconEnabled()
    {
        UIFilledSprite icon = this.gameObject.FindChildAs<UIFilledSprite>("_NewIcon");
        // An entry without a "_NewIcon" child never counts as new.
        if (null == icon)
        {
            return false;
        }

        return icon.enabled;
    }
}
