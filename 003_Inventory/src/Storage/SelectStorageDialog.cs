/*
 * Lets the player pick a storage owner from up to three character rows plus a cancel button. Start
 * loads the cancel button's press colors and wires cancel to destroy the dialog. SetEvents orders
 * the characters by slot and fills the grid's rows in child order. It hides spare rows, disables
 * the row of the excluded character, and wires the other rows to report their character and then
 * close. It then shrinks the background and moves the other children down by half that amount for
 * each missing row.
 */
using SolteRex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Storage
{
    public class SelectStorageDialog : MonoBehaviour
    {
        /// <summary>
        /// Label colors for the cancel button when released and when pressed. They are loaded in
        /// Start.
        /// </summary>
        private Color normalColor;
        private Color pushColor;
        /// <summary>
        /// Height of one row. It is used to shrink the layout when there are fewer than three
        /// characters.
        /// </summary>
        readonly float verticalInterval = 48.0f;

        void Start()
        {
            normalColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.MyCharName);
            pushColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.MyCharName_Disable);

            var cancelButton = gameObject.FindChildObject("Buttons", "CancelButton");
            UIClickListener.Get(cancelButton.gameObject).onClick += (go) =>
            {
                OnClose();
            };
            // The press tint is applied only to the cancel button. Character rows get their own
            // per-slot press colors in SetEvents.
            UIClickListener.Get(cancelButton.gameObject).onPress += OnPressEvent;
        }

        public void SetEvents(List<StorageOwner> characters, CharacterUID ignoreCharacter, System.Action<CharacterUID> onClick)
        {
            // Reassigns the parameter, so every closure below indexes the sorted list rather than
            // the caller's list.
            characters = characters.OrderBy(x => x.charSlotNo).ToList();

            var grid = gameObject.FindChildAs<UIGrid>("Buttons");
            var cancelButton = gameObject.FindChildObject("Buttons", "CancelButton");
            var index = 0;
            var count = characters.Count();
            // Rows are matched to characters by the grid's child order. The cancel button is
            // skipped, and any row left after all characters are placed is hidden.
            foreach (var tf in grid.transform.Cast<Transform>())
            {
                if (cancelButton.transform == tf) continue;
                if (index >= count)
                {
                    tf.gameObject.SetActive(false);
                    continue;
                }

                var label = tf.FindChildAs<UISysFontLabel>("Label");
                // A row without a Label is skipped without moving index forward, so its character
                // goes to the next row instead.
                if (label == null) continue;

                label.Text = characters[index].name;
                // A per-iteration copy is needed because the closures would otherwise capture
                // index, which has moved on by the time they run.
                var localIndex = index;
                label.color = GetNameColor(characters[localIndex].charSlotNo);

                if (characters[index].cuid != ignoreCharacter)
                {
                    UIClickListener.Get(tf.gameObject).onPress += (go, pressed) =>
                    {
                        var l = go.FindChildAs<UISysFontLabel>("Label");
                        if (l != null)
                        {
                            label.color = pressed ?
                            GetNameDisableColor(characters[localIndex].charSlotNo) : GetNameColor(characters[localIndex].charSlotNo);
                        }
                    };
                    // Reports the chosen character's id before destroying the dialog.
                    UIClickListener.Get(tf.gameObject).onClick += (go) =>
                    {
                        onClick(characters[localIndex].cuid);
                        OnClose();
                    };
                }
                else
                {
                    var button = tf.gameObject.GetComponent<UIButton>();
                    // The excluded character still takes up a row but cannot be clicked, and it is
                    // shown in frame and disabled colors.
                    button.GetComponent<Collider>().enabled = false;

                    button.defaultColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharWindowFrame);

                    label.color = GetNameDisableColor(characters[localIndex].charSlotNo);
                }

                index++;
            }

            grid.Reposition();
            // For example, with one character lackCount is 2, so the background's y scale drops by
            // 96 and the other children move down by 48. With more than three characters the value
            // goes negative and the layout grows instead.
            var lackCount = 3 - count;
            var background = gameObject.FindChildObject("Background");
            var localScale = background.transform.localScale;
            background.transform.localScale = new Vector3(localScale.x, localScale.y - verticalInterval * lackCount, localScale.z);
            var move = verticalInterval * 0.5f;
            // Moves the direct children of the dialog, not the grid rows. The background is
            // excluded because it was resized above.
            foreach (var tf in transform.Cast<Transform>())
            {
                if (tf == background.transform) continue;
                var localPosition = tf.transform.localPosition;
                tf.transform.localPosition = new Vector3(localPosition.x, localPosition.y - move * lackCount, localPosition.z);
            }
        }

        private void OnClose()
        {
            // Destroys the whole dialog. It is used both by cancel and after a character is
            // chosen.
            Destroy(this.gameObject);
        }

        public void OnPressEvent(GameObject go, bool pressed)
        {
            UISysFontLabel label = go.FindChildAs<UISysFontLabel>("Label");

            if (label != null)
            {
                label.color = pressed ? pushColor : normalColor;
            }
        }

        /// <summary>
        /// Slots 0 to 2 each have their own configured name color, and any other slot number falls
        /// back to white.
        /// </summary>
        public static Color GetNameColor(int characterSlotNo)
        {
            switch (characterSlotNo)
            {
                case 0:
                    return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Storage_FirstCharSlotCharacterNameEnableColor);
                case 1:
                    return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Storage_SecondCharSlotCharacterNameEnableColor);
                case 2:
                    return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Storage_ThirdCharSlotCharacterNameEnableColor);
            }

            return Color.white;
        }

        /// <summary>
        /// Uses the same slot mapping as GetNameColor but returns the disabled or pressed variant.
        /// </summary>
        public static Color GetNameDisableColor(int characterSlotNo)
        {
            switch (characterSlotNo)
            {
                case 0:
                    return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Storage_FirstCharSlotCharacterNameDisableColor);
                case 1:
                    return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Storage_SecondCharSlotCharacterNameDisableColor);
                case 2:
                    return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Storage_ThirdCharSlotCharacterNameDisableColor);
            }
            return Color.white;
        }
    }
}
