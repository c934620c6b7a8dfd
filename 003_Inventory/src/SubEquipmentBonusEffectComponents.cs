/*
 * Serializable holder for a UI grid, scroll bar and label prefab reference.
 */
using System;
using UnityEngine;

[Serializable]
public sealed class SubEquipmentBonusEffectComponents {
  public UIGrid table;
  public UIScrollBar scrollBar;
  public GameObject leftRightLabelPrefab;
}
