/*
 * Shows the chosen raid difficulty on a button and lets the player change it through a popup list.
 * Clicking the button spawns a VariadicSelectableDialog under the parent given to Initialize. The
 * dialog gets one row per difficulty, and the row for the current value is marked as selected.
 * Picking a row assigns Difficulty, whose setter relabels this button and reports the choice
 * through the callback from Initialize. Initialize must run before a click does anything, because
 * without a parent the click is ignored.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using SolteRex;

namespace Raid
{
    [RequireComponent (typeof(UIImageLabelButton))]
    class EntryableRaidBattleSelectDifficultyButton : MonoBehaviour
    {
        const string buttonNormalSpriteName = "but_long_green";
        const string buttonPressedSpriteName = "but_long_green_push";
        const string buttonSelectedSpriteName = "but_long_green_select";

        [SerializeField] UISysFontLabel label;

        [SerializeField]
        VariadicSelectableDialog dialogPrefab;

        /// <summary>
        /// Parent for the spawned dialog. It stays null until Initialize runs, and while it is null
        /// ChooseDifficulty returns at once.
        /// </summary>
        GameObject parent;

        EntryableRaidDifficulty difficulty;
        public EntryableRaidDifficulty Difficulty {
            get {return difficulty;}
            // Every assignment rewrites the label and then fires the callback, in that order. This
            // happens even when the same value is assigned again.
            private set {
                difficulty = value;
                label.Text = DifficultyButtonName(value);
                onSelectDifficulty(value);
            }
        }

        /// <summary>
        /// Starts as a no-op so the setter can run before Initialize supplies a real handler.
        /// </summary>
        Action<EntryableRaidDifficulty> onSelectDifficulty = (x) => {};

        void Awake()
        {
            Vector3 localPosition = transform.localPosition;
            // Shifts the button 10 units along negative local z; for example, z 0 becomes -10.
            transform.localPosition = new Vector3(localPosition.x, localPosition.y, localPosition.z - 10.0F);

            UIClickListener.Get(gameObject).onClick = ChooseDifficulty;

            // Runs while onSelectDifficulty is still the no-op. The label shows the Choice text,
            // but the callback passed later to Initialize never hears about this Unspecified
            // starting value.
            Difficulty = EntryableRaidDifficulty.Unspecified;
        }

        public void Initialize(GameObject parent, Action<EntryableRaidDifficulty> onSelectDifficulty)
        {
            this.parent = parent;
            this.onSelectDifficulty = onSelectDifficulty;
        }

        /// <summary>
        /// Text for this button itself, where Unspecified shows the Choice message. Any value other
        /// than the five listed gives an empty label.
        /// </summary>
        string DifficultyButtonName(EntryableRaidDifficulty d)
        {
            switch(d)
            {
                case EntryableRaidDifficulty.Unspecified:
                    return RaidMessage.Choice;
                case EntryableRaidDifficulty.Normal:
                    return RaidMessage.Normal;
                case EntryableRaidDifficulty.Hard:
                    return RaidMessage.Hard;
                case EntryableRaidDifficulty.Epic:
                    return RaidMessage.Epic;
                case EntryableRaidDifficulty.Hell:
                    return RaidMessage.Hell;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Row text inside the dialog. It matches DifficultyButtonName except that Unspecified maps
        /// to DefaultMessage.
        /// </summary>
        string DifficultySettingDialogButtonName(EntryableRaidDifficulty d)
        {
            switch (d)
            {
                case EntryableRaidDifficulty.Unspecified:
                    return RaidMessage.DefaultMessage;
                case EntryableRaidDifficulty.Normal:
                    return RaidMessage.Normal;
                case EntryableRaidDifficulty.Hard:
                    return RaidMessage.Hard;
                case EntryableRaidDifficulty.Epic:
                    return RaidMessage.Epic;
                case EntryableRaidDifficulty.Hell:
                    return RaidMessage.Hell;
                default:
                    return string.Empty;
            }
        }

        void ChooseDifficulty(GameObject go)
        {
            if (parent == null) {
                return;
            }

            VariadicSelectableDialog dialog = dialogPrefab.InstantiateAsChildOf(parent);
            Vector3 localPosition = dialog.transform.localPosition;
            // Pushes the dialog 100 units along negative local z from its instantiated position.
            dialog.transform.localPosition = new Vector3(localPosition.x, localPosition.y, localPosition.z - 100.0F);

            var buttons = new List<VariadicSelectableDialogButton>();
            // Row order: the four real difficulties first, then Unspecified last so the player can
            // go back to no selection.
            EntryableRaidDifficulty[] allDifficulties = new[]
            {
                EntryableRaidDifficulty.Normal,
                EntryableRaidDifficulty.Hard,
                EntryableRaidDifficulty.Epic,
                EntryableRaidDifficulty.Hell,
                EntryableRaidDifficulty.Unspecified
            };
            for(int i=0;i<allDifficulties.Length;i++)
            {
                buttons.Add(CreateButton(allDifficulties[i]));
            }

            // Passing the current value lets the dialog build that row from its selected-style
            // prefab.
            dialog.SetButtons(buttons, Difficulty);
        }

        VariadicSelectableDialogButton CreateButton(EntryableRaidDifficulty difficulty)
        {
            // The onClick lambda captures this call's difficulty parameter, so each row sets its
            // own value. The dialog closes itself after running the handler.
            return new VariadicSelectableDialogButton ()
            {
                Title = DifficultySettingDialogButtonName(difficulty),
                onClick = x => {
                    Difficulty = difficulty;
                },
                Difficulty = difficulty
            };
        }

        /// <summary>
        /// Nested lookup that hides the namespace-level RaidMessage inside this class. Each getter
        /// reads the RAID sheet again on every access instead of caching the text.
        /// </summary>
        static class RaidMessage
        {
            static MessageDataId normal = new MessageDataId (1, 0, 0);
            static MessageDataId hard = new MessageDataId (1, 0, 1);
            static MessageDataId epic = new MessageDataId (1, 0, 2);
            static MessageDataId hell = new MessageDataId (1, 0, 3);
            static MessageDataId defaultMessage = new MessageDataId (1, 0, 9);
            static MessageDataId choice = new MessageDataId (1, 1, 34);

            static string GetMessage(MessageDataId id)
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id);
            }

            public static string Normal {
                get {return GetMessage(normal);}
            }

            public static string Hard {
                get {return GetMessage(hard);}
            }

            public static string Epic {
                get {return GetMessage(epic);}
            }

            public static string Hell {
                get {return GetMessage(hell);}
            }

            public static string DefaultMessage {
                get {return GetMessage(defaultMessage);}
            }

            public static string Choice {
                get {return GetMessage(choice);}
            }
        }
    }
}
