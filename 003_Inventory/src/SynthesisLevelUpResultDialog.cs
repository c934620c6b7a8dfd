/*
 * Shows the outcome of a synthesis that levelled up an item. The dialog opens alongside Setup,
 * which takes the base item's current values from the model. It derives the earlier values by
 * subtracting the growth reported in the server result. Magic effects of newly enabled equipment
 * slots go into a scroll list. The close button or Android back closes and destroys the dialog.
 */
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class SynthesisLevelUpResultDialog : MonoBehaviour
{
	[SerializeField] private UISysFontLabel m_EnforceLevelBefore;
	[SerializeField] private UISysFontLabel m_EnforceLevelAfter;
	[SerializeField] private UISysFontLabel m_ParamLabel;
	[SerializeField] private UISysFontLabel m_ParamBefore;
	[SerializeField] private UISysFontLabel m_ParamAfter;
	[SerializeField] private UISysFontLabel m_Title;
	[SerializeField] private GameObject m_CloseButton;
	[SerializeField] private UIDraggablePanel m_ScrollList;
	[SerializeField] private GameObject m_MagicEffectListPrefab;
	
	public Task<SynthesisLevelUpResultDialog> InstantiateShowAsync(GameObject parent, GmsvRunSynthesisResult param, SynthesisModel model)
	{
		var dialog = this.InstantiateAsChildOf(parent);
		return Task.WhenAllTask(
			dialog.OpenDialogAsync(-10f),
			Task.Empty()
			.OnComplete(_ => {
				dialog.Setup(param, model);
			})
		)
		.Select(() => dialog);
	}
	
	private void Setup(GmsvRunSynthesisResult param, SynthesisModel model)
	{
		var baseItem = model.GetBaseItem();
		var messageData = MessageDataLoader.Instance;
		
		// The title depends only on whether synthesisKind differs from the enum's default value.
		m_Title.Text = (param.synthesisKind != default(RunSynthesisKind)) ? 
			messageData.GetString(MessageDataSheetNames.SYSM, new MessageDataId(80, 1, 8)) :
			messageData.GetString(MessageDataSheetNames.SYSM, new MessageDataId(80, 1, 6));
		
		MessageDataId paramKeyId = null;
		if (baseItem.SrcData.IsWeapon)
			paramKeyId = new MessageDataId(80, 1, 12);
		else if (baseItem.SrcData.IsAccessory)
			paramKeyId = new MessageDataId(80, 1, 15);
		else if (baseItem.SrcData.IsShield)
			paramKeyId = new MessageDataId(80, 1, 14);
		else
			paramKeyId = new MessageDataId(80, 1, 13);
		
		m_ParamLabel.Text = messageData.GetString(MessageDataSheetNames.SYSM, paramKeyId);
		
		
		if (baseItem.SrcData.IsWeapon)
		{
			// Current values are base plus growth; the earlier values subtract grewAttack. For
			// example, AtkMin 10, growth 5 and grewAttack 3 give 15 now and 12 before. {0:0}
			// rounds to whole numbers.
			double afterAttackMin = baseItem.SrcData.AtkMin + baseItem.GrowthValueOfAttack;
			double afterAttackMax = baseItem.SrcData.AtkMax + baseItem.GrowthValueOfAttack;

			m_ParamBefore.Text = string.Format("{0:0} - {1:0}", 
				afterAttackMin - param.grewAttack, afterAttackMax - param.grewAttack);
			m_ParamAfter.Text = string.Format("{0:0} - {1:0}", 
				afterAttackMin, afterAttackMax);
		}
		else
		{
			// Covers every non-weapon item, including accessories and shields, which share the
			// defense formula.
			double afterDefense = baseItem.SrcData.Def + baseItem.GrowthValueOfDefense;
			m_ParamBefore.Text = string.Format("{0:0}", afterDefense - param.grewDefense);
			m_ParamAfter.Text = string.Format("{0:0}", afterDefense);
		}
		
		m_EnforceLevelBefore.Text = string.Format("{0:0}", baseItem.Level - param.grewLevel);
		m_EnforceLevelAfter.Text = baseItem.Level.ToString("0");
		
		if (param.becameEffectiveSlotCount != 0)
		{
			var grid = m_ScrollList.FindChildAs<UIGrid>("Grid");
			
			// Takes the newly effective slots from the end of the list. With 5 enabled slots and 2
			// newly effective, 3 are skipped and the last 2 are listed.
			baseItem.EnableEquipmentSlots.Skip(
				baseItem.EnableEquipmentSlots.Count - (int)param.becameEffectiveSlotCount)
			.ForEach(x => {
			
				var mgeo = x.BonusEffect;
				
				mgeo.Effects.ForEach(e => {
					
					// Adds one row per effect, and the grid is repositioned after each slot's
					// effects are added.
					var go = m_MagicEffectListPrefab.InstantiateAsChildOf(grid.gameObject);
					go.RemovePanel();
					var effectLabel = go.FindChildAs<UISysFontLabel>("MagicEffectName");
					
					effectLabel.Text = e.Name;
				});
				
				grid.Reposition();
			});
			
			// Moves the grid down one unit, then resets the scroll panel so the list starts at its
			// resting position.
			grid.transform.localPosition += Vector3.down;
			m_ScrollList.ResetPosition();
		}
	}
	
	private void Awake()
	{
		UIMixedEventListener.Get(m_CloseButton.gameObject).SetClickOrAndroidback(_ =>
		{
			StartCoroutine(
				this.CloseDialogAsync()
				.OnComplete(__ => {
					Destroy(this.gameObject);
				})
			);
		});
	}
}
