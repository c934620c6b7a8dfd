/*
 * Loads the sound parameter table and the resident audio clips from one asset bundle on the first
 * before-level-load event, then serves clips and parameters. DoLoad builds the group and sound
 * tables, hands the sound table to SoundManager and preloads every resident clip. LoadAsync
 * returns a preloaded clip directly, or loads a clip from its own bundle and then soft-unloads
 * that bundle. A fixed table maps UI sound types to effect ids so callers can ask by type. Loading
 * is true from StartLoad until DoLoad ends, even if DoLoad throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;
using Garvoria.EffectX;

[RequireComponent(typeof(AssetBundleLoader))]
public sealed class AudioLoader : Loader
{
	public static AudioLoader Instance { get; private set; }

	/// <summary>
	/// DoLoad must have assigned group before this is called; until then group is null and the call
	/// throws.
	/// </summary>
	public int[] GetGroupIndices() { return group.Values.Select(s => s.Index).ToArray(); }
	private Dictionary<EffectId, AudioClip> residentSounds;
	private Dictionary<ValueWrapper<int>, AudioGroupSrc> group;
	private bool loading;
	public override bool Loading { get { return this.loading; } }

	public Task<AudioClip> LoadAsync(EffectId id)
	{
		AudioClip resident = null;
		// While residentSounds is still null (DoLoad not finished), this completes at once with a
		// null clip. After loading, a resident id completes with its preloaded clip, and any other
		// id starts a load from its own bundle.
		return (residentSounds == null || residentSounds.TryGetValue(id, out resident))
			? Task.Return<AudioClip>(resident)
			: new Task<AudioClip>((Action<AudioClip> a) => DoLoadTemporarySound(id, a));
	}

	private IEnumerator DoLoadTemporarySound(EffectId id, Action<AudioClip> onLoadComplete)
	{
		var t = AssetBundleLoader.Instance.LoadAsync(new MulId(id.Value)); 
		while (t.ThrowIfError().MoveNext()) yield return t.Current;
		// A null bundle ends the coroutine without calling onLoadComplete, so no clip is
		// delivered.
		if (t.Result == null) yield break;
		// Takes the first AudioClip in the bundle, and only after handing it over soft-unloads the
		// bundle.
		onLoadComplete(t.Result.LoadAllAssets<AudioClip>().First());
		AssetBundleLoader.Instance.SoftUnload(new MulId(id.Value));
		yield break;
	}

	private void Awake()
	{
		if (Instance != null) throw new DuplicatedSingletonInstanceException();
		Instance = this;
	}

	private void OnDestroy()
	{
		Instance = null;
	}

	private void Start()
	{
		MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
	}

	private void StartLoad(string a)
	{
		// Unsubscribing first makes the load run only on the first level load.
		MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
		this.loading = true;
		StartBackgroundCoroutine(DoLoad());
	}

	private IEnumerator DoLoad()
	{
		try
		{
			var t = AssetBundleLoader.Instance.LoadAsync(loadTaskKey);
			while (t.ThrowIfError().MoveNext()) yield return t.Current;
			var header = t.Result.LoadAllAssets<CSerializableScript>()
				.Select(bin => t_SoundParamHeader.Unpack(bin.m_buffer))
				.First();
			// Groups are keyed by their wrapped Index. Sounds whose group index is not found get
			// AudioGroupSrc.Empty.
			this.group = header.groupParams.Select(src => new AudioGroupSrc(src)).ToDictionary(x => x.Index.AsReferenceType());
			var sounds = header.soundParams
				.Select(src => new AudioSrc(src, group.GetOr(src.group, AudioGroupSrc.Empty)))
				.ToDictionary(x => x.Id);
			SoundManager.Instance.allSoundData = sounds;
			// Several sounds can share a SourceId, so Distinct keeps ToDictionary from throwing on
			// duplicates. Each clip is loaded by the id's string name and is null if that asset is
			// not an AudioClip.
			this.residentSounds = sounds.Values
				.Where(x => x.Resident)
				.Select(x => x.SourceId)
				.Distinct()
				.ToDictionary(id => id, id => t.Result.LoadAsset(id.ToString(), typeof(AudioClip)) as AudioClip);
		}
		finally
		{
			// Runs on success or failure, so the global load task is left and Loading returns to
			// false.
			AssetBundleLoader.Instance.LeaveGlobalLoadTask();
			this.loading = false;
		}
    }

    # region パス情報を書き換え
    /// <summary>
    /// Some types share an id and so play the same sound: ShowResultWindow with MissionCompleted,
    /// and UnlockSkills with UnlockSubEquipmentSlot.
    /// </summary>
    private static readonly Dictionary<ValueWrapper<PlaySeType>, EffectId> PlaySeTypeList
        = new Dictionary<ValueWrapper<PlaySeType>, EffectId> 
    {
        { PlaySeType.DropPotion,                new EffectId(1,  7,  2) },
        { PlaySeType.DropTreasurebox,           new EffectId(1,  7,  1) },
        { PlaySeType.MemberEntry,               new EffectId(1,  4,  0) },
        { PlaySeType.MemberReady,               new EffectId(1,  4,  1) },
        { PlaySeType.MoveItemSlot,              new EffectId(1,  1,  5) },
        { PlaySeType.NavigationWindow,          new EffectId(1,  6,  0) },
        { PlaySeType.SetSkill,                  new EffectId(1,  3,  0) },
        { PlaySeType.ShowArrow,                 new EffectId(1,  6,  1) },
        { PlaySeType.ShowResultWindow,          new EffectId(1,  7,  4) },
        { PlaySeType.ShowResultWindow_add,      new EffectId(1,  3,  1) },
        { PlaySeType.SucceedSaleItem,           new EffectId(1,  1,  4) },
        { PlaySeType.SystemAnnounce,            new EffectId(1,  0,  3) },
        { PlaySeType.UnlockSkills,              new EffectId(1,  3,  3) },
        { PlaySeType.UpGradeSkill,              new EffectId(1,  3,  2) },
        { PlaySeType.WarningEquipCost,          new EffectId(1,  1,  2) },
        { PlaySeType.QuestAccepted,             new EffectId(1,  5,  0) },
        { PlaySeType.QuestCleard,               new EffectId(1,  5,  1) },
        { PlaySeType.MissionCompleted,          new EffectId(1,  7,  4) },
        { PlaySeType.SelectItemSlot,            new EffectId(1,  1,  0) },
        { PlaySeType.UnlockSubEquipmentSlot,    new EffectId(1,  3,  3) },
        { PlaySeType.ShowFirstRewardWindow,     new EffectId(1,  5,  2) },
        { PlaySeType.GemDetach,                 new EffectId(1,  2,  5) },
        { PlaySeType.GemSalvage,                new EffectId(1,  2,  2) },
        { PlaySeType.JoiningGuild,              new EffectId(1,  8,  4) },
    };

    public EffectId GetSeId(PlaySeType seType)
    {
        // A type missing from the table yields an id built from MulId.Invalid.
        return PlaySeTypeList.GetOr(seType, new EffectId(MulId.Invalid.Value));
    }

    public Task<AudioClip> LoadAsync(PlaySeType type) { return LoadAsync(GetSeId(type)); }

    # endregion // パス情報を書き換え

    # region SoundPresets.xml の配布を安全に

    /// <summary>
    /// サウンドサウンドエフェクトのレベル・ピッチを取得
    /// </summary>
    public AudioSrc GetAudioParam(PlaySeType type)
    {
        return GetAudioParam(GetSeId(type));
    }

    /// <summary>
    /// サウンドサウンドエフェクトのレベル・ピッチを取得
    /// </summary>
    public AudioSrc GetAudioParam(EffectId id)
    {
        // Returns null both before DoLoad has published the table and for ids not in it.
        if (SoundManager.Instance.allSoundData == null)
        {
            return null;
        }
        else if (SoundManager.Instance.allSoundData.ContainsKey(id))
        {
            return SoundManager.Instance.allSoundData[id];
        }
        else 
        {
            return null;
        }
    }
    # endregion // SoundPresets.xml の配布を安全に
}
