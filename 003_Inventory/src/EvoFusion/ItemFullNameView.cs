/*
 * Shows an item's full name coloured by its rarity grade together with the grade icon, and invokes
 * OnClose when the input area is clicked.
 */
using UnityEngine;
using System;
using SolteRex;

namespace EvoFusion
{
    internal class ItemFullNameView : MonoBehaviour
    {
        [SerializeField]
        private UISysFontLabel itemName;

        [SerializeField]
        private RarityIcon rarityIcon;

        [SerializeField]
        private GameObject InputArea;

        /// <summary>
        /// Defaults to an empty delegate so clicks before any assignment do nothing.
        /// </summary>
        public Action OnClose = () => { };

        private void Awake()
        {
            UIClickListener.Get(InputArea).onClick += go =>
            {
                OnClose();
            };
        }

        public void Setup(string name, e_ItemGrade grade)
        {
            itemName.color = ItemRarityUtility.itemGradeColor(grade);
            itemName.Text = name;
            rarityIcon.Rarity = grade;
        }
    }
}
