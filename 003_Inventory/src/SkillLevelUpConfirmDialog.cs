/*
 * Shows a confirmation dialog listing the skills whose expected level is above their origin level,
 * together with usable skill points before and after. InstantiateShowAsync clones the dialog under
 * a parent, runs its open animation and fills it, completing with the new instance. Rows are
 * ordered by unlock cost. Commit runs the caller's callback and then closes the dialog, while
 * cancel or the Android back button only closes it.
 */
using System;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

[Serializable]
public sealed class SkillLevelUpConfirmComponent
{
    public UITable table;
    public UIDraggablePanel scrollList;
    public GameObject listItemPrefab;

    /// <summary>
    /// This row-name counter is never reset, so a second Setup continues the numbering.
    /// </summary>
    private int index;

    private string levelText;

    MessageDataId levelMessageId = new MessageDataId(20u, 103u, 5u);

    public void Setup(SkillTreeExpectedToLearn tree)
    {
        levelText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, levelMessageId);
        string format = levelText + "{0}";

        var all = tree.CurrentLearnedSkills;
        // Only skills raised above their origin level are listed, in ascending order of the points
        // required to unlock them.
        var lis = all.Where(x => tree.SkillLevelDifferenceFromOrigin(x.Group.Id) > 0)
            .OrderBy(x => x.RequiredPointsToUnlock)
            .Select(x => new { x.CurrentSkill.Name,
                OriginLevel = tree.GetOriginLearnedSkillInstance(x.Group.Id).CurrentLevel,
                ExpectedLevel= tree.GetExpectedLearnedSkillInstance(x.Group.Id).CurrentLevel });

        foreach (var prop in lis)
        {
            var go = table.gameObject;
            var obj = listItemPrefab.InstantiateAsChildOf(go);
            obj.RemovePanel();

            obj.name = index + "listItem";
            ++index;

            var comp = obj.FindChildObject("ExpectedLevel");
            // Both level labels use the same localized prefix followed by the number.
            comp.GetComponent<UISysFontLabel>().Text = string.Format(format, prop.ExpectedLevel.Value);

            var comp2 = obj.FindChildObject("OriginLevel");
            comp2.GetComponent<UISysFontLabel>().Text = string.Format(format, prop.OriginLevel.Value);

            var comp3 = obj.FindChildObject("SkillName");
            comp3.GetComponent<UISysFontLabel>().Text = prop.Name;
        }

        Reposition();
    }

    public void Reposition()
    {
        // Lays out the rows and then returns the scroll list to its start.
        table.Reposition();
        scrollList.ResetPosition();
        //narrowなので1pixelほど下げる
        table.transform.localPosition += Vector3.down * 0.001f;
    }
}

public class SkillLevelUpConfirmDialog : MonoBehaviour
{
    [SerializeField]
    UISysFontLabel originSPLabel;

    [SerializeField]
    UISysFontLabel expectedSPLabel;

    [SerializeField]
    UIButton commitButton;

    [SerializeField]
    UIButton cancelButton;

    [SerializeField]
    SkillLevelUpConfirmComponent skillLevelUpConfirmComponent;

    public Action OnClickCommitButtonAction;

    void Awake()
    {
        // The cancel button responds to both a click and the Android back key.
        UIMixedEventListener.Get(cancelButton.gameObject)
            .SetClickOrAndroidback((go) =>
            {
                Close();
            });
        UIClickListener.Get(commitButton.gameObject).onClick += go =>
        {
            // A null callback simply closes the dialog.
            if (null != OnClickCommitButtonAction)
            {
                OnClickCommitButtonAction();
            }
            Close();
        };
    }

    public Task<SkillLevelUpConfirmDialog> InstantiateShowAsync(
        GameObject parent, float offsetZ, SkillTreeExpectedToLearn tree)
    {
        // The new instance, not this template, receives the tree data and is the result of the
        // task.
        SkillLevelUpConfirmDialog instance = UnityExtensions.InstantiateAsChildOf<SkillLevelUpConfirmDialog>(this, parent);

        // Setup runs as the continuation of an already empty task, alongside the open animation.
        // The combined task completes with the new instance after both have finished.
        return Task.WhenAllTask(
            instance.OpenDialogAsync<SkillLevelUpConfirmDialog>(offsetZ),
            Task.Empty().OnComplete(_ => instance.Setup(tree))
        ).Select(() => instance);
    }

    private void Setup(SkillTreeExpectedToLearn tree)
    {
        this.originSPLabel.Text = tree.UsableSkillPointsOrigin.ToString();
        this.expectedSPLabel.Text = tree.CurrentUsableSkillPoints.ToString();
        this.skillLevelUpConfirmComponent.Setup(tree);
    }

    private void Close()
    {
        // Closing destroys the dialog together with its background.
        this.CloseDestroyDialogBackground<SkillLevelUpConfirmDialog>();
    }
}
