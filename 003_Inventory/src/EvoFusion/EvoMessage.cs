/*
 * Turns fixed MessageDataId values into display strings for the evolution-fusion screens by
 * looking each one up in the SYS2 sheet through MessageDataLoader. Two tables map result codes to
 * a title/body pair of ids. GetBaseEquipmentSetWarningMessage handles a base-equipment check
 * result, and GetErrorMessageFromServer handles a server execution result; both return the
 * resolved title and body strings. Nothing is cached, so every property read and every lookup asks
 * the loader again, and the loader must be reachable at that moment. The public format strings are
 * plain constants that callers use with string.Format or ToString.
 */
using System.Collections.Generic;
using SolteRex;
namespace EvoFusion
{
		internal static class EvoMessage
		{
				/// <summary>
				/// Standard .NET custom numeric format with group separators and no decimals, so
				/// 1234567 formats as 1,234,567 under a culture that groups with commas.
				/// </summary>
				public static readonly string MoneyFormat = "#,0";
				/// <summary>
				/// Joins two arguments with one space, so string.Format(EffectFormat, "A", "5")
				/// gives "A 5".
				/// </summary>
				public static readonly string EffectFormat = "{0} {1}";
				/// <summary>
				/// A fixed literal used as is; unlike the ids below, it is not looked up in the
				/// message sheet.
				/// </summary>
				public static readonly string HidingEffectValue = "????";
				/// <summary>
				/// Joins its two arguments with no separator, unlike EffectFormat, so "A" and "B"
				/// give "AB".
				/// </summary>
				public static readonly string MaxLevelFormat = "{0}{1}";
				/// <summary>
				/// Holds a single newline character only.
				/// </summary>
				public static readonly string NewLineSpace = "\n";

				/// <summary>
				/// Each title/body pair shares its first two numbers and differs only in the third:
				/// 0 for the title and 1 for the body, as in (30, 7, 0) and (30, 7, 1).
				/// </summary>
				private static readonly MessageDataId notEnoughLevelTitle = new MessageDataId(30, 7, 0);
				private static readonly MessageDataId notEnoughLevelMessage = new MessageDataId(30, 7, 1);
				private static readonly MessageDataId maxEvoLevelTitle = new MessageDataId(30, 8, 0);
				private static readonly MessageDataId maxEvoLevelMessage = new MessageDataId(30, 8, 1);
				private static readonly MessageDataId notEnoughMoneyTitle = new MessageDataId(30, 11, 0);
				private static readonly MessageDataId notEnoughMoneyMessage = new MessageDataId(30, 11, 1);
				private static readonly MessageDataId highestItemGradeTitle = new MessageDataId(30, 8, 0);
				private static readonly MessageDataId highestItemGradeMessage = new MessageDataId(30, 8, 1);
				private static readonly MessageDataId notEvoEquipmentTitle = new MessageDataId(30, 14, 0);
				private static readonly MessageDataId notEvoEquipmentMessage = new MessageDataId(30, 14, 1);
				private static readonly MessageDataId notSettingBaseEquipmentTitle = new MessageDataId(30, 13, 0);
				private static readonly MessageDataId notSettingBaseEquipmentMessage = new MessageDataId(30, 13, 1);
				private static readonly MessageDataId notSuitableMaterialsTitle = new MessageDataId(30, 10, 0);
				private static readonly MessageDataId notSuitableMaterialsMessage = new MessageDataId(30, 10, 1);
				private static readonly MessageDataId dontSetMeterialsFromEquipItemTitle = new MessageDataId(30, 15, 0);
				private static readonly MessageDataId dontSetMeterialsFromEquipItemMessage= new MessageDataId(30, 15, 1);
				private static readonly MessageDataId dontSetMeterialsFromBaseEquipmentTitle = new MessageDataId(30, 16, 0);
				private static readonly MessageDataId dontSetMeterialsFromBaseEquipmentMessage= new MessageDataId(30, 16, 1);
				private static readonly MessageDataId unknownErrorTitle = new MessageDataId(30, 18, 0);
				private static readonly MessageDataId unknownErrorMessage = new MessageDataId(30, 18, 1);
				private static readonly MessageDataId notContainMaterialsTitle = new MessageDataId(30, 13, 0);
				private static readonly MessageDataId notContainMaterialsMessage = new MessageDataId(30, 13, 1);
				/// <summary>
				/// Takes slot 2 of the (30, 10) group, whose slots 0 and 1 are the
				/// unsuitable-materials title and body.
				/// </summary>
				private static readonly MessageDataId warningCheckConfirm = new MessageDataId(30, 10, 2);

