/*
 * Converts quest, tutorial, navi and battle UI message types to and from a positional array form.
 * Each Unbox reads a decoded value as an array and fills fields by fixed index, and each Box
 * builds an object[] holding the boxed fields in the same order. Most types here get an Unbox
 * overload and a type-named Unbox_ method, each for single values and for arrays, plus Box and
 * Box_ pairs with identical bodies. Array variants allocate a result of the decoded length and
 * hand each element to the single-value method, so nested types such as headers and widget sets
 * recurse through these same helpers. The index order in each Unbox must stay in step with the
 * element order in its Box, or values round-trip into the wrong fields.
 */
using System.Linq;
namespace SolteRex
{
public static partial class Boxers
{
/// <summary>
/// Decodes a list of notifications. The result has exactly as many slots as the decoded array, so
/// an empty input gives an empty array rather than null.
/// </summary>
public static void Unbox(out GmsvUpdateAcceptedQuestInfoNotify[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvUpdateAcceptedQuestInfoNotify[a_.Length];
// Each slot is written in place through the out argument x[i_], so element i of the input always
// lands at index i of the result.
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvUpdateAcceptedQuestInfoNotify(out x[i_], a_[i_]);
}
}
/// <summary>
/// Reads the single acceptedQuestInfo field from position 0. Any further elements in the decoded
/// array are never read.
/// </summary>
public static void Unbox_GmsvUpdateAcceptedQuestInfoNotify(out GmsvUpdateAcceptedQuestInfoNotify x, IDecoded o)
{
// x must be assigned before its fields can be passed as out arguments below, so the new instance
// is created before anything is decoded.
x = new GmsvUpdateAcceptedQuestInfoNotify();
var a_ = o.UnboxArray();
Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, a_[0]);
}
/// <summary>
/// Has the same body as the Unbox array overload above, so either name decodes a list identically;
/// a change to one has to be mirrored in the other.
/// </summary>
public static void Unbox_GmsvUpdateAcceptedQuestInfoNotify(out GmsvUpdateAcceptedQuestInfoNotify[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvUpdateAcceptedQuestInfoNotify[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvUpdateAcceptedQuestInfoNotify(out x[i_], a_[i_]);
}
}
/// <summary>
/// Produces a one-element object[] whose position matches index 0, which the Unbox methods read
/// back into acceptedQuestInfo.
/// </summary>
public static object Box(GmsvUpdateAcceptedQuestInfoNotify x) => new object[]{Box_AcceptedQuestInfo(x.acceptedQuestInfo)}; 
/// <summary>
/// ToArray runs the Select at once, so the returned object[] is fully built before the call
/// returns. A null array makes Select throw ArgumentNullException.
/// </summary>
public static object Box(GmsvUpdateAcceptedQuestInfoNotify[] x) => x.Select(y => Box_GmsvUpdateAcceptedQuestInfoNotify(y)).ToArray();
public static object Box_GmsvUpdateAcceptedQuestInfoNotify(GmsvUpdateAcceptedQuestInfoNotify x) => new object[]{Box_AcceptedQuestInfo(x.acceptedQuestInfo)}; 
public static object Box_GmsvUpdateAcceptedQuestInfoNotify(GmsvUpdateAcceptedQuestInfoNotify[] x) => x.Select(y => Box_GmsvUpdateAcceptedQuestInfoNotify(y)).ToArray();
/// <summary>
/// Position 0 is the quest number and position 1 the step. For example, a decoded pair [q, s]
/// yields questNo from q and step from s.
/// </summary>
public static void Unbox(out GmsvClearedQuestConditionalNotify x, IDecoded o)
{
x = new GmsvClearedQuestConditionalNotify();
var a_ = o.UnboxArray();
Unbox_QuestNo(out x.questNo, a_[0]);
Unbox_QuestStep(out x.step, a_[1]);
}
public static void Unbox(out GmsvClearedQuestConditionalNotify[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvClearedQuestConditionalNotify[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvClearedQuestConditionalNotify(out x[i_], a_[i_]);
}
}
public static void Unbox_GmsvClearedQuestConditionalNotify(out GmsvClearedQuestConditionalNotify x, IDecoded o)
{
x = new GmsvClearedQuestConditionalNotify();
var a_ = o.UnboxArray();
Unbox_QuestNo(out x.questNo, a_[0]);
Unbox_QuestStep(out x.step, a_[1]);
}
public static void Unbox_GmsvClearedQuestConditionalNotify(out GmsvClearedQuestConditionalNotify[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvClearedQuestConditionalNotify[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvClearedQuestConditionalNotify(out x[i_], a_[i_]);
}
}
/// <summary>
/// Emits questNo before step to match indices 0 and 1 read by the Unbox methods. Reordering either
/// side alone would swap the two fields on a round trip.
/// </summary>
public static object Box(GmsvClearedQuestConditionalNotify x) => new object[]{Box_QuestNo(x.questNo), Box_QuestStep(x.step)}; 
public static object Box(GmsvClearedQuestConditionalNotify[] x) => x.Select(y => Box_GmsvClearedQuestConditionalNotify(y)).ToArray();
public static object Box_GmsvClearedQuestConditionalNotify(GmsvClearedQuestConditionalNotify x) => new object[]{Box_QuestNo(x.questNo), Box_QuestStep(x.step)}; 
public static object Box_GmsvClearedQuestConditionalNotify(GmsvClearedQuestConditionalNotify[] x) => x.Select(y => Box_GmsvClearedQuestConditionalNotify(y)).ToArray();
/// <summary>
/// Reads only the quest number from position 0, through the same Unbox_QuestNo helper the
/// cleared-quest notification uses.
/// </summary>
public static void Unbox(out GmsvClearableQuestNotify x, IDecoded o)
{
x = new GmsvClearableQuestNotify();
var a_ = o.UnboxArray();
Unbox_QuestNo(out x.questNo, a_[0]);
}
public static void Unbox(out GmsvClearableQuestNotify[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvClearableQuestNotify[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvClearableQuestNotify(out x[i_], a_[i_]);
}
}
public static void Unbox_GmsvClearableQuestNotify(out GmsvClearableQuestNotify x, IDecoded o)
{
x = new GmsvClearableQuestNotify();
var a_ = o.UnboxArray();
Unbox_QuestNo(out x.questNo, a_[0]);
}
public static void Unbox_GmsvClearableQuestNotify(out GmsvClearableQuestNotify[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvClearableQuestNotify[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvClearableQuestNotify(out x[i_], a_[i_]);
}
}
public static object Box(GmsvClearableQuestNotify x) => new object[]{Box_QuestNo(x.questNo)}; 
public static object Box(GmsvClearableQuestNotify[] x) => x.Select(y => Box_GmsvClearableQuestNotify(y)).ToArray();
public static object Box_GmsvClearableQuestNotify(GmsvClearableQuestNotify x) => new object[]{Box_QuestNo(x.questNo)}; 
public static object Box_GmsvClearableQuestNotify(GmsvClearableQuestNotify[] x) => x.Select(y => Box_GmsvClearableQuestNotify(y)).ToArray();
/// <summary>
/// The single field is decoded by Unbox_TutorialCompletionReport, the same decoder that t_NaviData
/// and t_NaviDataCli use for their report fields.
/// </summary>
public static void Unbox(out GmsvTutorialCompletionReport x, IDecoded o)
{
x = new GmsvTutorialCompletionReport();
var a_ = o.UnboxArray();
Unbox_TutorialCompletionReport(out x.TutorialCompletionReportID, a_[0]);
}
public static void Unbox(out GmsvTutorialCompletionReport[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvTutorialCompletionReport[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvTutorialCompletionReport(out x[i_], a_[i_]);
}
}
public static void Unbox_GmsvTutorialCompletionReport(out GmsvTutorialCompletionReport x, IDecoded o)
{
x = new GmsvTutorialCompletionReport();
var a_ = o.UnboxArray();
Unbox_TutorialCompletionReport(out x.TutorialCompletionReportID, a_[0]);
}
public static void Unbox_GmsvTutorialCompletionReport(out GmsvTutorialCompletionReport[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvTutorialCompletionReport[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvTutorialCompletionReport(out x[i_], a_[i_]);
}
}
/// <summary>
/// Boxes the report field as the sole element, mirroring position 0 read by the Unbox methods.
/// </summary>
public static object Box(GmsvTutorialCompletionReport x) => new object[]{Box_TutorialCompletionReport(x.TutorialCompletionReportID)}; 
public static object Box(GmsvTutorialCompletionReport[] x) => x.Select(y => Box_GmsvTutorialCompletionReport(y)).ToArray();
public static object Box_GmsvTutorialCompletionReport(GmsvTutorialCompletionReport x) => new object[]{Box_TutorialCompletionReport(x.TutorialCompletionReportID)}; 
public static object Box_GmsvTutorialCompletionReport(GmsvTutorialCompletionReport[] x) => x.Select(y => Box_GmsvTutorialCompletionReport(y)).ToArray();
/// <summary>
/// Carries only a navi id at position 0, decoded by the same Unbox_NaviId helper the navi data
/// types below use.
/// </summary>
public static void Unbox(out GmsvOrderNavi x, IDecoded o)
{
x = new GmsvOrderNavi();
var a_ = o.UnboxArray();
Unbox_NaviId(out x.naviId, a_[0]);
}
public static void Unbox(out GmsvOrderNavi[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvOrderNavi[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvOrderNavi(out x[i_], a_[i_]);
}
}
public static void Unbox_GmsvOrderNavi(out GmsvOrderNavi x, IDecoded o)
{
x = new GmsvOrderNavi();
var a_ = o.UnboxArray();
Unbox_NaviId(out x.naviId, a_[0]);
}
public static void Unbox_GmsvOrderNavi(out GmsvOrderNavi[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new GmsvOrderNavi[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_GmsvOrderNavi(out x[i_], a_[i_]);
}
}
public static object Box(GmsvOrderNavi x) => new object[]{Box_NaviId(x.naviId)}; 
public static object Box(GmsvOrderNavi[] x) => x.Select(y => Box_GmsvOrderNavi(y)).ToArray();
public static object Box_GmsvOrderNavi(GmsvOrderNavi x) => new object[]{Box_NaviId(x.naviId)}; 
public static object Box_GmsvOrderNavi(GmsvOrderNavi[] x) => x.Select(y => Box_GmsvOrderNavi(y)).ToArray();
/// <summary>
/// Expects naviId at index 0 and the tutorial completion report at index 1. A decoded array with
/// more elements still succeeds, because the extras are never read.
/// </summary>
public static void Unbox(out t_NaviData x, IDecoded o)
{
x = new t_NaviData();
var a_ = o.UnboxArray();
Unbox_NaviId(out x.naviId, a_[0]);
Unbox_TutorialCompletionReport(out x.tutorialCompletionReport, a_[1]);
}
public static void Unbox(out t_NaviData[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviData[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviData(out x[i_], a_[i_]);
}
}
public static void Unbox_t_NaviData(out t_NaviData x, IDecoded o)
{
x = new t_NaviData();
var a_ = o.UnboxArray();
Unbox_NaviId(out x.naviId, a_[0]);
Unbox_TutorialCompletionReport(out x.tutorialCompletionReport, a_[1]);
}
public static void Unbox_t_NaviData(out t_NaviData[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviData[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviData(out x[i_], a_[i_]);
}
}
/// <summary>
/// Emits naviId then the report, matching indices 0 and 1 in the two Unbox methods for this type.
/// </summary>
public static object Box(t_NaviData x) => new object[]{Box_NaviId(x.naviId), Box_TutorialCompletionReport(x.tutorialCompletionReport)}; 
public static object Box(t_NaviData[] x) => x.Select(y => Box_t_NaviData(y)).ToArray();
public static object Box_t_NaviData(t_NaviData x) => new object[]{Box_NaviId(x.naviId), Box_TutorialCompletionReport(x.tutorialCompletionReport)}; 
public static object Box_t_NaviData(t_NaviData[] x) => x.Select(y => Box_t_NaviData(y)).ToArray();
/// <summary>
/// Reads four positions: the id, the type enum, a uint type id and the report. For a decoded array
/// [n, t, u, r], u goes through Unbox_uint into naviTypeId and r into tutorialCompletionReport.
/// </summary>
public static void Unbox(out t_NaviDataCli x, IDecoded o)
{
x = new t_NaviDataCli();
var a_ = o.UnboxArray();
Unbox_NaviId(out x.naviId, a_[0]);
Unbox_e_NaviType(out x.naviType, a_[1]);
Unbox_uint(out x.naviTypeId, a_[2]);
Unbox_TutorialCompletionReport(out x.tutorialCompletionReport, a_[3]);
}
public static void Unbox(out t_NaviDataCli[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviDataCli[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviDataCli(out x[i_], a_[i_]);
}
}
public static void Unbox_t_NaviDataCli(out t_NaviDataCli x, IDecoded o)
{
x = new t_NaviDataCli();
var a_ = o.UnboxArray();
Unbox_NaviId(out x.naviId, a_[0]);
Unbox_e_NaviType(out x.naviType, a_[1]);
Unbox_uint(out x.naviTypeId, a_[2]);
Unbox_TutorialCompletionReport(out x.tutorialCompletionReport, a_[3]);
}
public static void Unbox_t_NaviDataCli(out t_NaviDataCli[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviDataCli[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviDataCli(out x[i_], a_[i_]);
}
}
/// <summary>
/// Builds a four-element object[] in the order naviId, naviType, naviTypeId, report, which must
/// match indices 0 to 3 in the Unbox methods.
/// </summary>
public static object Box(t_NaviDataCli x) => new object[]{Box_NaviId(x.naviId), Box_e_NaviType(x.naviType), Box_uint(x.naviTypeId), Box_TutorialCompletionReport(x.tutorialCompletionReport)}; 
public static object Box(t_NaviDataCli[] x) => x.Select(y => Box_t_NaviDataCli(y)).ToArray();
public static object Box_t_NaviDataCli(t_NaviDataCli x) => new object[]{Box_NaviId(x.naviId), Box_e_NaviType(x.naviType), Box_uint(x.naviTypeId), Box_TutorialCompletionReport(x.tutorialCompletionReport)}; 
public static object Box_t_NaviDataCli(t_NaviDataCli[] x) => x.Select(y => Box_t_NaviDataCli(y)).ToArray();
/// <summary>
/// The NPC id comes first at index 0 and the navi id second, unlike the navi data types, where
/// naviId sits at index 0.
/// </summary>
public static void Unbox(out t_PopNaviData x, IDecoded o)
{
x = new t_PopNaviData();
var a_ = o.UnboxArray();
Unbox_NpcStatusId(out x.npcId, a_[0]);
Unbox_NaviId(out x.naviId, a_[1]);
}
public static void Unbox(out t_PopNaviData[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_PopNaviData[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_PopNaviData(out x[i_], a_[i_]);
}
}
public static void Unbox_t_PopNaviData(out t_PopNaviData x, IDecoded o)
{
x = new t_PopNaviData();
var a_ = o.UnboxArray();
Unbox_NpcStatusId(out x.npcId, a_[0]);
Unbox_NaviId(out x.naviId, a_[1]);
}
public static void Unbox_t_PopNaviData(out t_PopNaviData[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_PopNaviData[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_PopNaviData(out x[i_], a_[i_]);
}
}
public static object Box(t_PopNaviData x) => new object[]{Box_NpcStatusId(x.npcId), Box_NaviId(x.naviId)}; 
public static object Box(t_PopNaviData[] x) => x.Select(y => Box_t_PopNaviData(y)).ToArray();
public static object Box_t_PopNaviData(t_PopNaviData x) => new object[]{Box_NpcStatusId(x.npcId), Box_NaviId(x.naviId)}; 
public static object Box_t_PopNaviData(t_PopNaviData[] x) => x.Select(y => Box_t_PopNaviData(y)).ToArray();
/// <summary>
/// Each field is decoded through the t_NaviData and t_PopNaviData helpers. Which overload runs,
/// single or array, depends on the declared types of navis and popNavis, and that element of the
/// decoded array must have the matching shape.
/// </summary>
public static void Unbox(out t_NaviDataHeader x, IDecoded o)
{
x = new t_NaviDataHeader();
var a_ = o.UnboxArray();
Unbox_t_NaviData(out x.navis, a_[0]);
Unbox_t_PopNaviData(out x.popNavis, a_[1]);
}
public static void Unbox(out t_NaviDataHeader[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviDataHeader[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviDataHeader(out x[i_], a_[i_]);
}
}
public static void Unbox_t_NaviDataHeader(out t_NaviDataHeader x, IDecoded o)
{
x = new t_NaviDataHeader();
var a_ = o.UnboxArray();
Unbox_t_NaviData(out x.navis, a_[0]);
Unbox_t_PopNaviData(out x.popNavis, a_[1]);
}
public static void Unbox_t_NaviDataHeader(out t_NaviDataHeader[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviDataHeader[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviDataHeader(out x[i_], a_[i_]);
}
}
/// <summary>
/// Box_t_NaviData and Box_t_PopNaviData recurse the same way, so a header boxes into nested object
/// arrays, one level per nested type.
/// </summary>
public static object Box(t_NaviDataHeader x) => new object[]{Box_t_NaviData(x.navis), Box_t_PopNaviData(x.popNavis)}; 
public static object Box(t_NaviDataHeader[] x) => x.Select(y => Box_t_NaviDataHeader(y)).ToArray();
public static object Box_t_NaviDataHeader(t_NaviDataHeader x) => new object[]{Box_t_NaviData(x.navis), Box_t_PopNaviData(x.popNavis)}; 
public static object Box_t_NaviDataHeader(t_NaviDataHeader[] x) => x.Select(y => Box_t_NaviDataHeader(y)).ToArray();
/// <summary>
/// Reads only navis from index 0 through the t_NaviDataCli helpers. Unlike t_NaviDataHeader, there
/// is no pop-navi position.
/// </summary>
public static void Unbox(out t_NaviDataHeaderCli x, IDecoded o)
{
x = new t_NaviDataHeaderCli();
var a_ = o.UnboxArray();
Unbox_t_NaviDataCli(out x.navis, a_[0]);
}
public static void Unbox(out t_NaviDataHeaderCli[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviDataHeaderCli[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviDataHeaderCli(out x[i_], a_[i_]);
}
}
public static void Unbox_t_NaviDataHeaderCli(out t_NaviDataHeaderCli x, IDecoded o)
{
x = new t_NaviDataHeaderCli();
var a_ = o.UnboxArray();
Unbox_t_NaviDataCli(out x.navis, a_[0]);
}
public static void Unbox_t_NaviDataHeaderCli(out t_NaviDataHeaderCli[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new t_NaviDataHeaderCli[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_t_NaviDataHeaderCli(out x[i_], a_[i_]);
}
}
/// <summary>
/// Wraps the boxed navis in a one-element object[] so the shape matches the single index read by
/// the Unbox methods.
/// </summary>
public static object Box(t_NaviDataHeaderCli x) => new object[]{Box_t_NaviDataCli(x.navis)}; 
public static object Box(t_NaviDataHeaderCli[] x) => x.Select(y => Box_t_NaviDataHeaderCli(y)).ToArray();
public static object Box_t_NaviDataHeaderCli(t_NaviDataHeaderCli x) => new object[]{Box_t_NaviDataCli(x.navis)}; 
public static object Box_t_NaviDataHeaderCli(t_NaviDataHeaderCli[] x) => x.Select(y => Box_t_NaviDataHeaderCli(y)).ToArray();
/// <summary>
/// Pairs a widget id at index 0 with values at index 1. The Unbox_BattleUIValueId overload that
/// runs is chosen by the declared type of values.
/// </summary>
public static void Unbox(out BattleUIWidgetValueBind x, IDecoded o)
{
x = new BattleUIWidgetValueBind();
var a_ = o.UnboxArray();
Unbox_BattleUIWidgetId(out x.widgetId, a_[0]);
Unbox_BattleUIValueId(out x.values, a_[1]);
}
public static void Unbox(out BattleUIWidgetValueBind[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new BattleUIWidgetValueBind[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_BattleUIWidgetValueBind(out x[i_], a_[i_]);
}
}
public static void Unbox_BattleUIWidgetValueBind(out BattleUIWidgetValueBind x, IDecoded o)
{
x = new BattleUIWidgetValueBind();
var a_ = o.UnboxArray();
Unbox_BattleUIWidgetId(out x.widgetId, a_[0]);
Unbox_BattleUIValueId(out x.values, a_[1]);
}
public static void Unbox_BattleUIWidgetValueBind(out BattleUIWidgetValueBind[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new BattleUIWidgetValueBind[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_BattleUIWidgetValueBind(out x[i_], a_[i_]);
}
}
public static object Box(BattleUIWidgetValueBind x) => new object[]{Box_BattleUIWidgetId(x.widgetId), Box_BattleUIValueId(x.values)}; 
public static object Box(BattleUIWidgetValueBind[] x) => x.Select(y => Box_BattleUIWidgetValueBind(y)).ToArray();
public static object Box_BattleUIWidgetValueBind(BattleUIWidgetValueBind x) => new object[]{Box_BattleUIWidgetId(x.widgetId), Box_BattleUIValueId(x.values)}; 
public static object Box_BattleUIWidgetValueBind(BattleUIWidgetValueBind[] x) => x.Select(y => Box_BattleUIWidgetValueBind(y)).ToArray();
/// <summary>
/// Decodes binds through the BattleUIWidgetValueBind helpers above, so each bind in turn reads its
/// own widget id and values pair.
/// </summary>
public static void Unbox(out BattleUIWidgetSet x, IDecoded o)
{
x = new BattleUIWidgetSet();
var a_ = o.UnboxArray();
Unbox_BattleUIWidgetSetId(out x.setId, a_[0]);
Unbox_BattleUIWidgetValueBind(out x.binds, a_[1]);
}
public static void Unbox(out BattleUIWidgetSet[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new BattleUIWidgetSet[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_BattleUIWidgetSet(out x[i_], a_[i_]);
}
}
public static void Unbox_BattleUIWidgetSet(out BattleUIWidgetSet x, IDecoded o)
{
x = new BattleUIWidgetSet();
var a_ = o.UnboxArray();
Unbox_BattleUIWidgetSetId(out x.setId, a_[0]);
Unbox_BattleUIWidgetValueBind(out x.binds, a_[1]);
}
public static void Unbox_BattleUIWidgetSet(out BattleUIWidgetSet[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new BattleUIWidgetSet[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_BattleUIWidgetSet(out x[i_], a_[i_]);
}
}
/// <summary>
/// The set id goes first and the boxed binds second, the same order the two Unbox methods read.
/// </summary>
public static object Box(BattleUIWidgetSet x) => new object[]{Box_BattleUIWidgetSetId(x.setId), Box_BattleUIWidgetValueBind(x.binds)}; 
public static object Box(BattleUIWidgetSet[] x) => x.Select(y => Box_BattleUIWidgetSet(y)).ToArray();
public static object Box_BattleUIWidgetSet(BattleUIWidgetSet x) => new object[]{Box_BattleUIWidgetSetId(x.setId), Box_BattleUIWidgetValueBind(x.binds)}; 
public static object Box_BattleUIWidgetSet(BattleUIWidgetSet[] x) => x.Select(y => Box_BattleUIWidgetSet(y)).ToArray();
/// <summary>
/// Reads eleven fixed positions, 0 through 10, so this layout cannot be reordered on one side only.
/// anchorType and pivotType share the anchor-type decoder, and parentId uses the same widget-id
/// decoder as id.
/// </summary>
public static void Unbox(out BattleUIWidget x, IDecoded o)
{
x = new BattleUIWidget();
var a_ = o.UnboxArray();
Unbox_BattleUIWidgetId(out x.id, a_[0]);
Unbox_e_BattleUIWidgetType(out x.widgetType, a_[1]);
Unbox_e_BattleUIAnchorType(out x.anchorType, a_[2]);
Unbox_e_BattleUIAnchorType(out x.pivotType, a_[3]);
Unbox_BattleUIWidgetId(out x.parentId, a_[4]);
// position and size share the Vector3 decoder at indices 5 and 7, with the float rotationZ between
// them at index 6.
Unbox_t_Vector3(out x.position, a_[5]);
Unbox_float(out x.rotationZ, a_[6]);
Unbox_t_Vector3(out x.size, a_[7]);
// textures, colors and args take the last three positions, 8 to 10. The overload picked for each
// follows the field's declared type.
Unbox_BattleUIWidgetTextureId(out x.textures, a_[8]);
Unbox_BattleUIWidgetColor(out x.colors, a_[9]);
Unbox_string(out x.args, a_[10]);
}
/// <summary>
/// Each decoded element is handed to Unbox_BattleUIWidget and stored at the same index, so the
/// result length always equals the decoded length.
/// </summary>
public static void Unbox(out BattleUIWidget[] x, IDecoded o)
{
var a_ = o.UnboxArray();
x = new BattleUIWidget[a_.Length];
for (int i_ = 0; i_ < a_.Length; i_ ++)
{
Unbox_BattleUIWidget(out x[i_], a_[i_]);
}
}
}
}
