/*
 * Converts a group of enum types to and from the decoded value tree that IDecoded exposes, using
 * plain integers as the wire form. Reading takes a single value through UnboxInt followed by a
 * cast. A list comes through UnboxArray, and its items are converted one by one by the per-type
 * Unbox_ helper, which writes straight into a freshly sized array. Writing turns an enum into a
 * boxed int, and a list into an object array. The methods keep no state, so they can be called in
 * any order and from any thread that owns its inputs.
 */
using System.Linq;
using System.Security.Cryptography;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads a list of e_GuildInvitationCancelResult. UnboxArray supplies the items, the result
        /// array is sized to match before the loop, and the named single-value helper converts each
        /// item, writing through out into its slot. Order is kept, so item 0 lands in x[0]. An
        /// empty decoded list gives an empty array, not null.
        /// </summary>
        public static void Unbox(out e_GuildInvitationCancelResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            // The array must exist before the loop because out x[i] needs a real element to write
            // into; its length always equals the decoded list's length.
            x = new e_GuildInvitationCancelResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                // With items decoding to 0, 2 and 5, x becomes the enum values 0, 2 and 5 in that
                // order. No value is checked against the declared members, so 5 stays 5 even when
                // no member has that number.
                Unbox_e_GuildInvitationCancelResult(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Casts the decoded integer straight to the enum. A C# cast from int to an enum does no
        /// range check, so an integer that matches no member still yields a value of this type. A
        /// switch over it then falls to its default branch.
        /// </summary>
        public static void Unbox_e_GuildInvitationCancelResult(out e_GuildInvitationCancelResult x, IDecoded o)
        {
            x = (e_GuildInvitationCancelResult)o.UnboxInt();
        }

        /// <summary>
        /// Same body as the overloaded array Unbox above. Both send each element to the
        /// single-value helper, so how one element is read is decided there alone.
        /// </summary>
        public static void Unbox_e_GuildInvitationCancelResult(out e_GuildInvitationCancelResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_GuildInvitationCancelResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_GuildInvitationCancelResult(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Writes the enum as a boxed int rather than a boxed enum, so the receiver sees a plain
        /// number. For example, the value 3 becomes an object holding int 3.
        /// </summary>
        public static object Box(e_GuildInvitationCancelResult x)
        {
            return (int)x;
        }

        /// <summary>
        /// Cast&lt;object&gt; boxes each element as the enum type itself, not as int.
        /// Box_e_GuildInvitationCancelResult on the same array yields boxed ints instead. With one
        /// element of value 1, this gives object[] { enum 1 }, whose element type is the enum,
        /// while the named variant gives object[] { 1 } of type int. A null array throws
        /// ArgumentNullException from LINQ in both.
        /// </summary>
        public static object Box(e_GuildInvitationCancelResult[] x)
        {
            return x.Cast<object>().ToArray();
        }

        /// <summary>
        /// Gives the same result as the overloaded single-value Box; the name only pins down which
        /// enum the caller means.
        /// </summary>
        public static object Box_e_GuildInvitationCancelResult(e_GuildInvitationCancelResult x)
        {
            return (int)x;
        }

        /// <summary>
        /// Maps each element through the single-value Box_ helper, so the resulting object array
        /// holds boxed ints in the input's order. An empty input gives an empty object array, and
        /// ToArray makes the result independent of later changes to x.
        /// </summary>
        public static object Box_e_GuildInvitationCancelResult(e_GuildInvitationCancelResult[] x)
        {
            return x.Select(y=>Box_e_GuildInvitationCancelResult(y)).ToArray();
        }

        /// <summary>
        /// Reads one e_InvitationAssentOrRejectResult by casting the decoded integer. Because this
        /// is an overload of Unbox, the C# compiler picks it from the type of the caller's out
        /// variable alone.
        /// </summary>
        public static void Unbox(out e_InvitationAssentOrRejectResult x, IDecoded o)
        {
            x = (e_InvitationAssentOrRejectResult)o.UnboxInt();
        }

        /// <summary>
        /// List form for e_InvitationAssentOrRejectResult. Element i of the result always comes
        /// from item i of the decoded list, converted by Unbox_e_InvitationAssentOrRejectResult.
        /// </summary>
        public static void Unbox(out e_InvitationAssentOrRejectResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_InvitationAssentOrRejectResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                // The loop index drives both the source item and the destination slot, so the two
                // arrays stay the same length and order.
                Unbox_e_InvitationAssentOrRejectResult(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Integer 0 gives (e_InvitationAssentOrRejectResult)0, which is a valid value of the type
        /// whether or not a member is declared as 0.
        /// </summary>
        public static void Unbox_e_InvitationAssentOrRejectResult(out e_InvitationAssentOrRejectResult x, IDecoded o)
        {
            x = (e_InvitationAssentOrRejectResult)o.UnboxInt();
        }

        public static void Unbox_e_InvitationAssentOrRejectResult(out e_InvitationAssentOrRejectResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_InvitationAssentOrRejectResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_InvitationAssentOrRejectResult(out x[i], a[i]);
            }
        }

        /// <summary>
        /// The enum is widened to int before boxing, so Box and
        /// Box_e_InvitationAssentOrRejectResult give the same boxed int for a single value.
        /// </summary>
        public static object Box(e_InvitationAssentOrRejectResult x)
        {
            return (int)x;
        }

        /// <summary>
        /// Here an element's runtime type is e_InvitationAssentOrRejectResult, while the named
        /// variant below yields System.Int32 elements. A consumer that tests element types
        /// therefore sees different results from the two array methods.
        /// </summary>
        public static object Box(e_InvitationAssentOrRejectResult[] x)
        {
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_InvitationAssentOrRejectResult(e_InvitationAssentOrRejectResult x)
        {
            return (int)x;
        }

        /// <summary>
        /// Builds the array of boxed ints by delegating to the single-value helper, so any change
        /// to how one value is written carries over to lists.
        /// </summary>
        public static object Box_e_InvitationAssentOrRejectResult(e_InvitationAssentOrRejectResult[] x)
        {
            return x.Select(y=>Box_e_InvitationAssentOrRejectResult(y)).ToArray();
        }

        /// <summary>
        /// Worked example: UnboxInt giving 7 yields (e_GuildDebugCommandType)7 whether or not 7
        /// names a member.
        /// </summary>
        public static void Unbox(out e_GuildDebugCommandType x, IDecoded o)
        {
            x = (e_GuildDebugCommandType)o.UnboxInt();
        }

        /// <summary>
        /// Reads a list of e_GuildDebugCommandType element by element through the named helper; the
        /// conversion is the same as for a single value.
        /// </summary>
        public static void Unbox(out e_GuildDebugCommandType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_GuildDebugCommandType[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_GuildDebugCommandType(out x[i], a[i]);
            }
        }

        public static void Unbox_e_GuildDebugCommandType(out e_GuildDebugCommandType x, IDecoded o)
        {
            x = (e_GuildDebugCommandType)o.UnboxInt();
        }

        /// <summary>
        /// Same as the overloaded array Unbox for e_GuildDebugCommandType; choosing one or the
        /// other changes nothing in the result.
        /// </summary>
        public static void Unbox_e_GuildDebugCommandType(out e_GuildDebugCommandType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_GuildDebugCommandType[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_GuildDebugCommandType(out x[i], a[i]);
            }
        }

        public static object Box(e_GuildDebugCommandType x)
        {
            return (int)x;
        }

        public static object Box(e_GuildDebugCommandType[] x)
        {
            // Boxes elements as e_GuildDebugCommandType rather than int, unlike
            // Box_e_GuildDebugCommandType for arrays.
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_GuildDebugCommandType(e_GuildDebugCommandType x)
        {
            return (int)x;
        }

        public static object Box_e_GuildDebugCommandType(e_GuildDebugCommandType[] x)
        {
            // Each element goes through Box_e_GuildDebugCommandType, so a list of values 1 and 4
            // becomes object[] { 1, 4 } holding ints.
            return x.Select(y=>Box_e_GuildDebugCommandType(y)).ToArray();
        }

        /// <summary>
        /// Reads one PostGuildMessageBoardResult by plain cast of the decoded integer, with no
        /// check that the number names a member.
        /// </summary>
        public static void Unbox(out PostGuildMessageBoardResult x, IDecoded o)
        {
            x = (PostGuildMessageBoardResult)o.UnboxInt();
        }

        /// <summary>
        /// For a decoded list of three items, the result has exactly three slots, filled in order
        /// by Unbox_PostGuildMessageBoardResult.
        /// </summary>
        public static void Unbox(out PostGuildMessageBoardResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PostGuildMessageBoardResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_PostGuildMessageBoardResult(out x[i], a[i]);
            }
        }

        public static void Unbox_PostGuildMessageBoardResult(out PostGuildMessageBoardResult x, IDecoded o)
        {
            x = (PostGuildMessageBoardResult)o.UnboxInt();
        }

        public static void Unbox_PostGuildMessageBoardResult(out PostGuildMessageBoardResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PostGuildMessageBoardResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_PostGuildMessageBoardResult(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Round trip: a value read from integer 2 is written back here as boxed int 2, so reading
        /// and writing keep the number unchanged.
        /// </summary>
        public static object Box(PostGuildMessageBoardResult x)
        {
            return (int)x;
        }

        public static object Box(PostGuildMessageBoardResult[] x)
        {
            // Element type in the result is PostGuildMessageBoardResult, not int; the named array
            // variant is the one that yields ints.
            return x.Cast<object>().ToArray();
        }

        public static object Box_PostGuildMessageBoardResult(PostGuildMessageBoardResult x)
        {
            return (int)x;
        }

        public static object Box_PostGuildMessageBoardResult(PostGuildMessageBoardResult[] x)
        {
            return x.Select(y=>Box_PostGuildMessageBoardResult(y)).ToArray();
        }

        /// <summary>
        /// Reads one EditGuildMessageBoardStoryResult from UnboxInt. An integer such as 99 with no
        /// matching member still becomes (EditGuildMessageBoardStoryResult)99.
        /// </summary>
        public static void Unbox(out EditGuildMessageBoardStoryResult x, IDecoded o)
        {
            x = (EditGuildMessageBoardStoryResult)o.UnboxInt();
        }

        /// <summary>
        /// List form. The loop writes each converted item through out into x[i], so no intermediate
        /// list is built.
        /// </summary>
        public static void Unbox(out EditGuildMessageBoardStoryResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new EditGuildMessageBoardStoryResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_EditGuildMessageBoardStoryResult(out x[i], a[i]);
            }
        }

        public static void Unbox_EditGuildMessageBoardStoryResult(out EditGuildMessageBoardStoryResult x, IDecoded o)
        {
            x = (EditGuildMessageBoardStoryResult)o.UnboxInt();
        }

        public static void Unbox_EditGuildMessageBoardStoryResult(out EditGuildMessageBoardStoryResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new EditGuildMessageBoardStoryResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_EditGuildMessageBoardStoryResult(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Boxed int output; for example, a value read from integer 1 goes back out as object
        /// holding int 1.
        /// </summary>
        public static object Box(EditGuildMessageBoardStoryResult x)
        {
            return (int)x;
        }

        public static object Box(EditGuildMessageBoardStoryResult[] x)
        {
            // Cast<object> keeps the enum type on each boxed element; use
            // Box_EditGuildMessageBoardStoryResult on the array when plain ints are wanted.
            return x.Cast<object>().ToArray();
        }

        public static object Box_EditGuildMessageBoardStoryResult(EditGuildMessageBoardStoryResult x)
        {
            return (int)x;
        }

        public static object Box_EditGuildMessageBoardStoryResult(EditGuildMessageBoardStoryResult[] x)
        {
            return x.Select(y=>Box_EditGuildMessageBoardStoryResult(y)).ToArray();
        }

        /// <summary>
        /// Worked example: UnboxInt giving 4 yields (RunSynthesisKind)4, and Box_RunSynthesisKind
        /// turns that back into boxed int 4.
        /// </summary>
        public static void Unbox(out RunSynthesisKind x, IDecoded o)
        {
            x = (RunSynthesisKind)o.UnboxInt();
        }

        /// <summary>
        /// An empty decoded list gives a RunSynthesisKind array of length zero, and the loop body
        /// never runs.
        /// </summary>
        public static void Unbox(out RunSynthesisKind[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new RunSynthesisKind[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_RunSynthesisKind(out x[i], a[i]);
            }
        }

        public static void Unbox_RunSynthesisKind(out RunSynthesisKind x, IDecoded o)
        {
            x = (RunSynthesisKind)o.UnboxInt();
        }

        public static void Unbox_RunSynthesisKind(out RunSynthesisKind[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new RunSynthesisKind[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_RunSynthesisKind(out x[i], a[i]);
            }
        }

        public static object Box(RunSynthesisKind x)
        {
            return (int)x;
        }

        public static object Box(RunSynthesisKind[] x)
        {
            // A null RunSynthesisKind array throws ArgumentNullException from Cast; an empty one
            // gives an empty object array.
            return x.Cast<object>().ToArray();
        }

        public static object Box_RunSynthesisKind(RunSynthesisKind x)
        {
            return (int)x;
        }

        public static object Box_RunSynthesisKind(RunSynthesisKind[] x)
        {
            // Each element becomes a boxed int through the single-value helper, in the same order
            // as the input.
            return x.Select(y=>Box_RunSynthesisKind(y)).ToArray();
        }

        /// <summary>
        /// The value is read with UnboxInt, as for the other enums here; nothing specific to
        /// floating point happens, and only the integer is cast.
        /// </summary>
        public static void Unbox(out e_CommonParameter_Float x, IDecoded o)
        {
            x = (e_CommonParameter_Float)o.UnboxInt();
        }

        /// <summary>
        /// Builds an e_CommonParameter_Float array of the decoded list's length, converting each
        /// item with Unbox_e_CommonParameter_Float.
        /// </summary>
        public static void Unbox(out e_CommonParameter_Float[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_Float[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_Float(out x[i], a[i]);
            }
        }

        public static void Unbox_e_CommonParameter_Float(out e_CommonParameter_Float x, IDecoded o)
        {
            x = (e_CommonParameter_Float)o.UnboxInt();
        }

        public static void Unbox_e_CommonParameter_Float(out e_CommonParameter_Float[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_Float[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_Float(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Writes e_CommonParameter_Float as its boxed integer, so the wire form is a number, not
        /// text.
        /// </summary>
        public static object Box(e_CommonParameter_Float x)
        {
            return (int)x;
        }

        public static object Box(e_CommonParameter_Float[] x)
        {
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_CommonParameter_Float(e_CommonParameter_Float x)
        {
            return (int)x;
        }

        public static object Box_e_CommonParameter_Float(e_CommonParameter_Float[] x)
        {
            return x.Select(y=>Box_e_CommonParameter_Float(y)).ToArray();
        }

        /// <summary>
        /// Reads one e_CommonParameter_Int from the decoded integer by direct cast; the resulting
        /// value is exactly the integer that came in.
        /// </summary>
        public static void Unbox(out e_CommonParameter_Int x, IDecoded o)
        {
            x = (e_CommonParameter_Int)o.UnboxInt();
        }

        /// <summary>
        /// For items decoding to 3 and 3, the result holds two equal elements; duplicates are kept
        /// as they are.
        /// </summary>
        public static void Unbox(out e_CommonParameter_Int[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_Int[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_Int(out x[i], a[i]);
            }
        }

        public static void Unbox_e_CommonParameter_Int(out e_CommonParameter_Int x, IDecoded o)
        {
            x = (e_CommonParameter_Int)o.UnboxInt();
        }

        public static void Unbox_e_CommonParameter_Int(out e_CommonParameter_Int[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_Int[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_Int(out x[i], a[i]);
            }
        }

        public static object Box(e_CommonParameter_Int x)
        {
            return (int)x;
        }

        public static object Box(e_CommonParameter_Int[] x)
        {
            // Elements stay boxed as e_CommonParameter_Int; Box_e_CommonParameter_Int on the array
            // gives boxed ints instead.
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_CommonParameter_Int(e_CommonParameter_Int x)
        {
            return (int)x;
        }

        public static object Box_e_CommonParameter_Int(e_CommonParameter_Int[] x)
        {
            return x.Select(y=>Box_e_CommonParameter_Int(y)).ToArray();
        }

        /// <summary>
        /// Reads one e_CommonParameter_MulId by casting the decoded integer, with no range check
        /// against declared members.
        /// </summary>
        public static void Unbox(out e_CommonParameter_MulId x, IDecoded o)
        {
            x = (e_CommonParameter_MulId)o.UnboxInt();
        }

        /// <summary>
        /// List form for e_CommonParameter_MulId; order and length follow the decoded list exactly.
        /// </summary>
        public static void Unbox(out e_CommonParameter_MulId[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_MulId[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_MulId(out x[i], a[i]);
            }
        }

        public static void Unbox_e_CommonParameter_MulId(out e_CommonParameter_MulId x, IDecoded o)
        {
            x = (e_CommonParameter_MulId)o.UnboxInt();
        }

        public static void Unbox_e_CommonParameter_MulId(out e_CommonParameter_MulId[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_MulId[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_MulId(out x[i], a[i]);
            }
        }

        public static object Box(e_CommonParameter_MulId x)
        {
            return (int)x;
        }

        public static object Box(e_CommonParameter_MulId[] x)
        {
            // Runtime type of each element is e_CommonParameter_MulId here, while
            // Box_e_CommonParameter_MulId for arrays gives System.Int32 elements.
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_CommonParameter_MulId(e_CommonParameter_MulId x)
        {
            return (int)x;
        }

        public static object Box_e_CommonParameter_MulId(e_CommonParameter_MulId[] x)
        {
            return x.Select(y=>Box_e_CommonParameter_MulId(y)).ToArray();
        }

        /// <summary>
        /// Reads one e_CommonParameter_Color. The whole value travels as one integer from UnboxInt
        /// and is cast without being split into parts.
        /// </summary>
        public static void Unbox(out e_CommonParameter_Color x, IDecoded o)
        {
            x = (e_CommonParameter_Color)o.UnboxInt();
        }

        /// <summary>
        /// Each decoded item becomes one e_CommonParameter_Color in the slot with the same index.
        /// </summary>
        public static void Unbox(out e_CommonParameter_Color[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_Color[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_Color(out x[i], a[i]);
            }
        }

        public static void Unbox_e_CommonParameter_Color(out e_CommonParameter_Color x, IDecoded o)
        {
            x = (e_CommonParameter_Color)o.UnboxInt();
        }

        public static void Unbox_e_CommonParameter_Color(out e_CommonParameter_Color[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_CommonParameter_Color[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_CommonParameter_Color(out x[i], a[i]);
            }
        }

        public static object Box(e_CommonParameter_Color x)
        {
            return (int)x;
        }

        public static object Box(e_CommonParameter_Color[] x)
        {
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_CommonParameter_Color(e_CommonParameter_Color x)
        {
            return (int)x;
        }

        public static object Box_e_CommonParameter_Color(e_CommonParameter_Color[] x)
        {
            // A list of colours with values 0 and 2 becomes object[] { 0, 2 }, holding ints.
            return x.Select(y=>Box_e_CommonParameter_Color(y)).ToArray();
        }

        /// <summary>
        /// Reads one PresentReceiveResult from UnboxInt. Integer 0 gives the type's default value.
        /// </summary>
        public static void Unbox(out PresentReceiveResult x, IDecoded o)
        {
            x = (PresentReceiveResult)o.UnboxInt();
        }

        /// <summary>
        /// Allocates exactly a.Length slots, then fills them in order through
        /// Unbox_PresentReceiveResult.
        /// </summary>
        public static void Unbox(out PresentReceiveResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PresentReceiveResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_PresentReceiveResult(out x[i], a[i]);
            }
        }

        public static void Unbox_PresentReceiveResult(out PresentReceiveResult x, IDecoded o)
        {
            x = (PresentReceiveResult)o.UnboxInt();
        }

        public static void Unbox_PresentReceiveResult(out PresentReceiveResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PresentReceiveResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_PresentReceiveResult(out x[i], a[i]);
            }
        }

        public static object Box(PresentReceiveResult x)
        {
            return (int)x;
        }

        public static object Box(PresentReceiveResult[] x)
        {
            // Cast<object> keeps PresentReceiveResult as the element type, unlike the named array
            // variant, which yields ints.
            return x.Cast<object>().ToArray();
        }

        public static object Box_PresentReceiveResult(PresentReceiveResult x)
        {
            return (int)x;
        }

        public static object Box_PresentReceiveResult(PresentReceiveResult[] x)
        {
            return x.Select(y=>Box_PresentReceiveResult(y)).ToArray();
        }

        /// <summary>
        /// Reads one e_InvitationCodeOperationResult by plain cast of the decoded integer.
        /// </summary>
        public static void Unbox(out e_InvitationCodeOperationResult x, IDecoded o)
        {
            x = (e_InvitationCodeOperationResult)o.UnboxInt();
        }

        /// <summary>
        /// List form for e_InvitationCodeOperationResult; the decoded list of length n always gives
        /// an array of length n.
        /// </summary>
        public static void Unbox(out e_InvitationCodeOperationResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_InvitationCodeOperationResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_InvitationCodeOperationResult(out x[i], a[i]);
            }
        }

        public static void Unbox_e_InvitationCodeOperationResult(out e_InvitationCodeOperationResult x, IDecoded o)
        {
            x = (e_InvitationCodeOperationResult)o.UnboxInt();
        }

        public static void Unbox_e_InvitationCodeOperationResult(out e_InvitationCodeOperationResult[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_InvitationCodeOperationResult[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_InvitationCodeOperationResult(out x[i], a[i]);
            }
        }

        public static object Box(e_InvitationCodeOperationResult x)
        {
            return (int)x;
        }

        public static object Box(e_InvitationCodeOperationResult[] x)
        {
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_InvitationCodeOperationResult(e_InvitationCodeOperationResult x)
        {
            return (int)x;
        }

        /// <summary>
        /// Boxes each e_InvitationCodeOperationResult as an int through the single-value helper,
        /// keeping input order.
        /// </summary>
        public static object Box_e_InvitationCodeOperationResult(e_InvitationCodeOperationResult[] x)
        {
            return x.Select(y=>Box_e_InvitationCodeOperationResult(y)).ToArray();
        }

        /// <summary>
        /// Reads one e_ResultToAuthenticateSerialCode by casting the decoded integer; an unknown
        /// number passes through unchanged.
        /// </summary>
        public static void Unbox(out e_ResultToAuthenticateSerialCode x, IDecoded o)
        {
            x = (e_ResultToAuthenticateSerialCode)o.UnboxInt();
        }

        /// <summary>
        /// Converts a decoded list item by item into e_ResultToAuthenticateSerialCode values, in
        /// order.
        /// </summary>
        public static void Unbox(out e_ResultToAuthenticateSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_ResultToAuthenticateSerialCode[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_ResultToAuthenticateSerialCode(out x[i], a[i]);
            }
        }

        public static void Unbox_e_ResultToAuthenticateSerialCode(out e_ResultToAuthenticateSerialCode x, IDecoded o)
        {
            x = (e_ResultToAuthenticateSerialCode)o.UnboxInt();
        }

        public static void Unbox_e_ResultToAuthenticateSerialCode(out e_ResultToAuthenticateSerialCode[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new e_ResultToAuthenticateSerialCode[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_e_ResultToAuthenticateSerialCode(out x[i], a[i]);
            }
        }

        public static object Box(e_ResultToAuthenticateSerialCode x)
        {
            return (int)x;
        }

        public static object Box(e_ResultToAuthenticateSerialCode[] x)
        {
            // Elements keep the enum type e_ResultToAuthenticateSerialCode; for boxed ints use the
            // named array variant.
            return x.Cast<object>().ToArray();
        }

        public static object Box_e_ResultToAuthenticateSerialCode(e_ResultToAuthenticateSerialCode x)
        {
            return (int)x;
        }

        public static object Box_e_ResultToAuthenticateSerialCode(e_ResultToAuthenticateSerialCode[] x)
        {
            return x.Select(y=>Box_e_ResultToAuthenticateSerialCode(y)).ToArray();
        }

        /// <summary>
        /// Reads one TipsConditionType. For example, integer 6 yields (TipsConditionType)6, whether
        /// or not a member is declared with 6.
        /// </summary>
        public static void Unbox(out TipsConditionType x, IDecoded o)
        {
            x = (TipsConditionType)o.UnboxInt();
        }

        /// <summary>
        /// An empty decoded list gives an empty TipsConditionType array.
        /// </summary>
        public static void Unbox(out TipsConditionType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new TipsConditionType[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_TipsConditionType(out x[i], a[i]);
            }
        }

        public static void Unbox_TipsConditionType(out TipsConditionType x, IDecoded o)
        {
            x = (TipsConditionType)o.UnboxInt();
        }

        public static void Unbox_TipsConditionType(out TipsConditionType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new TipsConditionType[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_TipsConditionType(out x[i], a[i]);
            }
        }

        public static object Box(TipsConditionType x)
        {
            return (int)x;
        }

        public static object Box(TipsConditionType[] x)
        {
            return x.Cast<object>().ToArray();
        }

        public static object Box_TipsConditionType(TipsConditionType x)
        {
            return (int)x;
        }

        public static object Box_TipsConditionType(TipsConditionType[] x)
        {
            // A list of values 2 and 0 becomes object[] { 2, 0 } of boxed ints.
            return x.Select(y=>Box_TipsConditionType(y)).ToArray();
        }

        /// <summary>
        /// Reads one DayOfWeekMask by plain cast. The cast keeps all bits of the integer as given,
        /// so any number that arrives is kept without change.
        /// </summary>
        public static void Unbox(out DayOfWeekMask x, IDecoded o)
        {
            x = (DayOfWeekMask)o.UnboxInt();
        }

        /// <summary>
        /// Each item is read on its own through Unbox_DayOfWeekMask; the items are not combined
        /// with one another.
        /// </summary>
        public static void Unbox(out DayOfWeekMask[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DayOfWeekMask[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_DayOfWeekMask(out x[i], a[i]);
            }
        }

        public static void Unbox_DayOfWeekMask(out DayOfWeekMask x, IDecoded o)
        {
            x = (DayOfWeekMask)o.UnboxInt();
        }

        public static void Unbox_DayOfWeekMask(out DayOfWeekMask[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DayOfWeekMask[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_DayOfWeekMask(out x[i], a[i]);
            }
        }

        public static object Box(DayOfWeekMask x)
        {
            // The value goes out as the same integer it holds, with all its bits, boxed as int.
            return (int)x;
        }

        public static object Box(DayOfWeekMask[] x)
        {
            return x.Cast<object>().ToArray();
        }

        public static object Box_DayOfWeekMask(DayOfWeekMask x)
        {
            return (int)x;
        }

        public static object Box_DayOfWeekMask(DayOfWeekMask[] x)
        {
            return x.Select(y=>Box_DayOfWeekMask(y)).ToArray();
        }

        /// <summary>
        /// Reads one PvPBannerType by casting the decoded integer, with no check against declared
        /// members.
        /// </summary>
        public static void Unbox(out PvPBannerType x, IDecoded o)
        {
            x = (PvPBannerType)o.UnboxInt();
        }

        /// <summary>
        /// List form for PvPBannerType; element i of the result comes from item i.
        /// </summary>
        public static void Unbox(out PvPBannerType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPBannerType[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_PvPBannerType(out x[i], a[i]);
            }
        }

        public static void Unbox_PvPBannerType(out PvPBannerType x, IDecoded o)
        {
            x = (PvPBannerType)o.UnboxInt();
        }

        public static void Unbox_PvPBannerType(out PvPBannerType[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPBannerType[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_PvPBannerType(out x[i], a[i]);
            }
        }

        public static object Box(PvPBannerType x)
        {
            return (int)x;
        }

        public static object Box(PvPBannerType[] x)
        {
            // Boxes elements as PvPBannerType, not int; the named array variant gives boxed ints.
            return x.Cast<object>().ToArray();
        }

        public static object Box_PvPBannerType(PvPBannerType x)
        {
            return (int)x;
        }

        public static object Box_PvPBannerType(PvPBannerType[] x)
        {
            return x.Select(y=>Box_PvPBannerType(y)).ToArray();
        }

        /// <summary>
        /// Reads one CaseToShowReviewWindow. Integer 0 gives (CaseToShowReviewWindow)0, the type's
        /// default value.
        /// </summary>
        public static void Unbox(out CaseToShowReviewWindow x, IDecoded o)
        {
            x = (CaseToShowReviewWindow)o.UnboxInt();
        }

        /// <summary>
        /// Builds a CaseToShowReviewWindow array of the decoded list's length and fills it in
        /// order.
        /// </summary>
        public static void Unbox(out CaseToShowReviewWindow[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new CaseToShowReviewWindow[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_CaseToShowReviewWindow(out x[i], a[i]);
            }
        }

        public static void Unbox_CaseToShowReviewWindow(out CaseToShowReviewWindow x, IDecoded o)
        {
            x = (CaseToShowReviewWindow)o.UnboxInt();
        }

        public static void Unbox_CaseToShowReviewWindow(out CaseToShowReviewWindow[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new CaseToShowReviewWindow[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                Unbox_CaseToShowReviewWindow(out x[i], a[i]);
            }
        }

        public static object Box(CaseToShowReviewWindow x)
        {
            return (int)x;
        }

        public static object Box(CaseToShowReviewWindow[] x)
        {
            return x.Cast<object>().ToArray();
        }

        public static object Box_CaseToShowReviewWindow(CaseToShowReviewWindow x)
        {
            return (int)x;
        }

        public static object Box_CaseToShowReviewWindow(CaseToShowReviewWindow[] x)
        {
            // Each element goes through Box_CaseToShowReviewWindow, so the result holds boxed ints
            // in input order.
            return x.Select(y=>Box_CaseToShowReviewWindow(y)).ToArray();
        }

        /// <summary>
        /// Reads one FriendListSize by plain cast of the decoded integer. As with the other enums,
        /// the integer is not checked against the declared members.
        /// </summary>
        public static void Unbox(out FriendListSize x, IDecoded o)
        {
            x = (FriendListSize)o.UnboxInt();
        }

        /// <summary>
        /// List form for FriendListSize. The result array is sized from the decoded list before the
        /// loop fills it.
        /// </summary>
        public static void Unbox(out FriendListSize[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new FriendListSize[a.Length];
            for(int i = 0; i < a.Length; i++)
            {
                // Items decoding to 1 and 3 give FriendListSize values 1 and 3, at indexes 0 and
                // 1.
                Unbox_FriendListSize(out x[i], a[i]);
            }
        }
    }
}
