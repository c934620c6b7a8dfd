/*
 * Converts guild search, apply, leave, rename and introduction messages between typed objects and
 * a positional array form. Decoding calls UnboxArray on the IDecoded input, reads each field from
 * a fixed index and hands it to a field-level Unbox_ helper. Encoding does the reverse: it builds
 * a new object[] with the fields in the same index order, each passed through the matching Box_
 * helper. Array forms apply the single-element routine to each item in order. Each message type
 * has a plain Unbox/Box overload and a type-named Unbox_X/Box_X method with the same body.
 */
using System.Linq;

namespace SolteRex
{
public static partial class Boxers
{
    /// <summary>
    /// Decodes one request whose only field, data, sits at index 0 of the decoded array. Any extra
    /// elements are ignored. An empty array makes oa[0] throw IndexOutOfRangeException after x has
    /// already been given a fresh instance.
    /// </summary>
    public static void Unbox_GmsvGuildNameUpdateRequest (out GmsvGuildNameUpdateRequest x, IDecoded o)
    {
        x = new GmsvGuildNameUpdateRequest();
        var oa = o.UnboxArray();
        // The field helper is picked by overload on the out argument's type, so data's declared
        // type decides which Unbox_t_GuildNameUpdateData runs.
        Unbox_t_GuildNameUpdateData(out x.data, oa[0]);
    }

