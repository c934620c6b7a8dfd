using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 画面全体を覆うコライダーを parent の子に置き、その奥への入力を止める。Dispose で取り除く。
/// </summary>
public sealed class InputBlocker : IDisposable
{
	/// <summary>
	/// 覆う大きさ(画面より十分大きく)
	/// </summary>
	private static readonly Vector3 BlockSize = new Vector3(10000f, 10000f, 1f);

	private Action<GameObject> onClick = _ => { };

	/// <summary>
	/// depth は parent からの奥行き(手前ほど小さい)
	/// </summary>
	public InputBlocker(GameObject parent, float depth)
	{
		gameObject = parent.AddChild("InputBlocker");
		gameObject.transform.localPosition = new Vector3(0f, 0f, depth);
		var collider = gameObject.AddComponent<BoxCollider>();
		collider.size = BlockSize;
		UIClickListener.Get(gameObject).onClick += go => onClick(go);
	}

	/// <summary>
	/// 入力を止めているオブジェクト
	/// </summary>
	public GameObject gameObject { get; private set; }

	/// <summary>
	/// 覆った部分が押されたとき
	/// </summary>
	public Action<GameObject> OnClick
	{
		set { onClick = value ?? (_ => { }); }
	}

	public void Dispose()
	{
		if (gameObject != null)
		{
			Object.Destroy(gameObject);
			gameObject = null;
		}
	}
}
