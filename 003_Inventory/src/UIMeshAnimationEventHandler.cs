/*
 * Attaches a model to this object as a child. Start loads the model named by modelId through
 * ModelCache asynchronously, instantiates it and hands it to SetMeshObject, which keeps only the
 * latest mesh.
 */
using UnityEngine;
using Aiming.IteratorTasks;

/// <summary>
/// アニメーションのイベントハンドラ
/// </summary>
public class UIMeshAnimationEventHandler : UIBaseAnimationEventHandler
{
    private GameObject mesh;
    [SerializeField]
    private string modelId = "000_000_00000";

    protected override void Awake()
    {
        base.Awake();
    }

    private void Start()
    {
        var id = new MulId(modelId);
        // An id equal to MulId.Zero loads nothing.
        if (id == MulId.Zero)
        {
            return;
        }

        ModelCache.Instance.LoadAsync(id).OnComplete(t => SetMeshObject(t.Result.Instantiate())).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// メッシュオブジェクトを登録します
    /// </summary>
    public void SetMeshObject(GameObject o)
    {
        Utility.Swap(ref mesh, ref o);

        // メッシュオブジェクトを登録し、一つ前のオブジェクトは破棄する
        if (o != null)
        {
            Destroy(o);
        }

        // Passing null clears the slot and attaches nothing. Otherwise the mesh sits at the
        // parent's origin with unit scale and no rotation.
        if (mesh != null)
        {
            // 子階層に登録
            mesh.transform.parent = transform;
            mesh.transform.localPosition = Vector3.zero;
            mesh.transform.localScale = Vector3.one;
            mesh.transform.localRotation = Quaternion.identity;
        }
    }
}
