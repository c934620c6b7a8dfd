/*
 * Camera shake extension for FollowCamera. Request looks up shake data by id in CameraEffectLoader
 * and stores it with a reset timer. Procedure then adds a random offset within Min..Max to the
 * camera position on every call until Time seconds pass. A running shake started for the own
 * player is not replaced by a non-own request.
 */
using UnityEngine;
using SolteRex;

/// <summary>
/// カメラ揺れ演出。CameraEffectLoader.ShakeData の一件を再生する。
/// </summary>
[RequireComponent( typeof( FollowCamera ) )]
public class CameraShake : MonoBehaviour, FollowCamera.IExtension
{
	CameraShakeEffectData _data;
	float _elapsed;
	bool _byOwnPlayer;

	/// <summary> 揺れを始める。データが無ければ false。NPC の要求は自キャラの揺れを上書きしない。 </summary>
	public static bool Request( MulId id, bool isOwnPlayer )
	{
		CameraShakeEffectData data;
		if( null == Camera.main || null == CameraEffectLoader.Instance || null == CameraEffectLoader.Instance.ShakeData
			|| !CameraEffectLoader.Instance.ShakeData.TryGetValue( id, out data ) ) return false;
		var shake = FollowCamera.GetCameraExtension<CameraShake>();
		// An ignored request still returns true because its data exists. An own-player request
		// always restarts the shake.
		if( shake._data != null && shake._byOwnPlayer && !isOwnPlayer ) return true;
		shake._data = data;
		shake._elapsed = 0f;
		shake._byOwnPlayer = isOwnPlayer;
		return true;
	}

	void Awake()
	{
		gameObject.GetComponent<FollowCamera>().AttachExtension( this );
	}

	public FollowCamera.EXTENSION_PRIORITY Priority { get { return FollowCamera.EXTENSION_PRIORITY.SHAKE; } }

	public void Procedure( FollowCamera MainCamera )
	{
		if( null == _data ) return;
		_elapsed += Time.deltaTime;
		// Clearing _data ends the shake and lets non-own requests take effect again.
		if( _elapsed >= _data.Time ) { _data = null; return; }
		// AttenuationTime を過ぎると毎秒 AttenuationRate 倍に弱まる
		var power = _elapsed <= _data.AttenuationTime ? 1f : (float)System.Math.Pow( _data.AttenuationRate, _elapsed - _data.AttenuationTime );
		// For example, with AttenuationTime 0.5 and AttenuationRate 0.1, the power at 1.5 seconds
		// is 0.1, so offsets shrink to a tenth.
		var min = _data.Min; var max = _data.Max;
		// A fresh offset is drawn on each call. Float Random.Range includes both ends.
		MainCamera.transform.position += power * new Vector3( Random.Range( min.x, max.x ), Random.Range( min.y, max.y ), Random.Range( min.z, max.z ) );
	}

	public void OnAttach( FollowCamera MainCamera ) { }
	public void OnDetach( FollowCamera MainCamera ) { }
}
