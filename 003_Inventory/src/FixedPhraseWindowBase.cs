/*
 * Builds one button per fixed phrase in Awake, for ids 0 to FixedPhraseManager's phraseCount minus
 * one. A click is forwarded to the subclass's OnSelectedItem with the phrase's current text and
 * id. The stored id-to-label pairs let RefleshButtonLabels rewrite every button from
 * FixedPhraseManager after a phrase changes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public abstract class FixedPhraseWindowBase : MonoBehaviour
{
    private const string labelStr = "Label";

    // ボタンの名前
    private const string itemNameFormatStr = "item{0:D3}";

    /// <summary>
    /// Defaults to a no-op so it can be invoked without subscribers.
    /// </summary>
    public UIClickListener.VoidDelegate OnCloseWindow = _ => { };

    [SerializeField]
    private GameObject _closeButton;

    [SerializeField]
    private UITable _table;

    [SerializeField]
    private UIImageLabelButton _buttonItemPrefab;

    private KeyValuePair<int, UISysFontLabel>[] IDLabelPairs;

    protected abstract void OnSelectedItem(string caption, int id);

    private void Awake()
    {
        // 閉じるボタン
        UIMixedEventListener.Get(_closeButton).SetClickOrAndroidback(_ =>
        {
            OnCloseWindow(gameObject);
            Destroy(gameObject);
        });

        IDLabelPairs = Enumerable.Range(0, FixedPhraseManager.Instance.phraseCount)
            .Select(i =>
            {
                var id = i;
                var message = FixedPhraseManager.Instance.GetPhrase(id);

                var button = _buttonItemPrefab.InstantiateAsChildOf<UIImageLabelButton>(_table.gameObject);
                button.RemovePanel();

                button.label.Text = message;

                UIClickListener.Get(button.gameObject).onClick += _ =>
                {
                    // The phrase is read again at click time, so edits made after Awake are passed
                    // on.
                    OnSelectedItem(FixedPhraseManager.Instance.GetPhrase(id), id);
                };

                // Example: id 7 gives the name item007.
                button.name = string.Format(itemNameFormatStr, id);
                button.transform.localPosition = Vector3.back;
                return new KeyValuePair<int, UISysFontLabel>(id, button.label);
            })
            .ToArray();
    }

    protected void RefleshButtonLabels()
    {
        foreach (var p in IDLabelPairs)
        {
            p.Value.Text = FixedPhraseManager.Instance.GetPhrase(p.Key);
        }
    }
}
