/*
 * Converts quest-related message objects to and from a positional boxed form, in which each
 * message becomes an object array holding its fields in a fixed order. Unbox reads the slots of an
 * IDecoded array back into a new message, using the same order that Box writes them in. Every
 * message type has two sets of entry points, the overloaded Box/Unbox and the type-named
 * Box_X/Unbox_X, and their bodies are identical. The array variants map element by element through
 * the type-named single-item method, so the two sets must stay in step. Field conversion goes to
 * per-field helpers such as Box_QuestNo and Unbox_AcceptedQuestInfo.
 */
using System.Linq;
namespace SolteRex {
  public static partial class Boxers {
    /// <summary>
    /// Boxes each list entry through the single-item overload of the same name, which resolves by
    /// the element type. The result is an object[] with one boxed entry per input element, in input
    /// order. An empty input gives an empty array, and a null input makes Select throw
    /// ArgumentNullException.
    /// </summary>
    public static object Box_GmsvAcceptedQuestListForCache(GmsvAcceptedQuestListForCache[] x) {
      return x.Select(y => Box_GmsvAcceptedQuestListForCache(y)).ToArray();
    }

    /// <summary>
    /// The message is positional, and slot 0 of the decoded array holds the quest number. Any slots
    /// after the last one read are ignored. If the decoded array has no slot 0, indexing it throws
    /// before the field is set.
    /// </summary>
    public static void Unbox(out GmsvAcceptQuest x, IDecoded o) {
      x = new GmsvAcceptQuest();
      var a = o.UnboxArray();
      // The out target is the field of the freshly created message, so the helper writes the
      // decoded value into it directly.
      Unbox_QuestNo(out x.questNo, a[0]);
    }
    
    /// <summary>
    /// Allocates the result at the decoded length and fills each slot from the matching decoded
    /// element, so an empty decoded array yields an empty message array. The per-element call goes
    /// to the type-named single-item method, not back to this overload.
    /// </summary>
    public static void Unbox(out GmsvAcceptQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAcceptQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAcceptQuest(out x[i], a[i]);
    }
    
    /// <summary>
    /// Same slot layout as the overloaded Unbox. A change to the field order here must also be made
    /// there and in both Box forms, or a round trip will put values in the wrong fields.
    /// </summary>
    public static void Unbox_GmsvAcceptQuest(out GmsvAcceptQuest x, IDecoded o) {
      x = new GmsvAcceptQuest();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
    }
    
    /// <summary>
    /// Type-named twin of the overloaded array Unbox. It delegates each element to the single-item
    /// Unbox_GmsvAcceptQuest.
    /// </summary>
    public static void Unbox_GmsvAcceptQuest(out GmsvAcceptQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAcceptQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAcceptQuest(out x[i], a[i]);
    }
    
    /// <summary>
    /// Writes the quest number into slot 0, which is the slot Unbox reads it back from.
    /// </summary>
    public static object Box(GmsvAcceptQuest x) {
      return new object[] { Box_QuestNo(x.questNo) };
    }

    /// <summary>
    /// Each element becomes its own one-slot object[], so the result is an array of arrays. Three
    /// messages, for example, give an object[] of length 3 whose entries each have length 1.
    /// </summary>
    public static object Box(GmsvAcceptQuest[] x) {
      return x.Select(y => Box_GmsvAcceptQuest(y)).ToArray();
    }

    public static object Box_GmsvAcceptQuest(GmsvAcceptQuest x) {
      return new object[] { Box_QuestNo(x.questNo) };
    }

    public static object Box_GmsvAcceptQuest(GmsvAcceptQuest[] x) {
      return x.Select(y => Box_GmsvAcceptQuest(y)).ToArray();
    }

    /// <summary>
    /// Uses three slots in a fixed order: 0 is the quest number, 1 is the accept result and 2 is
    /// the accepted quest info. A decoded array with fewer than three slots throws on the first
    /// missing index, after the earlier fields have already been filled.
    /// </summary>
    public static void Unbox(out GmsvAcceptQuestReply x, IDecoded o) {
      x = new GmsvAcceptQuestReply();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
      // Slot 1 carries the accept result, so its position must match the second entry written by
      // Box.
      Unbox_AcceptQuestResult(out x.result, a[1]);
      Unbox_AcceptedQuestInfo(out x.questInfo, a[2]);
    }
    