    /// <summary>
    /// Decodes a list of these requests: the outer array's length sets the result length, so an
    /// empty input gives a zero-length array rather than null.
    /// </summary>
    public static void Unbox_GmsvGuildNameUpdateRequest (out GmsvGuildNameUpdateRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvGuildNameUpdateRequest[oa.Length];
        // Elements are decoded in input order, so x[i] always comes from oa[i]; a malformed
        // element stops the loop with the earlier slots already filled.
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvGuildNameUpdateRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Encodes in the same one-slot layout that the Unbox_ method reads, so Box followed by Unbox
    /// returns the data field to index 0.
    /// </summary>
    public static object Box (GmsvGuildNameUpdateRequest x)
    {
        return new object[] { Box_t_GuildNameUpdateData(x.data) };
    }

    /// <summary>
    /// Encodes element by element through the type-named method; ToArray runs the Select at once,
    /// so the result is a snapshot of x at call time. A null x throws ArgumentNullException from
    /// Select.
    /// </summary>
    public static object Box (GmsvGuildNameUpdateRequest[] x)
    {
        // Each element becomes its own object[], so the result is an array of arrays, one per
        // request, which the array Unbox_ overload takes apart again by index.
        return x.Select(y => Box_GmsvGuildNameUpdateRequest(y)).ToArray();
    }
    
    /// <summary>
    /// Same body as Box(GmsvGuildNameUpdateRequest); the array encoders call this named form so
    /// overload resolution cannot pick the array Box by mistake.
    /// </summary>
    public static object Box_GmsvGuildNameUpdateRequest (GmsvGuildNameUpdateRequest x)
    {
        return new object[] { Box_t_GuildNameUpdateData(x.data) };
    }

    public static object Box_GmsvGuildNameUpdateRequest (GmsvGuildNameUpdateRequest[] x)
    {
        return x.Select(y => Box_GmsvGuildNameUpdateRequest(y)).ToArray();
    }

    /// <summary>
    /// Decodes a one-field message: the new introduction text is read from index 0.
    /// </summary>
    public static void Unbox (out GmsvChangeGuildIntroductionRequest x, IDecoded o)
    {
        x = new GmsvChangeGuildIntroductionRequest();
        var oa = o.UnboxArray();
        // Index 0 must hold something Unbox_string can read; the decoder checks neither the type
        // nor the length.
        Unbox_string(out x.newGuildIntroduction, oa[0]);
    }

    /// <summary>
    /// The generic array overload forwards each element to the type-named single decoder, so both
    /// entry points share one field layout.
    /// </summary>
    public static void Unbox (out GmsvChangeGuildIntroductionRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvChangeGuildIntroductionRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            // The out argument is the array slot itself, so each element is written straight into
            // x without a temporary.
            Unbox_GmsvChangeGuildIntroductionRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Identical to Unbox(out GmsvChangeGuildIntroductionRequest): a change to the field order has
    /// to be made in both, and in both Box methods, to keep the two directions matching.
    /// </summary>
    public static void Unbox_GmsvChangeGuildIntroductionRequest (out GmsvChangeGuildIntroductionRequest x, IDecoded o)
    {
        x = new GmsvChangeGuildIntroductionRequest();
        var oa = o.UnboxArray();
        Unbox_string(out x.newGuildIntroduction, oa[0]);
    }

    public static void Unbox_GmsvChangeGuildIntroductionRequest (out GmsvChangeGuildIntroductionRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvChangeGuildIntroductionRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvChangeGuildIntroductionRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Builds a one-element array holding the encoded introduction text, mirroring index 0 on the
    /// decode side.
    /// </summary>
    public static object Box (GmsvChangeGuildIntroductionRequest x)
    {
        return new object[] { Box_string(x.newGuildIntroduction) };
    }

    /// <summary>
    /// Encodes every request through Box_GmsvChangeGuildIntroductionRequest; an empty input yields
    /// an empty object[].
    /// </summary>
    public static object Box (GmsvChangeGuildIntroductionRequest[] x)
    {
        return x.Select(y => Box_GmsvChangeGuildIntroductionRequest(y)).ToArray();
    }
    
    public static object Box_GmsvChangeGuildIntroductionRequest (GmsvChangeGuildIntroductionRequest x)
    {
        return new object[] { Box_string(x.newGuildIntroduction) };
    }

    public static object Box_GmsvChangeGuildIntroductionRequest (GmsvChangeGuildIntroductionRequest[] x)
    {
        return x.Select(y => Box_GmsvChangeGuildIntroductionRequest(y)).ToArray();
    }

    /// <summary>
    /// Reads the outcome code from index 0 and the echoed introduction text from index 1, so a
    /// result needs at least two elements.
    /// </summary>
    public static void Unbox (out GmsvChangeGuildIntroductionResult x, IDecoded o)
    {
        x = new GmsvChangeGuildIntroductionResult();
        var oa = o.UnboxArray();
        // The status comes first in this message; unlike the leave result, where the name precedes
        // the status, slot positions are fixed for each type and not shared.
        Unbox_e_GuildChangeTextResult(out x.ret, oa[0]);
        // Read after ret, so if index 1 is absent the exception comes after x.ret is already set.
        Unbox_string(out x.newGuildIntroduction, oa[1]);
    }

    /// <summary>
    /// Each element of the outer array must itself decode to a two-slot array; a shorter inner
    /// array stops decoding at that element.
    /// </summary>
    public static void Unbox (out GmsvChangeGuildIntroductionResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvChangeGuildIntroductionResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvChangeGuildIntroductionResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Same layout as the plain Unbox overload: ret at 0, newGuildIntroduction at 1.
    /// </summary>
    public static void Unbox_GmsvChangeGuildIntroductionResult (out GmsvChangeGuildIntroductionResult x, IDecoded o)
    {
        x = new GmsvChangeGuildIntroductionResult();
        var oa = o.UnboxArray();
        Unbox_e_GuildChangeTextResult(out x.ret, oa[0]);
        Unbox_string(out x.newGuildIntroduction, oa[1]);
    }

    public static void Unbox_GmsvChangeGuildIntroductionResult (out GmsvChangeGuildIntroductionResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvChangeGuildIntroductionResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvChangeGuildIntroductionResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Writes ret to slot 0 and the text to slot 1, which is the order both Unbox overloads read
    /// back.
    /// </summary>
    public static object Box (GmsvChangeGuildIntroductionResult x)
    {
        return new object[] { Box_e_GuildChangeTextResult(x.ret), Box_string(x.newGuildIntroduction) };
    }

    public static object Box (GmsvChangeGuildIntroductionResult[] x)
    {
        // Uses the named single encoder per element; the output keeps the input's order and
        // length.
        return x.Select(y => Box_GmsvChangeGuildIntroductionResult(y)).ToArray();
    }
    
    public static object Box_GmsvChangeGuildIntroductionResult (GmsvChangeGuildIntroductionResult x)
    {
        return new object[] { Box_e_GuildChangeTextResult(x.ret), Box_string(x.newGuildIntroduction) };
    }

    public static object Box_GmsvChangeGuildIntroductionResult (GmsvChangeGuildIntroductionResult[] x)
    {
        return x.Select(y => Box_GmsvChangeGuildIntroductionResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes a four-field search request: isDefault at 0, searchGuildName at 1, settingTag at 2,
    /// page at 3. For example, an array encoded from isDefault true, name "a", some tag and page 3
    /// yields those same four values in those fields.
    /// </summary>
    public static void Unbox (out GmsvSearchGuildRequest x, IDecoded o)
    {
        x = new GmsvSearchGuildRequest();
        var oa = o.UnboxArray();
        // The fields are read from index 0 upward, so an array of only three elements fills
        // isDefault, the name and the tag before the read of index 3 throws.
        Unbox_bool(out x.isDefault, oa[0]);
        Unbox_string(out x.searchGuildName, oa[1]);
        Unbox_t_SettingTag(out x.settingTag, oa[2]);
        // page is decoded as an unsigned int, so whatever Unbox_uint accepts bounds it; no range
        // check on the page number is made here.
        Unbox_uint(out x.page, oa[3]);
    }

    /// <summary>
    /// Each element of the input must itself be a four-slot array in the same layout as the single
    /// request.
    /// </summary>
    public static void Unbox (out GmsvSearchGuildRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvSearchGuildRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvSearchGuildRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Mirror of Unbox(out GmsvSearchGuildRequest); keep the index order here in step with
    /// Box_GmsvSearchGuildRequest.
    /// </summary>
    public static void Unbox_GmsvSearchGuildRequest (out GmsvSearchGuildRequest x, IDecoded o)
    {
        x = new GmsvSearchGuildRequest();
        var oa = o.UnboxArray();
        Unbox_bool(out x.isDefault, oa[0]);
        Unbox_string(out x.searchGuildName, oa[1]);
        Unbox_t_SettingTag(out x.settingTag, oa[2]);
        Unbox_uint(out x.page, oa[3]);
    }

    public static void Unbox_GmsvSearchGuildRequest (out GmsvSearchGuildRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvSearchGuildRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvSearchGuildRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Emits exactly four slots in decode order, so a search request survives a Box and Unbox round
    /// trip with its fields in place.
    /// </summary>
    public static object Box (GmsvSearchGuildRequest x)
    {
        // Slot order here is the wire order: moving one entry changes which field every reader
        // fills.
        return new object[] { Box_bool(x.isDefault), Box_string(x.searchGuildName), Box_t_SettingTag(x.settingTag), Box_uint(x.page) };
    }

    public static object Box (GmsvSearchGuildRequest[] x)
    {
        return x.Select(y => Box_GmsvSearchGuildRequest(y)).ToArray();
    }
    
    public static object Box_GmsvSearchGuildRequest (GmsvSearchGuildRequest x)
    {
        return new object[] { Box_bool(x.isDefault), Box_string(x.searchGuildName), Box_t_SettingTag(x.settingTag), Box_uint(x.page) };
    }

    public static object Box_GmsvSearchGuildRequest (GmsvSearchGuildRequest[] x)
    {
        return x.Select(y => Box_GmsvSearchGuildRequest(y)).ToArray();
    }

    /// <summary>
    /// Decodes a search result: guildInfos from index 0 and totalNum from index 1.
    /// </summary>
    public static void Unbox (out GmsvSearchGuildResult x, IDecoded o)
    {
        x = new GmsvSearchGuildResult();
        var oa = o.UnboxArray();
        // guildInfos is decoded as one value by Unbox_t_GuildInfo, the overload matching the
        // field's declared type; a list shape is left to that helper.
        Unbox_t_GuildInfo(out x.guildInfos, oa[0]);
        // totalNum is read separately from guildInfos, and this code does not compare it with how
        // many entries guildInfos holds.
        Unbox_uint(out x.totalNum, oa[1]);
    }

    public static void Unbox (out GmsvSearchGuildResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvSearchGuildResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvSearchGuildResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Same two-slot layout as the plain overload; the array decoders call this one for each
    /// element.
    /// </summary>
    public static void Unbox_GmsvSearchGuildResult (out GmsvSearchGuildResult x, IDecoded o)
    {
        x = new GmsvSearchGuildResult();
        var oa = o.UnboxArray();
        Unbox_t_GuildInfo(out x.guildInfos, oa[0]);
        Unbox_uint(out x.totalNum, oa[1]);
    }

    public static void Unbox_GmsvSearchGuildResult (out GmsvSearchGuildResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvSearchGuildResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvSearchGuildResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Encodes guildInfos into slot 0 and totalNum into slot 1, matching the decoder.
    /// </summary>
    public static object Box (GmsvSearchGuildResult x)
    {
        // Box_t_GuildInfo takes the whole guildInfos value, so its own encoding appears nested
        // inside slot 0.
        return new object[] { Box_t_GuildInfo(x.guildInfos), Box_uint(x.totalNum) };
    }

    public static object Box (GmsvSearchGuildResult[] x)
    {
        return x.Select(y => Box_GmsvSearchGuildResult(y)).ToArray();
    }
    
    public static object Box_GmsvSearchGuildResult (GmsvSearchGuildResult x)
    {
        return new object[] { Box_t_GuildInfo(x.guildInfos), Box_uint(x.totalNum) };
    }

    public static object Box_GmsvSearchGuildResult (GmsvSearchGuildResult[] x)
    {
        return x.Select(y => Box_GmsvSearchGuildResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes a leave request: the guild ID at index 0 and the character UID at index 1, each
    /// through its own ID helper.
    /// </summary>
    public static void Unbox (out GmsvLeaveGuildRequest x, IDecoded o)
    {
        x = new GmsvLeaveGuildRequest();
        var oa = o.UnboxArray();
        // Both values go through dedicated ID helpers, not plain numeric ones, so their encoded
        // form is whatever Unbox_GuildID and Unbox_CharacterUID define.
        Unbox_GuildID(out x.guildID, oa[0]);
        Unbox_CharacterUID(out x.characterUID, oa[1]);
    }

    public static void Unbox (out GmsvLeaveGuildRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvLeaveGuildRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvLeaveGuildRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Identical body to Unbox(out GmsvLeaveGuildRequest); both share the guildID, characterUID
    /// order.
    /// </summary>
    public static void Unbox_GmsvLeaveGuildRequest (out GmsvLeaveGuildRequest x, IDecoded o)
    {
        x = new GmsvLeaveGuildRequest();
        var oa = o.UnboxArray();
        Unbox_GuildID(out x.guildID, oa[0]);
        Unbox_CharacterUID(out x.characterUID, oa[1]);
    }

    public static void Unbox_GmsvLeaveGuildRequest (out GmsvLeaveGuildRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvLeaveGuildRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvLeaveGuildRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Writes the guild ID first and the character UID second, the order both decoders expect.
    /// </summary>
    public static object Box (GmsvLeaveGuildRequest x)
    {
        return new object[] { Box_GuildID(x.guildID), Box_CharacterUID(x.characterUID) };
    }

    public static object Box (GmsvLeaveGuildRequest[] x)
    {
        return x.Select(y => Box_GmsvLeaveGuildRequest(y)).ToArray();
    }
    
    public static object Box_GmsvLeaveGuildRequest (GmsvLeaveGuildRequest x)
    {
        return new object[] { Box_GuildID(x.guildID), Box_CharacterUID(x.characterUID) };
    }

    public static object Box_GmsvLeaveGuildRequest (GmsvLeaveGuildRequest[] x)
    {
        return x.Select(y => Box_GmsvLeaveGuildRequest(y)).ToArray();
    }

    /// <summary>
    /// Decodes a leave result with the guild name at index 0 and the outcome code at index 1.
    /// </summary>
    public static void Unbox (out GmsvLeaveGuildResult x, IDecoded o)
    {
        x = new GmsvLeaveGuildResult();
        var oa = o.UnboxArray();
        // Here the name is read before the status, the reverse of the introduction result, so the
        // two result types cannot share a reader.
        Unbox_string(out x.guildName, oa[0]);
        // The outcome code is decoded by its own enum helper, Unbox_e_LeaveGuildRep, not by the
        // one used for text-change results.
        Unbox_e_LeaveGuildRep(out x.ret, oa[1]);
    }

    public static void Unbox (out GmsvLeaveGuildResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvLeaveGuildResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvLeaveGuildResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Same layout as the plain overload: guildName at 0, ret at 1.
    /// </summary>
    public static void Unbox_GmsvLeaveGuildResult (out GmsvLeaveGuildResult x, IDecoded o)
    {
        x = new GmsvLeaveGuildResult();
        var oa = o.UnboxArray();
        Unbox_string(out x.guildName, oa[0]);
        Unbox_e_LeaveGuildRep(out x.ret, oa[1]);
    }

    public static void Unbox_GmsvLeaveGuildResult (out GmsvLeaveGuildResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvLeaveGuildResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvLeaveGuildResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Encodes the name then the status, keeping the decoder's index order.
    /// </summary>
    public static object Box (GmsvLeaveGuildResult x)
    {
        // Swapping these two slots would make decoders read the status as the name and the
        // reverse.
        return new object[] { Box_string(x.guildName), Box_e_LeaveGuildRep(x.ret) };
    }

    public static object Box (GmsvLeaveGuildResult[] x)
    {
        return x.Select(y => Box_GmsvLeaveGuildResult(y)).ToArray();
    }
    
    public static object Box_GmsvLeaveGuildResult (GmsvLeaveGuildResult x)
    {
        return new object[] { Box_string(x.guildName), Box_e_LeaveGuildRep(x.ret) };
    }

    public static object Box_GmsvLeaveGuildResult (GmsvLeaveGuildResult[] x)
    {
        return x.Select(y => Box_GmsvLeaveGuildResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes an apply request: the target guild ID at index 0 and the applicant's message text at
    /// index 1.
    /// </summary>
    public static void Unbox (out GmsvApplyGuildRequest x, IDecoded o)
    {
        x = new GmsvApplyGuildRequest();
        var oa = o.UnboxArray();
        Unbox_GuildID(out x.guildID, oa[0]);
        Unbox_string(out x.message, oa[1]);
    }

    public static void Unbox (out GmsvApplyGuildRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvApplyGuildRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvApplyGuildRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Mirror of Unbox(out GmsvApplyGuildRequest) and called for each element by both array
    /// decoders.
    /// </summary>
    public static void Unbox_GmsvApplyGuildRequest (out GmsvApplyGuildRequest x, IDecoded o)
    {
        x = new GmsvApplyGuildRequest();
        var oa = o.UnboxArray();
        Unbox_GuildID(out x.guildID, oa[0]);
        Unbox_string(out x.message, oa[1]);
    }

    public static void Unbox_GmsvApplyGuildRequest (out GmsvApplyGuildRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvApplyGuildRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvApplyGuildRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Emits the guild ID then the message, matching the two-slot decode layout.
    /// </summary>
    public static object Box (GmsvApplyGuildRequest x)
    {
        return new object[] { Box_GuildID(x.guildID), Box_string(x.message) };
    }

    public static object Box (GmsvApplyGuildRequest[] x)
    {
        return x.Select(y => Box_GmsvApplyGuildRequest(y)).ToArray();
    }
    
    public static object Box_GmsvApplyGuildRequest (GmsvApplyGuildRequest x)
    {
        return new object[] { Box_GuildID(x.guildID), Box_string(x.message) };
    }

    public static object Box_GmsvApplyGuildRequest (GmsvApplyGuildRequest[] x)
    {
        return x.Select(y => Box_GmsvApplyGuildRequest(y)).ToArray();
    }

    /// <summary>
    /// Decodes an apply result from three slots: guild ID at 0, guild name at 1, outcome code at 2.
    /// </summary>
    public static void Unbox (out GmsvApplyGuildResult x, IDecoded o)
    {
        x = new GmsvApplyGuildResult();
        var oa = o.UnboxArray();
        // The guild ID is read first, so a result too short to hold the outcome still has its ID
        // and name set before the exception.
        Unbox_GuildID(out x.guildID, oa[0]);
        Unbox_string(out x.guildName, oa[1]);
        // The outcome sits last in this message, at index 2, unlike the other result types here,
        // where it is at 0 or 1.
        Unbox_e_AppendApplyRep(out x.ret, oa[2]);
    }

    public static void Unbox (out GmsvApplyGuildResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvApplyGuildResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvApplyGuildResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Same three-slot layout as the plain overload; any change must match
    /// Box_GmsvApplyGuildResult.
    /// </summary>
    public static void Unbox_GmsvApplyGuildResult (out GmsvApplyGuildResult x, IDecoded o)
    {
        x = new GmsvApplyGuildResult();
        var oa = o.UnboxArray();
        Unbox_GuildID(out x.guildID, oa[0]);
        Unbox_string(out x.guildName, oa[1]);
        Unbox_e_AppendApplyRep(out x.ret, oa[2]);
    }

    public static void Unbox_GmsvApplyGuildResult (out GmsvApplyGuildResult[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvApplyGuildResult[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvApplyGuildResult(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Builds a three-slot array in decode order: ID, name, outcome.
    /// </summary>
    public static object Box (GmsvApplyGuildResult x)
    {
        // Every slot is encoded by its own type-specific helper, so the array's element types
        // follow those helpers and not the field types directly.
        return new object[] { Box_GuildID(x.guildID), Box_string(x.guildName), Box_e_AppendApplyRep(x.ret) };
    }

    public static object Box (GmsvApplyGuildResult[] x)
    {
        return x.Select(y => Box_GmsvApplyGuildResult(y)).ToArray();
    }
    
    public static object Box_GmsvApplyGuildResult (GmsvApplyGuildResult x)
    {
        return new object[] { Box_GuildID(x.guildID), Box_string(x.guildName), Box_e_AppendApplyRep(x.ret) };
    }

    public static object Box_GmsvApplyGuildResult (GmsvApplyGuildResult[] x)
    {
        return x.Select(y => Box_GmsvApplyGuildResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes a one-field notification whose whole payload, result, is at index 0 and is decoded
    /// by Unbox_ResultAssentingApplicationAutomatically.
    /// </summary>
    public static void Unbox (out GmsvResultAssentingApplicationAutomatically x, IDecoded o)
    {
        x = new GmsvResultAssentingApplicationAutomatically();
        var oa = o.UnboxArray();
        // The inner helper receives just the element at index 0, so the value is nested one level
        // inside the outer array.
        Unbox_ResultAssentingApplicationAutomatically(out x.result, oa[0]);
    }

    public static void Unbox (out GmsvResultAssentingApplicationAutomatically[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvResultAssentingApplicationAutomatically[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvResultAssentingApplicationAutomatically(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Same single-slot layout as the plain overload; both array decoders route through this
    /// method.
    /// </summary>
    public static void Unbox_GmsvResultAssentingApplicationAutomatically (out GmsvResultAssentingApplicationAutomatically x, IDecoded o)
    {
        x = new GmsvResultAssentingApplicationAutomatically();
        var oa = o.UnboxArray();
        Unbox_ResultAssentingApplicationAutomatically(out x.result, oa[0]);
    }

    public static void Unbox_GmsvResultAssentingApplicationAutomatically (out GmsvResultAssentingApplicationAutomatically[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvResultAssentingApplicationAutomatically[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvResultAssentingApplicationAutomatically(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Wraps the encoded result in a one-element array, giving the nesting that the decoder
    /// unwraps.
    /// </summary>
    public static object Box (GmsvResultAssentingApplicationAutomatically x)
    {
        return new object[] { Box_ResultAssentingApplicationAutomatically(x.result) };
    }

    public static object Box (GmsvResultAssentingApplicationAutomatically[] x)
    {
        return x.Select(y => Box_GmsvResultAssentingApplicationAutomatically(y)).ToArray();
    }
    
    public static object Box_GmsvResultAssentingApplicationAutomatically (GmsvResultAssentingApplicationAutomatically x)
    {
        return new object[] { Box_ResultAssentingApplicationAutomatically(x.result) };
    }

    public static object Box_GmsvResultAssentingApplicationAutomatically (GmsvResultAssentingApplicationAutomatically[] x)
    {
        return x.Select(y => Box_GmsvResultAssentingApplicationAutomatically(y)).ToArray();
    }

    /// <summary>
    /// Decodes a detail request holding only a guild ID at index 0.
    /// </summary>
    public static void Unbox (out GmsvGuildDetailedInfoRequest x, IDecoded o)
    {
        x = new GmsvGuildDetailedInfoRequest();
        var oa = o.UnboxArray();
        Unbox_GuildID(out x.guildID, oa[0]);
    }

    public static void Unbox (out GmsvGuildDetailedInfoRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvGuildDetailedInfoRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvGuildDetailedInfoRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Identical body to Unbox(out GmsvGuildDetailedInfoRequest); keep the two in step.
    /// </summary>
    public static void Unbox_GmsvGuildDetailedInfoRequest (out GmsvGuildDetailedInfoRequest x, IDecoded o)
    {
        x = new GmsvGuildDetailedInfoRequest();
        var oa = o.UnboxArray();
        Unbox_GuildID(out x.guildID, oa[0]);
    }

    public static void Unbox_GmsvGuildDetailedInfoRequest (out GmsvGuildDetailedInfoRequest[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvGuildDetailedInfoRequest[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvGuildDetailedInfoRequest(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Encodes the guild ID into a one-element array matching the decode layout.
    /// </summary>
    public static object Box (GmsvGuildDetailedInfoRequest x)
    {
        return new object[] { Box_GuildID(x.guildID) };
    }

    public static object Box (GmsvGuildDetailedInfoRequest[] x)
    {
        return x.Select(y => Box_GmsvGuildDetailedInfoRequest(y)).ToArray();
    }
    
    public static object Box_GmsvGuildDetailedInfoRequest (GmsvGuildDetailedInfoRequest x)
    {
        return new object[] { Box_GuildID(x.guildID) };
    }

    public static object Box_GmsvGuildDetailedInfoRequest (GmsvGuildDetailedInfoRequest[] x)
    {
        return x.Select(y => Box_GmsvGuildDetailedInfoRequest(y)).ToArray();
    }

    /// <summary>
    /// Decodes a detail request keyed by a character UID at index 0, in place of a guild ID.
    /// </summary>
    public static void Unbox (out GmsvGuildDetailedInfoRequestFromCharacterUID x, IDecoded o)
    {
        x = new GmsvGuildDetailedInfoRequestFromCharacterUID();
        var oa = o.UnboxArray();
        // The value goes through Unbox_CharacterUID, so input encoded as a guild ID is read with
        // the character UID helper.
        Unbox_CharacterUID(out x.searchCharacterUID, oa[0]);
    }

    public static void Unbox (out GmsvGuildDetailedInfoRequestFromCharacterUID[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvGuildDetailedInfoRequestFromCharacterUID[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvGuildDetailedInfoRequestFromCharacterUID(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Same layout as the plain overload; the array decoders call this one for each element.
    /// </summary>
    public static void Unbox_GmsvGuildDetailedInfoRequestFromCharacterUID (out GmsvGuildDetailedInfoRequestFromCharacterUID x, IDecoded o)
    {
        x = new GmsvGuildDetailedInfoRequestFromCharacterUID();
        var oa = o.UnboxArray();
        Unbox_CharacterUID(out x.searchCharacterUID, oa[0]);
    }

    /// <summary>
    /// The input's length sets the result's length; each inner element must decode to at least one
    /// slot.
    /// </summary>
    public static void Unbox_GmsvGuildDetailedInfoRequestFromCharacterUID (out GmsvGuildDetailedInfoRequestFromCharacterUID[] x, IDecoded o)
    {
        var oa = o.UnboxArray();
        x = new GmsvGuildDetailedInfoRequestFromCharacterUID[oa.Length];
        for (int i = 0; i < oa.Length; i++)
        {
            Unbox_GmsvGuildDetailedInfoRequestFromCharacterUID(out x[i], oa[i]);
        }
    }

    /// <summary>
    /// Emits a single slot with the encoded character UID, mirroring index 0 on the decode side.
    /// </summary>
    public static object Box (GmsvGuildDetailedInfoRequestFromCharacterUID x)
    {
        return new object[] { Box_CharacterUID(x.searchCharacterUID) };
    }

    /// <summary>
    /// Encodes element by element through Box_GmsvGuildDetailedInfoRequestFromCharacterUID, keeping
    /// the input order.
    /// </summary>
    public static object Box (GmsvGuildDetailedInfoRequestFromCharacterUID[] x)
    {
        // ToArray evaluates the Select at once, so later changes to x do not show up in the
        // returned array.
        return x.Select(y => Box_GmsvGuildDetailedInfoRequestFromCharacterUID(y)).ToArray();
    }
}
}
