/*
 * Forwards the main menu's open-sub, close and drag events into a single OnOpenPulldown event;
 * handlers are attached in Awake and removed in OnDestroy.
 */
using UnityEngine;
using System;

public class CMainMenuPulldownController : MonoBehaviour
{
	[SerializeField] CMainMenu				m_Mainmenu;

	public event Action OnOpenPulldown = ()=>{};

	void Awake()
	{
		// Without a menu reference nothing is subscribed, so the event fires only through direct
		// OpenPulldown calls.
		if( null == m_Mainmenu ){ Debug.LogError( "null == m_Mainmenu" ); return; }
		m_Mainmenu.OnMainmenuOpenSub	+= OpenPulldown;
		m_Mainmenu.OnMainmenuClose		+= OpenPulldown;
		m_Mainmenu.OnMainmenuDrag		+= OpenPulldown;
	}
	
	void OnDestroy()
	{
		if( null != m_Mainmenu )
		{
			m_Mainmenu.OnMainmenuOpenSub -= OpenPulldown;
			m_Mainmenu.OnMainmenuClose -= OpenPulldown;
			m_Mainmenu.OnMainmenuDrag -= OpenPulldown;
		}
	}

	/// <summary>
	/// プルダウンを開く
	/// </summary>
	public void OpenPulldown()
	{
		OnOpenPulldown();
	}
}
