/*
 * Converts guild invitation, guild bonus and guild ranking messages between their typed form and a
 * positional boxed form. Each Box method turns a message into an object array that holds its
 * fields in a fixed order. Each Unbox method calls IDecoded.UnboxArray() and assigns fields from
 * those same positions. The array forms apply the single-item conversion to every element. Every
 * message has an overloaded Box/Unbox pair and a name-suffixed pair with identical bodies, and the
 * array methods dispatch through the suffixed pair. Field conversions are delegated to helpers
 * such as Unbox_CharacterUID and Box_uint on the same partial class.
 */
using System.Linq;
namespace SolteRex{
public static partial class Boxers{
/// <summary>
/// Decodes a cancel request. The decoded value must be an array whose first element is the target
/// character UID, and elements after index 0 are never read. The overloaded name lets a caller
/// select this method by the type of the out variable, while Unbox_GmsvGuildInvitationCancelRequest
/// below does the same work under an explicit name.
/// </summary>
static public void Unbox(out GmsvGuildInvitationCancelRequest x,IDecoded o){
x=new GmsvGuildInvitationCancelRequest();
var a=o.UnboxArray();
Unbox_CharacterUID(out x.toCharacterUID,a[0]);
}
/// <summary>
/// Decodes a list of cancel requests. The result has exactly as many entries as the decoded array,
/// and each element must itself be an array, decoded through the suffixed single-item method; an
/// outer array of two one-element arrays yields two requests.
/// </summary>
static public void Unbox(out GmsvGuildInvitationCancelRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationCancelRequest[a.Length];
// The out array is fully sized before the first element is decoded, so each slot can be filled in
// place through its out argument.
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationCancelRequest(out x[i],a[i]);}
}
/// <summary>
/// Same decoding as the overloaded Unbox above; both array decoders call this explicit name for
/// every element.
/// </summary>
static public void Unbox_GmsvGuildInvitationCancelRequest(out GmsvGuildInvitationCancelRequest x,IDecoded o){
x=new GmsvGuildInvitationCancelRequest();
var a=o.UnboxArray();
Unbox_CharacterUID(out x.toCharacterUID,a[0]);
}
static public void Unbox_GmsvGuildInvitationCancelRequest(out GmsvGuildInvitationCancelRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationCancelRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationCancelRequest(out x[i],a[i]);}
}
/// <summary>
/// Encodes the message as a one-element object array. The position must match the index read back
/// by the cancel-request Unbox methods, or a round trip would place the UID in the wrong field.
/// </summary>
static public object Box(GmsvGuildInvitationCancelRequest x){
return new object[]{Box_CharacterUID(x.toCharacterUID)};
}
/// <summary>
/// Encodes each element with the suffixed single-item Box and collects the results into a new
/// array. An empty input gives an empty array, and a null input makes Enumerable.Select throw
/// ArgumentNullException.
/// </summary>
static public object Box(GmsvGuildInvitationCancelRequest[] x){
return x.Select(y=>Box_GmsvGuildInvitationCancelRequest(y)).ToArray();
}
static public object Box_GmsvGuildInvitationCancelRequest(GmsvGuildInvitationCancelRequest x){
return new object[]{Box_CharacterUID(x.toCharacterUID)};
}
static public object Box_GmsvGuildInvitationCancelRequest(GmsvGuildInvitationCancelRequest[] x){
return x.Select(y=>Box_GmsvGuildInvitationCancelRequest(y)).ToArray();
}
/// <summary>
/// Cancel result layout is [toCharacterUID, ret]: the character UID comes first and the result enum
/// second. The assent and reject results further down use the reverse order, so a layout cannot be
/// copied from one message type to another.
/// </summary>
static public void Unbox(out GmsvGuildInvitationCancelResult x,IDecoded o){
x=new GmsvGuildInvitationCancelResult();
var a=o.UnboxArray();
Unbox_CharacterUID(out x.toCharacterUID,a[0]);
Unbox_e_GuildInvitationCancelResult(out x.ret,a[1]);
}
static public void Unbox(out GmsvGuildInvitationCancelResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationCancelResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationCancelResult(out x[i],a[i]);}
}
static public void Unbox_GmsvGuildInvitationCancelResult(out GmsvGuildInvitationCancelResult x,IDecoded o){
x=new GmsvGuildInvitationCancelResult();
var a=o.UnboxArray();
Unbox_CharacterUID(out x.toCharacterUID,a[0]);
Unbox_e_GuildInvitationCancelResult(out x.ret,a[1]);
}
static public void Unbox_GmsvGuildInvitationCancelResult(out GmsvGuildInvitationCancelResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationCancelResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationCancelResult(out x[i],a[i]);}
}
static public object Box(GmsvGuildInvitationCancelResult x){
// The order here must stay identical to the Unbox reads above: the UID at index 0 and the result
// code at index 1.
return new object[]{Box_CharacterUID(x.toCharacterUID),Box_e_GuildInvitationCancelResult(x.ret)};
}
static public object Box(GmsvGuildInvitationCancelResult[] x){
// Each element boxes to its own two-element array, so the result is an array of arrays.
return x.Select(y=>Box_GmsvGuildInvitationCancelResult(y)).ToArray();
}
static public object Box_GmsvGuildInvitationCancelResult(GmsvGuildInvitationCancelResult x){
return new object[]{Box_CharacterUID(x.toCharacterUID),Box_e_GuildInvitationCancelResult(x.ret)};
}
static public object Box_GmsvGuildInvitationCancelResult(GmsvGuildInvitationCancelResult[] x){
return x.Select(y=>Box_GmsvGuildInvitationCancelResult(y)).ToArray();
}
/// <summary>
/// The page-list request carries one unsigned page number at index 0. For example, page 3 boxes to
/// a one-element array holding Box_uint(3) and decodes back to page = 3.
/// </summary>
static public void Unbox(out GmsvGuildInvitationMessageListRequest x,IDecoded o){
x=new GmsvGuildInvitationMessageListRequest();
var a=o.UnboxArray();
Unbox_uint(out x.page,a[0]);
}
static public void Unbox(out GmsvGuildInvitationMessageListRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationMessageListRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationMessageListRequest(out x[i],a[i]);}
}
static public void Unbox_GmsvGuildInvitationMessageListRequest(out GmsvGuildInvitationMessageListRequest x,IDecoded o){
x=new GmsvGuildInvitationMessageListRequest();
var a=o.UnboxArray();
// This is the name the array decoder calls for each element; it behaves exactly like the
// overloaded Unbox above.
Unbox_uint(out x.page,a[0]);
}
static public void Unbox_GmsvGuildInvitationMessageListRequest(out GmsvGuildInvitationMessageListRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationMessageListRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationMessageListRequest(out x[i],a[i]);}
}
static public object Box(GmsvGuildInvitationMessageListRequest x){
return new object[]{Box_uint(x.page)};
}
static public object Box(GmsvGuildInvitationMessageListRequest[] x){
return x.Select(y=>Box_GmsvGuildInvitationMessageListRequest(y)).ToArray();
}
static public object Box_GmsvGuildInvitationMessageListRequest(GmsvGuildInvitationMessageListRequest x){
return new object[]{Box_uint(x.page)};
}
static public object Box_GmsvGuildInvitationMessageListRequest(GmsvGuildInvitationMessageListRequest[] x){
return x.Select(y=>Box_GmsvGuildInvitationMessageListRequest(y)).ToArray();
}
/// <summary>
/// List result layout is [invitationMessages, maxPerPage, total]. The message collection is decoded
/// by Unbox_t_GuildInvitationMessageListInfo, and the two counts are decoded as unsigned integers
/// exactly as sent; this method does not compare them with the collection.
/// </summary>
static public void Unbox(out GmsvGuildInvitationMessageListResult x,IDecoded o){
x=new GmsvGuildInvitationMessageListResult();
var a=o.UnboxArray();
Unbox_t_GuildInvitationMessageListInfo(out x.invitationMessages,a[0]);
Unbox_uint(out x.maxPerPage,a[1]);
Unbox_uint(out x.total,a[2]);
}
static public void Unbox(out GmsvGuildInvitationMessageListResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationMessageListResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationMessageListResult(out x[i],a[i]);}
}
static public void Unbox_GmsvGuildInvitationMessageListResult(out GmsvGuildInvitationMessageListResult x,IDecoded o){
x=new GmsvGuildInvitationMessageListResult();
var a=o.UnboxArray();
Unbox_t_GuildInvitationMessageListInfo(out x.invitationMessages,a[0]);
Unbox_uint(out x.maxPerPage,a[1]);
Unbox_uint(out x.total,a[2]);
}
static public void Unbox_GmsvGuildInvitationMessageListResult(out GmsvGuildInvitationMessageListResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvGuildInvitationMessageListResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvGuildInvitationMessageListResult(out x[i],a[i]);}
}
static public object Box(GmsvGuildInvitationMessageListResult x){
// Writes the three fields in the same order Unbox reads them. Reordering only one side would
// silently swap maxPerPage and total, because both are uint and decode without a type mismatch.
return new object[]{Box_t_GuildInvitationMessageListInfo(x.invitationMessages),Box_uint(x.maxPerPage),Box_uint(x.total)};
}
static public object Box(GmsvGuildInvitationMessageListResult[] x){
return x.Select(y=>Box_GmsvGuildInvitationMessageListResult(y)).ToArray();
}
static public object Box_GmsvGuildInvitationMessageListResult(GmsvGuildInvitationMessageListResult x){
return new object[]{Box_t_GuildInvitationMessageListInfo(x.invitationMessages),Box_uint(x.maxPerPage),Box_uint(x.total)};
}
static public object Box_GmsvGuildInvitationMessageListResult(GmsvGuildInvitationMessageListResult[] x){
return x.Select(y=>Box_GmsvGuildInvitationMessageListResult(y)).ToArray();
}
/// <summary>
/// The assent request identifies the inviting guild by its GuildID at index 0, the only element
/// read.
/// </summary>
static public void Unbox(out GmsvInvitationAssentRequest x,IDecoded o){
x=new GmsvInvitationAssentRequest();
var a=o.UnboxArray();
Unbox_GuildID(out x.fromGuildID,a[0]);
}
static public void Unbox(out GmsvInvitationAssentRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationAssentRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationAssentRequest(out x[i],a[i]);}
}
static public void Unbox_GmsvInvitationAssentRequest(out GmsvInvitationAssentRequest x,IDecoded o){
x=new GmsvInvitationAssentRequest();
var a=o.UnboxArray();
Unbox_GuildID(out x.fromGuildID,a[0]);
}
static public void Unbox_GmsvInvitationAssentRequest(out GmsvInvitationAssentRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationAssentRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationAssentRequest(out x[i],a[i]);}
}
static public object Box(GmsvInvitationAssentRequest x){
return new object[]{Box_GuildID(x.fromGuildID)};
}
static public object Box(GmsvInvitationAssentRequest[] x){
return x.Select(y=>Box_GmsvInvitationAssentRequest(y)).ToArray();
}
static public object Box_GmsvInvitationAssentRequest(GmsvInvitationAssentRequest x){
return new object[]{Box_GuildID(x.fromGuildID)};
}
static public object Box_GmsvInvitationAssentRequest(GmsvInvitationAssentRequest[] x){
return x.Select(y=>Box_GmsvInvitationAssentRequest(y)).ToArray();
}
/// <summary>
/// Assent result layout is [ret, fromCharacterUID, fromGuildName]: the outcome enum comes first,
/// then the inviting character's UID, then the guild name as a string.
/// </summary>
static public void Unbox(out GmsvInvitationAssentResult x,IDecoded o){
x=new GmsvInvitationAssentResult();
var a=o.UnboxArray();
Unbox_e_InvitationAssentOrRejectResult(out x.ret,a[0]);
Unbox_CharacterUID(out x.fromCharacterUID,a[1]);
Unbox_string(out x.fromGuildName,a[2]);
}
static public void Unbox(out GmsvInvitationAssentResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationAssentResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationAssentResult(out x[i],a[i]);}
}
static public void Unbox_GmsvInvitationAssentResult(out GmsvInvitationAssentResult x,IDecoded o){
x=new GmsvInvitationAssentResult();
var a=o.UnboxArray();
Unbox_e_InvitationAssentOrRejectResult(out x.ret,a[0]);
Unbox_CharacterUID(out x.fromCharacterUID,a[1]);
Unbox_string(out x.fromGuildName,a[2]);
}
static public void Unbox_GmsvInvitationAssentResult(out GmsvInvitationAssentResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationAssentResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationAssentResult(out x[i],a[i]);}
}
static public object Box(GmsvInvitationAssentResult x){
// Must mirror the three reads in the assent-result Unbox methods index for index; the enum belongs
// at position 0 here, unlike the cancel result.
return new object[]{Box_e_InvitationAssentOrRejectResult(x.ret),Box_CharacterUID(x.fromCharacterUID),Box_string(x.fromGuildName)};
}
static public object Box(GmsvInvitationAssentResult[] x){
return x.Select(y=>Box_GmsvInvitationAssentResult(y)).ToArray();
}
static public object Box_GmsvInvitationAssentResult(GmsvInvitationAssentResult x){
return new object[]{Box_e_InvitationAssentOrRejectResult(x.ret),Box_CharacterUID(x.fromCharacterUID),Box_string(x.fromGuildName)};
}
static public object Box_GmsvInvitationAssentResult(GmsvInvitationAssentResult[] x){
return x.Select(y=>Box_GmsvInvitationAssentResult(y)).ToArray();
}
/// <summary>
/// The reject request shares the assent request's layout, a single GuildID at index 0, but it is a
/// distinct type with its own overloads.
/// </summary>
static public void Unbox(out GmsvInvitationRejectRequest x,IDecoded o){
x=new GmsvInvitationRejectRequest();
var a=o.UnboxArray();
Unbox_GuildID(out x.fromGuildID,a[0]);
}
static public void Unbox(out GmsvInvitationRejectRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationRejectRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationRejectRequest(out x[i],a[i]);}
}
static public void Unbox_GmsvInvitationRejectRequest(out GmsvInvitationRejectRequest x,IDecoded o){
x=new GmsvInvitationRejectRequest();
var a=o.UnboxArray();
Unbox_GuildID(out x.fromGuildID,a[0]);
}
static public void Unbox_GmsvInvitationRejectRequest(out GmsvInvitationRejectRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationRejectRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationRejectRequest(out x[i],a[i]);}
}
static public object Box(GmsvInvitationRejectRequest x){
return new object[]{Box_GuildID(x.fromGuildID)};
}
static public object Box(GmsvInvitationRejectRequest[] x){
return x.Select(y=>Box_GmsvInvitationRejectRequest(y)).ToArray();
}
static public object Box_GmsvInvitationRejectRequest(GmsvInvitationRejectRequest x){
return new object[]{Box_GuildID(x.fromGuildID)};
}
static public object Box_GmsvInvitationRejectRequest(GmsvInvitationRejectRequest[] x){
return x.Select(y=>Box_GmsvInvitationRejectRequest(y)).ToArray();
}
/// <summary>
/// The reject result uses the same three-slot layout and the same e_InvitationAssentOrRejectResult
/// enum as the assent result, so both decode identically apart from the target type.
/// </summary>
static public void Unbox(out GmsvInvitationRejectResult x,IDecoded o){
x=new GmsvInvitationRejectResult();
var a=o.UnboxArray();
Unbox_e_InvitationAssentOrRejectResult(out x.ret,a[0]);
Unbox_CharacterUID(out x.fromCharacterUID,a[1]);
Unbox_string(out x.fromGuildName,a[2]);
}
static public void Unbox(out GmsvInvitationRejectResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationRejectResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationRejectResult(out x[i],a[i]);}
}
static public void Unbox_GmsvInvitationRejectResult(out GmsvInvitationRejectResult x,IDecoded o){
x=new GmsvInvitationRejectResult();
var a=o.UnboxArray();
Unbox_e_InvitationAssentOrRejectResult(out x.ret,a[0]);
Unbox_CharacterUID(out x.fromCharacterUID,a[1]);
Unbox_string(out x.fromGuildName,a[2]);
}
static public void Unbox_GmsvInvitationRejectResult(out GmsvInvitationRejectResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvInvitationRejectResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvInvitationRejectResult(out x[i],a[i]);}
}
static public object Box(GmsvInvitationRejectResult x){
return new object[]{Box_e_InvitationAssentOrRejectResult(x.ret),Box_CharacterUID(x.fromCharacterUID),Box_string(x.fromGuildName)};
}
static public object Box(GmsvInvitationRejectResult[] x){
return x.Select(y=>Box_GmsvInvitationRejectResult(y)).ToArray();
}
static public object Box_GmsvInvitationRejectResult(GmsvInvitationRejectResult x){
return new object[]{Box_e_InvitationAssentOrRejectResult(x.ret),Box_CharacterUID(x.fromCharacterUID),Box_string(x.fromGuildName)};
}
static public object Box_GmsvInvitationRejectResult(GmsvInvitationRejectResult[] x){
return x.Select(y=>Box_GmsvInvitationRejectResult(y)).ToArray();
}
/// <summary>
/// The bonus list request has no fields. UnboxArray is still called on the input, but no index of
/// its result is read, so array content, including any elements at all, has no effect on the
/// message.
/// </summary>
static public void Unbox(out GmsvBonusListRequest x,IDecoded o){
x=new GmsvBonusListRequest();
var a=o.UnboxArray();
}
static public void Unbox(out GmsvBonusListRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvBonusListRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvBonusListRequest(out x[i],a[i]);}
}
static public void Unbox_GmsvBonusListRequest(out GmsvBonusListRequest x,IDecoded o){
x=new GmsvBonusListRequest();
var a=o.UnboxArray();
}
static public void Unbox_GmsvBonusListRequest(out GmsvBonusListRequest[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvBonusListRequest[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvBonusListRequest(out x[i],a[i]);}
}
static public object Box(GmsvBonusListRequest x){
// An empty object array encodes a field-less message; the Unbox methods accept it because they
// read no index.
return new object[]{};
}
static public object Box(GmsvBonusListRequest[] x){
return x.Select(y=>Box_GmsvBonusListRequest(y)).ToArray();
}
static public object Box_GmsvBonusListRequest(GmsvBonusListRequest x){
return new object[]{};
}
static public object Box_GmsvBonusListRequest(GmsvBonusListRequest[] x){
return x.Select(y=>Box_GmsvBonusListRequest(y)).ToArray();
}
/// <summary>
/// The bonus list result wraps one value, the guild bonus settings at index 0, decoded by
/// Unbox_t_GuildSettingBonusData.
/// </summary>
static public void Unbox(out GmsvBonusListResult x,IDecoded o){
x=new GmsvBonusListResult();
var a=o.UnboxArray();
Unbox_t_GuildSettingBonusData(out x.bonus,a[0]);
}
static public void Unbox(out GmsvBonusListResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvBonusListResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvBonusListResult(out x[i],a[i]);}
}
static public void Unbox_GmsvBonusListResult(out GmsvBonusListResult x,IDecoded o){
x=new GmsvBonusListResult();
var a=o.UnboxArray();
Unbox_t_GuildSettingBonusData(out x.bonus,a[0]);
}
static public void Unbox_GmsvBonusListResult(out GmsvBonusListResult[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvBonusListResult[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvBonusListResult(out x[i],a[i]);}
}
static public object Box(GmsvBonusListResult x){
// Boxes the bonus settings with the matching helper, keeping them at the single position Unbox
// reads.
return new object[]{Box_t_GuildSettingBonusData(x.bonus)};
}
static public object Box(GmsvBonusListResult[] x){
return x.Select(y=>Box_GmsvBonusListResult(y)).ToArray();
}
static public object Box_GmsvBonusListResult(GmsvBonusListResult x){
return new object[]{Box_t_GuildSettingBonusData(x.bonus)};
}
static public object Box_GmsvBonusListResult(GmsvBonusListResult[] x){
return x.Select(y=>Box_GmsvBonusListResult(y)).ToArray();
}
/// <summary>
/// The rankings request is field-less like the bonus list request: it boxes to an empty array, and
/// decoding reads nothing from the input array.
/// </summary>
static public void Unbox(out GmsvRequestCurrentGuildRankings x,IDecoded o){
x=new GmsvRequestCurrentGuildRankings();
var a=o.UnboxArray();
}
static public void Unbox(out GmsvRequestCurrentGuildRankings[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvRequestCurrentGuildRankings[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvRequestCurrentGuildRankings(out x[i],a[i]);}
}
static public void Unbox_GmsvRequestCurrentGuildRankings(out GmsvRequestCurrentGuildRankings x,IDecoded o){
x=new GmsvRequestCurrentGuildRankings();
var a=o.UnboxArray();
}
static public void Unbox_GmsvRequestCurrentGuildRankings(out GmsvRequestCurrentGuildRankings[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvRequestCurrentGuildRankings[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvRequestCurrentGuildRankings(out x[i],a[i]);}
}
static public object Box(GmsvRequestCurrentGuildRankings x){
return new object[]{};
}
static public object Box(GmsvRequestCurrentGuildRankings[] x){
return x.Select(y=>Box_GmsvRequestCurrentGuildRankings(y)).ToArray();
}
static public object Box_GmsvRequestCurrentGuildRankings(GmsvRequestCurrentGuildRankings x){
return new object[]{};
}
static public object Box_GmsvRequestCurrentGuildRankings(GmsvRequestCurrentGuildRankings[] x){
return x.Select(y=>Box_GmsvRequestCurrentGuildRankings(y)).ToArray();
}
/// <summary>
/// The rankings reply carries one field, ranks, at index 0, converted in both directions by the
/// GuildRankForGuild helpers.
/// </summary>
static public void Unbox(out GmsvCurrentGuildRankings x,IDecoded o){
x=new GmsvCurrentGuildRankings();
var a=o.UnboxArray();
Unbox_GuildRankForGuild(out x.ranks,a[0]);
}
static public void Unbox(out GmsvCurrentGuildRankings[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvCurrentGuildRankings[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvCurrentGuildRankings(out x[i],a[i]);}
}
static public void Unbox_GmsvCurrentGuildRankings(out GmsvCurrentGuildRankings x,IDecoded o){
x=new GmsvCurrentGuildRankings();
var a=o.UnboxArray();
Unbox_GuildRankForGuild(out x.ranks,a[0]);
}
static public void Unbox_GmsvCurrentGuildRankings(out GmsvCurrentGuildRankings[] x,IDecoded o){
var a=o.UnboxArray();
x=new GmsvCurrentGuildRankings[a.Length];
for(var i=0;i<a.Length;i++){Unbox_GmsvCurrentGuildRankings(out x[i],a[i]);}
}
static public object Box(GmsvCurrentGuildRankings x){
return new object[]{Box_GuildRankForGuild(x.ranks)};
}
static public object Box(GmsvCurrentGuildRankings[] x){
return x.Select(y=>Box_GmsvCurrentGuildRankings(y)).ToArray();
}
static public object Box_GmsvCurrentGuildRankings(GmsvCurrentGuildRankings x){
return new object[]{Box_GuildRankForGuild(x.ranks)};
}
static public object Box_GmsvCurrentGuildRankings(GmsvCurrentGuildRankings[] x){
// The array form of the rankings reply boxes each element through the suffixed single-item method,
// giving an array of one-element arrays; an empty input gives an empty array.
return x.Select(y=>Box_GmsvCurrentGuildRankings(y)).ToArray();
}}}
