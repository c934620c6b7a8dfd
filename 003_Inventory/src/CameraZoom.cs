/*
 * Camera zoom extension for FollowCamera. Request picks zoom data by id from CameraEffectLoader.
 * Procedure moves the camera toward its focus by Distance times a rate that rises from 0 to 1,
 * holds, then falls back to 0. A running own-player zoom is not replaced by a non-own request.
 */
using UnityEngine;
using SolteRex;

/// <summary>
/// カメラズーム演出。ZoomTime 秒で注視点へ Distance 寄り、StopTime 秒止まり、ReturnTime 秒で戻る。
/// </summary>
[RequireComponent( typeof( FollowCamera ) )]
public class CameraZoom : MonoBehaviour, FollowCamera.IExtension
{
	CameraZoomEffectData _data;
	float _elapsed;
	bool _byOwnPlayer;

	/// <summary> ズームを始める。データが無ければ false。NPC の要求は自キャラのズームを上書きしない。 </summary>
	public static bool Request( MulId id, bool isOwnPlayer )
	{
		CameraZoomEffectData data;
		if( null == Camera.main || null == CameraEffectLoader.Instance || null == CameraEffectLoader.Instance.ZoomData
			|| !CameraEffectLoader.Instance.ZoomData.TryGetValue( id, out data ) ) return false;
		var zoom = FollowCamera.GetCameraExtension<CameraZoom>();
		// An ignored request still returns true because the data was found.
		if( zoom._data != null && zoom._byOwnPlayer && !isOwnPlayer ) return true;
		zoom._data = data;
		zoom._elapsed = 0f;
		zoom._byOwnPlayer = isOwnPlayer;
		return true;
	}

	void Awake()
	{
		gameObject.GetComponent<FollowCamera>().AttachExtension( this );
	}

	public FollowCamera.EXTENSION_PRIORITY Priority { get { return FollowCamera.EXTENSION_PRIORITY.ZOOM; } }

	public void Procedure( FollowCamera MainCamera )
	{
		if( null == _data ) return;
		_elapsed += Time.deltaTime;
		float t = _elapsed, rate;
		// t is reduced by each finished phase. With ZoomTime 1, StopTime 2 and ReturnTime 1, at
		// 3.5 seconds t becomes 0.5 in the return phase, so the rate is 0.5.
		if( t < _data.ZoomTime ) rate = t / _data.ZoomTime;
		else if( ( t -= _data.ZoomTime ) < _data.StopTime ) rate = 1f;
		else if( ( t -= _data.StopTime ) < _data.ReturnTime ) rate = 1f - t / _data.ReturnTime;
		else { _data = null; return; }
		var pos = MainCamera.transform.position;
		// The move runs along the line to the focus. If the camera sits on the focus, normalized
		// is zero and the camera does not move.
		MainCamera.transform.position = pos + ( MainCamera.FocusPosition - pos ).normalized * _data.Distance * rate;
	}

	public void OnAttach( FollowCamera MainCamera ) { }
	public void OnDetach( FollowCamera MainCamera ) { }
}
