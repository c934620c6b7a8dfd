/*
 * Caches asset bundles by name after reading them from files under AssetBasePath, handing them out
 * through IteratorTasks tasks whose routine does the cache lookup and file read when the task
 * runs. Names marked global survive ReturnToTown, while every other cached bundle is unloaded
 * there. The global-load entry points raise globalLoadTaskCount, which only LeaveGlobalLoadTask
 * lowers, so each must be paired with it. The request classes at the end adapt such tasks into
 * enumerators or polling calls that hand back the loaded or unpacked data once loading ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// アセットバンドルを AssetBasePath から名前で読み込み、保持する
/// 読み込んだバンドルは名前ごとに一つだけ持ち、SoftUnload / ReturnToTown で手放す。
/// Loader はマスターデータを読む間 EnterGlobalLoadTask / LeaveGlobalLoadTask で読み込み中であることを示す。
/// </summary>
public sealed class AssetBundleLoader : MonoBehaviour
{
	/// <summary>
	/// 共通データ(GlobalDataInbin など)の中身をパスで引けるように登録するバンドル
	/// </summary>
	private readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();
	private readonly HashSet<string> globalBundles = new HashSet<string>();
	private int globalLoadTaskCount;

	public static AssetBundleLoader Instance { get; private set; }

	/// <summary>
	/// バンドルを置いたフォルダ(サーバ選択で決まる)
	/// </summary>
	public string AssetBasePath { get; set; }

	/// <summary>
	/// バンドルの読み込みに失敗したことがあるか
	/// </summary>
	public bool HasError { get; private set; }

	/// <summary>
	/// ダウンロードが要らないか(バンドルは手元のフォルダから読むので常に true)
	/// </summary>
	public bool IsCached
	{
		get { return true; }
	}

	/// <summary>
	/// マスターデータの読み込み中の数
	/// </summary>
	public int GlobalLoadTaskCount
	{
		get { return globalLoadTaskCount; }
	}

	private void Awake()
	{
		// A second instance throws here, leaving the first as Instance.
		if (Instance != null)
		{
			throw new DuplicatedSingletonInstanceException();
		}
		Instance = this;
		// Replaces a null path so that later path building starts from an empty base.
		AssetBasePath = AssetBasePath ?? string.Empty;
	}

	private void OnDestroy()
	{
		// Only the registered instance clears Instance, so destroying a rejected duplicate leaves
		// the live one in place.
		if (Instance == this)
		{
			Instance = null;
		}
	}

	/// <summary>
	/// 読み込みを始める(エラーの記録を消す)
	/// </summary>
	public void StartLoad()
	{
		HasError = false;
	}

	/// <summary>
	/// 街に戻るとき、共通データ以外のバンドルを手放す
	/// </summary>
	public void ReturnToTown()
	{
		// ToList snapshots the names first, because Unload removes entries from bundles and would
		// break an enumeration of the live Keys collection.
		foreach (var name in bundles.Keys.Where(n => !globalBundles.Contains(n)).ToList())
		{
			Unload(name);
		}
	}

	#region バンドル

	/// <summary>
	/// 名前のバンドルを読み込む(読み込み済みならそれを返す)。無ければエラーになる。
	/// </summary>
	public Task<AssetBundle> LoadAssetBundle(string name)
	{
		return new Task<AssetBundle>(set => LoadRoutine(name, set));
	}

	public Task<AssetBundle> LoadAsync(string name)
	{
		return LoadAssetBundle(name);
	}

	public Task<AssetBundle> LoadAsync(MulId id)
	{
		return LoadAssetBundle(AssetName(id));
	}

	/// <summary>
	/// ID で呼ぶバンドルの名前
	/// </summary>
	public string AssetName(MulId id)
	{
		return id.ToString();
	}

	/// <summary>
	/// ID のバンドルを手放す(中の読み込み済みの物は残す)
	/// </summary>
	public void SoftUnload(MulId id)
	{
		Unload(AssetName(id));
	}

	private void Unload(string name)
	{
		AssetBundle bundle;
		if (bundles.TryGetValue(name, out bundle))
		{
			bundles.Remove(name);
			// Unloading also drops the global mark, so the same name loaded again later is
			// ordinary unless it is marked again.
			globalBundles.Remove(name);
			// Passing false keeps objects already loaded from the bundle alive and releases only
			// the bundle itself.
			bundle.Unload(false);
		}
	}

	/// <summary>
	/// 読み込み済みのバンドルがあれば true とそのタスク(完了済み)を、無ければ読み込むタスクを返す。
	/// 返したタスクを待つ必要があるときは true。
	/// </summary>
	public bool GetBundle(string name, out Task<AssetBundle> task, bool global)
	{
		// Marks the name before loading so that ReturnToTown spares it. The method returns true in
		// every case and always hands back a new task; the cache check happens when that task
		// runs.
		if (global)
		{
			globalBundles.Add(name);
		}
		task = LoadAssetBundle(name);
		return true;
	}

	private IEnumerator LoadRoutine(string name, Action<AssetBundle> set)
	{
		AssetBundle bundle;
		// A cached entry that Unity has destroyed compares equal to null and is read again. A
		// cached bundle goes to set on the task's first step without the one-frame wait.
		if (!bundles.TryGetValue(name, out bundle) || bundle == null)
		{
			// 一フレーム待ってから読む(非同期の読み込みと同じ順序になるように)
			yield return null;
			var path = BundlePath(name);
			bundle = AssetBundle.LoadFromFile(path);
			if (bundle == null)
			{
				HasError = true;
				// HasError stays set until StartLoad clears it. Nothing is cached, so a later
				// request tries the file again.
				throw new FileNotFoundException("asset bundle not found: " + name, path);
			}
			bundles[name] = bundle;
		}
		set(bundle);
	}

	/// <summary>
	/// バンドルの置き場所(AssetBasePath が相対ならプログラムのフォルダから)
	/// </summary>
	private string BundlePath(string name)
	{
		var basePath = AssetBasePath ?? string.Empty;
		if (!Path.IsPathRooted(basePath))
		{
			// For example, AssetBasePath "Bundles" and name "123" give the application base
			// directory, then Bundles, then 123. An empty path puts bundles directly in the base
			// directory.
			basePath = Path.Combine(AppContext.BaseDirectory, basePath);
		}
		return Path.Combine(basePath, name);
	}

	/// <summary>
	/// バンドルの中の name を T として読む
	/// </summary>
	public Task<T> LoadAsset<T>(Task<AssetBundle> bundle, string name) where T : Object
	{
		// Runs after the bundle task finishes. A missing asset throws KeyNotFoundException inside
		// the continuation.
		return bundle.ContinueWithTask(b => Task.Return(LoadAssetOrThrow<T>(b, name)));
	}

	/// <summary>
	/// バンドルの中の name(生データ TRaw)を unpack で T にして target に写す
	/// </summary>
	public IEnumerator LoadAssetSingleAsync<T, TRaw>(Task<AssetBundle> bundle, T target, Func<TRaw, T> unpack, string name) where T : class
	{
		// The bundle task's error is rethrown here, so whoever steps this enumerator receives it.
		yield return bundle.Wait();
		if (bundle.Error != null)
		{
			throw bundle.Error;
		}
		var asset = LoadAssetOrThrow<Object>(bundle.Result, name);
		object raw;
		// byte[] comes from a CSerializableScript's buffer, or else from a TextAsset's bytes.
		// string comes only from a TextAsset. Any other TRaw must be the asset object itself.
		if (typeof(TRaw) == typeof(byte[]))
		{
			var script = asset as CSerializableScript;
			var text = asset as TextAsset;
			raw = script != null ? script.m_buffer : text != null ? text.bytes : null;
		}
		else if (typeof(TRaw) == typeof(string))
		{
			var text = asset as TextAsset;
			raw = text == null ? null : text.text;
		}
		else
		{
			raw = asset;
		}
		// A null raw value also fails this test, so an asset of the wrong kind ends in
		// InvalidCastException instead of reaching unpack as null.
		if (!(raw is TRaw))
		{
			throw new InvalidCastException(string.Format("{0} in {1} is not {2}", name, bundle.Result.name, typeof(TRaw).Name));
		}
		// Copying into target keeps the same object, so references already held to target see the
		// loaded data.
		CopyFields(unpack((TRaw)raw), target);
	}

	private static T LoadAssetOrThrow<T>(AssetBundle bundle, string name) where T : Object
	{
		var asset = bundle.LoadAsset<T>(name);
		if (asset == null)
		{
			throw new KeyNotFoundException(string.Format("{0} not found in {1}", name, bundle.name));
		}
		return asset;
	}

	private static void CopyFields<T>(T from, T to)
	{
		// Fields come from the declared T, not the runtime type. Private fields declared in base
		// classes are not returned by GetFields and stay unchanged.
		foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			field.SetValue(to, field.GetValue(from));
		}
	}

	/// <summary>
	/// シェーダを読む
	/// </summary>
	public Task<Shader> LoadShader(string name)
	{
		// Shader.Find runs synchronously and returns null for an unknown name. The returned task
		// already holds that result.
		return Task.Return(Shader.Find(name));
	}

	#endregion

	#region マスターデータの読み込み

	/// <summary>
	/// マスターデータの読み込みを始めたことを示す(LeaveGlobalLoadTask と対にする)
	/// </summary>
	public Task EnterGlobalLoadTask()
	{
		// Only counts; no bundle is loaded.
		globalLoadTaskCount++;
		return Task.Empty();
	}

	/// <summary>
	/// 共通のバンドルを読み込み始める
	/// </summary>
	public Task<AssetBundle> EnterGlobalLoadTask(AssetBundleName name)
	{
		globalLoadTaskCount++;
		// Marked global so that ReturnToTown keeps it.
		globalBundles.Add(name.Name);
		return LoadAssetBundle(name.Name);
	}

	/// <summary>
	/// ID のバンドルを読み込み始める。結果は PollLoadedAsRaid で受け取る。
	/// </summary>
	public GlobalBundleRequest EnterGlobalLoadTask(uint assetBundleId)
	{
		globalLoadTaskCount++;
		var name = AssetName(new MulId(assetBundleId));
		globalBundles.Add(name);
		return new GlobalBundleRequest(LoadAssetBundle(name));
	}

	/// <summary>
	/// マスターデータの読み込みを終えたことを示す
	/// </summary>
	public void LeaveGlobalLoadTask()
	{
		// Extra calls at zero are ignored, so the count never goes negative.
		if (globalLoadTaskCount > 0)
		{
			globalLoadTaskCount--;
		}
	}

	/// <summary>
	/// 共通のバンドルを読み込み、その中身を CAssetBundle にパスで登録する
	/// </summary>
	public Task RequestGlobalLoadTask(AssetBundleName name)
	{
		return EnterGlobalLoadTask(name).OnComplete(t =>
		{
			if (t.Error == null)
			{
				// Registration happens only on success. A failed load registers nothing and leaves
				// the error on the task.
				CAssetBundle.Instance.Register(t.Result);
			}
		});
	}

	/// <summary>
	/// 名前の共通のバンドルの読み込みを始め、読み込み中のタスクを返す(IsDone で終わりを待てる)
	/// </summary>
	public Task<AssetBundle> GetGlobalLoadTask(string name)
	{
		var task = EnterGlobalLoadTask(new AssetBundleName(name));
		// Unlike the other methods, this starts the task on a CoroutineRunner bound to this
		// component before returning it.
		task.Start(new CoroutineRunner(this));
		return task;
	}

	/// <summary>
	/// 共通のバンドルを読み込む。完了後 Current が結果(IsSucceeded, Result)になる。
	/// </summary>
	public AssetBundleLoadRequest LoadGlobalAssetBundleAsync(AssetBundleName name)
	{
		return new AssetBundleLoadRequest(EnterGlobalLoadTask(name));
	}

	/// <summary>
	/// エリア・マップ・ダンジョンの設定を読む
	/// </summary>
	public AssetValueRequest<t_MapInfoConfigDataCli> LoadAreaMapDataCli()
	{
		// Counts as a global load, but the bundle is not marked global, so ReturnToTown unloads
		// it.
		globalLoadTaskCount++;
		var bundle = LoadAssetBundle(AssetBundleNames.AreaMapData.Name);
		return new AssetValueRequest<t_MapInfoConfigDataCli>(
			LoadAsset<CSerializableScript>(bundle, "AreaMapDataCli"),
			bin => t_MapInfoConfigDataCli.Unpack(bin.m_buffer));
	}

	/// <summary>
	/// システムデータ(レイドの達成報酬など)を読む
	/// </summary>
	public Task<CSerializableScript> LoadSystemSeBundle()
	{
		globalLoadTaskCount++;
		// Also counted without marking the bundle global.
		return LoadAsset<CSerializableScript>(LoadAssetBundle(AssetBundleNames.SystemSe.Name), "RaidAchievementSourceTable");
	}

	#endregion
}

/// <summary>
/// LoadGlobalAssetBundleAsync の結果
/// </summary>
public sealed class AssetBundleLoadResult
{
	public bool IsSucceeded { get; private set; }
	public AssetBundle Result { get; private set; }

	public AssetBundleLoadResult(bool isSucceeded, AssetBundle result)
	{
		IsSucceeded = isSucceeded;
		Result = result;
	}
}

/// <summary>
/// 進める間は読み込み中、終わったら Current が結果になる読み込み
/// </summary>
public sealed class AssetBundleLoadRequest : IEnumerator
{
	private readonly Task<AssetBundle> task;

	public AssetBundleLoadRequest(Task<AssetBundle> task)
	{
		this.task = task;
	}

	public AssetBundleLoadResult Current { get; private set; }

	object IEnumerator.Current
	{
		get { return Current; }
	}

	public bool MoveNext()
	{
		// While the task still steps, loading continues and Current stays null.
		if (task.MoveNext())
		{
			return true;
		}
		if (task.Error != null)
		{
			// Errors are logged here, not thrown.
			Debug.LogError(task.Error);
		}
		// Result is read only when IsCompleted is true; otherwise the result reports failure with
		// a null bundle.
		Current = new AssetBundleLoadResult(task.IsCompleted, task.IsCompleted ? task.Result : null);
		return false;
	}

	public void Reset()
	{
		// A request cannot be restarted.
		throw new NotSupportedException();
	}
}

/// <summary>
/// ID で読み込み始めた共通のバンドル
/// </summary>
public sealed class GlobalBundleRequest
{
	private readonly Task<AssetBundle> task;

	public GlobalBundleRequest(Task<AssetBundle> task)
	{
		this.task = task;
	}

	/// <summary>
	/// 読み込みを一歩進め、終わっていれば最初の CSerializableScript を unpack して value に入れて true を返す。
	/// 読み込みに失敗したら例外。
	/// </summary>
	public bool PollLoadedAsRaid<T>(ref T value, Func<CSerializableScript, T> unpack)
	{
		// Returns false while loading and leaves value untouched.
		if (task.MoveNext())
		{
			return false;
		}
		if (task.Error != null)
		{
			throw task.Error;
		}
		// Uses the first CSerializableScript the bundle returns; a bundle with none throws.
		var bin = task.Result.LoadAllAssets<CSerializableScript>().FirstOrDefault();
		if (bin == null)
		{
			throw new KeyNotFoundException("no CSerializableScript in " + task.Result.name);
		}
		value = unpack(bin);
		return true;
	}
}

/// <summary>
/// 読み込んで変換した値(yield で待ち、Value で受け取る)
/// </summary>
public sealed class AssetValueRequest<T> : IEnumerator
{
	private readonly Task<CSerializableScript> task;
	private readonly Func<CSerializableScript, T> unpack;

	public AssetValueRequest(Task<CSerializableScript> task, Func<CSerializableScript, T> unpack)
	{
		this.task = task;
		this.unpack = unpack;
	}

	public T Value { get; private set; }

	public object Current
	{
		// Forwards the task's current item, so an outer coroutine yields whatever the task yields.
		get { return task.Current; }
	}

	public bool MoveNext()
	{
		if (task.MoveNext())
		{
			return true;
		}
		if (task.Error != null)
		{
			throw task.Error;
		}
		// Value is set only when the task ends without error. Errors are rethrown from MoveNext
		// instead.
		Value = unpack(task.Result);
		return false;
	}

	public void Reset()
	{
		throw new NotSupportedException();
	}
}
