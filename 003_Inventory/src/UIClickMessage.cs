/*
 * Forwards one chosen UIClickListener event as a SendMessage call named functionName on a target
 * object, optionally on every object under it. The sending object is passed as the message
 * argument, and receivers without that method are ignored.
 */
using UnityEngine;

/// <summary>
/// UIClickListenerの呼び出しを補助、ターゲットオブジェクトを操作する。
/// </summary>
public class UIClickMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;
    public Trigger trigger;
    public bool includeChildren = false;

    public enum Trigger
    {
        OnClick,
        OnDoubleClick,
        OnPress,
        OnPush,
        OnUp,
    }

    /// <summary>
    /// The trigger is read only here, so changing it after Start does not rewire the handler.
    /// </summary>
    void Start()
    {
        UIClickListener cmpt = UIClickListener.Get(gameObject);

        if (trigger == Trigger.OnClick)
            cmpt.onClick += Send;
        else if (trigger == Trigger.OnDoubleClick)
            cmpt.onDoubleClick += Send;
        else if (trigger == Trigger.OnPress)
            cmpt.onPress += Send;
        else if (trigger == Trigger.OnPush)
            cmpt.onPush += Send;
        else if (trigger == Trigger.OnUp)
            cmpt.onUp += Send;
    }

    /// <summary>
    /// Trigger.OnPress 時
    /// </summary>
    void Send(GameObject go, bool isPressed)
    {
        // Press and release both send the message; the pressed state is dropped.
        Send(go);
    }

    /// <summary>
    /// Trigger.OnClick || Trigger.OnDoubleClick || Trigger.OnPush || Trigger.OnUp 時
    /// </summary>
    void Send(GameObject go)
    {
        if (string.IsNullOrEmpty(functionName))
            return;

        // An unset target falls back to this object and stays stored.
        if (target == null)
            target = gameObject;

        if (includeChildren)
        {
            // GetComponentsInChildren includes the target's own Transform, so the target also
            // receives the message.
            Transform[] nodes = target.GetComponentsInChildren<Transform>();
            for (int i = 0, len = nodes.Length; i < len; i++)
            {
                Transform node = nodes[i];
                node.gameObject.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
        }
    }
}
