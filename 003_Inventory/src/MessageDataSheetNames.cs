/*
 * Declares 39 shared sheet names, each a static readonly MessageDataSheetName built from a
 * four-character string equal to its field name, so callers can pass a sheet to MessageDataLoader
 * without building one. The string, not the field name, reaches the constructor, so renaming a
 * field leaves the sheet it selects unchanged.
 */
using SolteRex;
using Aiming.IteratorTasks;

public static class MessageDataSheetNames
{
	/// <summary>
	/// Every string here is exactly four characters, some filled out with underscores;
	/// ToDisplayMessage also builds sheet names straight from fourcc values, so a sheet can be
	/// reached without a field here.
	/// </summary>
	public static readonly MessageDataSheetName FORM = new MessageDataSheetName("FORM");
	public static readonly MessageDataSheetName ITKI = new MessageDataSheetName("ITKI");
	public static readonly MessageDataSheetName EFKI = new MessageDataSheetName("EFKI");
	public static readonly MessageDataSheetName ABNO = new MessageDataSheetName("ABNO");
	public static readonly MessageDataSheetName ENGR = new MessageDataSheetName("ENGR");
	/// <summary>
	/// Read by the e_Class and e_Sex display-name helpers, which use groups (0,2) and (0,0) of this
	/// sheet.
	/// </summary>
	public static readonly MessageDataSheetName SHAP = new MessageDataSheetName("SHAP");
	public static readonly MessageDataSheetName SYSM = new MessageDataSheetName("SYSM");
	public static readonly MessageDataSheetName SYS2 = new MessageDataSheetName("SYS2");
	public static readonly MessageDataSheetName GILD = new MessageDataSheetName("GILD");
	public static readonly MessageDataSheetName PVP_ = new MessageDataSheetName("PVP_");
	public static readonly MessageDataSheetName GACH = new MessageDataSheetName("GACH");
	public static readonly MessageDataSheetName GA_D = new MessageDataSheetName("GA_D");
	public static readonly MessageDataSheetName PRME = new MessageDataSheetName("PRME");
	public static readonly MessageDataSheetName PRTI = new MessageDataSheetName("PRTI");
	public static readonly MessageDataSheetName PRSN = new MessageDataSheetName("PRSN");
	/// <summary>
	/// Holds the format strings for action history feed messages; the texts filling them may come
	/// from any sheet named by the record's fourccs.
	/// </summary>
	public static readonly MessageDataSheetName FEED = new MessageDataSheetName("FEED");
	public static readonly MessageDataSheetName MENU = new MessageDataSheetName("MENU");
	public static readonly MessageDataSheetName CODE = new MessageDataSheetName("CODE");
	public static readonly MessageDataSheetName TIPS = new MessageDataSheetName("TIPS");
	public static readonly MessageDataSheetName GUID = new MessageDataSheetName("GUID");
	public static readonly MessageDataSheetName RAID = new MessageDataSheetName("RAID");
	public static readonly MessageDataSheetName _NPC = new MessageDataSheetName("_NPC");
	public static readonly MessageDataSheetName AREA = new MessageDataSheetName("AREA");
	public static readonly MessageDataSheetName AR_D = new MessageDataSheetName("AR_D");
	public static readonly MessageDataSheetName NPCM = new MessageDataSheetName("NPCM");
	public static readonly MessageDataSheetName UI__ = new MessageDataSheetName("UI__");
	public static readonly MessageDataSheetName ITEM = new MessageDataSheetName("ITEM");
	public static readonly MessageDataSheetName GEM_ = new MessageDataSheetName("GEM_");
	public static readonly MessageDataSheetName COIN = new MessageDataSheetName("COIN");
	public static readonly MessageDataSheetName COMD = new MessageDataSheetName("COMD");
	public static readonly MessageDataSheetName WNDW = new MessageDataSheetName("WNDW");
	public static readonly MessageDataSheetName QEST = new MessageDataSheetName("QEST");
	public static readonly MessageDataSheetName QESC = new MessageDataSheetName("QESC");
	public static readonly MessageDataSheetName QESB = new MessageDataSheetName("QESB");
	public static readonly MessageDataSheetName QESM = new MessageDataSheetName("QESM");
	public static readonly MessageDataSheetName SKIL = new MessageDataSheetName("SKIL");
	public static readonly MessageDataSheetName SKIC = new MessageDataSheetName("SKIC");
	public static readonly MessageDataSheetName MSTT = new MessageDataSheetName("MSTT");
	/// <summary>
	/// The type initializer creates all fields once before first use, and being readonly they
	/// cannot be replaced afterward.
	/// </summary>
	public static readonly MessageDataSheetName SERI = new MessageDataSheetName("SERI");
}
