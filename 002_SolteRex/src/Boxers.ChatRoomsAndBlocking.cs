/*
 * Converts chat-room and chat-blocking messages to and from a positional form. Each Box method
 * turns one message into an Object[] that holds its fields in a fixed order. Each Unbox method
 * reads an IDecoded value as an array and assigns the fields back by index. Field converters for
 * CharacterUID, message, room number and bool values do the per-field work. Array overloads map
 * element by element through the single-message Box_ or Unbox_ method, so a list of messages
 * becomes a nested array. For types that have both directions, Box and Unbox must agree on field
 * order, or a round trip puts values in the wrong fields.
 */
using System;
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Each message becomes its own two-element array, so a batch of three results boxes to an
		/// Object[] of three Object[] items. An empty input gives an empty array. Select on a null
		/// array throws ArgumentNullException before any element is read.
		/// </summary>
		public static Object Box(GmClItemChatResult[] x)
		{
			return x.Select(y => Box_GmClItemChatResult(y)).ToArray();
		}

		/// <summary>
		/// Element 0 holds the receiver's CharacterUID and element 1 holds the item message. A
		/// decoder for this shape must read them at those indexes.
		/// </summary>
		public static Object Box_GmClItemChatResult(GmClItemChatResult x)
		{
			return new Object[] {
				Box_CharacterUID(x.recieveCUID),
				Box_ItemMessage(x.message)
			};
		}

		/// <summary>
		/// Same body as Box over the same array type. Overload resolution on the argument type
		/// picks this array version over the single-message one.
		/// </summary>
		public static Object Box_GmClItemChatResult(GmClItemChatResult[] x)
		{
			return x.Select(y => Box_GmClItemChatResult(y)).ToArray();
		}

		/// <summary>
		/// Reads the value as an array and fills fields by position: element 0 goes to recieveCUID
		/// and element 1 to message. An array with fewer than two elements makes the index access
		/// throw, and elements past index 1 are ignored.
		/// </summary>
		public static void Unbox(out GmClSystemChatResult x, IDecoded o)
		{
			// A fresh instance is created before any field is decoded, because the out arguments
			// below write into this instance's fields.
			x = new GmClSystemChatResult();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.recieveCUID, elements[0]);
			Unbox_SystemMessage(out x.message, elements[1]);
		}

		/// <summary>
		/// The result array has exactly as many slots as the decoded array has elements, and slot i
		/// is decoded from element i, so order is kept. Zero elements yields an empty array rather
		/// than null.
		/// </summary>
		public static void Unbox(out GmClSystemChatResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmClSystemChatResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmClSystemChatResult(out x[i], elements[i]);
		}

		/// <summary>
		/// Identical to the unsuffixed Unbox for this type, and the array overloads call this
		/// suffixed form. A change to the field layout must be made in both bodies.
		/// </summary>
		public static void Unbox_GmClSystemChatResult(out GmClSystemChatResult x, IDecoded o)
		{
			x = new GmClSystemChatResult();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.recieveCUID, elements[0]);
			Unbox_SystemMessage(out x.message, elements[1]);
		}

		/// <summary>
		/// Each element must itself decode as an array, because the single-message overload calls
		/// UnboxArray on it again. The value is therefore a list of lists.
		/// </summary>
		public static void Unbox_GmClSystemChatResult(out GmClSystemChatResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmClSystemChatResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmClSystemChatResult(out x[i], elements[i]);
		}

		/// <summary>
		/// Mirrors Unbox_GmClSystemChatResult: the CUID goes first and the system message second,
		/// matching the indexes the decoder reads.
		/// </summary>
		public static Object Box(GmClSystemChatResult x)
		{
			return new Object[] {
				Box_CharacterUID(x.recieveCUID),
				Box_SystemMessage(x.message)
			};
		}

		/// <summary>
		/// Delegates each element to Box_GmClSystemChatResult, not to the unsuffixed Box, so that
		/// method's body defines the boxed shape of each list item.
		/// </summary>
		public static Object Box(GmClSystemChatResult[] x)
		{
			return x.Select(y => Box_GmClSystemChatResult(y)).ToArray();
		}

		public static Object Box_GmClSystemChatResult(GmClSystemChatResult x)
		{
			return new Object[] {
				Box_CharacterUID(x.recieveCUID),
				Box_SystemMessage(x.message)
			};
		}

		public static Object Box_GmClSystemChatResult(GmClSystemChatResult[] x)
		{
			return x.Select(y => Box_GmClSystemChatResult(y)).ToArray();
		}

		/// <summary>
		/// The login message has a single field, so it travels as a one-element array rather than
		/// as a bare room number. Decoding reads element 0 and ignores the rest.
		/// </summary>
		public static void Unbox(out GmsvChatLogin x, IDecoded o)
		{
			x = new GmsvChatLogin();
			var elements = o.UnboxArray();
			Unbox_ChannelChatRoomNo(out x.requestNo, elements[0]);
		}

		public static void Unbox(out GmsvChatLogin[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatLogin[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatLogin(out x[i], elements[i]);
		}

		public static void Unbox_GmsvChatLogin(out GmsvChatLogin x, IDecoded o)
		{
			x = new GmsvChatLogin();
			var elements = o.UnboxArray();
			Unbox_ChannelChatRoomNo(out x.requestNo, elements[0]);
		}

		public static void Unbox_GmsvChatLogin(out GmsvChatLogin[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatLogin[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatLogin(out x[i], elements[i]);
		}

		/// <summary>
		/// Wrapping even a single field in an Object[] keeps every message in the same array shape,
		/// so the matching Unbox can always call UnboxArray.
		/// </summary>
		public static Object Box(GmsvChatLogin x)
		{
			return new Object[] {
				Box_ChannelChatRoomNo(x.requestNo)
			};
		}

		public static Object Box(GmsvChatLogin[] x)
		{
			return x.Select(y => Box_GmsvChatLogin(y)).ToArray();
		}

		public static Object Box_GmsvChatLogin(GmsvChatLogin x)
		{
			return new Object[] {
				Box_ChannelChatRoomNo(x.requestNo)
			};
		}

		public static Object Box_GmsvChatLogin(GmsvChatLogin[] x)
		{
			return x.Select(y => Box_GmsvChatLogin(y)).ToArray();
		}

		/// <summary>
		/// Uses the same one-field layout as the login message, with the requested room number at
		/// index 0. The boxed form carries no type marker, so the two shapes are identical and the
		/// type must be known before decoding.
		/// </summary>
		public static void Unbox(out GmsvMoveChannelChatRoomRequest x, IDecoded o)
		{
			x = new GmsvMoveChannelChatRoomRequest();
			var elements = o.UnboxArray();
			Unbox_ChannelChatRoomNo(out x.requestNo, elements[0]);
		}

		public static void Unbox(out GmsvMoveChannelChatRoomRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvMoveChannelChatRoomRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvMoveChannelChatRoomRequest(out x[i], elements[i]);
		}

		public static void Unbox_GmsvMoveChannelChatRoomRequest(out GmsvMoveChannelChatRoomRequest x, IDecoded o)
		{
			x = new GmsvMoveChannelChatRoomRequest();
			var elements = o.UnboxArray();
			Unbox_ChannelChatRoomNo(out x.requestNo, elements[0]);
		}

		public static void Unbox_GmsvMoveChannelChatRoomRequest(out GmsvMoveChannelChatRoomRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvMoveChannelChatRoomRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvMoveChannelChatRoomRequest(out x[i], elements[i]);
		}

		public static Object Box(GmsvMoveChannelChatRoomRequest x)
		{
			return new Object[] {
				Box_ChannelChatRoomNo(x.requestNo)
			};
		}

		public static Object Box(GmsvMoveChannelChatRoomRequest[] x)
		{
			return x.Select(y => Box_GmsvMoveChannelChatRoomRequest(y)).ToArray();
		}

		public static Object Box_GmsvMoveChannelChatRoomRequest(GmsvMoveChannelChatRoomRequest x)
		{
			return new Object[] {
				Box_ChannelChatRoomNo(x.requestNo)
			};
		}

		public static Object Box_GmsvMoveChannelChatRoomRequest(GmsvMoveChannelChatRoomRequest[] x)
		{
			return x.Select(y => Box_GmsvMoveChannelChatRoomRequest(y)).ToArray();
		}

		/// <summary>
		/// The result stores the room number in resultNo rather than requestNo, but the boxed shape
		/// is still one element at index 0.
		/// </summary>
		public static void Unbox(out GmsvMoveChannelChatRoomResult x, IDecoded o)
		{
			x = new GmsvMoveChannelChatRoomResult();
			var elements = o.UnboxArray();
			Unbox_ChannelChatRoomNo(out x.resultNo, elements[0]);
		}

		public static void Unbox(out GmsvMoveChannelChatRoomResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvMoveChannelChatRoomResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvMoveChannelChatRoomResult(out x[i], elements[i]);
		}

		public static void Unbox_GmsvMoveChannelChatRoomResult(out GmsvMoveChannelChatRoomResult x, IDecoded o)
		{
			x = new GmsvMoveChannelChatRoomResult();
			var elements = o.UnboxArray();
			Unbox_ChannelChatRoomNo(out x.resultNo, elements[0]);
		}

		public static void Unbox_GmsvMoveChannelChatRoomResult(out GmsvMoveChannelChatRoomResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvMoveChannelChatRoomResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvMoveChannelChatRoomResult(out x[i], elements[i]);
		}

		public static Object Box(GmsvMoveChannelChatRoomResult x)
		{
			return new Object[] {
				Box_ChannelChatRoomNo(x.resultNo)
			};
		}

		public static Object Box(GmsvMoveChannelChatRoomResult[] x)
		{
			return x.Select(y => Box_GmsvMoveChannelChatRoomResult(y)).ToArray();
		}

		public static Object Box_GmsvMoveChannelChatRoomResult(GmsvMoveChannelChatRoomResult x)
		{
			return new Object[] {
				Box_ChannelChatRoomNo(x.resultNo)
			};
		}

		public static Object Box_GmsvMoveChannelChatRoomResult(GmsvMoveChannelChatRoomResult[] x)
		{
			return x.Select(y => Box_GmsvMoveChannelChatRoomResult(y)).ToArray();
		}

		/// <summary>
		/// Index 0 holds the CharacterUID to block. It is read through the shared CharacterUID
		/// converter, so its encoding matches the CUIDs in the chat results above.
		/// </summary>
		public static void Unbox(out GmsvChatBlockRequest x, IDecoded o)
		{
			x = new GmsvChatBlockRequest();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.blockedCUID, elements[0]);
		}

		public static void Unbox(out GmsvChatBlockRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockRequest(out x[i], elements[i]);
		}

		public static void Unbox_GmsvChatBlockRequest(out GmsvChatBlockRequest x, IDecoded o)
		{
			x = new GmsvChatBlockRequest();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.blockedCUID, elements[0]);
		}

		public static void Unbox_GmsvChatBlockRequest(out GmsvChatBlockRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockRequest(out x[i], elements[i]);
		}

		/// <summary>
		/// Boxes the blocked CUID alone, which is exactly the one position the matching Unbox
		/// reads.
		/// </summary>
		public static Object Box(GmsvChatBlockRequest x)
		{
			return new Object[] {
				Box_CharacterUID(x.blockedCUID)
			};
		}

		public static Object Box(GmsvChatBlockRequest[] x)
		{
			return x.Select(y => Box_GmsvChatBlockRequest(y)).ToArray();
		}

		public static Object Box_GmsvChatBlockRequest(GmsvChatBlockRequest x)
		{
			return new Object[] {
				Box_CharacterUID(x.blockedCUID)
			};
		}

		public static Object Box_GmsvChatBlockRequest(GmsvChatBlockRequest[] x)
		{
			return x.Select(y => Box_GmsvChatBlockRequest(y)).ToArray();
		}

		/// <summary>
		/// The outcome is a single bool at index 0, decoded by Unbox_bool into success.
		/// </summary>
		public static void Unbox(out GmsvChatBlockRequestResult x, IDecoded o)
		{
			x = new GmsvChatBlockRequestResult();
			var elements = o.UnboxArray();
			Unbox_bool(out x.success, elements[0]);
		}

		public static void Unbox(out GmsvChatBlockRequestResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockRequestResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockRequestResult(out x[i], elements[i]);
		}

		public static void Unbox_GmsvChatBlockRequestResult(out GmsvChatBlockRequestResult x, IDecoded o)
		{
			x = new GmsvChatBlockRequestResult();
			var elements = o.UnboxArray();
			Unbox_bool(out x.success, elements[0]);
		}

		public static void Unbox_GmsvChatBlockRequestResult(out GmsvChatBlockRequestResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockRequestResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockRequestResult(out x[i], elements[i]);
		}

		/// <summary>
		/// Boxing a result yields a one-element array such as [true]. A list of two results boxes
		/// as [[true], [false]] through the array overload.
		/// </summary>
		public static Object Box(GmsvChatBlockRequestResult x)
		{
			return new Object[] {
				Box_bool(x.success)
			};
		}

		public static Object Box(GmsvChatBlockRequestResult[] x)
		{
			return x.Select(y => Box_GmsvChatBlockRequestResult(y)).ToArray();
		}

		public static Object Box_GmsvChatBlockRequestResult(GmsvChatBlockRequestResult x)
		{
			return new Object[] {
				Box_bool(x.success)
			};
		}

		public static Object Box_GmsvChatBlockRequestResult(GmsvChatBlockRequestResult[] x)
		{
			return x.Select(y => Box_GmsvChatBlockRequestResult(y)).ToArray();
		}

		/// <summary>
		/// Same layout as a block request: a CUID at index 0, stored in a field with the same name,
		/// blockedCUID. Only the message type tells the two apart.
		/// </summary>
		public static void Unbox(out GmsvResetChatBlockingRequest x, IDecoded o)
		{
			x = new GmsvResetChatBlockingRequest();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.blockedCUID, elements[0]);
		}

		public static void Unbox(out GmsvResetChatBlockingRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvResetChatBlockingRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvResetChatBlockingRequest(out x[i], elements[i]);
		}

		public static void Unbox_GmsvResetChatBlockingRequest(out GmsvResetChatBlockingRequest x, IDecoded o)
		{
			x = new GmsvResetChatBlockingRequest();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.blockedCUID, elements[0]);
		}

		public static void Unbox_GmsvResetChatBlockingRequest(out GmsvResetChatBlockingRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvResetChatBlockingRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvResetChatBlockingRequest(out x[i], elements[i]);
		}

		public static Object Box(GmsvResetChatBlockingRequest x)
		{
			return new Object[] {
				Box_CharacterUID(x.blockedCUID)
			};
		}

		public static Object Box(GmsvResetChatBlockingRequest[] x)
		{
			return x.Select(y => Box_GmsvResetChatBlockingRequest(y)).ToArray();
		}

		public static Object Box_GmsvResetChatBlockingRequest(GmsvResetChatBlockingRequest x)
		{
			return new Object[] {
				Box_CharacterUID(x.blockedCUID)
			};
		}

		public static Object Box_GmsvResetChatBlockingRequest(GmsvResetChatBlockingRequest[] x)
		{
			return x.Select(y => Box_GmsvResetChatBlockingRequest(y)).ToArray();
		}

		/// <summary>
		/// Mirrors the block result, with a lone success flag at index 0.
		/// </summary>
		public static void Unbox(out GmsvResetChatBlockingRequestResult x, IDecoded o)
		{
			x = new GmsvResetChatBlockingRequestResult();
			var elements = o.UnboxArray();
			Unbox_bool(out x.success, elements[0]);
		}

		public static void Unbox(out GmsvResetChatBlockingRequestResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvResetChatBlockingRequestResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvResetChatBlockingRequestResult(out x[i], elements[i]);
		}

		public static void Unbox_GmsvResetChatBlockingRequestResult(out GmsvResetChatBlockingRequestResult x, IDecoded o)
		{
			x = new GmsvResetChatBlockingRequestResult();
			var elements = o.UnboxArray();
			Unbox_bool(out x.success, elements[0]);
		}

		public static void Unbox_GmsvResetChatBlockingRequestResult(out GmsvResetChatBlockingRequestResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvResetChatBlockingRequestResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvResetChatBlockingRequestResult(out x[i], elements[i]);
		}

		public static Object Box(GmsvResetChatBlockingRequestResult x)
		{
			return new Object[] {
				Box_bool(x.success)
			};
		}

		public static Object Box(GmsvResetChatBlockingRequestResult[] x)
		{
			return x.Select(y => Box_GmsvResetChatBlockingRequestResult(y)).ToArray();
		}

		public static Object Box_GmsvResetChatBlockingRequestResult(GmsvResetChatBlockingRequestResult x)
		{
			return new Object[] {
				Box_bool(x.success)
			};
		}

		public static Object Box_GmsvResetChatBlockingRequestResult(GmsvResetChatBlockingRequestResult[] x)
		{
			return x.Select(y => Box_GmsvResetChatBlockingRequestResult(y)).ToArray();
		}

		/// <summary>
		/// Element 0 is decoded into confirmCUID through the CharacterUID converter. As with the
		/// other one-field messages, any extra elements are ignored.
		/// </summary>
		public static void Unbox(out GmsvConfirmationToChatBlock x, IDecoded o)
		{
			x = new GmsvConfirmationToChatBlock();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.confirmCUID, elements[0]);
		}

		public static void Unbox(out GmsvConfirmationToChatBlock[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvConfirmationToChatBlock[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvConfirmationToChatBlock(out x[i], elements[i]);
		}

		public static void Unbox_GmsvConfirmationToChatBlock(out GmsvConfirmationToChatBlock x, IDecoded o)
		{
			x = new GmsvConfirmationToChatBlock();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.confirmCUID, elements[0]);
		}

		public static void Unbox_GmsvConfirmationToChatBlock(out GmsvConfirmationToChatBlock[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvConfirmationToChatBlock[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvConfirmationToChatBlock(out x[i], elements[i]);
		}

		public static Object Box(GmsvConfirmationToChatBlock x)
		{
			return new Object[] {
				Box_CharacterUID(x.confirmCUID)
			};
		}

		public static Object Box(GmsvConfirmationToChatBlock[] x)
		{
			return x.Select(y => Box_GmsvConfirmationToChatBlock(y)).ToArray();
		}

		public static Object Box_GmsvConfirmationToChatBlock(GmsvConfirmationToChatBlock x)
		{
			return new Object[] {
				Box_CharacterUID(x.confirmCUID)
			};
		}

		public static Object Box_GmsvConfirmationToChatBlock(GmsvConfirmationToChatBlock[] x)
		{
			return x.Select(y => Box_GmsvConfirmationToChatBlock(y)).ToArray();
		}

		/// <summary>
		/// The reply field is isBlocked rather than success, but it is still one bool at index 0.
		/// </summary>
		public static void Unbox(out GmsvConfirmationToChatBlockResult x, IDecoded o)
		{
			x = new GmsvConfirmationToChatBlockResult();
			var elements = o.UnboxArray();
			Unbox_bool(out x.isBlocked, elements[0]);
		}

		public static void Unbox(out GmsvConfirmationToChatBlockResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvConfirmationToChatBlockResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvConfirmationToChatBlockResult(out x[i], elements[i]);
		}

		public static void Unbox_GmsvConfirmationToChatBlockResult(out GmsvConfirmationToChatBlockResult x, IDecoded o)
		{
			x = new GmsvConfirmationToChatBlockResult();
			var elements = o.UnboxArray();
			Unbox_bool(out x.isBlocked, elements[0]);
		}

		public static void Unbox_GmsvConfirmationToChatBlockResult(out GmsvConfirmationToChatBlockResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvConfirmationToChatBlockResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvConfirmationToChatBlockResult(out x[i], elements[i]);
		}

		public static Object Box(GmsvConfirmationToChatBlockResult x)
		{
			return new Object[] {
				Box_bool(x.isBlocked)
			};
		}

		public static Object Box(GmsvConfirmationToChatBlockResult[] x)
		{
			return x.Select(y => Box_GmsvConfirmationToChatBlockResult(y)).ToArray();
		}

		public static Object Box_GmsvConfirmationToChatBlockResult(GmsvConfirmationToChatBlockResult x)
		{
			return new Object[] {
				Box_bool(x.isBlocked)
			};
		}

		public static Object Box_GmsvConfirmationToChatBlockResult(GmsvConfirmationToChatBlockResult[] x)
		{
			return x.Select(y => Box_GmsvConfirmationToChatBlockResult(y)).ToArray();
		}

		/// <summary>
		/// This message has no fields. UnboxArray is still called so the value is read as an array
		/// like every other message, and its result is dropped because nothing is assigned from it.
		/// </summary>
		public static void Unbox(out GmsvChatBlockedUserListRequest x, IDecoded o)
		{
			x = new GmsvChatBlockedUserListRequest();
			o.UnboxArray();
		}

		/// <summary>
		/// Each element goes to the single overload, which ignores its contents, so a list of n
		/// elements gives n fresh instances.
		/// </summary>
		public static void Unbox(out GmsvChatBlockedUserListRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockedUserListRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockedUserListRequest(out x[i], elements[i]);
		}

		public static void Unbox_GmsvChatBlockedUserListRequest(out GmsvChatBlockedUserListRequest x, IDecoded o)
		{
			x = new GmsvChatBlockedUserListRequest();
			o.UnboxArray();
		}

		public static void Unbox_GmsvChatBlockedUserListRequest(out GmsvChatBlockedUserListRequest[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockedUserListRequest[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockedUserListRequest(out x[i], elements[i]);
		}

		/// <summary>
		/// Boxes to an empty Object[], so a list of two such requests becomes an array holding two
		/// empty arrays.
		/// </summary>
		public static Object Box(GmsvChatBlockedUserListRequest x)
		{
			return new Object[] {
			};
		}

		public static Object Box(GmsvChatBlockedUserListRequest[] x)
		{
			return x.Select(y => Box_GmsvChatBlockedUserListRequest(y)).ToArray();
		}

		public static Object Box_GmsvChatBlockedUserListRequest(GmsvChatBlockedUserListRequest x)
		{
			return new Object[] {
			};
		}

		public static Object Box_GmsvChatBlockedUserListRequest(GmsvChatBlockedUserListRequest[] x)
		{
			return x.Select(y => Box_GmsvChatBlockedUserListRequest(y)).ToArray();
		}

		/// <summary>
		/// chatBlockedUsers is decoded from element 0 with the CharacterUID converter. In this file
		/// one method name handles both single values and arrays, so the field's declared type
		/// decides which overload runs.
		/// </summary>
		public static void Unbox(out GmsvChatBlockedUserListRequestResult x, IDecoded o)
		{
			x = new GmsvChatBlockedUserListRequestResult();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.chatBlockedUsers, elements[0]);
		}

		public static void Unbox(out GmsvChatBlockedUserListRequestResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockedUserListRequestResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockedUserListRequestResult(out x[i], elements[i]);
		}

		public static void Unbox_GmsvChatBlockedUserListRequestResult(out GmsvChatBlockedUserListRequestResult x, IDecoded o)
		{
			x = new GmsvChatBlockedUserListRequestResult();
			var elements = o.UnboxArray();
			Unbox_CharacterUID(out x.chatBlockedUsers, elements[0]);
		}

		public static void Unbox_GmsvChatBlockedUserListRequestResult(out GmsvChatBlockedUserListRequestResult[] x, IDecoded o)
		{
			var elements = o.UnboxArray();
			x = new GmsvChatBlockedUserListRequestResult[elements.Length];
			for (Int32 i = 0; i < elements.Length; i += 1)
				Unbox_GmsvChatBlockedUserListRequestResult(out x[i], elements[i]);
		}

		/// <summary>
		/// Boxes the whole blocked-user field as one element at index 0, not spread across the
		/// outer array, so the outer array always has length one.
		/// </summary>
		public static Object Box(GmsvChatBlockedUserListRequestResult x)
		{
			return new Object[] {
				Box_CharacterUID(x.chatBlockedUsers)
			};
		}

		public static Object Box(GmsvChatBlockedUserListRequestResult[] x)
		{
			return x.Select(y => Box_GmsvChatBlockedUserListRequestResult(y)).ToArray();
		}

		public static Object Box_GmsvChatBlockedUserListRequestResult(GmsvChatBlockedUserListRequestResult x)
		{
			return new Object[] {
				Box_CharacterUID(x.chatBlockedUsers)
			};
		}

		/// <summary>
		/// Like the other array overloads, produces one boxed entry per result in input order.
		/// </summary>
		public static Object Box_GmsvChatBlockedUserListRequestResult(GmsvChatBlockedUserListRequestResult[] x)
		{
			return x.Select(y => Box_GmsvChatBlockedUserListRequestResult(y)).ToArray();
		}
	}
}