    public static void Unbox(out GmsvAcceptQuestReply[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAcceptQuestReply[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAcceptQuestReply(out x[i], a[i]);
    }
    
    /// <summary>
    /// Type-named copy of the three-slot reader above, so any layout change has to be applied to
    /// both.
    /// </summary>
    public static void Unbox_GmsvAcceptQuestReply(out GmsvAcceptQuestReply x, IDecoded o) {
      x = new GmsvAcceptQuestReply();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
      Unbox_AcceptQuestResult(out x.result, a[1]);
      Unbox_AcceptedQuestInfo(out x.questInfo, a[2]);
    }
    
    public static void Unbox_GmsvAcceptQuestReply(out GmsvAcceptQuestReply[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAcceptQuestReply[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAcceptQuestReply(out x[i], a[i]);
    }
    
    public static object Box(GmsvAcceptQuestReply x) {
      // Builds the three slots in the order Unbox reads them: quest number, result, then quest
      // info.
      return new object[] { Box_QuestNo(x.questNo), Box_AcceptQuestResult(x.result), Box_AcceptedQuestInfo(x.questInfo) };
    }

    public static object Box(GmsvAcceptQuestReply[] x) {
      // Maps each reply through Box_GmsvAcceptQuestReply. An array of two replies, for example,
      // becomes an object[] of two three-slot arrays.
      return x.Select(y => Box_GmsvAcceptQuestReply(y)).ToArray();
    }

    public static object Box_GmsvAcceptQuestReply(GmsvAcceptQuestReply x) {
      return new object[] { Box_QuestNo(x.questNo), Box_AcceptQuestResult(x.result), Box_AcceptedQuestInfo(x.questInfo) };
    }

    public static object Box_GmsvAcceptQuestReply(GmsvAcceptQuestReply[] x) {
      return x.Select(y => Box_GmsvAcceptQuestReply(y)).ToArray();
    }

    /// <summary>
    /// Same single-slot layout as GmsvAcceptQuest, with the quest number at index 0.
    /// </summary>
    public static void Unbox(out GmsvAbandonQuest x, IDecoded o) {
      x = new GmsvAbandonQuest();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
    }
    
    public static void Unbox(out GmsvAbandonQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAbandonQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAbandonQuest(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvAbandonQuest(out GmsvAbandonQuest x, IDecoded o) {
      x = new GmsvAbandonQuest();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
    }
    
    public static void Unbox_GmsvAbandonQuest(out GmsvAbandonQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAbandonQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAbandonQuest(out x[i], a[i]);
    }
    
    /// <summary>
    /// The boxed shape of this message matches GmsvAcceptQuest's. The boxed form alone does not
    /// show which of the two it came from, so the caller has to know the type before it unboxes.
    /// </summary>
    public static object Box(GmsvAbandonQuest x) {
      return new object[] { Box_QuestNo(x.questNo) };
    }

    public static object Box(GmsvAbandonQuest[] x) {
      return x.Select(y => Box_GmsvAbandonQuest(y)).ToArray();
    }

    public static object Box_GmsvAbandonQuest(GmsvAbandonQuest x) {
      return new object[] { Box_QuestNo(x.questNo) };
    }

    public static object Box_GmsvAbandonQuest(GmsvAbandonQuest[] x) {
      return x.Select(y => Box_GmsvAbandonQuest(y)).ToArray();
    }

    /// <summary>
    /// Uses two slots: 0 is the quest number and 1 is the abandon result.
    /// </summary>
    public static void Unbox(out GmsvAbandonQuestReply x, IDecoded o) {
      x = new GmsvAbandonQuestReply();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
      Unbox_AbandonQuestResult(out x.result, a[1]);
    }
    
    public static void Unbox(out GmsvAbandonQuestReply[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAbandonQuestReply[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAbandonQuestReply(out x[i], a[i]);
    }
    
    /// <summary>
    /// Type-named copy of the two-slot reader above. The slot order must match
    /// Box_GmsvAbandonQuestReply.
    /// </summary>
    public static void Unbox_GmsvAbandonQuestReply(out GmsvAbandonQuestReply x, IDecoded o) {
      x = new GmsvAbandonQuestReply();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
      Unbox_AbandonQuestResult(out x.result, a[1]);
    }
    
    public static void Unbox_GmsvAbandonQuestReply(out GmsvAbandonQuestReply[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAbandonQuestReply[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAbandonQuestReply(out x[i], a[i]);
    }
    
    public static object Box(GmsvAbandonQuestReply x) {
      // Writes the quest number and then the abandon result, which matches the indices that Unbox
      // reads.
      return new object[] { Box_QuestNo(x.questNo), Box_AbandonQuestResult(x.result) };
    }

    public static object Box(GmsvAbandonQuestReply[] x) {
      return x.Select(y => Box_GmsvAbandonQuestReply(y)).ToArray();
    }

    public static object Box_GmsvAbandonQuestReply(GmsvAbandonQuestReply x) {
      return new object[] { Box_QuestNo(x.questNo), Box_AbandonQuestResult(x.result) };
    }

    public static object Box_GmsvAbandonQuestReply(GmsvAbandonQuestReply[] x) {
      return x.Select(y => Box_GmsvAbandonQuestReply(y)).ToArray();
    }

    /// <summary>
    /// One slot, with the quest number at index 0, as in the accept and abandon requests.
    /// </summary>
    public static void Unbox(out GmsvReceiveQuestReward x, IDecoded o) {
      x = new GmsvReceiveQuestReward();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
    }
    
    public static void Unbox(out GmsvReceiveQuestReward[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReceiveQuestReward[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvReceiveQuestReward(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvReceiveQuestReward(out GmsvReceiveQuestReward x, IDecoded o) {
      x = new GmsvReceiveQuestReward();
      var a = o.UnboxArray();
      Unbox_QuestNo(out x.questNo, a[0]);
    }
    
    public static void Unbox_GmsvReceiveQuestReward(out GmsvReceiveQuestReward[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReceiveQuestReward[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvReceiveQuestReward(out x[i], a[i]);
    }
    
    public static object Box(GmsvReceiveQuestReward x) {
      return new object[] { Box_QuestNo(x.questNo) };
    }

    public static object Box(GmsvReceiveQuestReward[] x) {
      return x.Select(y => Box_GmsvReceiveQuestReward(y)).ToArray();
    }

    public static object Box_GmsvReceiveQuestReward(GmsvReceiveQuestReward x) {
      return new object[] { Box_QuestNo(x.questNo) };
    }

    public static object Box_GmsvReceiveQuestReward(GmsvReceiveQuestReward[] x) {
      return x.Select(y => Box_GmsvReceiveQuestReward(y)).ToArray();
    }

    /// <summary>
    /// Unlike the other replies, slot 0 here holds quest basic data rather than a quest number, and
    /// slot 1 holds the reward result.
    /// </summary>
    public static void Unbox(out GmsvReceiveQuestRewardReply x, IDecoded o) {
      x = new GmsvReceiveQuestRewardReply();
      var a = o.UnboxArray();
      Unbox_QuestBasicData(out x.data, a[0]);
      Unbox_ReceiveQuestRewardResult(out x.result, a[1]);
    }
    
    public static void Unbox(out GmsvReceiveQuestRewardReply[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReceiveQuestRewardReply[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvReceiveQuestRewardReply(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvReceiveQuestRewardReply(out GmsvReceiveQuestRewardReply x, IDecoded o) {
      x = new GmsvReceiveQuestRewardReply();
      var a = o.UnboxArray();
      // Reads the quest basic data from slot 0 and the reward result from slot 1. The order must
      // match the overloaded Unbox and both Box forms.
      Unbox_QuestBasicData(out x.data, a[0]);
      Unbox_ReceiveQuestRewardResult(out x.result, a[1]);
    }
    
    public static void Unbox_GmsvReceiveQuestRewardReply(out GmsvReceiveQuestRewardReply[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReceiveQuestRewardReply[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvReceiveQuestRewardReply(out x[i], a[i]);
    }
    
    public static object Box(GmsvReceiveQuestRewardReply x) {
      // Boxes the data and then the result, which gives the two-slot layout that Unbox expects.
      return new object[] { Box_QuestBasicData(x.data), Box_ReceiveQuestRewardResult(x.result) };
    }

    public static object Box(GmsvReceiveQuestRewardReply[] x) {
      return x.Select(y => Box_GmsvReceiveQuestRewardReply(y)).ToArray();
    }

    public static object Box_GmsvReceiveQuestRewardReply(GmsvReceiveQuestRewardReply x) {
      return new object[] { Box_QuestBasicData(x.data), Box_ReceiveQuestRewardResult(x.result) };
    }

    public static object Box_GmsvReceiveQuestRewardReply(GmsvReceiveQuestRewardReply[] x) {
      return x.Select(y => Box_GmsvReceiveQuestRewardReply(y)).ToArray();
    }

    /// <summary>
    /// One slot, with the accepted quest info at index 0. Its decoding is handed to
    /// Unbox_AcceptedQuestInfo.
    /// </summary>
    public static void Unbox(out GmsvAcceptedQuest x, IDecoded o) {
      x = new GmsvAcceptedQuest();
      var a = o.UnboxArray();
      Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, a[0]);
    }
    
    public static void Unbox(out GmsvAcceptedQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAcceptedQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAcceptedQuest(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvAcceptedQuest(out GmsvAcceptedQuest x, IDecoded o) {
      x = new GmsvAcceptedQuest();
      var a = o.UnboxArray();
      Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, a[0]);
    }
    
    public static void Unbox_GmsvAcceptedQuest(out GmsvAcceptedQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAcceptedQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAcceptedQuest(out x[i], a[i]);
    }
    
    public static object Box(GmsvAcceptedQuest x) {
      // Wraps the boxed quest info in a one-element array so that it matches the positional read
      // at index 0.
      return new object[] { Box_AcceptedQuestInfo(x.acceptedQuestInfo) };
    }

    public static object Box(GmsvAcceptedQuest[] x) {
      return x.Select(y => Box_GmsvAcceptedQuest(y)).ToArray();
    }

    public static object Box_GmsvAcceptedQuest(GmsvAcceptedQuest x) {
      return new object[] { Box_AcceptedQuestInfo(x.acceptedQuestInfo) };
    }

    public static object Box_GmsvAcceptedQuest(GmsvAcceptedQuest[] x) {
      return x.Select(y => Box_GmsvAcceptedQuest(y)).ToArray();
    }

    /// <summary>
    /// Has the same one-slot layout as GmsvAcceptedQuest, so the boxed forms of the two messages
    /// cannot be told apart by shape.
    /// </summary>
    public static void Unbox(out GmsvAutoAcceptedQuest x, IDecoded o) {
      x = new GmsvAutoAcceptedQuest();
      var a = o.UnboxArray();
      Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, a[0]);
    }
    
    public static void Unbox(out GmsvAutoAcceptedQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAutoAcceptedQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAutoAcceptedQuest(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvAutoAcceptedQuest(out GmsvAutoAcceptedQuest x, IDecoded o) {
      x = new GmsvAutoAcceptedQuest();
      var a = o.UnboxArray();
      Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, a[0]);
    }
    
    public static void Unbox_GmsvAutoAcceptedQuest(out GmsvAutoAcceptedQuest[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAutoAcceptedQuest[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAutoAcceptedQuest(out x[i], a[i]);
    }
    
    public static object Box(GmsvAutoAcceptedQuest x) {
      return new object[] { Box_AcceptedQuestInfo(x.acceptedQuestInfo) };
    }

    public static object Box(GmsvAutoAcceptedQuest[] x) {
      return x.Select(y => Box_GmsvAutoAcceptedQuest(y)).ToArray();
    }

    public static object Box_GmsvAutoAcceptedQuest(GmsvAutoAcceptedQuest x) {
      return new object[] { Box_AcceptedQuestInfo(x.acceptedQuestInfo) };
    }

    public static object Box_GmsvAutoAcceptedQuest(GmsvAutoAcceptedQuest[] x) {
      return x.Select(y => Box_GmsvAutoAcceptedQuest(y)).ToArray();
    }

    /// <summary>
    /// Slot 0 is decoded into acceptedQuestInfos. The compiler chooses the Unbox_AcceptedQuestInfo
    /// overload from the type of that field.
    /// </summary>
    public static void Unbox(out GmsvAutoAcceptedQuests x, IDecoded o) {
      x = new GmsvAutoAcceptedQuests();
      var a = o.UnboxArray();
      Unbox_AcceptedQuestInfo(out x.acceptedQuestInfos, a[0]);
    }
    
    public static void Unbox(out GmsvAutoAcceptedQuests[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAutoAcceptedQuests[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAutoAcceptedQuests(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvAutoAcceptedQuests(out GmsvAutoAcceptedQuests x, IDecoded o) {
      x = new GmsvAutoAcceptedQuests();
      var a = o.UnboxArray();
      Unbox_AcceptedQuestInfo(out x.acceptedQuestInfos, a[0]);
    }
    
    public static void Unbox_GmsvAutoAcceptedQuests(out GmsvAutoAcceptedQuests[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvAutoAcceptedQuests[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvAutoAcceptedQuests(out x[i], a[i]);
    }
    
    public static object Box(GmsvAutoAcceptedQuests x) {
      // The whole acceptedQuestInfos value goes into the single slot 0. The Box_AcceptedQuestInfo
      // overload used is chosen by the field's type.
      return new object[] { Box_AcceptedQuestInfo(x.acceptedQuestInfos) };
    }

    public static object Box(GmsvAutoAcceptedQuests[] x) {
      return x.Select(y => Box_GmsvAutoAcceptedQuests(y)).ToArray();
    }

    public static object Box_GmsvAutoAcceptedQuests(GmsvAutoAcceptedQuests x) {
      return new object[] { Box_AcceptedQuestInfo(x.acceptedQuestInfos) };
    }

    public static object Box_GmsvAutoAcceptedQuests(GmsvAutoAcceptedQuests[] x) {
      return x.Select(y => Box_GmsvAutoAcceptedQuests(y)).ToArray();
    }

    /// <summary>
    /// One slot, with the quest clear flag read as a ulong from index 0.
    /// </summary>
    public static void Unbox(out GmsvQuestClearFlagNotify x, IDecoded o) {
      x = new GmsvQuestClearFlagNotify();
      var a = o.UnboxArray();
      Unbox_ulong(out x.questClearFlag, a[0]);
    }
    
    public static void Unbox(out GmsvQuestClearFlagNotify[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvQuestClearFlagNotify[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvQuestClearFlagNotify(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvQuestClearFlagNotify(out GmsvQuestClearFlagNotify x, IDecoded o) {
      x = new GmsvQuestClearFlagNotify();
      var a = o.UnboxArray();
      Unbox_ulong(out x.questClearFlag, a[0]);
    }
    
    public static void Unbox_GmsvQuestClearFlagNotify(out GmsvQuestClearFlagNotify[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvQuestClearFlagNotify[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvQuestClearFlagNotify(out x[i], a[i]);
    }
    
    /// <summary>
    /// Boxes the clear flag through Box_ulong into slot 0.
    /// </summary>
    public static object Box(GmsvQuestClearFlagNotify x) {
      return new object[] { Box_ulong(x.questClearFlag) };
    }

    public static object Box(GmsvQuestClearFlagNotify[] x) {
      return x.Select(y => Box_GmsvQuestClearFlagNotify(y)).ToArray();
    }

    public static object Box_GmsvQuestClearFlagNotify(GmsvQuestClearFlagNotify x) {
      return new object[] { Box_ulong(x.questClearFlag) };
    }

    public static object Box_GmsvQuestClearFlagNotify(GmsvQuestClearFlagNotify[] x) {
      return x.Select(y => Box_GmsvQuestClearFlagNotify(y)).ToArray();
    }

    /// <summary>
    /// This message has no fields. The decoded value is still read as an array and the result is
    /// discarded, which matches the empty array that Box produces.
    /// </summary>
    public static void Unbox(out GmsvQuestClearFlagRequestForCache x, IDecoded o) {
      x = new GmsvQuestClearFlagRequestForCache();
      // The returned slots are not used, so any content in the decoded array is ignored.
      o.UnboxArray();
    }
    
    public static void Unbox(out GmsvQuestClearFlagRequestForCache[] x, IDecoded o) {
      // The decoded length sets how many empty messages are created. A decoded array of four
      // elements, for example, gives four new instances.
      var a = o.UnboxArray();
      x = new GmsvQuestClearFlagRequestForCache[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvQuestClearFlagRequestForCache(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvQuestClearFlagRequestForCache(out GmsvQuestClearFlagRequestForCache x, IDecoded o) {
      x = new GmsvQuestClearFlagRequestForCache();
      o.UnboxArray();
    }
    
    public static void Unbox_GmsvQuestClearFlagRequestForCache(out GmsvQuestClearFlagRequestForCache[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvQuestClearFlagRequestForCache[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvQuestClearFlagRequestForCache(out x[i], a[i]);
    }
    
    public static object Box(GmsvQuestClearFlagRequestForCache x) {
      // An empty object[] is the boxed form of a message with no fields, and Unbox reads it back
      // without touching any slot.
      return new object[] {  };
    }

    public static object Box(GmsvQuestClearFlagRequestForCache[] x) {
      // Each element boxes to an empty array, so n messages give an object[] of n empty arrays.
      return x.Select(y => Box_GmsvQuestClearFlagRequestForCache(y)).ToArray();
    }

    public static object Box_GmsvQuestClearFlagRequestForCache(GmsvQuestClearFlagRequestForCache x) {
      return new object[] {  };
    }

    public static object Box_GmsvQuestClearFlagRequestForCache(GmsvQuestClearFlagRequestForCache[] x) {
      return x.Select(y => Box_GmsvQuestClearFlagRequestForCache(y)).ToArray();
    }

    /// <summary>
    /// Same single-ulong layout as GmsvQuestClearFlagNotify, with the flag at slot 0.
    /// </summary>
    public static void Unbox(out GmsvQuestClearFlagForCache x, IDecoded o) {
      x = new GmsvQuestClearFlagForCache();
      var a = o.UnboxArray();
      Unbox_ulong(out x.questClearFlag, a[0]);
    }
    
    public static void Unbox(out GmsvQuestClearFlagForCache[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvQuestClearFlagForCache[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvQuestClearFlagForCache(out x[i], a[i]);
    }
    
    public static void Unbox_GmsvQuestClearFlagForCache(out GmsvQuestClearFlagForCache x, IDecoded o) {
      x = new GmsvQuestClearFlagForCache();
      var a = o.UnboxArray();
      Unbox_ulong(out x.questClearFlag, a[0]);
    }
    
    public static void Unbox_GmsvQuestClearFlagForCache(out GmsvQuestClearFlagForCache[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvQuestClearFlagForCache[a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_GmsvQuestClearFlagForCache(out x[i], a[i]);
    }
    
    /// <summary>
    /// Boxes the flag the same way as the notify message, so their boxed forms match in shape.
    /// </summary>
    public static object Box(GmsvQuestClearFlagForCache x) {
      return new object[] { Box_ulong(x.questClearFlag) };
    }

    public static object Box(GmsvQuestClearFlagForCache[] x) {
      return x.Select(y => Box_GmsvQuestClearFlagForCache(y)).ToArray();
    }

    public static object Box_GmsvQuestClearFlagForCache(GmsvQuestClearFlagForCache x) {
      return new object[] { Box_ulong(x.questClearFlag) };
    }

    public static object Box_GmsvQuestClearFlagForCache(GmsvQuestClearFlagForCache[] x) {
      return x.Select(y => Box_GmsvQuestClearFlagForCache(y)).ToArray();
    }

    /// <summary>
    /// One slot, with the accepted quest info at index 0 decoded through Unbox_AcceptedQuestInfo.
    /// </summary>
    public static void Unbox(out GmsvUpdateAcceptedQuestInfoNotify x, IDecoded o) {
      x = new GmsvUpdateAcceptedQuestInfoNotify();
      var a = o.UnboxArray();
      Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, a[0]);
    }
  }
}
