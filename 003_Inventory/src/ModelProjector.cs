/*
 * Places a model in front of a camera and on that camera's layer, for display through a child
 * UITexture. Awake finds the texture and resolves the camera: an assigned one, else a prefab
 * instance, else a scene object found by name. OnDestroy destroys the camera whenever a prefab is
 * set. The Target setter reparents and positions the model relative to that camera.
 */
using UnityEngine;

public sealed class ModelProjector : MonoBehaviour {
	public Camera modelViewCamera;
	[SerializeField]
	private Camera modelViewCameraPrefab;
	[SerializeField]
	private string modelViewCameraName = string.Empty;
	[SerializeField]
	private Vector3 modelOffset = new Vector3(0f, -0.75f, 16f);

	private UITexture texture;
	private GameObject target;

	public bool DisplayEnabled {
		get {
			return texture != null && texture.enabled;
		}
		set {
			if (texture != null) {
				texture.enabled = value;
			}
		}
	}

	void Awake () {
		texture = gameObject.FindChildAs<UITexture>("Texture");
		// An inspector-assigned camera wins. After it comes a prefab instance, and only then a
		// named scene object.
		if (modelViewCamera == null) {
			if (modelViewCameraPrefab != null) {
				modelViewCamera = modelViewCameraPrefab.Instantiate();
			} else if (!string.IsNullOrEmpty(modelViewCameraName)) {
				modelViewCamera = GameObject.Find(modelViewCameraName).GetComponent<Camera>();
			}
		}
	}

	void OnDestroy () {
		if (modelViewCameraPrefab != null && modelViewCamera != null) {
			Destroy(modelViewCamera.gameObject);
			modelViewCamera = null;
		}
	}

	public GameObject Target {
		get {
			return target;
		}
		set {
			target = value;
			target.transform.parent = transform;
			// TransformDirection rotates the offset into world space, ignoring scale. The result
			// is added to the camera position, so the model keeps the same spot in view wherever
			// the camera stands.
			target.transform.position = modelViewCamera.transform.TransformDirection(modelOffset)
			                            + modelViewCamera.transform.position;
			// Inactive children are included, so every part of the model takes the camera's layer,
			// even parts shown later.
			foreach (var t in target.transform.GetComponentsInChildren<Transform>(true)) {
				t.gameObject.layer = modelViewCamera.gameObject.layer;
			}
		}
	}
}
