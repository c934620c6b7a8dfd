/*
 * Socket button that asks the attach window to open its gem list when clicked, passing its own
 * GameObject so the receiver knows which socket was chosen.
 */
using UnityEngine;

/// <summary>
/// 剣、装備などに装着するソケットボタン
/// </summary>
public class GemAttacher : MonoBehaviour
{
    [SerializeField]
    private GemAttachWindow receiver;

    [SerializeField]
    private SocketProfile socketProfile;
    public SocketProfile SocketProfile { get { return socketProfile; } }

    private void Start()
    {
        UIClickListener.Get(gameObject).onClick += OnClickButton;
    }

    private void OnClickButton(GameObject go)
    {
        receiver.OpenSelectGemListWindow(gameObject);
    }
}
