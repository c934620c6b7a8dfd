using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;

/// <summary>
/// マスターデータを読み込むコンポーネントの基底
/// MainSystem のオブジェクトに付き、MainSystem は全ての Loader の Loading が終わるまでシーンを進めない。
/// </summary>
public abstract class Loader : MonoBehaviour
{
	/// <summary>
	/// 読み込むアセットバンドルの名前(既定はクラス名)
	/// </summary>
	[SerializeField]
	protected string loadTaskKey;

	protected Loader()
	{
		loadTaskKey = GetType().Name;
	}

	/// <summary>
	/// 読み込み中か
	/// </summary>
	public abstract bool Loading { get; }

	/// <summary>
	/// シーンをまたいで続く読み込み処理を始める(Loader は MainSystem と共に残る)
	/// </summary>
	protected void StartBackgroundCoroutine(IEnumerator routine)
	{
		StartCoroutine(routine);
	}

	/// <summary>
	/// loadTaskKey のバンドルを共通データとして読み始める(読み終えたら LeaveGlobalLoadTask を呼ぶ)
	/// </summary>
	protected Task<AssetBundle> EnterTableBundle()
	{
		return AssetBundleLoader.Instance.EnterGlobalLoadTask(new AssetBundleName(loadTaskKey));
	}

	/// <summary>
	/// 読み終えたバンドルの最初の CSerializableScript を unpack で表にする。
	/// バンドルが読めなかったり表が無かったりしたら例外。
	/// </summary>
	protected static T ReadTable<T>(Task<AssetBundle> bundle, Func<byte[], T> unpack)
	{
		if (bundle.Error != null)
		{
			throw bundle.Error;
		}
		var bin = bundle.Result.LoadAllAssets<CSerializableScript>().FirstOrDefault();
		if (bin == null)
		{
			throw new KeyNotFoundException("no table in " + bundle.Result.name);
		}
		return unpack(bin.m_buffer);
	}
}
