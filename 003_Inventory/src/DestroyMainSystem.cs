using UnityEngine;

public class DestroyMainSystem : MonoBehaviour {
	void Awake()
	{
		// Removing MainSystem before the title loads lets the title build a fresh one.
		Destroy(GameObject.Find("MainSystem"));
	}

	void Start () {
		Application.LoadLevelAsync("Title");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
