/*
 * Fills a fixed list of member rows from per-player results and closes through an exit button.
 * Setup pairs each result with a row, and Awake hooks the button and creates an input blocker tied
 * to this object. The exit click raises OnClose and destroys the window, and OnDestroy then
 * disposes the blocker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PvPSummaryWindow : MonoBehaviour
{
    [SerializeField]
    List<PvPSummaryWindowMember> m_Members;

    [SerializeField]
    Collider m_ExitButton;

    /// <summary>
    /// Starting with an empty handler lets OnCloseEvent() be invoked without a null check when
    /// nobody has subscribed.
    /// </summary>
    private event Action OnCloseEvent = () => { };

    InputBlocker _inputBlocker;

    public event Action OnClose
    {
        add { OnCloseEvent += value; }
        remove { OnCloseEvent -= value; }
    }

    public void Setup(List<PvPSummaryWindowMember.Infomation> param)
    {
        // More results than rows aborts the whole fill, and every row stays as it was.
        if (m_Members.Count < param.Count)
        {
            Debug.LogError("m_Members.Count:" + m_Members.Count + " < param.Count:" + param.Count);
            return;
        }

        param.Elong(m_Members.Count)
            .Zip(m_Members)
            .ForEach(pair =>
            {
                pair.Item2.Setup(pair.Item1);
            });
    }

    void Awake()
    {
        if (null == m_Members)
        {
            Debug.LogError("m_Members null");
        }

        if (null == m_ExitButton)
        {
            Debug.LogError("m_ExitButton null");
        }

        UIClickListener.Get(m_ExitButton.gameObject).onClick += OnClick_ExitButton;

        _inputBlocker = new InputBlocker(this.gameObject , 0);
    }

    void OnDestroy()
    {
        if (_inputBlocker != null)
        {
            _inputBlocker.Dispose();
        }
    }

    void OnClick_ExitButton(GameObject go)
    {
        OnCloseEvent();
        Destroy(this.gameObject);
    }
}
