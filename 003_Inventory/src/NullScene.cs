/*
 * Pass-through scene that loads the scene named in a NullSceneParameter and forwards its wrapped
 * parameter; without a MainSystem instance it loads the serialized default name, or Title when
 * that is null.
 */
using SolteRex;
using UnityEngine;

public sealed class NullSceneParameter
{
  public string name;
  public object originalParameter;
}

public sealed class NullScene : MonoBehaviour
{
  [SerializeField] private string defaultSceneNameToLoad;

  private void Awake()
  {
    if (MainSystem.Instance != null)
    {
      var nextSceneParam = MainSystem.Instance.InterSceneParameter as NullSceneParameter;
      MainSystem.Instance.LoadLevel(nextSceneParam.name,nextSceneParam.originalParameter, TipsConditionType.TIPS_CONDITION_ALL);
    }
    else
    {
      // デバッグ用。おそらくメインシーンをロードしなおす。
      Application.LoadLevel(defaultSceneNameToLoad ?? "Title");
    }
  }
}
