/*
 * Runs a sort-choice dialog. The owner calls AssignSortMethod for each sort it offers, which binds
 * the matching named button to the given action and then closes the dialog. Each press on a wired
 * button recolours its label between two colors read from common parameters in Awake. The close
 * button only destroys the dialog object.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

namespace Storage {
    public class StorageSortDialog : MonoBehaviour {
        public enum SortMethod {
            Cost, // 価格
            EquipmentKind, // 装備分類
            Rarity, // レアリティ
            Lv, // レベル
        }


        public UIButton closeButton;

        /// <summary>
        /// Only these four methods map to buttons, and the names are looked up under the Buttons
        /// child.
        /// </summary>
        private Dictionary<SortMethod, string> sortObjectNames
            = new Dictionary<SortMethod, string>() {
                { SortMethod.Cost,          "CostButton" },
                { SortMethod.EquipmentKind, "KindButton" },
                { SortMethod.Rarity,        "RareButton" },
                { SortMethod.Lv,            "LvButton" },
            };

        private Color normalColor;
        private Color pushColor;

        private void Awake()
        {
            normalColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.UIColor_050);
            pushColor   = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.UIColor_051);
        }

        private void Start()
        {
            if (closeButton != null) {
                var obj = closeButton.gameObject;
                UIClickListener.Get(obj).onPress += OnPressEvent;
                UIClickListener.Get(obj).onClick += go => {
                    OnClose();
                };
            }
        }

        private void OnClose()
        {
            Destroy(gameObject);
        }

        public bool AssignSortMethod(SortMethod method, Action sortEvent)
        {
            var key = sortObjectNames.GetOrDefault(method);
            // A method with no mapped button returns false and wires nothing.
            if (key == null) {
                return false;
            }

            var go = gameObject.FindChildObject("Buttons", key);
            UIClickListener.Get(go).onPress += OnPressEvent;
            // Assigned with =, so a second call for the same button replaces the earlier sort
            // action, while onPress gains another handler on each call.
            UIClickListener.Get(go).onClick = _ => {
                sortEvent();
                OnClose();
            };
            return true;
        }

        public void OnPressEvent(GameObject go,
                                 bool       pressed)
        {
            var label = go.FindChildAs<UISysFontLabel>("Label");
            if (label != null) {
                // Pressing shows pushColor and releasing restores normalColor; a button without a
                // Label child is left unchanged.
                label.color = pressed ? pushColor : normalColor;
            }
        }
    }
}
