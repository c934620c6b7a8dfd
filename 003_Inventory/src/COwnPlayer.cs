/*
 * Drives the locally controlled player each frame: the virtual stick becomes a camera-relative
 * move vector, which is slid along walls, clipped to the farthest enterable map grid and sent to
 * the server only when the move changes enough to matter. A nested queue turns attack-button
 * presses and queued skills into server skill requests. It predicts the skill's motion, stiffness
 * window and cooldown locally, then reconciles them when the server's result arrives. Cooldowns
 * live in one shared list that the queue writes, server messages adjust, and the per-frame update
 * prunes once their rate reaches zero. A nested targeting helper picks the enemy that skills face,
 * and further handlers cover dropped-item pickup, knockback and stun lockouts, revival windows and
 * chat system messages.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class COwnPlayer : CPlayer
{
	/// <summary>
	/// Shifting 1 by the layer index gives the bit mask Physics.Raycast expects, so wall sliding
	/// only hits colliders on this one layer.
	/// </summary>
	private static readonly int CollistionTargetLayer = 1 << LayerMask.NameToLayer("Wall Collision");
	/// <summary>
	/// Each stick-driven run request aims this many world units ahead along the stick direction,
	/// before wall sliding and grid clipping shorten it.
	/// </summary>
	private const float StrideLength = 10f;
	private const string CollisionLayername = "Wall Collision";
	/// <summary>
	/// Static, so it is shared by every instance. When set, SkillCoolTimeCondition.Rate measures
	/// against CoolStart instead of CoolEnd. That gives a non-positive rate once the start has
	/// passed, and UpdateCoolTime then drops the entry.
	/// </summary>
	public static bool isNoRecast = false;

	private static readonly EffectId LvUpEffectID = new EffectId(7, 86, 1);

	private static readonly MessageDataId TreasureBoxMessage = new MessageDataId(200, 0, 7);
	const string SkillFailureMessage = "use skill failure : {0}";
	private static readonly MessageDataId ReturnTownMessage = new MessageDataId(200, 0, 8);

	public SubEquipmentHolder SubEquipments { get; set; }
	public UnlockedSlotList UnlockedSlotList { get; private set; }
	public DressingHolder DressingEquipments { get; private set; }
	public Vector3 MoveVector { get; private set; }
	/// <summary>
	/// In this class it only defers treasure-box shape creation.
	/// </summary>
	private IntervalExecutor intervalExecutor;

	/// <summary>
	/// Set when a revival window is opened by one of the revival handlers and cleared again in
	/// OnRevival.
	/// </summary>
	private Component m_revivalWindow;

	public Component RevivalWindow
	{
		get
		{
			return m_revivalWindow;
		}
	}

	public COwnPlayer(Action<COwnPlayer> onLoadComplete, t_PlayerAppear param)
	{
		// Init hands its callback an argument that is ignored; the callback always passes this
		// player to onLoadComplete.
		Init((_) => onLoadComplete(this), param, false);
		skillQueue = new SkillUseQueue(this);
		CoolTimeStates = new List<SkillCoolTimeCondition>();
		attackTarget = new AttackTarget(this);
		DressingEquipments = new DressingHolder();
		DressingEquipments.SetDressings(param.m_dressingData.dressings.ToList());
		SubEquipments = new SubEquipmentHolder(param.m_subEquipments.equipments.ToList());
		UnlockedSlotList = new UnlockedSlotList();
		UnlockedSlotList.UpdateUnlockedSlots(param.m_unlockedSlotList);
		// Seeds the shared player-data singleton with the status that arrived with the appear
		// message.
		COwnPlayerData.Instance.OnRecvUpdatePlayerStatus(param.m_playerStatus);
		intervalExecutor = new IntervalExecutor(GlobalTaskRunnerContext.Instance, 0.1f, 0.3f);
		// Runs last so IsEquippingShield reflects the left-hand item known when construction ends.
		UpdateEquipmentState();
	}

	public SkillSrc currentSkill
	{
		get
		{
			return skillQueue.CurrentSkill;
		}
	}

	/// <summary>
	/// Cancels only when a skill is running; the queue then drops the current and buffered skill
	/// and restarts the combo at step 0.
	/// </summary>
	public void currentSkillCancel()
	{
		if (skillQueue.CurrentSkill != null)
		{
			skillQueue.currentSkillCancel();
		}
	}

	public override void OnUpdate()
	{
		// On the tutorial mission map, HP and MP are reset to their maximums every frame.
		if (MainScene.Instance != null && MainScene.Instance.CurrentMap.Id == TutorialConfig.MissionTutorial0)
		{
			Status.UpdateStatus(new GmsvRecovery() { m_hp = Status.MaxHP, m_mp = Status.MaxMP });
		}

		// The order below matters: MoveVector must be rebuilt before ProcessStick reads it, and
		// skill processing runs after movement so a stopped or started move is already sent.
		base.OnUpdate();
		if (anarcyState != null)
		{
			// The stick is forcibly released while anarcyState is set; ProcessStick also returns
			// early in that state.
			MainScene.Instance.VirtualStick.ForceRelease();
		}
		Vector2 move = MainScene.Instance.VirtualStick.MoveVector;
		Transform cam = Camera.main.transform;
		// Projects the stick onto the camera's right and forward axes and flattens Y. With a
		// pitched camera, forward has a Y part, so the result is shorter than the stick input;
		// ProcessStick normalizes it before use.
		Vector3 p = move.x * cam.right + move.y * cam.forward;
		p.y = 0f;
		MoveVector = p;
		ProcessStick();
		ProcessAction();
		PickDroppedItems();
		UpdateCoolTime();
		UpdateAttackTarget();
	}

	/// <summary>
	/// On a watch map, the own model and all of its indicators are hidden instead of following the
	/// base connection-status view.
	/// </summary>
	public override void OnUpdateModelViewAtConnectionStatus()
	{
		if (MainScene.IsWatchMap())
		{
			Model.RendererEnabled = false;

			bool enable = false;
			VisibleMinimapIcon = enable;
			VisibleLockon = enable;
			VisibleCursor = enable;
			VisibleNamePlate = enable;
			VisibleGauge = enable;

			// The arrow is only deactivated when it exists and is currently active.
			if (m_Arrow && m_Arrow.gameObject.activeSelf)
			{
				m_Arrow.gameObject.SetActive(false);
			}
		}
		else
		{
			base.OnUpdateModelViewAtConnectionStatus();
		}
	}

	/// <summary>
	/// Turns MoveVector into at most one move request per frame; BeginMove suppresses requests that
	/// repeat the current move.
	/// </summary>
	private void ProcessStick()
	{
		// While locked by DontMove, knockback or anarcyState, no move request is sent at all.
		if (DontMove || knockbackState != null || anarcyState != null)
			return;

		if (MoveVector == Vector3.zero)
		{
			BeginMove(e_MoveType.Stop, PositionXZ, RotationTo);
			return;
		}

		// If the current start point sits in a grid that cannot be entered, the player is snapped
		// back to the last valid position and any knockback state is discarded first.
		if (!IsEnterablePos(PositionFrom))
		{
			MoveTo(e_MoveType.Stop, LastValidPosition, LastValidPosition, RotationTo);
			knockbackState = null;
		}

		// Example: MoveVector (0.3, 0, 0.4) normalizes to (0.6, 0, 0.8), giving a delta of (6, 0,
		// 8) with a stride of 10.
		var delta = MoveVector.normalized * StrideLength;
		var idealTarget = AdjustTargetByWallSliding(PositionXZ, PositionXZ + delta);
		var target = FindFarthestEnterableGrid(PositionXZ, idealTarget);
		if (target != null)
		{
			// Rotation faces the raw stick direction, even when sliding or clipping moved the
			// target sideways.
			BeginMove(e_MoveType.Run, target.Value, Quaternion.LookRotation(delta));
		}
		else
		{
			// No usable grid ahead, so a stop at the current position is requested instead.
			BeginMove(e_MoveType.Stop, PositionXZ, RotationTo);
		}
	}

	/// <summary>
	/// Pushes the target out of walls for up to three raycasts, so a run into a wall turns into a
	/// slide along it.
	/// </summary>
	private Vector3 AdjustTargetByWallSliding(Vector3 from, Vector3 to)
	{
		for (int i = 0; i < 3; i++)
		{
			RaycastHit hit;
			Vector3 delta = to - from;
			// The ray starts 2 units above the origin and is only as long as the remaining move;
			// when nothing is hit, the target is already clear.
			if (Physics.Raycast(from + Vector3.up * 2f,
				delta, out hit, delta.magnitude, CollistionTargetLayer))
			{
				// The flattened vector from the target to the hit point is projected on the wall
				// normal, and the collider radius is added. Example: a wall at x=5 with normal
				// (-1,0,0), a target at x=8 and radius 0.5 give 3 + 0.5 = 3.5, so the target moves
				// to x=4.5.
				Vector3 slip = hit.point - to;
				slip.y = 0;
				float dotToNormal = Vector3.Dot(slip, hit.normal) + Model.GetComponent<SphereCollider>().radius;
				to += hit.normal * dotToNormal;
			}
			else
			{
				break;
			}
		}
		return to;
	}

	/// <summary>
	/// Returns the farthest point along from→to that stays on enterable grids, or null when only a
	/// backward point is left.
	/// </summary>
	public Vector3? FindFarthestEnterableGrid(Vector3 from, Vector3 to)
	{
		// A move inside one grid needs no clipping and returns the target unchanged.
		if (MapGeometry.ToGridPos(to) == MapGeometry.ToGridPos(from))
		{
			return to;
		}
		var grids = MapGeometry.ListPassingGrids(from, to);
		// Passing grids are kept up to the first one that cannot be entered. The starting grid
		// (index 0) is always kept, so farthestGrid is null only when the list is empty.
		var passableGrids = grids.TakeWhile((g, i) => i == 0 || IsEnterableGrid(g.center));
		var farthestGrid = passableGrids.LastOrDefault();
		if (farthestGrid != null)
		{
			var farthestPos = farthestGrid.center;
			// When clipping stopped short of the target's grid, the stop point is that grid's
			// centre; otherwise the exact target is used.
			var gridCenter = MapGeometry.ToGridPos(to) != farthestPos ? farthestPos : to;
			// A result 90° or more off the intended direction would move backwards, for example to
			// the centre of the starting grid behind the player, so it is rejected.
			if (Vector3.Angle(to - from, gridCenter - from) < 90f)
			{
				return gridCenter;
			}
		}
		return null;
	}

	/// <summary>
	/// Applies the move locally and sends it to the server, unless it repeats the current move
	/// closely enough to be redundant.
	/// </summary>
	private void BeginMove(e_MoveType type, Vector3 positionTo, Quaternion rotationTo)
	{
		Vector3 from = PositionXZ;
		positionTo.y = 0f;
		if (type == CurrentMoveType)
		{
			// A repeated stop whose rotation changes by under 1° is not resent.
			if (type == e_MoveType.Stop && Quaternion.Angle(rotationTo, RotationTo) < 1f)
			{
				return;
			}
			// A same-type move whose new target lies within 5° of the current target's direction
			// and more than 1 unit away continues the move already sent. Only when the target
			// comes within 1 unit is the request refreshed.
			if (Vector3.Angle(positionTo - from, PositionTo - from) < 5f)
			{
				var v = from - positionTo;
				if (v.sqrMagnitude > 1f)
				{
					return;
				}
			}
		}
		// From idle, runs (grid moves) shorter than 1 unit are not sent.
		if (CurrentMoveType == e_MoveType.Stop && type == e_MoveType.Run)
		{
			var linearMove = positionTo - from;
			if (linearMove.sqrMagnitude < 1f)
			{
				// ignore position changes of less than 1
				return;
			}
		}
		// The local move is applied before the request is sent, so the client does not wait for
		// the server's reply.
		MoveTo(type, from, positionTo, rotationTo);

		// World Z travels in the request's Y fields, and the Y rotation is cast to short.
		CGmClCli.Instance.sendGmsvMoveReq(new GmsvMoveReq()
		{
			m_eMoveType = (sbyte)type,
			m_angle = (short)Angle.GetRotateY(rotationTo),
			m_fromX = from.x,
			m_fromY = from.z,
			m_toX = positionTo.x,
			m_toY = positionTo.z
		});
	}

	/// <summary>
	/// Blocks movement while dead, while any skill is running, or until the server clock passes the
	/// stun, knockback and counter-stiffness end times.
	/// </summary>
	public bool DontMove
	{
		get
		{
			if (IsDead || skillQueue.UsingAnySkill())
				return true;

			DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
			if (now < stunDissolveTime || now < knockbackDissolveTime || now < counterStiffTime)
				return true;

			return false;
		}
	}

	/// <summary>
	/// Unlike DontMove, this ignores running skills and counter stiffness, so a follow-up skill can
	/// still pass IsSkillUseable while one is active; Push checks counter stiffness on its own.
	/// </summary>
	public bool DontOperation
	{
		get
		{
			if (IsDead)
				return true;

			DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
			if (now < stunDissolveTime || now < knockbackDissolveTime)
				return true;

			return false;
		}
	}

	/// <summary>
	/// Writes the static flag, so it changes cooldown rates for every instance, not just this one.
	/// </summary>
	public bool IsNoRecast
	{
		set
		{
			isNoRecast = value;
		}
	}

	/// <summary>
	/// SetCooltime keeps at most one entry per skill id. An entry's presence alone means the skill
	/// is on cooldown, so entries must be pruned when they finish.
	/// </summary>
	public List<SkillCoolTimeCondition> CoolTimeStates { get; private set; }
	private void UpdateCoolTime()
	{
		// Drops finished entries each frame; a non-animated entry reports only 1 or 0, so it goes
		// as soon as its end passes.
		CoolTimeStates.RemoveAll(x => x.Rate <= 0f);
	}

	/// <summary>
	/// Moves every entry to end at endTime, with its start pushed back by the skill's configured
	/// cooldown. Called with the current time, the next UpdateCoolTime prunes them all.
	/// </summary>
	public void SetAllSkillsEndCoolTime(DateTime endTime)
	{
		List<SkillCoolTimeCondition> states = CoolTimeStates;
		for (var i = 0; i < states.Count; i++)
		{
			states[i].SetEndCoolTime(endTime);
		}
	}

	private void UpdateAttackTarget()
	{
		attackTarget.Update();
	}

	public bool IsSkillUseable(SkillSrc skill)
	{
		if (DontOperation)
			return false;

		// 装備条件
		if (!CheckSkillSuitable(skill))
			return false;

		return true;
	}

	public bool CheckSkillSuitable(SkillSrc skill)
	{
		// The skill's equip mask must contain bit (WeaponType - 1). Example: WeaponType 3 gives
		// mask 4, so bit 2 of SuitableEquipDetail must be set.
		if (((long)skill.SuitableEquipDetail & 1 << ((int)Model.WeaponType - 1)) == 0)
		{
			return false;
		}

		if (skill.RequireShield && !IsEquippingShield)
		{
			return false;
		}

		// クールタイム
		if (CheckSkillCoolTime(skill.Id))
			return false;

		// MP
		if (skill.Mp > Status.NowMP)
			return false;

		return true;
	}

	/// <summary>
	/// Only presence is checked here, not the entry's times; UpdateCoolTime pruning is what ends a
	/// cooldown.
	/// </summary>
	private bool CheckSkillCoolTime(SkillId id)
	{
		var anyMatched = CoolTimeStates.Any(x => x.Id == id);
		return anyMatched;
	}

	private void ProcessAction()
	{
		skillQueue.Process();
	}

	public void QueueSkillUse(SkillSrc src)
	{
		skillQueue.Push(src);
	}

	public void OnRecvUseSkillResult(GmsvUseSkillResult param)
	{
		// The queue reconciles the predicted cooldown first; beyond that, a failure is only
		// logged.
		skillQueue.UseResult(param);

		if (param.m_result != e_UseSkillResult.Success)
			Debug.Log(string.Format(SkillFailureMessage, param.m_result));
	}

	/// <summary>
	/// Applies server cooldown end times to existing entries only; ids with no local entry are
	/// ignored and no entries are created.
	/// </summary>
	public void OnRecvSetCoolTime(GmsvSetCoolTime param)
	{
		var sync = MainSystem.Instance.ClockSynchronizer;
		var coolTimesMessages = param.m_coolTimeDataList.ToList();
		// Both lists are sorted by id (CoolTimeStates in place) so a single merge pass can match
		// them.
		coolTimesMessages.Sort((a, b) => a.skillId.CompareTo(b.skillId));
		CoolTimeStates.Sort((a, b) => a.Id.CompareTo(b.Id));
		var l = 0;
		// Index l only moves forward: smaller local ids are skipped, a match is updated and
		// stepped past, and a larger id stops the scan so the next message resumes there. Example:
		// states [2,5,9] and messages [5,7,9] update 5 and 9. A repeated message id matches only
		// once.
		for (var k = 0; k < coolTimesMessages.Count; k++)
		{
			SkillId id = coolTimesMessages[k].skillId;
			for (; l < CoolTimeStates.Count; l++)
			{
				SkillId id2 = CoolTimeStates[l].Id;
				if (id2 == id)
				{
					DateTime endTime = sync.GetServerTime(coolTimesMessages[k].endCoolTime);
					CoolTimeStates[l].SetEndCoolTime(endTime);
					l++;
					break;
				}
				if (id2 > id)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// A drop that reuses an Index replaces the old item, whose game object is destroyed first so
	/// no orphan remains in the scene.
	/// </summary>
	public void OnRecvDropItem(GmsvDropItem param)
	{
		foreach (var item in DroppedItem.Create(param))
		{
			var existing = droppedItems.GetOrDefault(item.Index);
			if (existing != null)
			{
				UnityEngine.Object.Destroy(existing.gameObject);
			}
			droppedItems[item.Index] = item;
		}
	}

	/// <summary>
	/// Collects items within 1 unit (squared distance under 1, measured in 3D) and asks for all of
	/// them in one request.
	/// </summary>
	public void PickDroppedItems()
	{
		if (IsDead)
		{
			return;
		}

		var pos = Model.transform.position;
		var targets = droppedItems.Values.Where(d => (pos - d.DroppedPos).sqrMagnitude < 1f).ToList();

		if (targets.Any())
		{
			CGmClCli.Instance.sendGmsvRequestDropItemPickUp(new GmsvRequestDropItemPickUp()
			{
				m_aItemUID = targets.Select(a => a.Uid).ToArray()
			});
		}

		// Items are removed from the dictionary right away, without waiting for the server, so
		// each one is requested only once.
		foreach (var dropItem in targets)
		{
			dropItem.StartPickup();
			droppedItems.Remove(dropItem.Index);
		}
	}

	public void OnRecvDropItemDelete(GmsvDropItemDelete param)
	{
		// Messages whose kind is 5 are ignored entirely. For other kinds, each slot number is a
		// dictionary key, and keys not present are skipped harmlessly.
		if (param.m_eKind != 5)
		{
			foreach (var entity in param.m_aItemSlotNo)
			{
				var existing = droppedItems.GetOrDefault(entity);
				if (existing != null)
				{
					UnityEngine.Object.Destroy(existing.gameObject);
				}
				droppedItems.Remove(entity);
			}
		}
	}

	public void OnGotTreasureBox(GmsvDroppedTreasureBoxEffect param, Vector3? position)
	{
		// Creation goes through the interval executor instead of happening at once.
		intervalExecutor.Request(() =>
		{
			DroppedTreasureBoxShape.Create(param, position);
		});
	}

	protected override void DoKnockbackMove(GmsvDamage param, e_DamageType type)
	{
		// Every counter or knockback type listed drops queued skills. The lockout end times only
		// move later, so a shorter lockout never cuts a longer one short.
		switch (type)
		{
			case e_DamageType.STATE_NORMAL_ATTACK_COUNTER:
				{
					skillQueue.Clear();
					break;
				}
			case e_DamageType.KB_PIVOT:
			case e_DamageType.KB_LOTATE:
				{
					knockbackDissolveTime = MainSystem.Instance.ClockSynchronizer.ServerClock.AddSeconds(param.m_kbNoMove);
					skillQueue.Clear();
					break;
				}
			case e_DamageType.STUN_NORMAL_ATTACK_COUNTER:
				{
					stunDissolveTime = MainSystem.Instance.ClockSynchronizer.ServerClock.AddSeconds(param.m_kbNoMove);
					knockbackDissolveTime = MainSystem.Instance.ClockSynchronizer.ServerClock.AddSeconds(param.m_kbNoMove);
					skillQueue.Clear();
					break;
				}
		}
		// While the current skill has a breakaway hit, breakaway damage skips the base knockback
		// handling and leaves the skill's own motion in place.
		if (type == e_DamageType.BREAKAWAY && skillQueue.UsingBreakawaySkill())
			return;
		base.DoKnockbackMove(param, type);
	}

	public override void UpdateBasicStatus(GmsvBasicCharStatusChanged param)
	{
		base.UpdateBasicStatus(param);
		COwnPlayerData.Instance.OnRecvUpdateBasicStatus(param);
		// The PvP camera extension is on only while the player belongs to PvP team B, and off
		// otherwise.
		FollowCamera.GetCameraExtension<PVPCamera>().Enable = e_CharGroup.PvP_Team_B == CharGroup;
	}

	private bool IsEnterableGrid(Vector3 grid)
	{
		var gridInfo = MainScene.Instance.Geometry.GetGridAt(grid);
		// A team-specific grid with a valid group also requires the player's group to match; one
		// whose group is INVALID falls through to the plain flag check.
		if ((gridInfo & MapDataGridInfo.IsTeamSpecific) != 0)
		{
			var group = MainScene.Instance.Geometry.GetTeamSpecificGroup(grid);
			if (group != e_CharGroup.INVALID)
			{
				return (gridInfo & MapDataGridInfo.IsEnter) != 0
					 && (gridInfo & MapDataGridInfo.IsBarricade) == 0
					 && CharGroup == group;
			}
		}

		return (gridInfo & MapDataGridInfo.IsEnter) != 0
			 && (gridInfo & MapDataGridInfo.IsBarricade) == 0;
	}

	private bool IsEnterablePos(Vector3 pos)
	{
		return IsEnterableGrid(MapGeometry.ToGridPos(pos));
	}

	/// <summary>
	/// Each of these end-time setters only accepts later values, starting from DateTime's default.
	/// Comparisons against the server clock let past values expire without being reset.
	/// </summary>
	DateTime _knockbackDissolveTime;
	DateTime knockbackDissolveTime
	{
		get
		{
			return _knockbackDissolveTime;
		}
		set
		{
			if (_knockbackDissolveTime < value)
			{
				_knockbackDissolveTime = value;
			}
		}
	}

	DateTime _stunDissolveTime;
	DateTime stunDissolveTime
	{
		get
		{
			return _stunDissolveTime;
		}
		set
		{
			if (_stunDissolveTime < value)
			{
				_stunDissolveTime = value;
			}
		}
	}

	DateTime _counterStiffTime;
	/// <summary>
	/// Public so other code can set it; DontMove and SkillUseQueue.Push both wait for it to pass.
	/// </summary>
	public DateTime counterStiffTime
	{
		get
		{
			return _counterStiffTime;
		}
		set
		{
			if (_counterStiffTime < value)
			{
				_counterStiffTime = value;
			}
		}
	}

	private SkillUseQueue skillQueue;
	private AttackTarget attackTarget;
	/// <summary>
	/// Per skill id, holds the cooldown entry replaced when a request was sent, or a zero-length
	/// placeholder. UseResult consumes it to restore or rebase the cooldown once the server
	/// answers.
	/// </summary>
	private Dictionary<SkillId, SkillCoolTimeCondition> coolTimeStatesOld = new Dictionary<SkillId, SkillCoolTimeCondition>();
	/// <summary>
	/// Keyed by each drop's Index; filled by OnRecvDropItem and emptied by pickup or delete
	/// messages.
	/// </summary>
	private Dictionary<int, DroppedItem> droppedItems = new Dictionary<int, DroppedItem>();

	/// <summary>
	/// Holds one running skill and at most one buffered follow-up. Each request carries a new
	/// sequence number that matches the server's result to the skill sent.
	/// </summary>
	private class SkillUseQueue
	{
		private COwnPlayer self;
		private uint skillSequence;
		private SkillSrc currentSkill;
		private SkillSrc nextSkill;
		private DateTime cancelTime;
		private DateTime motionEndTime;
		private int currentCombinationSeq;
		/// <summary>
		/// Skills awaiting a result, keyed by sequence number; a Success result removes its entry.
		/// </summary>
		private Dictionary<ValueWrapper<uint>, SkillSrc> requestingSkills = new Dictionary<ValueWrapper<uint>, SkillSrc>();
		/// <summary>
		/// Skill ids that are normal-attack combo steps. Membership chooses the request type and
		/// gives a zero stiffness margin in Push.
		/// </summary>
		private Dictionary<SkillId, SkillSrc> combinationAttacks = CombinationAttackLoader.Instance.CombinationAttackSkillIds
			.ToDictionary(id => id, id => SkillSrcDataLoader.Instance.Find(id));

		public SkillUseQueue(COwnPlayer self)
		{
			this.self = self;
		}

		public bool UsingAnySkill()
		{
			return currentSkill != null;
		}

		/// <summary>
		/// True when any hit of the running skill has a breakaway bound.
		/// </summary>
		public bool UsingBreakawaySkill()
		{
			if (currentSkill == null)
			{
				return false;
			}
			foreach (SkillHitData hitData in currentSkill.HitData)
			{
				if (hitData.Bound.Type == e_HitBoundType.Breakaway)
				{
					return true;
				}
			}
			return false;
		}

		public SkillSrc CurrentSkill
		{
			get
			{
				return currentSkill;
			}
		}

		public void currentSkillCancel()
		{
			nextSkill = null;
			currentSkill = null;
			currentCombinationSeq = 0;
		}

		/// <summary>
		/// Nothing is queued while a follow-up is already buffered, during knockback, or before
		/// counter stiffness ends.
		/// </summary>
		public void Push(SkillSrc skill)
		{
			DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
			if (nextSkill != null || self.knockbackState != null || now < self.counterStiffTime)
				return;

			if (currentSkill == null)
			{
				if (self.IsSkillUseable(skill))
				{
					UseSkill(skill);
				}
			}
			else
			{
				// For non-combo skills, motionEndTime minus StiffTime equals the moment the skill
				// was used, so any later push is buffered. Example: StiffTime 0.8 gives
				// motionEndTime = use+0.8, and the margin brings it back to use. Combo steps have
				// no margin and must reach cancelTime (higher priority) or motion end.
				TimeSpan stiffMargin = TimeSpan.FromSeconds(combinationAttacks.ContainsKey(currentSkill.Id) ? 0d : currentSkill.StiffTime);
				if ((currentSkill.CombinationPriority < skill.CombinationPriority && cancelTime - stiffMargin < now)
					|| motionEndTime - stiffMargin < now)
				{
					if (self.IsSkillUseable(skill))
					{
						nextSkill = skill;
					}
				}
			}
		}

		/// <summary>
		/// Buffers the combo step while the attack button is held, then fires the buffered skill or
		/// ends the current one at exact times; Push may buffer earlier.
		/// </summary>
		public void Process()
		{
			if (self.IsDead)
				return;

			if (MainScene.Instance.ActionButton.IsAttackButtonPressed)
			{
				CombinationAttackSrc combination = FindCombinationAttackSrcByWeapon();
				// Once the index has run past the combo's last step, it wraps to step 0.
				if (combination != null && combination.SkillIds.Count() <= currentCombinationSeq)
				{
					currentCombinationSeq = 0;
				}
				SkillSrc skill = combination != null ? SkillSrcDataLoader.Instance.Find(combination.SkillIds[currentCombinationSeq]) : null;
				if (skill != null)
				{
					Push(skill);
				}
			}

			if (currentSkill == null)
				return;

			DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
			if (nextSkill != null
				&& ((currentSkill.CombinationPriority < nextSkill.CombinationPriority && cancelTime < now) || motionEndTime < now))
			{
				if (self.IsSkillUseable(nextSkill))
				{
					UseSkill(nextSkill);
				}
				else
				{
					nextSkill = null;
				}
				// Returns after firing or dropping the follow-up, so the skill that was just
				// replaced is not cleared in the same frame.
				return;
			}

			// A motion ending with nothing buffered clears the skill and restarts the combo at
			// step 0.
			if (motionEndTime < now)
			{
				currentSkill = null;
				currentCombinationSeq = 0;
			}
		}

		private CombinationAttackSrc FindCombinationAttackSrcByWeapon()
		{
			ItemSrc rightHand = ItemSrcDataLoader.Instance.Find(self.Equip.m_rightHandItemSrcId);
			ItemSrc leftHand = ItemSrcDataLoader.Instance.Find(self.Equip.m_leftHandItemSrcId);
			return CombinationAttackLoader.Instance.FindByWeapon(rightHand, leftHand);
		}

		/// <summary>
		/// Uses MoveTime when non-zero, else the first hit's timing, else CancelTiming for a skill
		/// with no hits.
		/// </summary>
		private static double GetMoveTime(SkillSrc skill)
		{
			if (skill.MoveTime != 0d)
				return skill.MoveTime;
			return skill.HitData.Any() ? skill.HitData[0].Timing : skill.CancelTiming;
		}

		/// <summary>
		/// Sends the request, predicts the motion locally, and starts a provisional cooldown that
		/// UseResult later reconciles.
		/// </summary>
		private void UseSkill(SkillSrc skill)
		{
			currentSkill = skill;
			nextSkill = null;
			Vector3 from = self.PositionXZ;
			Vector3 direction = CalcAttackDirection();
			self.SetRotationBySkill(Quaternion.LookRotation(direction));
			int angle = Angle.GetRotateY(self.Rotation);

			// Combo steps send the current step, then advance it; other skills reset the combo.
			// The sequence is pre-incremented, so the first request carries 1.
			if (combinationAttacks.ContainsKey(skill.Id))
			{
				CGmClCli.Instance.sendGmsvUseNormalAttackRequest(new GmsvUseNormalAttackRequest()
				{
					m_id = skill.Id,
					m_combinationAttack = (uint)currentCombinationSeq++,
					m_angle = (short)angle,
					m_skillSequence = ++skillSequence,
					m_x = from.x,
					m_y = from.z
				});
			}
			else
			{
				CGmClCli.Instance.sendGmsvUseSkillReq(new GmsvUseSkillReq()
				{
					m_id = skill.Id,
					m_angle = (short)angle,
					m_skillSequence = ++skillSequence,
					m_x = from.x,
					m_y = from.z
				});
				currentCombinationSeq = 0;
			}

			DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
			cancelTime = now.AddSeconds(skill.CancelTiming);
			motionEndTime = now.AddSeconds(skill.StiffTime);

			SkillHitData breakaway = skill.HitData.FirstOrDefault(h => h.Bound.Type == e_HitBoundType.Breakaway);
			// A breakaway with Params[3] > 0 steps first and then dashes; any other breakaway
			// dashes only; skills without one make a single linear move.
			if (breakaway != null)
			{
				// Example: MoveDelay 0.1, move time 0.2, breakaway timing 0.5, distance 6 and
				// speed 12 give stepEnd = now+0.3, a 0.2s wait and a 0.5s dash, so motionEnd =
				// now+1.0. Over 0.9s the step and wait fractions are about 0.222 each.
				if (breakaway.Bound.Params[3] > 0f)
				{
					DateTime moveStart = now.AddSeconds(skill.MoveDelay);
					Vector3? stepTarget = self.FindFarthestEnterableGrid(from, from + skill.MoveLength * Angle.LookVector(angle + skill.MoveAngle));
					Vector3 stepPos = stepTarget.HasValue ? stepTarget.Value : from;
					DateTime stepEnd = moveStart.AddSeconds(GetMoveTime(skill));
					float speed = breakaway.Bound.Params[0];
					float distance = breakaway.Bound.Params[1];
					Vector3? dashTarget = self.FindFarthestEnterableGrid(stepPos, stepPos + distance * Angle.LookVector(angle));
					Vector3 dashPos = dashTarget.HasValue ? dashTarget.Value : stepPos;
					// Clamped to zero when the step lasts past the breakaway timing.
					double waitSeconds = Math.Max(0d, (now.AddSeconds(breakaway.Timing) - stepEnd).TotalSeconds);
					// Dash time uses the configured distance, even when grid clipping shortened
					// dashPos.
					DateTime motionEnd = stepEnd.AddSeconds(waitSeconds).AddSeconds(distance / speed);
					double totalSeconds = (motionEnd - moveStart).TotalSeconds;
					self.SkillMotion(skill.Id, SkillInstanceId.CreateTemporary(skillSequence), from, dashPos, angle, angle + skill.MoveAngle, now, moveStart, motionEnd,
						new SkillPositionStepMoving(
							(float)((stepEnd - moveStart).TotalSeconds / totalSeconds),
							(float)(waitSeconds / totalSeconds),
							Vector3.Distance(from, stepPos),
							Vector3.Distance(from, dashPos)));
				}
				else
				{
					float speed = breakaway.Bound.Params[0];
					float distance = breakaway.Bound.Params[1];
					// The dash start is scaled by attack speed: a timing of 0.4 with AttackSpeed 2
					// starts it 0.2s after now.
					DateTime moveStart = now.AddSeconds(breakaway.Timing / self.AttackSpeed);
					Vector3? target = self.FindFarthestEnterableGrid(from, from + distance * Angle.LookVector(angle));
					Vector3 to = target.HasValue ? target.Value : from;
					self.SkillMotion(skill.Id, SkillInstanceId.CreateTemporary(skillSequence), from, to, angle, angle, now, moveStart, moveStart.AddSeconds(distance / speed),
						new SkillPositionLinearMoving(Vector3.Distance(from, to)));
				}
			}
			else
			{
				Vector3? target = self.FindFarthestEnterableGrid(from, from + skill.MoveLength * Angle.LookVector(angle + skill.MoveAngle));
				Vector3 to = target.HasValue ? target.Value : from;
				DateTime moveStart = now.AddSeconds(skill.MoveDelay);
				self.SkillMotion(skill.Id, SkillInstanceId.CreateTemporary(skillSequence), from, to, angle, angle + skill.MoveAngle, now, moveStart, moveStart.AddSeconds(GetMoveTime(skill)),
					new SkillPositionLinearMoving(Vector3.Distance(from, to)));
			}

			// The provisional cooldown is non-animated. The entry it replaced, or a zero-length
			// placeholder, is stashed for UseResult.
			requestingSkills[(ValueWrapper<uint>)skillSequence] = skill;
			DateTime coolStart = MainSystem.Instance.ClockSynchronizer.ServerClock;
			SkillCoolTimeCondition replaced = SetCooltime(skill.Id, coolStart, coolStart.AddSeconds(skill.CoolTime), false);
			self.coolTimeStatesOld[skill.Id] = replaced ?? new SkillCoolTimeCondition(skill.Id, coolStart, coolStart, false);
		}

		/// <summary>
		/// Faces the current target when one exists; otherwise the stick direction, or the current
		/// facing when the stick is idle.
		/// </summary>
		private Vector3 CalcAttackDirection()
		{
			self.attackTarget.Update();
			if (self.attackTarget.Char != null)
			{
				return self.attackTarget.GetDir();
			}
			bool moving = self.MoveVector != Vector3.zero;
			return (moving ? self.MoveVector : Angle.LookVector(self.Rotation)).normalized;
		}

		/// <summary>
		/// Clears only the skills and combo step; cancel and motion times are left as they are.
		/// </summary>
		public void Clear()
		{
			currentSkill = null;
			nextSkill = null;
			currentCombinationSeq = 0;
		}

		/// <summary>
		/// Reconciles the provisional cooldown from UseSkill with the server's answer for that
		/// sequence number.
		/// </summary>
		public void UseResult(GmsvUseSkillResult param)
		{
			SkillSrc skill = requestingSkills.GetOrDefault((ValueWrapper<uint>)param.m_skillSequence);
			SkillCoolTimeCondition previous = self.coolTimeStatesOld.GetOrDefault(skill.Id);
			if (previous != null)
			{
				self.coolTimeStatesOld.Remove(skill.Id);
			}
			else
			{
				DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
				previous = new SkillCoolTimeCondition(skill.Id, now, now, false);
			}

			var sync = MainSystem.Instance.ClockSynchronizer;
			if (param.m_result == e_UseSkillResult.Success)
			{
				requestingSkills.Remove((ValueWrapper<uint>)param.m_skillSequence);
				// When the server reports an empty range, the locally predicted cooldown is kept
				// as it is.
				if (param.m_startCoolTime >= param.m_endCoolTime)
				{
					return;
				}
				DateTime start = sync.GetServerTime(param.m_startCoolTime);
				DateTime end = sync.GetServerTime(param.m_endCoolTime);
				// The server end is taken when it is later, or when the server start is later than
				// the stashed start. Otherwise the server duration is added to the stashed start.
				// Either way the entry keeps the stashed start and becomes animated.
				DateTime coolEnd = (end > previous.CoolEnd || start > previous.CoolStart)
					? end
					: previous.CoolStart + (end - start);
				SetCooltime(skill.Id, previous.CoolStart, coolEnd, true);
			}
			else
			{
				// A failed use restores the stashed cooldown. A placeholder has equal start and
				// end, so once the clock passes it its rate is non-positive and it is pruned.
				SetCooltime(skill.Id, previous.CoolStart, previous.CoolEnd, true);
				self.Model.SetPredefinedAnimation(e_Animation.Idle, 1f, -1f, false, e_AttributeKind.None);
			}
		}

		/// <summary>
		/// Replaces the entry with the same id in place, keeping its list position, or appends it.
		/// Returns the replaced entry, or null.
		/// </summary>
		private SkillCoolTimeCondition SetCooltime(SkillId skillId, DateTime start, DateTime end, bool animationEnable)
		{
			var condition = new SkillCoolTimeCondition(skillId, start, end, animationEnable);
			int index = self.CoolTimeStates.FindIndex(x => x.Id == skillId);
			if (index < 0)
			{
				self.CoolTimeStates.Add(condition);
				return null;
			}
			SkillCoolTimeCondition previous = self.CoolTimeStates[index];
			self.CoolTimeStates[index] = condition;
			return previous;
		}
	}

	public class SkillCoolTimeCondition
	{
		public SkillCoolTimeCondition(SkillId id, DateTime startCoolTime, DateTime endCoolTime, bool animationEnable)
		{
			Id = id;
			CoolStart = startCoolTime;
			CoolEnd = endCoolTime;
			AnimationEnable = animationEnable;
		}

		public SkillId Id { get; private set; }
		public DateTime CoolStart { get; private set; }
		public DateTime CoolEnd { get; private set; }
		public bool AnimationEnable { get; private set; }

		/// <summary>
		/// Keeps the duration equal to the skill's configured cooldown, ending at endTime; an
		/// unknown skill id leaves the entry unchanged.
		/// </summary>
		public void SetEndCoolTime(DateTime endTime)
		{
			SkillSrc skill = SkillSrcDataLoader.Instance.Find(Id);
			if (skill == null)
			{
				return;
			}

			var coolTime = skill.CoolTime;

			CoolStart = endTime.AddSeconds(-coolTime);
			CoolEnd = endTime;
		}

		public float Rate
		{
			get
			{
				var coolEndTime = COwnPlayer.isNoRecast ? CoolStart : CoolEnd;
				var now = MainSystem.Instance.ClockSynchronizer.ServerClock;
				// The remaining fraction: 1 at the start, 0 at the end, negative afterwards.
				// Example: start 0, end 10s and now 4s give 0.6.
				var rate = (float)((coolEndTime - now).TotalMilliseconds / (coolEndTime - CoolStart).TotalMilliseconds);
				if (AnimationEnable)
					return rate;
				// Non-animated entries report only fully on (1) or finished (0).
				return rate < float.Epsilon ? 0f : 1f;
			}
		}
	}

	/// <summary>
	/// The tuning values are read lazily from common parameters on first use and cached in static
	/// fields shared by all instances.
	/// </summary>
	private class AttackTarget
	{
		private static readonly EffectId TargetEffectId = new EffectId(17, 31, 1);
		private static AttackDirectionPoint[] _AttackDirectionPointTable = null;
		private static float? _OuterDistance;
		private static float? _AttackDistance1;
		private static float? _AttackAngle1;
		private static int? _AttackPoint1;
		private static float? _AttackDistance2;
		private static float? _AttackAngle2;
		private static int? _AttackPoint2;
		private static float? _DirCorrectRate;

		private COwnPlayer self;
		private IEffectPlayer effect;

		public AttackTarget(COwnPlayer self)
		{
			this.self = self;
			Char = null;
		}

		public CChar Char { get; private set; }

		public Vector3 GetDir()
		{
			return Char == null
				? Vector3.zero
				: (Char.Model.transform.position - self.Model.transform.position).normalized;
		}

		/// <summary>
		/// The lock-on effect is only restarted when the target changes, and only shown when the
		/// new target's lock-on is visible.
		/// </summary>
		public void Update()
		{
			CChar target = FindNearOfHighestPointTarget();
			if (target == null)
			{
				Char = null;
				if (effect != null)
				{
					effect.StopPlay();
					effect = null;
				}
			}
			else if (!ReferenceEquals(Char, target))
			{
				Char = target;
				if (effect != null)
				{
					effect.StopPlay();
					effect = null;
				}
				if (target.VisibleLockon)
				{
					effect = EffectGenerator.Instance.Play(TargetEffectId, target.Model);
				}
			}
		}

		/// <summary>
		/// Tiers are tried from highest point down; the nearest candidate inside the first tier
		/// that has one wins.
		/// </summary>
		private CChar FindNearOfHighestPointTarget()
		{
			if (MainScene.IsWatchMap())
			{
				return null;
			}

			Vector3 selfPos = self.Model.transform.position;
			bool moving = self.MoveVector != Vector3.zero;
			Vector3 frontDir = (moving ? self.MoveVector : Angle.LookVector(self.Rotation)).normalized;
			// While moving, every tier's angle limit is scaled by DirCorrectRate.
			float angleRate = moving ? DirCorrectRate : 1f;
			// This is a deferred query, so the character filter runs again for every tier.
			IEnumerable<CChar> candidates = innerTargets();

			for (int i = 0; i < AttackDirectionPointTable.Length; i++)
			{
				float minMag = float.MaxValue;
				CChar target = null;
				foreach (CChar candidate in candidates)
				{
					Vector3 offset = candidate.Model.transform.position - selfPos;
					float sqrDistance = offset.sqrMagnitude;
					float dot = Vector3.Dot(offset.normalized, frontDir);
					int point = AttackDirectionPointTable[i].TryGetInnerPoint(sqrDistance, dot, angleRate);
					// Tiers whose Point is zero or less never select anyone.
					if (point > 0 && minMag > sqrDistance)
					{
						minMag = sqrDistance;
						target = candidate;
					}
				}
				if (target != null)
				{
					return target;
				}
			}
			return null;
		}

		/// <summary>
		/// Excludes dead characters, the player's own group, box or NO_TARGET NPCs and hidden
		/// characters. A square check on X and Z is a cheap prefilter before the exact distance
		/// tests.
		/// </summary>
		private IEnumerable<CChar> innerTargets()
		{
			Vector3 selfPos = self.Model.transform.position;
			return CharManager.Instance.CharEnumerable.Where(c =>
			{
				if (c.IsDead)
					return false;
				if (c.CharGroup == self.CharGroup)
					return false;
				var npc = c as CNpc;
				if (npc != null && npc.IsBoxObject)
					return false;
				if (npc != null && npc.AiMode == e_AiMode.NO_TARGET)
					return false;
				if (c.CheckInvisibleForHide())
					return false;
				if (Mathf.Abs(selfPos.x - c.Model.transform.position.x) > OuterDistance)
					return false;
				if (Mathf.Abs(selfPos.z - c.Model.transform.position.z) > OuterDistance)
					return false;
				return true;
			});
		}

		private static AttackDirectionPoint[] AttackDirectionPointTable
		{
			get
			{
				if (_AttackDirectionPointTable == null)
				{
					// Sorted by descending Point, so the higher-scoring tier is tried first.
					_AttackDirectionPointTable = new[]
					{
						new AttackDirectionPoint(AttackDistance1, AttackAngle1, AttackPoint1),
						new AttackDirectionPoint(AttackDistance2, AttackAngle2, AttackPoint2)
					}.OrderByDescending(x => x.Point).ToArray();
				}
				return _AttackDirectionPointTable;
			}
		}

		private static float OuterDistance
		{
			get
			{
				// The larger tier distance, so the square prefilter contains both tiers' circles
				// and never drops a character either tier could accept.
				if (!_OuterDistance.HasValue)
					_OuterDistance = Mathf.Max(AttackDistance1, AttackDistance2);
				return _OuterDistance.Value;
			}
		}

		private static float AttackDistance1
		{
			get
			{
				if (!_AttackDistance1.HasValue)
					_AttackDistance1 = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.ATTACK_DIRECTION_CORRECTION_DISTANCE_1);
				return _AttackDistance1.Value;
			}
		}

		private static float AttackAngle1
		{
			get
			{
				if (!_AttackAngle1.HasValue)
					_AttackAngle1 = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.ATTACK_DIRECTION_CORRECTION_ANGLE_1);
				return _AttackAngle1.Value;
			}
		}

		private static int AttackPoint1
		{
			get
			{
				if (!_AttackPoint1.HasValue)
					_AttackPoint1 = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.ATTACK_DIRECTION_CORRECTION_POINT1);
				return _AttackPoint1.Value;
			}
		}

		private static float AttackDistance2
		{
			get
			{
				if (!_AttackDistance2.HasValue)
					_AttackDistance2 = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.ATTACK_DIRECTION_CORRECTION_DISTANCE_2);
				return _AttackDistance2.Value;
			}
		}

		private static float AttackAngle2
		{
			get
			{
				if (!_AttackAngle2.HasValue)
					_AttackAngle2 = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.ATTACK_DIRECTION_CORRECTION_ANGLE_2);
				return _AttackAngle2.Value;
			}
		}

		private static int AttackPoint2
		{
			get
			{
				if (!_AttackPoint2.HasValue)
					_AttackPoint2 = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.ATTACK_DIRECTION_CORRECTION_POINT2);
				return _AttackPoint2.Value;
			}
		}

		private static float DirCorrectRate
		{
			get
			{
				if (!_DirCorrectRate.HasValue)
					_DirCorrectRate = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.ATTACK_DIRECTION_CORRECTION_RATE_WHILE_INPUT_MOVE);
				return _DirCorrectRate.Value;
			}
		}

		private class AttackDirectionPoint
		{
			private float _distance;
			private float _angle;

			public AttackDirectionPoint(float distance, float angle, int point)
			{
				_distance = distance;
				_angle = angle;
				Point = point;
			}

			public int Point { get; private set; }

			public int TryGetInnerPoint(float distance, float dotProduct, float angleRate)
			{
				// Distance is compared squared. The angle is the largest allowed deviation from
				// the front direction. Example: angle 60 with rate 0.5 gives a 30° cone, so dot
				// must be at least 0.866.
				if (distance <= _distance * _distance && Mathf.Cos(_angle * Mathf.Deg2Rad * angleRate) <= dotProduct)
				{
					return Point;
				}
				return 0;
			}
		}
	}

	public override void OnDead(List<string> deathMotions)
	{
		base.OnDead(deathMotions);
		// Queued and running skills are dropped once the base death handling has run.
		skillQueue.Clear();
	}

	public void OnRecvGmsvOpenRevivalWindowOrAutoRevival(GmsvOpenRevivalWindowOrAutoRevival param)
	{
		if (null == MainScene.Instance) return;

		MainScene.Instance.MainMenu.RequestClose();

		// With the TUTORIAL flag set, the revive tutorial runs after the pending termination
		// completes plus DelayTask(2), and then the window opens with the server's limit time.
		// Otherwise only the revive tutorial is run.
		if (TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL))
		{
			TaskExtension.VoidTask()
				.WaitUntil(() => TerminatePending)
				.DelayTask(2)
				.ContinueWithTask(() => TutorialFactory.Create(TutorialFactory.TutorialID.REVIVE))
				.OnComplete(_ =>
				{
					var window = MainScene.Instance.InstantiateRevivalWindow();
					window.LimitTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(param.m_clock);
					m_revivalWindow = window;
				}).Start(new CoroutineRunner(Model));
		}
		else
		{
			TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.REVIVE);
		}
	}

	public void OnRecvGmsvPvPOpenRevivalWindow(GmsvPvPOpenRevivalWindow Param)
	{
		if (null == MainScene.Instance) return;

		TaskExtension.VoidTask()
			.WaitUntil(() => TerminatePending)
			.DelayTask(2)
			.OnComplete(_ =>
			{
				m_revivalWindow = PvPController.CreatePvPRevivalWindow(Param);
			}).Start(new CoroutineRunner(Model));
	}

	public void OnRecvGmsvRaidOpenRevivalWindow(GmsvRaidOpenRevivalWindow Param)
	{
		if (null == MainScene.Instance) return;

		TimeSpan limitTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(Param.limitTime).Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
		// No raid revival window is opened when 5 seconds or less remain.
		if (limitTime.TotalSeconds <= 5) return;

		TaskExtension.VoidTask()
			.WaitUntil(() => TerminatePending)
			.DelayTask(2)
			.OnComplete(_ =>
			{
				RaidRevivalWindow window = MainScene.Instance.InstantiateRaidRevivalWindow();
				window.OpenRevivalWindow(MainSystem.Instance.ClockSynchronizer.GetServerTime(Param.limitTime));
				m_revivalWindow = window;
			}).Start(new CoroutineRunner(Model));
	}

	public override void OnRevival(GmsvSomeoneRevivalNotify param)
	{
		var own = CharManager.Instance.OwnPlayer;
		DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
		// Every cooldown of the player found through CharManager ends now, so all of them are
		// pruned on the next update.
		own.SetAllSkillsEndCoolTime(now);
		base.OnRevival(param);
		m_revivalWindow = null;
	}

	/// <summary>
	/// Overridden empty, so no arrow is created for the own player.
	/// </summary>
	protected override void CreateArrow() { }

	public bool IsEquippingShield
	{
		get; protected set;
	}

	public override void UpdatePlayerEquip(GmsvPlayerMainEquipmentsChanged param)
	{
		base.UpdatePlayerEquip(param);
		UpdateEquipmentState();
	}

	private void UpdateEquipmentState()
	{
		// An unknown left-hand item counts as no shield.
		var left = ItemSrcDataLoader.Instance.Find(Equip.m_leftHandItemSrcId);
		if (left != null)
			IsEquippingShield = left.Category == e_ItemCategory.Shield;
		else
			IsEquippingShield = false;
	}

	public override void OnLvUp(GmsvLvUp param)
	{
		base.OnLvUp(param);

		COwnPlayerData.Instance.OnRecvLvUp(param);

		// The level-up effect plays only while the model is rendered, so it stays hidden on watch
		// maps.
		if (Model.RendererEnabled)
			EffectGenerator.Instance.Play(LvUpEffectID, Model);
	}

	public void SetRotationBySkill(Quaternion newRotation)
	{
		SetBodyAngle(newRotation, false, 0f);
	}

	public void treasureBoxLostMessage(DroppedTreasureBoxCache cache)
	{
		CTreasureBox treasureBoxes = cache.droppedTreasureBoxes;
		if (treasureBoxes == null)
		{
			return;
		}
		Dictionary<TreasureBoxId, uint> boxes = treasureBoxes.GetTreasureBoxes();
		System.Func<KeyValuePair<TreasureBoxId, uint>, string> keySelector = p => TreasureBoxDataLoader.Instance.GetTreasureboxName(p.Key);
		// Box ids sharing a display name are merged and their counts summed. Example: two ids with
		// the same name and counts 2 and 3 give one message with 5. Totals below 1 are skipped.
		IEnumerable<KeyValuePair<string, int>> groups = boxes.GroupBy(keySelector, (box_name, pairs) => new KeyValuePair<string, int>(box_name, pairs.Sum(p => (int)p.Value)));
		foreach (var treasureBoxPair in groups)
		{
			if (treasureBoxPair.Value < 1) continue;
			string message = string.Format(MessageDataLoader.Instance.GetString(
				MessageDataSheetNames.FORM, TreasureBoxMessage),
				treasureBoxPair.Key, treasureBoxPair.Value);
			COwnPlayerData.Instance.ChatMessageManager.AddSystemMessage(new Chat.SystemChatLog(ChatGroup.Area, message));
		}
	}

	public void returnTownByCompulsionSystemMessage(CharacterUID uid)
	{
		// An unknown character id produces no message.
		CChar returnTownChar = CharManager.Instance.Find(uid);
		if (returnTownChar == null)
		{
			return;
		}

		string message = string.Format(MessageDataLoader.Instance.GetString(
			MessageDataSheetNames.FORM, ReturnTownMessage),
			returnTownChar.Name);
		COwnPlayerData.Instance.ChatMessageManager.AddSystemMessage(new Chat.SystemChatLog(ChatGroup.Area, message));
	}

	protected override void ProcessMove()
	{
		base.ProcessMove();
		// Records the position only when it lies on an enterable grid; ProcessStick snaps back to
		// it.
		if (IsEnterablePos(PositionXZ))
			LastValidPosition = PositionXZ;
	}

	/// <summary>
	/// Starts at the world origin until the first enterable position is recorded.
	/// </summary>
	private Vector3 LastValidPosition = Vector3.zero;

	protected override void ShowDamage(GmsvDamage param, e_DamageType type)
	{
		base.ShowDamage(param, type);
		// The damage types listed skip the extra damage display; all others trigger it after the
		// base handling.
		switch (type)
		{
			case e_DamageType.PVP_PERSIST:
			case e_DamageType.MISMATCH:
			case e_DamageType.PVP_ATTACK:
			case e_DamageType.PVP_ATTACK_ZOMBIE:
			case e_DamageType.MISS:
				return;
		}
		MainScene.Instance.ShowDisplayDamage();
	}
}
