/*
 * Fixed-phrase picker window. Choosing a phrase raises OnSelectItem with the chat system's current
 * group and the phrase caption, then closes the window, and the phrase id is not used. Pressing
 * the input blocker closes the window without a selection. ChatSystem is set from code and must be
 * assigned before a phrase is chosen.
 */
using System;
using Chat;
using SolteRex;
using UnityEngine;

public class SendFixedPhraseWindow : FixedPhraseWindowBase
{
    [SerializeField]
    private BoxCollider inputBlocker;

    [NonSerialized]
    public ChatSystem ChatSystem;

    public event Action<ChatGroup, string> OnSelectItem =
        (ChatGroup group, string text) => { };

    private void Start()
    {
        UIEventListener.Get(this.inputBlocker.gameObject).onPress +=
            delegate { Destroy(this.gameObject); };
    }

    protected override void OnSelectedItem(string caption, int id)
    {
        this.OnSelectItem(this.ChatSystem.CurrentChatGroup, caption);

        Destroy(gameObject);
    }
}
