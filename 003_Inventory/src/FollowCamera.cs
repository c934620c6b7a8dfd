/*
 * Camera component that hands its placement each LateUpdate to attached extensions, one per
 * priority. They run in the sorted dictionary's key order, so a later extension can overwrite what
 * an earlier one set. Setting FocusPosition also aims the camera.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Camera))]
public sealed class FollowCamera : MonoBehaviour 
{
    
    /// <summary>
    /// Declaration order gives each entry its priority value.
    /// </summary>
    public enum EXTENSION_PRIORITY : int {
        
        DEFAULT_FOLLOW,   //デフォルト追従
        WATCH_FOLLOW,   // 強制演出
        PVP,       // PVP用演出
        ZOOM,              // ズーム
        SHAKE,             // 振動
        BOSS,           // ボス追尾演出
        DEBUG_POSITION, // Debug用
        DEBUG_FOCUS, // Debug用
    }
    
    public interface IExtension {
        
        // このCameraEtensionに割り当てられた優先度
        EXTENSION_PRIORITY Priority {get;}
        
        // 処理実行
        // この処理は優先度の順での実行になる
        void Procedure( FollowCamera MainCamera );
        
        // Attach時の処理
        void OnAttach( FollowCamera MainCamera );
        
        // Detach時の処理
        void OnDetach( FollowCamera MainCamera );
    }

	Vector3 _focusPosition = Vector3.zero;

	public Vector3 FocusPosition
	{
		get { return _focusPosition; }
		set
		{
			transform.LookAt( value );
			_focusPosition = value;
		}
	}

	static public T GetCameraExtension<T>() where T : Component, IExtension
	{
		// Adds the extension to the main camera if it lacks one, which attaches it through that
		// component's own Awake.
		return UnityEngine.Camera.main.GetOrAddComponent<T>();
	}

	static public void AddCameraForUICameraCache( Camera camera )
	{
		// ここでなくても良いが、inEditorの場合はGameEntryが走らないのでここに
		// UICameraの左側は必ず各ウィンドウがある方であり、注意して扱わないと中抜け状態が生まれる
		// ( 現在はGameEntryで生成 )
		GameObject cameraObject = camera.gameObject;
		// Adds a disabled UICamera only when none is present, leaving any existing one untouched.
		if( null == cameraObject.GetComponent<UICamera>() )
		{
			UICamera cameraComponent = cameraObject.AddComponent<UICamera>();
			cameraComponent.enabled = false;
		}
	}
	
	public float cameraDistance = 9.0f;
	public float angleX = 40;
	public float angleY = -140;
	public float angleZ;

	SortedDictionary<ValueWrapper<EXTENSION_PRIORITY>, IExtension> m_Extensions
		= new SortedDictionary<ValueWrapper<EXTENSION_PRIORITY>, IExtension>();

	// 外部からExtentionを追加
	public bool AttachExtension( IExtension ext )
	{
		// A second extension with the same priority makes Add throw. It is rejected with false and
		// its OnAttach is not called.
		try {
			m_Extensions.Add( ext.Priority, ext );
			ext.OnAttach( this );
			return true;
		} catch( System.ArgumentException ) {
			// 同じ優先度のExtensionが存在する
			return false;
		}
	}
	
	public bool DetachExtention( EXTENSION_PRIORITY Priority )
	{
		// The priority must be attached; the indexer throws for a missing key before Remove is
		// reached.
		m_Extensions[ Priority ].OnDetach( this );
		return m_Extensions.Remove( Priority );
	}


	void Awake()
	{
		// 最初にカメラが画面に映ってしまうのでダルマにして避けておく
		transform.localPosition = Vector3.down * 100000.0f;
	}

    void LateUpdate()
    {
		// Runs every attached extension each frame, after all Update calls.
		m_Extensions.Values.ForEach( (e) => e.Procedure( this ) );
    }
}