				/// <summary>
				/// Each dialog group below uses four slots of one id group: 0 for the title, 1 for
				/// the attention text, 2 for the confirm label and 3 for the cancel label. The evo
				/// confirmation fields are declared out of that order but keep the same slot
				/// numbers.
				/// </summary>
				private static readonly MessageDataId closeWindowTitle = new MessageDataId(30, 9, 0);
				private static readonly MessageDataId closeWindowAttention = new MessageDataId(30, 9, 1);
				private static readonly MessageDataId closeWindowConfirm = new MessageDataId(30, 9, 2);
				private static readonly MessageDataId closeWindowCancel = new MessageDataId(30, 9, 3);
				private static readonly MessageDataId removeBaseEquipmentConfirmationTitle = new MessageDataId(30, 12, 0);
				private static readonly MessageDataId removeBaseEquipmentAttention = new MessageDataId(30, 12, 1);
				private static readonly MessageDataId removeBaseEquipmentConfirm = new MessageDataId(30, 12, 2);
				private static readonly MessageDataId removeBaseEquipmentCancel = new MessageDataId(30, 12, 3);
				private static readonly MessageDataId evoConfirmationTitle = new MessageDataId(30, 5, 0);
				private static readonly MessageDataId evoConfirm = new MessageDataId(30, 5, 2);
				private static readonly MessageDataId evoCancel = new MessageDataId(30, 5, 3);
				private static readonly MessageDataId evoAttention = new MessageDataId(30, 5, 1);
				/// <summary>
				/// The gem-attached warning is its own (30, 17) group and has only slots 0 and 1.
				/// </summary>
				private static readonly MessageDataId evoAttentionGemAttachedTitle = new MessageDataId(30, 17, 0);
				private static readonly MessageDataId evoAttentionGemAttached = new MessageDataId(30, 17, 1);

				private static readonly MessageDataId allItem = new MessageDataId(30, 1, 5);

				/// <summary>
				/// These three share the (30, 3) group but use slots 2, 3 and 5.
				/// </summary>
				private static readonly MessageDataId maxLevel = new MessageDataId(30, 3, 2);
				private static readonly MessageDataId addOneBonusEffect = new MessageDataId(30, 3, 3);
				private static readonly MessageDataId addOneSocket = new MessageDataId(30, 3, 5);

				/// <summary>
				/// Must stay below every id field it uses, because static field initializers run in
				/// text order; if it moved above them, it would capture default MessageDataId
				/// values instead of the ones assigned above. Only these five results have entries,
				/// and the not-enough-level and unknown-error pairs are the same ids the server
				/// table uses.
				/// </summary>
				private static readonly Dictionary<EvoFusionHelper.BaseEquipmentSetResult, KeyValuePair<MessageDataId, MessageDataId>> BaseEquipmentSetWarningList = new Dictionary<EvoFusionHelper.BaseEquipmentSetResult, KeyValuePair<MessageDataId, MessageDataId>> {
						{EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEnoughLevel, new KeyValuePair<MessageDataId, MessageDataId>(notEnoughLevelTitle, notEnoughLevelMessage)},
						{EvoFusionHelper.BaseEquipmentSetResult.Failed_NotEvoEquipment, new KeyValuePair<MessageDataId, MessageDataId>(notEvoEquipmentTitle, notEvoEquipmentMessage)},
						{EvoFusionHelper.BaseEquipmentSetResult.Failed_MaxEvoLevel, new KeyValuePair<MessageDataId, MessageDataId>(maxEvoLevelTitle, maxEvoLevelMessage)},
						{EvoFusionHelper.BaseEquipmentSetResult.Failed_HighestGrade, new KeyValuePair<MessageDataId, MessageDataId>(highestItemGradeTitle, highestItemGradeMessage)},
						{EvoFusionHelper.BaseEquipmentSetResult.Error,new KeyValuePair<MessageDataId, MessageDataId>(unknownErrorTitle, unknownErrorMessage)},
				};

