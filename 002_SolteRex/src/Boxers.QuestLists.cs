/*
 * Converts quest records and quest-list messages to and from a positional form. Each Box method
 * turns an instance into an object array whose slots hold its boxed fields in a fixed order. Each
 * Unbox method reads an IDecoded value as an array and fills a new instance from those slots by
 * index. Array forms map element by element, and nested records recurse through the same helpers:
 * an AcceptedQuestInfo boxes its QuestBasicData, which boxes a ServerTime. Types appear both as
 * overloads and as name-suffixed twins with the same bodies, and for a round trip to hold, each
 * Box slot order must match the indices its Unbox reads.
 */
using System;
using System.Linq;


namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Packs the header as a two-slot array, magic number in slot 0 and the boxed quest data in
		/// slot 1.
		/// </summary>
		public static object Box(CQuestDataHeaderCli x) {
			return new object[]{
				Box_uint(x.magicNo) , 
				Box_CQuestDataCli(x.questData) , 
			};
		}

		/// <summary>
		/// Boxes each header in input order through the named single form. An empty input gives an
		/// empty object array, and a null array makes Select throw ArgumentNullException.
		/// </summary>
		public static object Box(CQuestDataHeaderCli[] x) {
			return x.Select(y =>
			Box_CQuestDataHeaderCli(y)
			).ToArray();
		}

		/// <summary>
		/// The array forms call this twin rather than the overload, so a change to the header
		/// layout has to be made in both.
		/// </summary>
		public static object Box_CQuestDataHeaderCli(CQuestDataHeaderCli x) {
			return new object[]{
				Box_uint(x.magicNo) , 
				Box_CQuestDataCli(x.questData) , 
			};
		}

		/// <summary>
		/// Produces one two-slot array per header, in the same order as the input.
		/// </summary>
		public static object Box_CQuestDataHeaderCli(CQuestDataHeaderCli[] x) {
			return x.Select(y =>
			Box_CQuestDataHeaderCli(y)
			).ToArray();
		}


		/// <summary>
		/// Slots are read by position: 0 is money, 1 commodity, 2 quest number and 3 limit time.
		/// Entries past index 3 are ignored, and a list shorter than four fails when it indexes
		/// past its end. Because the fields are passed as out arguments, they must stay fields and
		/// cannot become properties.
		/// </summary>
		public static void Unbox(out QuestBasicData x, IDecoded o) {
			x = new QuestBasicData();
			var es = o.UnboxArray();
			Unbox_uint(out x.rewardMoney, es[0]);
			Unbox_t_Commodity(out x.rewardCommodity, es[1]);
			Unbox_QuestNo(out x.questNo, es[2]);
			Unbox_ServerTime(out x.limitTime, es[3]);
		}

		/// <summary>
		/// Sizes the result from the decoded list and decodes entry i into element i with the
		/// single-record form. Three entries give a three-element array, and an empty list gives an
		/// empty array.
		/// </summary>
		public static void Unbox(out QuestBasicData[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new QuestBasicData[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_QuestBasicData(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Same four-slot reading as the overload above. The array forms and every message type
		/// that embeds quest data go through this name, so its indices must keep matching
		/// Box_QuestBasicData.
		/// </summary>
		public static void Unbox_QuestBasicData(out QuestBasicData x, IDecoded o) {
			x = new QuestBasicData();
			var es = o.UnboxArray();
			Unbox_uint(out x.rewardMoney, es[0]);
			Unbox_t_Commodity(out x.rewardCommodity, es[1]);
			Unbox_QuestNo(out x.questNo, es[2]);
			Unbox_ServerTime(out x.limitTime, es[3]);
		}

		/// <summary>
		/// Twin of the array overload. Message Unbox methods that pass a field to
		/// Unbox_QuestBasicData get this form or the single-record form, depending on the declared
		/// type of that field.
		/// </summary>
		public static void Unbox_QuestBasicData(out QuestBasicData[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new QuestBasicData[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_QuestBasicData(out x[i], es[i]);
			}
		}


		/// <summary>
		/// The slot order money, commodity, quest number, limit time is the order the Unbox forms
		/// index by. Reordering one side without the other silently swaps fields on a round trip.
		/// </summary>
		public static object Box(QuestBasicData x) {
			return new object[]{
				Box_uint(x.rewardMoney) , 
				Box_t_Commodity(x.rewardCommodity) , 
				Box_QuestNo(x.questNo) , 
				Box_ServerTime(x.limitTime) , 
			};
		}

		/// <summary>
		/// Boxes each record into its own four-slot array, so two records become an array of two
		/// such arrays.
		/// </summary>
		public static object Box(QuestBasicData[] x) {
			return x.Select(y =>
			Box_QuestBasicData(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above. The array forms and the message boxers in this file call
		/// this name, so layout changes belong here as well.
		/// </summary>
		public static object Box_QuestBasicData(QuestBasicData x) {
			return new object[]{
				Box_uint(x.rewardMoney) , 
				Box_t_Commodity(x.rewardCommodity) , 
				Box_QuestNo(x.questNo) , 
				Box_ServerTime(x.limitTime) , 
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload. An empty input gives an empty object array.
		/// </summary>
		public static object Box_QuestBasicData(QuestBasicData[] x) {
			return x.Select(y =>
			Box_QuestBasicData(y)
			).ToArray();
		}


		/// <summary>
		/// The request has no fields, so the result is a new default instance and no slot of the
		/// decoded list is read.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListRequest x, IDecoded o) {
			x = new GmsvAcceptableQuestListRequest();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// One default request per decoded entry, so the result length always equals the entry
		/// count.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListRequest[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListRequest[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListRequest(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the field-less request decoder above.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListRequest(out GmsvAcceptableQuestListRequest x, IDecoded o) {
			x = new GmsvAcceptableQuestListRequest();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListRequest(out GmsvAcceptableQuestListRequest[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListRequest[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListRequest(out x[i], es[i]);
			}
		}


		/// <summary>
		/// A field-less request boxes to an empty object array.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListRequest x) {
			return new object[]{
			};
		}

		/// <summary>
		/// n requests box to n empty arrays, so only the count survives the round trip.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListRequest[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListRequest(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the empty-array boxer above.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListRequest(GmsvAcceptableQuestListRequest x) {
			return new object[]{
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListRequest(GmsvAcceptableQuestListRequest[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListRequest(y)
			).ToArray();
		}


		/// <summary>
		/// Reads only slot 0 into acceptableQuestNoList. Overload resolution on that field's
		/// declared type decides whether the single or the array quest-data decoder runs.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListReply x, IDecoded o) {
			x = new GmsvAcceptableQuestListReply();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.acceptableQuestNoList, es[0]);
		}

		/// <summary>
		/// Decodes each entry as a one-slot reply.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListReply[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListReply[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListReply(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the overload above, and the form the array decoders call.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListReply(out GmsvAcceptableQuestListReply x, IDecoded o) {
			x = new GmsvAcceptableQuestListReply();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.acceptableQuestNoList, es[0]);
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListReply(out GmsvAcceptableQuestListReply[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListReply[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListReply(out x[i], es[i]);
			}
		}


		/// <summary>
		/// One-slot layout matching the Unbox forms: slot 0 holds the boxed quest list.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListReply x) {
			return new object[]{
				Box_QuestBasicData(x.acceptableQuestNoList) , 
			};
		}

		/// <summary>
		/// Each reply becomes its own one-element array.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListReply[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListReply(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above, and the form the array boxers call.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListReply(GmsvAcceptableQuestListReply x) {
			return new object[]{
				Box_QuestBasicData(x.acceptableQuestNoList) , 
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListReply(GmsvAcceptableQuestListReply[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListReply(y)
			).ToArray();
		}


		/// <summary>
		/// Slot 0 is the current step and slot 1 the condition count. The count is stored as a
		/// ushort, so it ranges from 0 to 65535.
		/// </summary>
		public static void Unbox(out CurrentQuestCondition x, IDecoded o) {
			x = new CurrentQuestCondition();
			var es = o.UnboxArray();
			Unbox_QuestStep(out x.currentStep, es[0]);
			Unbox_ushort(out x.conditionCount, es[1]);
		}

		/// <summary>
		/// Decodes each entry as a two-slot condition.
		/// </summary>
		public static void Unbox(out CurrentQuestCondition[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new CurrentQuestCondition[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_CurrentQuestCondition(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the overload above. AcceptedQuestInfo decoding reaches conditions through this
		/// name.
		/// </summary>
		public static void Unbox_CurrentQuestCondition(out CurrentQuestCondition x, IDecoded o) {
			x = new CurrentQuestCondition();
			var es = o.UnboxArray();
			Unbox_QuestStep(out x.currentStep, es[0]);
			Unbox_ushort(out x.conditionCount, es[1]);
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_CurrentQuestCondition(out CurrentQuestCondition[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new CurrentQuestCondition[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_CurrentQuestCondition(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Two slots, step then count, matching the indices the Unbox forms read.
		/// </summary>
		public static object Box(CurrentQuestCondition x) {
			return new object[]{
				Box_QuestStep(x.currentStep) , 
				Box_ushort(x.conditionCount) , 
			};
		}

		/// <summary>
		/// Each condition becomes its own two-slot array.
		/// </summary>
		public static object Box(CurrentQuestCondition[] x) {
			return x.Select(y =>
			Box_CurrentQuestCondition(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above. The AcceptedQuestInfo boxers call this name.
		/// </summary>
		public static object Box_CurrentQuestCondition(CurrentQuestCondition x) {
			return new object[]{
				Box_QuestStep(x.currentStep) , 
				Box_ushort(x.conditionCount) , 
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_CurrentQuestCondition(CurrentQuestCondition[] x) {
			return x.Select(y =>
			Box_CurrentQuestCondition(y)
			).ToArray();
		}


		/// <summary>
		/// Reads three nested slots: 0 is the basic data, itself a four-slot record; 1 is the
		/// state; 2 is the current condition, a two-slot record. A well-formed entry is therefore
		/// an array of three whose first and last entries are arrays of four and two.
		/// </summary>
		public static void Unbox(out AcceptedQuestInfo x, IDecoded o) {
			x = new AcceptedQuestInfo();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.data, es[0]);
			Unbox_QuestState(out x.questState, es[1]);
			Unbox_CurrentQuestCondition(out x.currentCondition, es[2]);
		}

		/// <summary>
		/// Decodes each entry as a three-slot accepted-quest record.
		/// </summary>
		public static void Unbox(out AcceptedQuestInfo[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new AcceptedQuestInfo[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_AcceptedQuestInfo(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the overload above. GmsvAcceptedQuestForCache decoding depends on this name.
		/// </summary>
		public static void Unbox_AcceptedQuestInfo(out AcceptedQuestInfo x, IDecoded o) {
			x = new AcceptedQuestInfo();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.data, es[0]);
			Unbox_QuestState(out x.questState, es[1]);
			Unbox_CurrentQuestCondition(out x.currentCondition, es[2]);
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_AcceptedQuestInfo(out AcceptedQuestInfo[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new AcceptedQuestInfo[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_AcceptedQuestInfo(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Builds the same three-slot nesting the Unbox forms expect, recursing into the basic-data
		/// and condition boxers.
		/// </summary>
		public static object Box(AcceptedQuestInfo x) {
			return new object[]{
				Box_QuestBasicData(x.data) , 
				Box_QuestState(x.questState) , 
				Box_CurrentQuestCondition(x.currentCondition) , 
			};
		}

		/// <summary>
		/// Each record becomes its own nested three-slot array.
		/// </summary>
		public static object Box(AcceptedQuestInfo[] x) {
			return x.Select(y =>
			Box_AcceptedQuestInfo(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above, called by the array boxers and by GmsvAcceptedQuestForCache.
		/// </summary>
		public static object Box_AcceptedQuestInfo(AcceptedQuestInfo x) {
			return new object[]{
				Box_QuestBasicData(x.data) , 
				Box_QuestState(x.questState) , 
				Box_CurrentQuestCondition(x.currentCondition) , 
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_AcceptedQuestInfo(AcceptedQuestInfo[] x) {
			return x.Select(y =>
			Box_AcceptedQuestInfo(y)
			).ToArray();
		}


		/// <summary>
		/// Like the other request types, it has no fields, so decoding gives a default instance
		/// whatever the list holds.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListRequestForCache x, IDecoded o) {
			x = new GmsvAcceptableQuestListRequestForCache();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// One default instance per decoded entry.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListRequestForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListRequestForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListRequestForCache(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the field-less decoder above.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListRequestForCache(out GmsvAcceptableQuestListRequestForCache x, IDecoded o) {
			x = new GmsvAcceptableQuestListRequestForCache();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListRequestForCache(out GmsvAcceptableQuestListRequestForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListRequestForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListRequestForCache(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Boxes to an empty object array, the same as the non-cache request.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListRequestForCache x) {
			return new object[]{
			};
		}

		/// <summary>
		/// n requests give n empty arrays.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListRequestForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListRequestForCache(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the empty-array boxer above.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListRequestForCache(GmsvAcceptableQuestListRequestForCache x) {
			return new object[]{
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListRequestForCache(GmsvAcceptableQuestListRequestForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListRequestForCache(y)
			).ToArray();
		}


		/// <summary>
		/// Same one-slot shape as GmsvAcceptableQuestListReply. The boxed data alone cannot tell
		/// the two apart; only the method called does.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListForCache x, IDecoded o) {
			x = new GmsvAcceptableQuestListForCache();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.acceptableQuestNoList, es[0]);
		}

		/// <summary>
		/// Decodes each entry as a one-slot list.
		/// </summary>
		public static void Unbox(out GmsvAcceptableQuestListForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListForCache(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the overload above, and the form the array decoders call.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListForCache(out GmsvAcceptableQuestListForCache x, IDecoded o) {
			x = new GmsvAcceptableQuestListForCache();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.acceptableQuestNoList, es[0]);
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptableQuestListForCache(out GmsvAcceptableQuestListForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptableQuestListForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptableQuestListForCache(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Slot 0 holds the boxed quest list, mirroring the Unbox forms.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListForCache x) {
			return new object[]{
				Box_QuestBasicData(x.acceptableQuestNoList) , 
			};
		}

		/// <summary>
		/// Each list becomes its own one-element array.
		/// </summary>
		public static object Box(GmsvAcceptableQuestListForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListForCache(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above, and the form the array boxers call.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListForCache(GmsvAcceptableQuestListForCache x) {
			return new object[]{
				Box_QuestBasicData(x.acceptableQuestNoList) , 
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptableQuestListForCache(GmsvAcceptableQuestListForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptableQuestListForCache(y)
			).ToArray();
		}


		/// <summary>
		/// A field-less request: the result is a new default instance and no slot is read.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestListRequest x, IDecoded o) {
			x = new GmsvAcceptedQuestListRequest();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// One default request per decoded entry.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestListRequest[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestListRequest[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestListRequest(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the field-less decoder above.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestListRequest(out GmsvAcceptedQuestListRequest x, IDecoded o) {
			x = new GmsvAcceptedQuestListRequest();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestListRequest(out GmsvAcceptedQuestListRequest[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestListRequest[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestListRequest(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Boxes to an empty object array.
		/// </summary>
		public static object Box(GmsvAcceptedQuestListRequest x) {
			return new object[]{
			};
		}

		/// <summary>
		/// n requests give n empty arrays.
		/// </summary>
		public static object Box(GmsvAcceptedQuestListRequest[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestListRequest(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the empty-array boxer above.
		/// </summary>
		public static object Box_GmsvAcceptedQuestListRequest(GmsvAcceptedQuestListRequest x) {
			return new object[]{
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptedQuestListRequest(GmsvAcceptedQuestListRequest[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestListRequest(y)
			).ToArray();
		}


		/// <summary>
		/// Slot 0 fills the capitalized AcceptedQuestList field through the quest-data decoder that
		/// its declared type selects.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestList x, IDecoded o) {
			x = new GmsvAcceptedQuestList();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.AcceptedQuestList, es[0]);
		}

		/// <summary>
		/// Decodes each entry as a one-slot accepted list.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestList[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestList[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestList(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the overload above, and the form the array decoders call.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestList(out GmsvAcceptedQuestList x, IDecoded o) {
			x = new GmsvAcceptedQuestList();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.AcceptedQuestList, es[0]);
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestList(out GmsvAcceptedQuestList[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestList[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestList(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Single slot holding the boxed accepted list, in the position the Unbox forms read.
		/// </summary>
		public static object Box(GmsvAcceptedQuestList x) {
			return new object[]{
				Box_QuestBasicData(x.AcceptedQuestList) , 
			};
		}

		/// <summary>
		/// Each list becomes its own one-element array.
		/// </summary>
		public static object Box(GmsvAcceptedQuestList[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestList(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above, and the form the array boxers call.
		/// </summary>
		public static object Box_GmsvAcceptedQuestList(GmsvAcceptedQuestList x) {
			return new object[]{
				Box_QuestBasicData(x.AcceptedQuestList) , 
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptedQuestList(GmsvAcceptedQuestList[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestList(y)
			).ToArray();
		}


		/// <summary>
		/// A field-less request: the result is a new default instance whatever the decoded list
		/// holds.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestListRequestForCache x, IDecoded o) {
			x = new GmsvAcceptedQuestListRequestForCache();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// One default request per decoded entry.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestListRequestForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestListRequestForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestListRequestForCache(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the field-less decoder above.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestListRequestForCache(out GmsvAcceptedQuestListRequestForCache x, IDecoded o) {
			x = new GmsvAcceptedQuestListRequestForCache();
			var es = o.UnboxArray();
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestListRequestForCache(out GmsvAcceptedQuestListRequestForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestListRequestForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestListRequestForCache(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Boxes to an empty object array.
		/// </summary>
		public static object Box(GmsvAcceptedQuestListRequestForCache x) {
			return new object[]{
			};
		}

		/// <summary>
		/// n requests give n empty arrays.
		/// </summary>
		public static object Box(GmsvAcceptedQuestListRequestForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestListRequestForCache(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the empty-array boxer above.
		/// </summary>
		public static object Box_GmsvAcceptedQuestListRequestForCache(GmsvAcceptedQuestListRequestForCache x) {
			return new object[]{
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptedQuestListRequestForCache(GmsvAcceptedQuestListRequestForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestListRequestForCache(y)
			).ToArray();
		}


		/// <summary>
		/// Wraps one accepted-quest record in slot 0, so a well-formed entry is a one-element array
		/// holding the three-slot AcceptedQuestInfo array.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestForCache x, IDecoded o) {
			x = new GmsvAcceptedQuestForCache();
			var es = o.UnboxArray();
			Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, es[0]);
		}

		/// <summary>
		/// Decodes each entry as a one-slot wrapper.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestForCache(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the overload above, and the form the array decoders call.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestForCache(out GmsvAcceptedQuestForCache x, IDecoded o) {
			x = new GmsvAcceptedQuestForCache();
			var es = o.UnboxArray();
			Unbox_AcceptedQuestInfo(out x.acceptedQuestInfo, es[0]);
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestForCache(out GmsvAcceptedQuestForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestForCache(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Boxes the wrapped record into slot 0, nesting its three-slot form one level deeper.
		/// </summary>
		public static object Box(GmsvAcceptedQuestForCache x) {
			return new object[]{
				Box_AcceptedQuestInfo(x.acceptedQuestInfo) , 
			};
		}

		/// <summary>
		/// Each wrapper becomes its own one-element array.
		/// </summary>
		public static object Box(GmsvAcceptedQuestForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestForCache(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above, and the form the array boxers call.
		/// </summary>
		public static object Box_GmsvAcceptedQuestForCache(GmsvAcceptedQuestForCache x) {
			return new object[]{
				Box_AcceptedQuestInfo(x.acceptedQuestInfo) , 
			};
		}

		/// <summary>
		/// Element-wise twin of the array overload.
		/// </summary>
		public static object Box_GmsvAcceptedQuestForCache(GmsvAcceptedQuestForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestForCache(y)
			).ToArray();
		}


		/// <summary>
		/// Same shape as GmsvAcceptedQuestList: one slot of quest data into AcceptedQuestList.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestListForCache x, IDecoded o) {
			x = new GmsvAcceptedQuestListForCache();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.AcceptedQuestList, es[0]);
		}

		/// <summary>
		/// Decodes each entry as a one-slot accepted list.
		/// </summary>
		public static void Unbox(out GmsvAcceptedQuestListForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestListForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestListForCache(out x[i], es[i]);
			}
		}

		/// <summary>
		/// Twin of the overload above, and the form the array decoders call.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestListForCache(out GmsvAcceptedQuestListForCache x, IDecoded o) {
			x = new GmsvAcceptedQuestListForCache();
			var es = o.UnboxArray();
			Unbox_QuestBasicData(out x.AcceptedQuestList, es[0]);
		}

		/// <summary>
		/// Maps entry i to element i through the named single form.
		/// </summary>
		public static void Unbox_GmsvAcceptedQuestListForCache(out GmsvAcceptedQuestListForCache[] x, IDecoded o) {
			var es = o.UnboxArray();
			x = new GmsvAcceptedQuestListForCache[es.Length];
			for (int i = 0; i < es.Length; i++) {
				Unbox_GmsvAcceptedQuestListForCache(out x[i], es[i]);
			}
		}


		/// <summary>
		/// Slot 0 holds the boxed accepted list, matching the index the Unbox forms read.
		/// </summary>
		public static object Box(GmsvAcceptedQuestListForCache x) {
			return new object[]{
				Box_QuestBasicData(x.AcceptedQuestList) , 
			};
		}

		/// <summary>
		/// Boxes each list through the named single form below, so both single forms need the same
		/// layout.
		/// </summary>
		public static object Box(GmsvAcceptedQuestListForCache[] x) {
			return x.Select(y =>
			Box_GmsvAcceptedQuestListForCache(y)
			).ToArray();
		}

		/// <summary>
		/// Twin of the overload above, and the form the array overload calls.
		/// </summary>
		public static object Box_GmsvAcceptedQuestListForCache(GmsvAcceptedQuestListForCache x) {
			return new object[]{
				Box_QuestBasicData(x.AcceptedQuestList) , 
			};
		}
	}
}
