using System.Collections;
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
}
