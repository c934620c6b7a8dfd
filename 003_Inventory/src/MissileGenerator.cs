/*
 * Creates MissileEffect objects for skills and cancels them when server messages arrive. Awake
 * subscribes to the cancel-missile and use-skill-result callbacks of CGmClCli, and OnDestroy
 * removes both. Each missile stays in table under its MissileInstanceId until its own erase
 * callback removes it. A successful skill result maps the server instance id to the local
 * sequence, so a later cancel keyed by the server id finds the missile shot under a temporary id.
 * A failed result erases hit indices 0 to 31 of that sequence.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SolteRex;

/// <summary>
/// ミサイルのエフェクトを生成してくれる
/// </summary>
public sealed class MissileGenerator : MonoBehaviour
{
	public static MissileGenerator _instance;
	
	private Dictionary<MissileInstanceId, MissileEffect> table = new Dictionary<MissileInstanceId, MissileEffect>();
	private Dictionary<uint, uint> instanceIdTable = new Dictionary<uint, uint>();
	private MissileInstanceId lastCanceled;
	
	private void Awake()
	{
		var cs = CGmClCli.Instance;
		cs.OnRecvGmsvCancelMissile = (CGmClCliBase.DelegateTypeGmsvCancelMissile)
			Delegate.Combine(cs.OnRecvGmsvCancelMissile, (CGmClCliBase.DelegateTypeGmsvCancelMissile)CancelMissile);
		
		var cusr = CGmClCli.Instance;
		cusr.OnRecvGmsvUseSkillResult = (CGmClCliBase.DelegateTypeGmsvUseSkillResult)
			Delegate.Combine(cusr.OnRecvGmsvUseSkillResult, (CGmClCliBase.DelegateTypeGmsvUseSkillResult)UpdateInstanceIdTable);
	}
	
	private void OnDestroy()
	{
		var cusr = CGmClCli.Instance;
		cusr.OnRecvGmsvUseSkillResult = (CGmClCliBase.DelegateTypeGmsvUseSkillResult)
			Delegate.Remove(cusr.OnRecvGmsvUseSkillResult, (CGmClCliBase.DelegateTypeGmsvUseSkillResult)UpdateInstanceIdTable);
		
		var cs = CGmClCli.Instance;
		cs.OnRecvGmsvCancelMissile = (CGmClCliBase.DelegateTypeGmsvCancelMissile)
			Delegate.Remove(cs.OnRecvGmsvCancelMissile, (CGmClCliBase.DelegateTypeGmsvCancelMissile)CancelMissile);
		
		_instance = null;
	}

	private void UpdateInstanceIdTable(GmsvUseSkillResult param)
	{
		if(param.m_result == e_UseSkillResult.Success)
		{
			instanceIdTable[param.m_skillInstanceId] = param.m_skillSequence;
		}
		else
		{
			// Only hit indices below 32 are searched, so a missile shot with a higher index is not
			// erased here.
			for(uint i = 0; i < 32; i++)
			{
				var missile = table.GetOrDefault(
					new MissileInstanceId(SkillInstanceId.CreateTemporary(param.m_skillSequence), i));
				
				if(missile != null)
				{
					missile.Erase();
				}
			}
		}
	}
	
	private void CancelMissile(GmsvCancelMissile param)
	{
		uint index;
		// Example: if server id 7 was mapped to sequence 3, the key is temporary 3; otherwise it
		// is solid 7.
		var instanceId =
			instanceIdTable.TryGetValue(param.m_skillInstanceId, out index) ?
			SkillInstanceId.CreateTemporary(index) :
			SkillInstanceId.CreateSolid(param.m_skillInstanceId);
		var missileUid = new MissileInstanceId(instanceId, param.m_hitIndex);
		var missile = table.GetOrDefault(missileUid);
		
		if(missile != null)
		{
			missile.Erase();
		}
		// Remembering the cancelled id lets Shoot skip a missile whose cancel arrived before it
		// was fired. Only the latest cancel is kept.
		lastCanceled = missileUid;
	}
	
	public static MissileGenerator Instance
	{
		get
		{
			// The first access adds the generator as a component on the MainScene object.
			_instance = _instance ?? MainScene.Instance.gameObject.AddComponent<MissileGenerator>();
			return _instance;
		}
	}
	
	/// <summary>
	/// ミサイルを発射させる
	/// </summary>
	public void Shoot(
		SkillInstanceId instanceId,
		Int32 hitIndex,
		EffectId effectId,
		Vector3 basepos,
		Quaternion baserot,
		Vector2 offset,
		float ypos,
		Quaternion rot,
		float speed,
		float length,
		e_AttributeKind attribute,
		e_EffectOccuredBy occuredBy)
	{
		var missileUid = new MissileInstanceId(instanceId, (uint)hitIndex);
		
		if(lastCanceled != null && missileUid == lastCanceled)
		{
			return;
		}
		
		var missile = new GameObject("missile " + missileUid.ToString()).AddComponent<MissileEffect>();
		
		missile.StartPlay(
			_ =>
			{
				table.Remove(missileUid);
			},
			effectId,
			basepos,
			baserot,
			new Vector3(offset.x, ypos, offset.y),
			rot,
			speed,
			length,
			attribute,
			occuredBy);
		
		table[missileUid] = missile;
	}
}