				/// <summary>
				/// Maps server execution results to title/body pairs. Failed_NotEnoughMoney appears
				/// only in this table, and a result that is not one of these four keys has no
				/// message.
				/// </summary>
				private static readonly Dictionary<e_EvoFusionExecuteResult, KeyValuePair<MessageDataId, MessageDataId>> ErrorMessageFromServerList = new Dictionary<e_EvoFusionExecuteResult, KeyValuePair<MessageDataId, MessageDataId>> {
						{e_EvoFusionExecuteResult.Failed_LevelNotEnough, new KeyValuePair<MessageDataId, MessageDataId>(notEnoughLevelTitle, notEnoughLevelMessage)},
						{e_EvoFusionExecuteResult.Failed_MaxEvoLevel, new KeyValuePair<MessageDataId, MessageDataId>(maxEvoLevelTitle, maxEvoLevelMessage)},
						{e_EvoFusionExecuteResult.Failed_NotEnoughMoney, new KeyValuePair<MessageDataId, MessageDataId>(notEnoughMoneyTitle, notEnoughMoneyMessage)},
						{e_EvoFusionExecuteResult.Error, new KeyValuePair<MessageDataId, MessageDataId>(unknownErrorTitle, unknownErrorMessage)},
				};

				/// <summary>
				/// Every id in this class resolves against the SYS2 sheet through the loader's
				/// singleton Instance, which is fetched again on each call.
				/// </summary>
				private static string GetMessage(MessageDataId id)
				{
						return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, id);
				}

				/// <summary>
				/// Each property below calls GetMessage on every read; no text is stored in this
				/// class.
				/// </summary>
				public static string NotEnoughLevelTitle
				{
						get { return GetMessage(notEnoughLevelTitle); }
				}
				public static string NotEnoughLevelMessage
				{
						get { return GetMessage(notEnoughLevelMessage); }
				}
				public static string MaxEvoLevelTitle
				{
						get { return GetMessage(maxEvoLevelTitle); }
				}
				public static string MaxEvoLevelMessage
				{
						get { return GetMessage(maxEvoLevelMessage); }
				}
				public static string NotEnoughMoneyTitle
				{
						get { return GetMessage(notEnoughMoneyTitle); }
				}
				public static string  NotEnoughMoneyMessage
				{
						get { return GetMessage(notEnoughMoneyMessage); }
				}
				public static string HighestItemGradeTitle
				{
						get { return GetMessage(highestItemGradeTitle); }
				}
				public static string HighestItemGradeMessage
				{
						get { return GetMessage(highestItemGradeMessage); }
				}
				public static string NotEvoEquipmentTitle
				{
						get { return GetMessage(notEvoEquipmentTitle); }
				}
				public static string NotEvoEquipmentMessage
				{
						get { return GetMessage(notEvoEquipmentMessage); }
				}
				public static string NotSettingBaseEquipmentTitle
				{
						get { return GetMessage(notSettingBaseEquipmentTitle); }
				}
				public static string NotSettingBaseEquipmentMessage
				{
						get { return GetMessage(notSettingBaseEquipmentMessage); }
				}
				public static string NotSuitableMaterialsTitle
				{
						get { return GetMessage(notSuitableMaterialsTitle); }
				}
				public static string NotSuitableMaterialsMessage
				{
						get { return GetMessage(notSuitableMaterialsMessage); }
				}
				public static string DontSetMeterialsFromEquipItemTitle
				{
						get { return GetMessage(dontSetMeterialsFromEquipItemTitle); }
				}
				public static string DontSetMeterialsFromEquipItemMessage
				{
						get { return GetMessage(dontSetMeterialsFromEquipItemMessage); }
				}
				public static string DontSetMeterialsFromBaseEquipmentTitle
				{
						get { return GetMessage(dontSetMeterialsFromBaseEquipmentTitle); }
				}
				public static string DontSetMeterialsFromBaseEquipmentMessage
				{
						get { return GetMessage(dontSetMeterialsFromBaseEquipmentMessage); }
				}
				public static string UnknownErrorTitle
				{
						get { return GetMessage(unknownErrorTitle); }
				}
				public static string UnknownErrorMessage
				{
						get { return GetMessage(unknownErrorMessage); }
				}
				public static string NotContainMaterialsTitle
				{
						get { return GetMessage(notContainMaterialsTitle); }
				}
				public static string NotContainMaterialsMessage
				{
						get { return GetMessage(notContainMaterialsMessage); }
				}
				public static string WarningCheckConfirm
				{
						get { return GetMessage(warningCheckConfirm); }
				}

