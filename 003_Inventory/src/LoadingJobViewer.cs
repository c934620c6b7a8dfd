/*
 * Shows a randomly chosen job image, loaded asynchronously from Resources, on a texture each time
 * the object becomes active. A single coroutine reference keeps loads from overlapping. OnDisable
 * stops an unfinished load and clears the reference so the next enable can start a new one. The
 * first activation loads from Start instead of OnEnable.
 */
using System.Collections;
using UnityEngine;

public class LoadingJobViewer : MonoBehaviour
{
    [SerializeField]
    private UITexture texture;
    [SerializeField]
    private Vector3[] offset;
    [SerializeField]
    private Vector3[] size;
    [SerializeField]
    private string[] jobImageNames;

    private IEnumerator duringExecution;
    private readonly float _imageScaleDownRate = 0.75f;
    private bool isFirstEnable = true;

    private void Start()
    {
        SetJobImage();
    }

    private void OnEnable()
    {
        if (isFirstEnable) // 初回時はStartでSetJobImageを呼びたいが、実行順序の関係上Awakeで呼び出しが来る
        {
            isFirstEnable = false;
            return;
        }

        SetJobImage();
    }

    private void SetJobImage()
    {
        if (null != duringExecution)
        {
            return;
        }

        duringExecution = SetJobImageInternal();
        StartCoroutine(duringExecution);
    }

    private IEnumerator SetJobImageInternal()
    {
        texture.enabled = true;
        // offset and size are read with this same index. Both must have at least as many entries
        // as jobImageNames, and jobImageNames must not be empty.
        var index = Random.Range(0, jobImageNames.Length);
        ResourceRequest request = Resources.LoadAsync("JobImageSprite/" + jobImageNames[index]);
        while (!request.isDone)
        {
            yield return request;
        }

        texture.mainTexture = (Texture2D) request.asset;

        // MakePixelPerfect sizes the texture to the image's pixels before the scale-up below.
        texture.MakePixelPerfect();

        var scale = texture.transform.localScale;

        // GetScalingRate cancels its argument and gives 100 / 75 ≈ 1.333 for any nonzero scale.
        // For example, 200 becomes (200 / 75 × 100) / 200 ≈ 1.333.
        scale.x *= GetScalingRate(scale.x);
        scale.y *= GetScalingRate(scale.y);

        texture.transform.localScale = scale;


        texture.transform.localPosition = offset[index];
        // The position and final scale come from the per-image tables for the chosen index.
        texture.transform.localScale = size[index];

        // The reference is cleared only one frame after the image is applied, so a SetJobImage
        // call in that frame is ignored.
        yield return null;

        duringExecution = null;
    }

    private void OnDisable()
    {
        if (null != duringExecution)
        {
            StopCoroutine(duringExecution);
            duringExecution = null;
        }
    }

    private float GetScalingRate(float resizedScale)
    {
        return (resizedScale / (_imageScaleDownRate * 100f) * 100f) / resizedScale;
    }
}
