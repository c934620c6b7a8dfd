/*
 * Starts with its child widgets hidden and flips them on each body click, showing the gauge's
 * labels only while those widgets are hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// スタミナゲージを非表示にするオブジェクト
/// </summary>
public class CMainMenuStaminaDisabler : MonoBehaviour
{
	[SerializeField] GameObject				m_Gauge;

	List<UIWidget>							m_WidgetList;
	bool									m_Visible;

	void Awake()
	{
		m_WidgetList	= GetComponentsInChildren<UIWidget>().ToList();
		SetVisible( false );
	}

	void OnClickBody()
	{
		SetVisible( !m_Visible );
	}

	void SetVisible( bool b )
	{
		m_Visible = b;
		m_WidgetList.ForEach( w=>w.gameObject.SetActive( b ) );
		// Labels take the opposite state of the widgets, and LevelLabel is never changed.
		m_Gauge.GetComponentsInChildren<UISysFontLabel>().Where( l=>l.name!="LevelLabel" ).ForEach( l=>l.enabled=!b );
	}
}