				public static string CloseWindowTitle
				{
						get { return GetMessage(closeWindowTitle); }
				}
				public static string CloseWindowAttention
				{
						get { return GetMessage(closeWindowAttention); }
				}
				public static string CloseWindowConfirm
				{
						get { return GetMessage(closeWindowConfirm); }
				}
				public static string CloseWindowCancel
				{
						get { return GetMessage(closeWindowCancel); }
				}
				public static string RemoveBaseEquipmentConfirmationTitle
				{
						get { return GetMessage(removeBaseEquipmentConfirmationTitle); }
				}
				public static string RemoveBaseEquipmentAttention
				{
						get { return GetMessage(removeBaseEquipmentAttention); }
				}
				public static string RemoveBaseEquipmentConfirm
				{
						get { return GetMessage(removeBaseEquipmentConfirm); }
				}
				public static string RemoveBaseEquipmentCancel
				{
						get { return GetMessage(removeBaseEquipmentCancel); }
				}
				public static string EvoConfirmationTitle
				{
						get { return GetMessage(evoConfirmationTitle); }
				}
				public static string EvoConfirm
				{
						get { return GetMessage(evoConfirm); }
				}
				public static string EvoCancel
				{
						get { return GetMessage(evoCancel); }
				}
				public static string EvoAttention
				{
						get { return GetMessage(evoAttention); }
				}
				public static string EvoAttentionGemAttachedTitle
				{
						get { return GetMessage(evoAttentionGemAttachedTitle); }
				}
				public static string EvoAttentionGemAttached
				{
						get { return GetMessage(evoAttentionGemAttached); }
				}

				public static string AllItem
				{
						get { return GetMessage(allItem); }
				}

				public static string MaxLevel
				{
						get { return GetMessage(maxLevel); }
				}
				public static string AddOneBonusEffect
				{
						get { return GetMessage(addOneBonusEffect); }
				}
				public static string AddOneSocket
				{
						get { return GetMessage(addOneSocket); }
				}

				/// <summary>
				/// Looks up the result's id pair and resolves both ids. For a result with no entry,
				/// it returns default(KeyValuePair&lt;string, string&gt;), so callers get a null
				/// Key and a null Value.
				/// </summary>
				public static KeyValuePair<string, string> GetBaseEquipmentSetWarningMessage(EvoFusionHelper.BaseEquipmentSetResult result)
				{
						KeyValuePair<MessageDataId, MessageDataId> value;
						// TryGetValue lets a result with no entry fall through to the empty pair
						// instead of throwing KeyNotFoundException.
						if( BaseEquipmentSetWarningList.TryGetValue(result, out value ) )
						{
								return new KeyValuePair<string, string>( GetMessage(value.Key), GetMessage(value.Value) );
						}
						return new KeyValuePair<string, string>();
				}
				/// <summary>
				/// Works like GetBaseEquipmentSetWarningMessage but over the server table. For
				/// example, Failed_NotEnoughMoney yields the not-enough-money title and body, while
				/// an unlisted result yields a pair of nulls.
				/// </summary>
				public static KeyValuePair<string, string> GetErrorMessageFromServer(e_EvoFusionExecuteResult result)
				{
						KeyValuePair<MessageDataId, MessageDataId> value;
						if( ErrorMessageFromServerList.TryGetValue(result, out value ) )
						{
								return new KeyValuePair<string, string>( GetMessage(value.Key), GetMessage(value.Value) );
						}
						return new KeyValuePair<string, string>();
				}
		}
}
