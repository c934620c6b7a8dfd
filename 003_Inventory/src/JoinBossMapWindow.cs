/*
 * Shows a countdown dialog up to a server-given appointment time. Setup converts the notified time
 * to server time, and Update refreshes the remaining seconds each frame and closes the window once
 * the time has passed. Yes sends GmsvClosedResultWindow to the server before closing, and No just
 * closes.
 */
using UnityEngine;

using Garvoria;
using SolteRex;

public class JoinBossMapWindow : MonoBehaviour
{
    [SerializeField]
    private UISysFontLabel m_RestTimeLabel;
    [SerializeField]
    private GameObject m_YesButton;
    [SerializeField]
    private GameObject m_NoButton;

    private bool Closed { get; set; }

    private System.DateTime m_AppointmentTime;

    public void Setup( GmsvAppointmentTimeNotify param )
    {
        m_AppointmentTime  = MainSystem.Instance.ClockSynchronizer.GetServerTime( param.m_appointmentTime );
        // Called directly so the label is filled before the next frame's Update.
        Update();
    }

    private void Awake()
    {
        Closed = false;

        if( null == m_RestTimeLabel )
        {
            Debug.LogError("m_RestTimeLabel == null");
        }
        if( null == m_YesButton )
        {
            Debug.LogError("m_YesButton     == null");
        }
        if( null == m_NoButton )
        {
            Debug.LogError("m_NoButton      == null");
        }
        UIClickListener.Get(m_YesButton).onClick += OnClickYes;
        UIClickListener.Get(m_NoButton ).onClick += OnClickNo;

        StartCoroutine(this.OpenDialogAsync(-10.0f));
    }

    private void OnClickYes( GameObject go )
    {
        CGmClCli.Instance.sendGmsvClosedResultWindow(new GmsvClosedResultWindow());
        CloseWindow();
    }

    private void OnClickNo ( GameObject go)
    {
        CloseWindow();
    }


    private void CloseWindow()
    {
        // Update keeps calling OnClickNo every frame after the time passes, so this guard lets the
        // close run only once.
        if( Closed )
        {
            return;
        }

        Closed = true;

        this.CloseDestroyDialogBackground();
    }

    private void Update()
    {
        System.TimeSpan diff = m_AppointmentTime - MainSystem.Instance.ClockSynchronizer.ServerClock;
        if( System.TimeSpan.Zero <= diff )
        {
            m_RestTimeLabel.Text = diff.Seconds.ToString();
        }
        else
        {
            OnClickNo( m_NoButton );
        }
    }

}
