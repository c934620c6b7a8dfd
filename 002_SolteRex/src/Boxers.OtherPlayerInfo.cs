/*
 * Converts several message records between their typed form and a generic boxed form made of
 * nested object arrays. The records are self-introduction text updates and replies, requests and
 * replies about another player's equipment, sub-equipment, dressing items, unlocked sub slots and
 * learned skills, and a guild ranking reward. Each record boxes to an object[] whose element order
 * is its field order, and unboxing reads those same positions back from IDecoded.UnboxArray
 * through per-field helpers. Array forms box or unbox element by element through the named
 * single-record methods. The Box/Unbox overloads and the Box_X/Unbox_X forms for a type share
 * identical bodies, so any layout change has to be made in both, on the boxing and the unboxing
 * side.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Decodes the outer value as an array and builds one record per element, so the result has
    /// exactly the decoded length. An empty decoded array yields an empty result array, not null.
    /// </summary>
    public static void Unbox(out GmsvSetSelfIntroductionText[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvSetSelfIntroductionText[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        // Passing x[i] as an out argument lets the named decoder write the new record straight
        // into the slot allocated above.
        Unbox_GmsvSetSelfIntroductionText(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Expects an array whose position 0 holds the text. This has to stay in step with
    /// Box_GmsvSetSelfIntroductionText, which writes the text at that same index.
    /// </summary>
    public static void Unbox_GmsvSetSelfIntroductionText(out GmsvSetSelfIntroductionText x, IDecoded o)
    {
      // The out parameter must be assigned before one of its fields can be passed as an out
      // argument. Creating the record first also gives the field decoder a target to fill.
      x = new GmsvSetSelfIntroductionText();
      var a = o.UnboxArray();
      // There is no length check, so a decoded array with no elements makes this index read fail
      // rather than leave the text unset.
      Unbox_string(out x.m_text, a[0]);
    }
    /// <summary>
    /// Same body as the Unbox overload for arrays above, so either name gives the same result.
    /// </summary>
    public static void Unbox_GmsvSetSelfIntroductionText(out GmsvSetSelfIntroductionText[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvSetSelfIntroductionText[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvSetSelfIntroductionText(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Even with a single field the record is wrapped in a one-element object array, matching the
    /// array that the unboxing side indexes.
    /// </summary>
    public static object Box(GmsvSetSelfIntroductionText x)
    {
      return new object[] { Box_string(x.m_text) };
    }
    /// <summary>
    /// Maps each record through the named boxer, giving an object[] of per-record object arrays in
    /// input order. An empty input gives an empty array, and a null array makes Select throw
    /// ArgumentNullException.
    /// </summary>
    public static object Box(GmsvSetSelfIntroductionText[] x)
    {
      return x.Select(y => Box_GmsvSetSelfIntroductionText(y)).ToArray();
    }
    /// <summary>
    /// Produces the same output as Box(GmsvSetSelfIntroductionText). The array boxers call this
    /// named form.
    /// </summary>
    public static object Box_GmsvSetSelfIntroductionText(GmsvSetSelfIntroductionText x)
    {
      return new object[] { Box_string(x.m_text) };
    }
    public static object Box_GmsvSetSelfIntroductionText(GmsvSetSelfIntroductionText[] x)
    {
      return x.Select(y => Box_GmsvSetSelfIntroductionText(y)).ToArray();
    }
    /// <summary>
    /// Position 0 carries the registration status and position 1 the text. Changing this order
    /// without changing both Box methods would hand each element to the wrong field decoder.
    /// </summary>
    public static void Unbox(out GmsvSetSelfIntroductionTextReply x, IDecoded o)
    {
      x = new GmsvSetSelfIntroductionTextReply();
      var a = o.UnboxArray();
      Unbox_SelfIntroductionRegistrationStatus(out x.m_status, a[0]);
      // Needs at least two decoded elements, because index 1 is read without a length check.
      Unbox_string(out x.m_text, a[1]);
    }
    public static void Unbox(out GmsvSetSelfIntroductionTextReply[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvSetSelfIntroductionTextReply[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvSetSelfIntroductionTextReply(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Same decoding as Unbox(out GmsvSetSelfIntroductionTextReply). The array decoders route
    /// through this named form, so a layout change must be made in both bodies.
    /// </summary>
    public static void Unbox_GmsvSetSelfIntroductionTextReply(out GmsvSetSelfIntroductionTextReply x, IDecoded o)
    {
      x = new GmsvSetSelfIntroductionTextReply();
      var a = o.UnboxArray();
      Unbox_SelfIntroductionRegistrationStatus(out x.m_status, a[0]);
      Unbox_string(out x.m_text, a[1]);
    }
    public static void Unbox_GmsvSetSelfIntroductionTextReply(out GmsvSetSelfIntroductionTextReply[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvSetSelfIntroductionTextReply[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvSetSelfIntroductionTextReply(out x[i], a[i]);
      }
    }
    public static object Box(GmsvSetSelfIntroductionTextReply x)
    {
      // The element order, status first and then text, is the layout the reply decoders index
      // into.
      return new object[] { Box_SelfIntroductionRegistrationStatus(x.m_status), Box_string(x.m_text) };
    }
    public static object Box(GmsvSetSelfIntroductionTextReply[] x)
    {
      return x.Select(y => Box_GmsvSetSelfIntroductionTextReply(y)).ToArray();
    }
    public static object Box_GmsvSetSelfIntroductionTextReply(GmsvSetSelfIntroductionTextReply x)
    {
      return new object[] { Box_SelfIntroductionRegistrationStatus(x.m_status), Box_string(x.m_text) };
    }
    public static object Box_GmsvSetSelfIntroductionTextReply(GmsvSetSelfIntroductionTextReply[] x)
    {
      return x.Select(y => Box_GmsvSetSelfIntroductionTextReply(y)).ToArray();
    }
    /// <summary>
    /// The request holds only the target character's UID, at position 0.
    /// </summary>
    public static void Unbox(out GmsvRequestOtherPlayerEquipmentInfo x, IDecoded o)
    {
      x = new GmsvRequestOtherPlayerEquipmentInfo();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.targetUID, a[0]);
    }
    public static void Unbox(out GmsvRequestOtherPlayerEquipmentInfo[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvRequestOtherPlayerEquipmentInfo[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvRequestOtherPlayerEquipmentInfo(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvRequestOtherPlayerEquipmentInfo(out GmsvRequestOtherPlayerEquipmentInfo x, IDecoded o)
    {
      x = new GmsvRequestOtherPlayerEquipmentInfo();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.targetUID, a[0]);
    }
    public static void Unbox_GmsvRequestOtherPlayerEquipmentInfo(out GmsvRequestOtherPlayerEquipmentInfo[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvRequestOtherPlayerEquipmentInfo[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvRequestOtherPlayerEquipmentInfo(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Boxes to a one-element array so the UID sits at the index the request decoders read.
    /// </summary>
    public static object Box(GmsvRequestOtherPlayerEquipmentInfo x)
    {
      return new object[] { Box_CharacterUID(x.targetUID) };
    }
    public static object Box(GmsvRequestOtherPlayerEquipmentInfo[] x)
    {
      return x.Select(y => Box_GmsvRequestOtherPlayerEquipmentInfo(y)).ToArray();
    }
    public static object Box_GmsvRequestOtherPlayerEquipmentInfo(GmsvRequestOtherPlayerEquipmentInfo x)
    {
      return new object[] { Box_CharacterUID(x.targetUID) };
    }
    public static object Box_GmsvRequestOtherPlayerEquipmentInfo(GmsvRequestOtherPlayerEquipmentInfo[] x)
    {
      return x.Select(y => Box_GmsvRequestOtherPlayerEquipmentInfo(y)).ToArray();
    }
    /// <summary>
    /// Reads three positions: the owner UID, the result code, and then the equipment list at slot
    /// 2. The list is handed whole to Unbox_t_ItemData, so that helper decides how the list's own
    /// elements are laid out.
    /// </summary>
    public static void Unbox(out GmsvReplyOtherPlayerEquipment x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerEquipment();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_t_ItemData(out x.equipItemList, a[2]);
    }
    public static void Unbox(out GmsvReplyOtherPlayerEquipment[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerEquipment[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerEquipment(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvReplyOtherPlayerEquipment(out GmsvReplyOtherPlayerEquipment x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerEquipment();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_t_ItemData(out x.equipItemList, a[2]);
    }
    public static void Unbox_GmsvReplyOtherPlayerEquipment(out GmsvReplyOtherPlayerEquipment[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerEquipment[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerEquipment(out x[i], a[i]);
      }
    }
    /// <summary>
    /// For a reply with owner U, result R and list L, this returns {Box_CharacterUID(U),
    /// Box_RequestOtherPlayerEquipmentInfoResult(R), Box_t_ItemData(L)}. Boxing an array of two
    /// such replies gives an object[2] holding two of these arrays.
    /// </summary>
    public static object Box(GmsvReplyOtherPlayerEquipment x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_t_ItemData(x.equipItemList) };
    }
    /// <summary>
    /// Output order follows input order, so the element at index i decodes back into reply i.
    /// </summary>
    public static object Box(GmsvReplyOtherPlayerEquipment[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerEquipment(y)).ToArray();
    }
    public static object Box_GmsvReplyOtherPlayerEquipment(GmsvReplyOtherPlayerEquipment x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_t_ItemData(x.equipItemList) };
    }
    public static object Box_GmsvReplyOtherPlayerEquipment(GmsvReplyOtherPlayerEquipment[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerEquipment(y)).ToArray();
    }
    /// <summary>
    /// Uses the same three-slot layout as the equipment reply, but slot 2 is decoded by
    /// Unbox_SubEquipmentDataList. The two reply kinds therefore cannot share a decoder even though
    /// their first two positions match.
    /// </summary>
    public static void Unbox(out GmsvReplyOtherPlayerSubEquipment x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerSubEquipment();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_SubEquipmentDataList(out x.subEquipItemList, a[2]);
    }
    public static void Unbox(out GmsvReplyOtherPlayerSubEquipment[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerSubEquipment[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerSubEquipment(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvReplyOtherPlayerSubEquipment(out GmsvReplyOtherPlayerSubEquipment x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerSubEquipment();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_SubEquipmentDataList(out x.subEquipItemList, a[2]);
    }
    public static void Unbox_GmsvReplyOtherPlayerSubEquipment(out GmsvReplyOtherPlayerSubEquipment[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerSubEquipment[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerSubEquipment(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Slot 2 is boxed with Box_SubEquipmentDataList, matching the helper the sub-equipment
    /// decoders use for that index.
    /// </summary>
    public static object Box(GmsvReplyOtherPlayerSubEquipment x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_SubEquipmentDataList(x.subEquipItemList) };
    }
    public static object Box(GmsvReplyOtherPlayerSubEquipment[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerSubEquipment(y)).ToArray();
    }
    public static object Box_GmsvReplyOtherPlayerSubEquipment(GmsvReplyOtherPlayerSubEquipment x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_SubEquipmentDataList(x.subEquipItemList) };
    }
    public static object Box_GmsvReplyOtherPlayerSubEquipment(GmsvReplyOtherPlayerSubEquipment[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerSubEquipment(y)).ToArray();
    }
    /// <summary>
    /// Dressing replies reuse the equipment reply's layout and its Unbox_t_ItemData helper for slot
    /// 2. Only the field being filled differs.
    /// </summary>
    public static void Unbox(out GmsvReplyOtherPlayerDressingEquipment x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerDressingEquipment();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_t_ItemData(out x.dressingEquipItemList, a[2]);
    }
    public static void Unbox(out GmsvReplyOtherPlayerDressingEquipment[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerDressingEquipment[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerDressingEquipment(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvReplyOtherPlayerDressingEquipment(out GmsvReplyOtherPlayerDressingEquipment x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerDressingEquipment();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_t_ItemData(out x.dressingEquipItemList, a[2]);
    }
    public static void Unbox_GmsvReplyOtherPlayerDressingEquipment(out GmsvReplyOtherPlayerDressingEquipment[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerDressingEquipment[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerDressingEquipment(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Element order matches the dressing reply decoders: owner UID, result, then the dressing item
    /// list.
    /// </summary>
    public static object Box(GmsvReplyOtherPlayerDressingEquipment x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_t_ItemData(x.dressingEquipItemList) };
    }
    public static object Box(GmsvReplyOtherPlayerDressingEquipment[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerDressingEquipment(y)).ToArray();
    }
    public static object Box_GmsvReplyOtherPlayerDressingEquipment(GmsvReplyOtherPlayerDressingEquipment x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_t_ItemData(x.dressingEquipItemList) };
    }
    public static object Box_GmsvReplyOtherPlayerDressingEquipment(GmsvReplyOtherPlayerDressingEquipment[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerDressingEquipment(y)).ToArray();
    }
    /// <summary>
    /// Slot 2 holds the list of sub slot places, decoded by Unbox_SubSlotPlace into
    /// subSlotPlaceList. The first two slots follow the other equipment replies.
    /// </summary>
    public static void Unbox(out GmsvReplyOtherPlayerSubEquipmentUnlockSlots x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerSubEquipmentUnlockSlots();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_SubSlotPlace(out x.subSlotPlaceList, a[2]);
    }
    public static void Unbox(out GmsvReplyOtherPlayerSubEquipmentUnlockSlots[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerSubEquipmentUnlockSlots[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(out GmsvReplyOtherPlayerSubEquipmentUnlockSlots x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerSubEquipmentUnlockSlots();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.ownerUID, a[0]);
      Unbox_RequestOtherPlayerEquipmentInfoResult(out x.result, a[1]);
      Unbox_SubSlotPlace(out x.subSlotPlaceList, a[2]);
    }
    public static void Unbox_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(out GmsvReplyOtherPlayerSubEquipmentUnlockSlots[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerSubEquipmentUnlockSlots[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Boxes the slot list with Box_SubSlotPlace at index 2, the position Unbox_SubSlotPlace reads
    /// on the way back.
    /// </summary>
    public static object Box(GmsvReplyOtherPlayerSubEquipmentUnlockSlots x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_SubSlotPlace(x.subSlotPlaceList) };
    }
    public static object Box(GmsvReplyOtherPlayerSubEquipmentUnlockSlots[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(y)).ToArray();
    }
    public static object Box_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(GmsvReplyOtherPlayerSubEquipmentUnlockSlots x)
    {
      return new object[] { Box_CharacterUID(x.ownerUID), Box_RequestOtherPlayerEquipmentInfoResult(x.result), Box_SubSlotPlace(x.subSlotPlaceList) };
    }
    public static object Box_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(GmsvReplyOtherPlayerSubEquipmentUnlockSlots[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(y)).ToArray();
    }
    /// <summary>
    /// Has the same single-UID layout as the equipment info request. The two differ only in record
    /// type.
    /// </summary>
    public static void Unbox(out GmsvRequestOtherPlayerLearnedSkills x, IDecoded o)
    {
      x = new GmsvRequestOtherPlayerLearnedSkills();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.targetUID, a[0]);
    }
    public static void Unbox(out GmsvRequestOtherPlayerLearnedSkills[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvRequestOtherPlayerLearnedSkills[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvRequestOtherPlayerLearnedSkills(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvRequestOtherPlayerLearnedSkills(out GmsvRequestOtherPlayerLearnedSkills x, IDecoded o)
    {
      x = new GmsvRequestOtherPlayerLearnedSkills();
      var a = o.UnboxArray();
      Unbox_CharacterUID(out x.targetUID, a[0]);
    }
    public static void Unbox_GmsvRequestOtherPlayerLearnedSkills(out GmsvRequestOtherPlayerLearnedSkills[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvRequestOtherPlayerLearnedSkills[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvRequestOtherPlayerLearnedSkills(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Produces one boxed UID inside a one-element array, mirroring the request decoders.
    /// </summary>
    public static object Box(GmsvRequestOtherPlayerLearnedSkills x)
    {
      return new object[] { Box_CharacterUID(x.targetUID) };
    }
    public static object Box(GmsvRequestOtherPlayerLearnedSkills[] x)
    {
      return x.Select(y => Box_GmsvRequestOtherPlayerLearnedSkills(y)).ToArray();
    }
    public static object Box_GmsvRequestOtherPlayerLearnedSkills(GmsvRequestOtherPlayerLearnedSkills x)
    {
      return new object[] { Box_CharacterUID(x.targetUID) };
    }
    public static object Box_GmsvRequestOtherPlayerLearnedSkills(GmsvRequestOtherPlayerLearnedSkills[] x)
    {
      return x.Select(y => Box_GmsvRequestOtherPlayerLearnedSkills(y)).ToArray();
    }
    /// <summary>
    /// Reads four positions in fixed order: result, total skill points, unassigned skill points,
    /// then the learned skills. Slots 1 and 2 use the same helper, so swapping them would still
    /// decode without error but exchange the two point values.
    /// </summary>
    public static void Unbox(out GmsvReplyOtherPlayerLearnedSkills x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerLearnedSkills();
      var a = o.UnboxArray();
      Unbox_RequestOtherPlayerLearnedSkillsResult(out x.result, a[0]);
      Unbox_SkillPoint(out x.totalSkillPoints, a[1]);
      Unbox_SkillPoint(out x.unassignedSkillPoints, a[2]);
      // Needs at least four decoded elements, since index 3 is read without a length check.
      Unbox_LearnedSkillInstanceRaw(out x.learnts, a[3]);
    }
    public static void Unbox(out GmsvReplyOtherPlayerLearnedSkills[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerLearnedSkills[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerLearnedSkills(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvReplyOtherPlayerLearnedSkills(out GmsvReplyOtherPlayerLearnedSkills x, IDecoded o)
    {
      x = new GmsvReplyOtherPlayerLearnedSkills();
      var a = o.UnboxArray();
      Unbox_RequestOtherPlayerLearnedSkillsResult(out x.result, a[0]);
      Unbox_SkillPoint(out x.totalSkillPoints, a[1]);
      Unbox_SkillPoint(out x.unassignedSkillPoints, a[2]);
      Unbox_LearnedSkillInstanceRaw(out x.learnts, a[3]);
    }
    public static void Unbox_GmsvReplyOtherPlayerLearnedSkills(out GmsvReplyOtherPlayerLearnedSkills[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvReplyOtherPlayerLearnedSkills[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GmsvReplyOtherPlayerLearnedSkills(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Boxes in the order the decoders read: result at index 0, the total at index 1, the
    /// unassigned count at index 2, and the learned skills at index 3.
    /// </summary>
    public static object Box(GmsvReplyOtherPlayerLearnedSkills x)
    {
      return new object[] { Box_RequestOtherPlayerLearnedSkillsResult(x.result), Box_SkillPoint(x.totalSkillPoints), Box_SkillPoint(x.unassignedSkillPoints), Box_LearnedSkillInstanceRaw(x.learnts) };
    }
    /// <summary>
    /// Each reply becomes its own four-element object array inside the outer array, in input order.
    /// </summary>
    public static object Box(GmsvReplyOtherPlayerLearnedSkills[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerLearnedSkills(y)).ToArray();
    }
    public static object Box_GmsvReplyOtherPlayerLearnedSkills(GmsvReplyOtherPlayerLearnedSkills x)
    {
      return new object[] { Box_RequestOtherPlayerLearnedSkillsResult(x.result), Box_SkillPoint(x.totalSkillPoints), Box_SkillPoint(x.unassignedSkillPoints), Box_LearnedSkillInstanceRaw(x.learnts) };
    }
    public static object Box_GmsvReplyOtherPlayerLearnedSkills(GmsvReplyOtherPlayerLearnedSkills[] x)
    {
      return x.Select(y => Box_GmsvReplyOtherPlayerLearnedSkills(y)).ToArray();
    }
    /// <summary>
    /// Reads the commodity list at position 0 and the two rank bounds at positions 1 and 2. Neither
    /// bound is compared with the other here.
    /// </summary>
    public static void Unbox(out GuildRankingReward x, IDecoded o)
    {
      x = new GuildRankingReward();
      var a = o.UnboxArray();
      Unbox_t_Commodity(out x.items, a[0]);
      Unbox_uint(out x.lowerRank, a[1]);
      Unbox_uint(out x.upperRank, a[2]);
    }
    public static void Unbox(out GuildRankingReward[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GuildRankingReward[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GuildRankingReward(out x[i], a[i]);
      }
    }
    public static void Unbox_GuildRankingReward(out GuildRankingReward x, IDecoded o)
    {
      x = new GuildRankingReward();
      var a = o.UnboxArray();
      Unbox_t_Commodity(out x.items, a[0]);
      Unbox_uint(out x.lowerRank, a[1]);
      Unbox_uint(out x.upperRank, a[2]);
    }
    public static void Unbox_GuildRankingReward(out GuildRankingReward[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GuildRankingReward[a.Length];
      for (var i = 0; i < a.Length; ++i)
      {
        Unbox_GuildRankingReward(out x[i], a[i]);
      }
    }
    /// <summary>
    /// A reward with lowerRank 1 and upperRank 10 boxes to {Box_t_Commodity(items), Box_uint(1),
    /// Box_uint(10)}. Unboxing that array reads 1 back from index 1 into lowerRank and 10 from
    /// index 2 into upperRank.
    /// </summary>
    public static object Box(GuildRankingReward x)
    {
      return new object[] { Box_t_Commodity(x.items), Box_uint(x.lowerRank), Box_uint(x.upperRank) };
    }
    /// <summary>
    /// Uses the named single-record boxer for each element and keeps the input order. An empty
    /// input yields an empty array.
    /// </summary>
    public static object Box(GuildRankingReward[] x)
    {
      return x.Select(y => Box_GuildRankingReward(y)).ToArray();
    }
    /// <summary>
    /// Gives the same output as Box(GuildRankingReward) and is the form the array boxer above
    /// calls.
    /// </summary>
    public static object Box_GuildRankingReward(GuildRankingReward x)
    {
      return new object[] { Box_t_Commodity(x.items), Box_uint(x.lowerRank), Box_uint(x.upperRank) };
    }
  }
}
