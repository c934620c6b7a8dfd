/*
 * Draws a rarity frame from a nullable grade, and setting Grade redraws it at once. With a grade,
 * both sprites take the grade color and IsPlus picks which one is shown; with null, both sprites
 * are hidden.
 */
using SolteRex;
using UnityEngine;

public class ItemIconSlotFrame : MonoBehaviour
{
    [SerializeField] private UISlicedSprite frameSprite;
    [SerializeField] private UISlicedSprite framePlusSprite;
    private e_ItemGrade? grade;

    public e_ItemGrade? Grade
    {
        get{ return grade; }
        set
        {
            grade = value;
            Refresh();
        }
    }

    // スロットのアイテムレア度に従いレアリティフレームを表示する
    private void Refresh()
    {
        // gradeに値があればフレーム表示（書いてるが基本的に値は入る．勘違いされないように書いておく）
        if (grade != null)
        {
            DrawFrame();
        }
        else
        {
            DrawBlankFrame();
        }
    }

    // 色付きフレームのみ
    private void DrawFrame()
    {
        frameSprite.color = ItemRarityUtility.itemGradeColor(grade);
        // Exactly one of the two sprites is enabled, depending on whether the grade counts as
        // plus.
        frameSprite.enabled = !ItemRarityUtility.IsPlus((e_ItemGrade) grade);

        framePlusSprite.color = ItemRarityUtility.itemGradeColor(this.grade);
        framePlusSprite.enabled = ItemRarityUtility.IsPlus((e_ItemGrade) grade);
    }

    // 色なしフレーム
    private void DrawBlankFrame()
    {
        frameSprite.enabled = false;
        framePlusSprite.enabled = false;
    }
}
