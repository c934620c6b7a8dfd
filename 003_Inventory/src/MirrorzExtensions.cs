/*
 * Gathers extension helpers for the client: message-sheet lookups that turn enums and feed records
 * into display text, error propagation for iterator tasks, packed color conversion, equip-slot and
 * ground-height queries, and animated open and close of windows and dialogs. Windows slide in from
 * y -640 and dialogs grow from ScaleMin, each disabling its UI camera for the 0.1 s tween and
 * re-enabling it when the delayed task completes. Opened dialogs are tracked in the shared dialogs
 * list, and opening one destroys those already at or in front of its world z before it is added.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Aiming.IteratorTasks;
using SolteRex;

public static class MirrorzExtensions
{
	private const float ScaleMin = 1 / 1000F;
	private const float TimeToOpenDialog = 0.1f;
	private const float TimeToOpenWindow = 0.1f;
	/// <summary>
	/// Stack of open dialogs shared by every dialog type; OpenDialogAsync pushes, CloseDialogAsync
	/// and CloseDialogsInFront remove, and an entry can compare equal to null once its object is
	/// destroyed elsewhere.
	/// </summary>
	private static List<MonoBehaviour> dialogs = new List<UnityEngine.MonoBehaviour>();

	/// <summary>
	/// MessageDataSheetName<SHAP>で使用します
	/// </summary>
	/// <returns></returns>
	public static string ToDisplayName(this e_Class c)
	{
		// Class names sit in group (0,2) with ids offset by one, so class value 2 reads id
		// (0,2,3); an empty or missing text falls back to the enum's own name.
		var msg = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 2, ((uint)c) + 1));
		return string.IsNullOrEmpty(msg) ? c.ToString() : msg;
	}

	/// <summary>
	/// MessageDataSheetName<SHAP>で使用します
	/// </summary>
	/// <param name="c"></param>
	/// <returns></returns>
	public static string ToDisplayNameEnglish(this e_Class c)
	{
		// English names use the same group shifted by 10000, so class value 2 reads (0,2,10003).
		var msg = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 2, 10000 + ((uint)c) + 1));
		return string.IsNullOrEmpty(msg) ? c.ToString() : msg;
	}

	/// <summary>
	/// MessageDataSheetName<SHAP>で使用します
	/// </summary>
	/// <returns></returns>
	public static string ToDisplayName(this e_Sex g)
	{
		var msg = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 0, ((uint)g) + 1));
		return string.IsNullOrEmpty(msg) ? g.ToString() : msg;
	}

  /// <summary>
  /// MessageDataSheetName<FEED>で使用します
  /// </summary>
  /// <param name="actionHistoryInfo"></param>
  /// <returns></returns>
  public static string ToDisplayMessage(this t_ActionHistoryInfo actionHistoryInfo)
  {
    var format = MessageDataLoader.Instance.GetString(MessageDataSheetNames.FEED, actionHistoryInfo.messageID);
    if(string.IsNullOrEmpty(format))
      return string.Empty;

    // Zero values are dropped, so any later value moves down to a lower placeholder.
    var values = actionHistoryInfo.values
      .Where( x => x != 0 )
      .Select( x => x.ToString() ); // int

    // Each fourcc names a sheet and the multi ID at the same position picks the text there; these
    // texts take the first placeholders, ahead of the numbers, e.g. two texts and value 5 fill
    // {0}, {1} and {2}="5".
    var texts = actionHistoryInfo.fourccs
      .Zip(actionHistoryInfo.multiIDs)
      .Select(x => MessageDataLoader.Instance.GetString ( new MessageDataSheetName(x.Item1), new MessageDataId(x.Item2)) );

    var args = texts
      .Concat(values);

    // With no arguments the format is returned as is, so doubled braces are not collapsed; args is
    // a deferred query, so the text lookups run again for ToArray.
    if(args.Count() > 0) {
      try {
        format = string.Format( format, args.ToArray() );
      } catch (Exception e) {
        Debug.LogError( e.Message );
        Debug.LogError( string.Format( "Format Error<GILD:{0}>", new MulId((uint)actionHistoryInfo.messageID) ) );
        format = string.Empty;
      }
    }
    return format;
  }

  public static Task ThrowIfError(
    this Task t)
  {
    if(t.IsFaulted)
      throw t.Error;

    return t;
  }

  public static Task ThrowOnError(
    this Task t)
  {
    // All of the task's errors are rethrown together as one AggregateException from inside the
    // error handler.
    return t.OnErrorAsOne(e => {
      throw new Aiming.IteratorTasks.AggregateException(e.ToList());
    });
  }

  public static Task<T> ThrowOnError<T>(
    this Task<T> t)
  {
    return t.OnErrorAsOne(e => {
      throw new Aiming.IteratorTasks.AggregateException(e.ToList());
    }) as Task<T>;
  }

  public static Vector4 ToColorVector4(this uint v)
  {
    // Unpacks 0xAARRGGBB into (r, g, b, a) in 0..1, e.g. 0x80FF0000 gives (1, 0, 0, 128/255 ≈
    // 0.502).
    return new Vector4(
      (float)((v >> 16) & 0x000000FF) / 255f,
      (float)((v >>  8) & 0x000000FF) / 255f,
      (float)((v      ) & 0x000000FF) / 255f,
      (float)((v >> 24) & 0x000000FF) / 255f);
  }

  public static uint Touint(this Color c)
  {
    return
      ((uint)(c.a * 255) << 24) |
      ((uint)(c.r * 255) << 16) |
      ((uint)(c.g * 255) << 8)  |
      ((uint)(c.b * 255) << 0);
  }

  public static string Name(this e_ItemBoxType type)
  {
    switch (type)
    {
      case e_ItemBoxType.BagArmor:
        return "Armor";
      case e_ItemBoxType.BagGem:
        return "Gem";
      case e_ItemBoxType.BagAccessory:
        return "Accessory";
      case e_ItemBoxType.BagMaterial:
        return "Material";
      case e_ItemBoxType.BagWeapon:
        return "Weapon";
      case e_ItemBoxType.Equip:
        return "Equip";
    default:
        // should never reach here
        return "Unknown";
    }
  }

  public static string Name(this e_EquipType type)
  {
    switch (type)
    {
      case e_EquipType.Belt:
        return "Belt";
      case e_EquipType.Head:
        return "Head";
      case e_EquipType.LBody:
        return "LowerBody";
      case e_EquipType.LHand:
        return "LeftHand";
      case e_EquipType.Necklace:
        return "Necklace";
      case e_EquipType.RHand:
        return "RightHand";
      case e_EquipType.Ring:
        return "Ring";
      case e_EquipType.UBody:
        return "UpperBody";
      case e_EquipType.Wrist:
        return "Wrist";
    default:
      // should never reach here
      return "Unknown";
    }
  }

  public static int SlotNo(this e_EquipType type)
  {
    // Returns the index of the lowest set bit across all 32 bits: 0b1000 gives 3, a combined
    // 0b1010 gives 1, and 0 gives -1.
    for (int i = 0; i < 0x20; i++)
    {
      if ((type & (e_EquipType)(1 << i)) != 0)
        return i;
    }
    return -1;
  }

  /// <summary>
  /// 与えられた座標の一番高い地面にY座標を置き換えます
  /// </summary>
  /// <param name="pos"></param>
  /// <returns>pos.yをGround上の高さに変換した座標</returns>
  public static Vector3 AdjustYPosByGroundHeight(
    this Vector3 pos)
  {
    var origin = pos;
    var target = pos;
    // The segment spans 1000 units above and below pos and Linecast reports the first hit from the
    // top end, so the highest ground surface in that range wins; with no hit pos comes back
    // unchanged.
    origin.y += 1000f;
    target.y -= 1000f;

    RaycastHit info;
    var mask = 1 << LayerMask.NameToLayer("Ground Collision");

    if(Physics.Linecast(origin, target, out info, mask))
    {
      return info.point;
    }
    else
    {
      return pos;
    }
  }

  /// <summary>
  /// 与えられた座標を通る法線と地面の交点2点から地面の高さを算出
  /// </summary>
  /// <param name="pos"></param>
  /// <returns>地面の高さ</returns>
  public static float GetGroundHeight(
    this Vector3 pos)
  {
		return pos.AdjustYPosByGroundHeight().y;
  }

  public static float ToSingle(this string self)
  {
    // The hex text is parsed as an unsigned integer and converted by value, not reinterpreted as
    // float bits: "3F800000" gives 1065353216, not 1.0; invalid hex throws.
    return (float)uint.Parse(self, System.Globalization.NumberStyles.AllowHexSpecifier);
  }

	public static Task<T> OpenWindowAsync<T>(
		this T self, float offsetZ = -10)
		where T : UnityEngine.MonoBehaviour
	{
    var uicam = UICamera.FindCameraForLayer(self.gameObject.layer);
    // The camera stays disabled until the 0.1 s delay completes, so the window gets no input from
    // it while still sliding in.
    uicam.enabled = false;
		self.transform.localPosition = new Vector3(0f, -640f, offsetZ);
		TweenPosition.Begin(self.gameObject, 0.1f, new Vector3(0f, 0f, offsetZ));
    if(MainScene.Instance != null && MainScene.Instance.VirtualStick != null)
    {
      // 不慮の事故防止
      MainScene.Instance.VirtualStick.ForceRelease();
    }
    if(MainScene.Instance != null && MainScene.Instance.ActionButton != null)
    {
      // 不慮の事故防止
      MainScene.Instance.ActionButton.ForceRelease();
    }
		return Task.Empty()
			.DelayTask(0.1f)
      .OnComplete( t => { uicam.enabled = true; } )
			.Select(() => self);
	}

	public static Task<T> CloseWindowAsync<T>(
		this T self)
		where T : UnityEngine.MonoBehaviour
	{
    var uicam = UICamera.FindCameraForLayer(self.gameObject.layer);
    uicam.enabled = false;
    TweenPosition.Begin(self.gameObject, 0.1f, new Vector3(0f, -640f, self.transform.localPosition.z));
		return Task.Empty()
      .DelayTask(0.1f)
      .OnComplete( t => { uicam.enabled = true; } )
			.Select(() => self);
	}

  public static Task CloseDestroyWindowAsync<T>(this T self)
    where T : UnityEngine.MonoBehaviour
  {
    return self.CloseWindowAsync()
      .OnComplete(a => {
        GameObject.Destroy(self.gameObject);
      });
  }

  public static void CloseDestroyWindowBackground<T>(
    this T self)
    where T : UnityEngine.MonoBehaviour
  {
    self.StartCoroutine(self.CloseDestroyWindowAsync());
  }

  /// <summary>
  /// スケーリングのダイアログをオープンし、ダイアログスタックに詰みます。
  /// </summary>
  /// <typeparam name="T">UnityEngine.Component</typeparam>
  /// <param name="self"></param>
  /// <returns>this</returns>
  public static Task<T> OpenDialogAsync<T>(
    this T self, float offsetZ = -10f)
    where T : UnityEngine.MonoBehaviour
  {
    var uicam = UICamera.FindCameraForLayer(self.gameObject.layer);
    uicam.enabled = false;
    self.transform.localScale = Vector3.one * ScaleMin;
    self.transform.localPosition = new Vector3(0f, 0f, offsetZ);
    var pos = self.transform.position.z;
    TweenScale.Begin(self.gameObject, 0.1f, Vector3.one);
    if(MainScene.Instance != null && MainScene.Instance.VirtualStick != null)
    {
      // 不慮の事故防止
      MainScene.Instance.VirtualStick.ForceRelease();
    }
    if(MainScene.Instance != null && MainScene.Instance.ActionButton != null)
    {
      // 不慮の事故防止
      MainScene.Instance.ActionButton.ForceRelease();
    }
    return Task.Empty()
      .DelayTask(0.1f)
      .OnComplete( t => { uicam.enabled = true; } )
      .Select(() => self)
      .OnComplete( a => {
        // Dialogs at or in front of this one are destroyed before it is pushed, and since it is
        // not yet in the list it cannot remove itself.
        MirrorzExtensions.CloseDialogsInFront(pos);
        MirrorzExtensions.dialogs.Add(self);
      } );
  }

  /// <summary>
  /// ダイアログをクローズし、スタックから削除します
  /// </summary>
  /// <typeparam name="T">UnityEngine.Component</typeparam>
  /// <param name="self"></param>
  public static Task<T> CloseDialogAsync<T>(
    this T self)
    where T : UnityEngine.MonoBehaviour
  {
    //--- CloseDialog
    dialogs.Remove(self);

    // Removal from the stack happens before the shrink, so a dialog opened during these 0.1 s
    // cannot destroy this one.
    var uicam = UICamera.FindCameraForLayer(self.gameObject.layer);
    uicam.enabled = false;
    TweenScale.Begin(self.gameObject, 0.1f, Vector3.one * ScaleMin);
    return Task.Empty()
      .DelayTask(0.1f)
      .OnComplete( t => { uicam.enabled = true; } )
      .Select(() => self);
  }

  public static Task CloseDestroyDialogAsync<T>(this T self)
    where T : UnityEngine.MonoBehaviour
  {
    return self.CloseDialogAsync()
      .OnComplete(a => {
        GameObject.Destroy(self.gameObject);
      });
  }

  public static void CloseDestroyDialogBackground<T>(
    this T self)
    where T : UnityEngine.MonoBehaviour
  {
    self.StartCoroutine(self.CloseDestroyDialogAsync());
  }

  public static void CloseDialogsInFront(float offsetZ)
  {

    // Walks backward so RemoveAt does not shift entries still to be visited; destroyed entries are
    // skipped but left in the list.
    for(int i=(MirrorzExtensions.dialogs.Count-1);i>=0;i--)
    {
      var dialog = MirrorzExtensions.dialogs[i];
      if(dialog == null) continue;
      //アンカーよりoffsetZ前の要素を狩る
      if(dialog.transform.position.z <= offsetZ) {
        MirrorzExtensions.dialogs.RemoveAt(i);
        UnityEngine.GameObject.Destroy(dialog.gameObject);
      }
    }
  }

  public static Task WaitForOtherCommonWindow(this Task t)
  {
    return t.WaitUntil(() => {
      // Polls until the anchor has no child named "CommonWindowSeed(Clone)"; MainScene.Instance
      // must exist on every poll.
      return
        null == MainScene.Instance.Anchor.FindChildObject("CommonWindowSeed(Clone)");
    });
  }

  public static PvPScheduleMapSetCli FindByMapID(
    this PvPScheduleContestCli contest,
    MapId mapId)
  {
    foreach(var map in contest.Maps)
    {
      if(map.MapID == mapId) return map;
    }
    return null;
  }

	public static bool IsRelation(
		this GmsvDamage param,
		CChar character)
	{
		var ownPlayerUID = COwnPlayerData.Instance.Uid;
		// Related means the own player is the target or attacker, or, when a CharManager exists,
		// the attacker is a summoned NPC whose summoner is the own player.
		if(param.m_uid == ownPlayerUID)
			return true;
		if(param.m_attackerUID == ownPlayerUID)
			return true;
		if(CharManager.Instance == null)
			return false;
		return CharManager.Instance.NpcEnumerable.Any(npc => {
			if(!npc.IsSummonNpc)
				return false;
			if(npc.SummonerUid != ownPlayerUID)
				return false;
			if(npc.Uid == param.m_attackerUID)
				return true;
			return false;
		});
	}
}
