/*
 * Converts guild-lobby and lobby-ready messages between their typed form and a positional
 * object-array form. Each Unbox routine asks its IDecoded input for an array, then fills the
 * message's fields from fixed indexes. Each Box routine builds an object[] holding the same fields
 * in the same order. Those index positions are the whole contract between the two directions, so a
 * field added, removed or reordered on one side must be changed on the other. Array variants wrap
 * the single-message routines: unboxing allocates one slot per decoded element and delegates to
 * it, and boxing maps each element through LINQ.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads three positions: the contest uid from os[0], the schedule id from os[1] and the
        /// map id from os[2]. An input with fewer than three entries throws
        /// IndexOutOfRangeException at the first missing index, and entries past index 2 are
        /// ignored.
        /// </summary>
        public static void Unbox_GmsvGuildLobbyDestinationSelectPvP(out GmsvGuildLobbyDestinationSelectPvP x, IDecoded o)
        {
          // x is assigned before anything is read because its fields are then passed as out
          // targets to the per-field helpers.
          x = new GmsvGuildLobbyDestinationSelectPvP();
          // Each index of this array corresponds to exactly one field below, in the order the
          // boxers write them.
          IDecoded[] os = o.UnboxArray();
          Unbox_PvPContestUID(out x.m_uid, os[0]);
          Unbox_PvPScheduleId(out x.m_id, os[1]);
          Unbox_MapId(out x.m_mapId, os[2]);
        }

        /// <summary>
        /// The decoded array's length sets the result's length. For example, three decoded entries
        /// give a three-element result with x[i] unboxed from os[i], and an empty input gives an
        /// empty array.
        /// </summary>
        public static void Unbox_GmsvGuildLobbyDestinationSelectPvP(out GmsvGuildLobbyDestinationSelectPvP[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyDestinationSelectPvP[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            // Passing x[i] as the out argument writes each message straight into its array slot,
            // so no temporary is needed.
            Unbox_GmsvGuildLobbyDestinationSelectPvP(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Produces [uid, scheduleId, mapId], which is exactly the order
        /// Unbox_GmsvGuildLobbyDestinationSelectPvP reads back. Reordering either side alone breaks
        /// a round trip.
        /// </summary>
        public static object Box(GmsvGuildLobbyDestinationSelectPvP x)
        {
          return new object[]
          {
            Box_PvPContestUID(x.m_uid),
            Box_PvPScheduleId(x.m_id),
            Box_MapId(x.m_mapId),
          };
        }

        /// <summary>
        /// Each element is boxed by the named single-message boxer into its own object[], so the
        /// result is an object[] of object[]. A null array makes Select throw
        /// ArgumentNullException, and an empty one yields an empty array.
        /// </summary>
        public static object Box(GmsvGuildLobbyDestinationSelectPvP[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyDestinationSelectPvP(y)).ToArray();
        }

        /// <summary>
        /// Builds the same three-entry array as Box(GmsvGuildLobbyDestinationSelectPvP). The array
        /// boxers call this named form, so a change to the field layout has to be made in both
        /// bodies.
        /// </summary>
        public static object Box_GmsvGuildLobbyDestinationSelectPvP(GmsvGuildLobbyDestinationSelectPvP x)
        {
          return new object[]
          {
            Box_PvPContestUID(x.m_uid),
            Box_PvPScheduleId(x.m_id),
            Box_MapId(x.m_mapId),
          };
        }

        /// <summary>
        /// Gives the same result as the Box overload for arrays, since both delegate per element to
        /// Box_GmsvGuildLobbyDestinationSelectPvP.
        /// </summary>
        public static object Box_GmsvGuildLobbyDestinationSelectPvP(GmsvGuildLobbyDestinationSelectPvP[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyDestinationSelectPvP(y)).ToArray();
        }


        /// <summary>
        /// Reads two positions: the bool result flag at os[0] and the lobby destination at os[1].
        /// This overload and Unbox_GmsvGuildLobbyDestinationSelectResult have identical bodies, so
        /// any layout change belongs in both.
        /// </summary>
        public static void Unbox(out GmsvGuildLobbyDestinationSelectResult x, IDecoded o)
        {
          x = new GmsvGuildLobbyDestinationSelectResult();
          IDecoded[] os = o.UnboxArray();
          Unbox_bool(out x.m_result, os[0]);
          Unbox_t_LobbyDestination(out x.m_destination, os[1]);
        }

        /// <summary>
        /// Elements are decoded through the named Unbox_GmsvGuildLobbyDestinationSelectResult
        /// rather than through this class's Unbox overload, so the named form is what fills each
        /// slot.
        /// </summary>
        public static void Unbox(out GmsvGuildLobbyDestinationSelectResult[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyDestinationSelectResult[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            // x[i] is filled from os[i], which keeps the output in input order.
            Unbox_GmsvGuildLobbyDestinationSelectResult(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Reads result from os[0] and destination from os[1], the same positions as the Unbox
        /// overload above.
        /// </summary>
        public static void Unbox_GmsvGuildLobbyDestinationSelectResult(out GmsvGuildLobbyDestinationSelectResult x, IDecoded o)
        {
          x = new GmsvGuildLobbyDestinationSelectResult();
          IDecoded[] os = o.UnboxArray();
          Unbox_bool(out x.m_result, os[0]);
          Unbox_t_LobbyDestination(out x.m_destination, os[1]);
        }

        /// <summary>
        /// Allocates one output slot per decoded element. A zero-length input returns an empty
        /// array without calling the element decoder.
        /// </summary>
        public static void Unbox_GmsvGuildLobbyDestinationSelectResult(out GmsvGuildLobbyDestinationSelectResult[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyDestinationSelectResult[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvGuildLobbyDestinationSelectResult(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Writes result first and destination second, matching the indexes both unboxers read.
        /// </summary>
        public static object Box(GmsvGuildLobbyDestinationSelectResult x)
        {
          return new object[]
          {
            Box_bool(x.m_result),
            Box_t_LobbyDestination(x.m_destination),
          };
        }

        /// <summary>
        /// Routes through Box_GmsvGuildLobbyDestinationSelectResult for each element. For example,
        /// two messages give an outer array of length 2 whose entries each hold two items.
        /// </summary>
        public static object Box(GmsvGuildLobbyDestinationSelectResult[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyDestinationSelectResult(y)).ToArray();
        }

        /// <summary>
        /// Uses the same result-then-destination order as
        /// Box(GmsvGuildLobbyDestinationSelectResult), so either boxer's output can be fed to
        /// either unboxer.
        /// </summary>
        public static object Box_GmsvGuildLobbyDestinationSelectResult(GmsvGuildLobbyDestinationSelectResult x)
        {
          return new object[]
          {
            Box_bool(x.m_result),
            Box_t_LobbyDestination(x.m_destination),
          };
        }

        public static object Box_GmsvGuildLobbyDestinationSelectResult(GmsvGuildLobbyDestinationSelectResult[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyDestinationSelectResult(y)).ToArray();
        }


        /// <summary>
        /// Here the destination comes first at os[0] and showCautionDialog second at os[1]. That is
        /// the reverse of the result message's bool-then-destination order, so the two layouts
        /// cannot stand in for each other.
        /// </summary>
        public static void Unbox(out GmsvConfirmDestinationAtGuildLobby x, IDecoded o)
        {
          x = new GmsvConfirmDestinationAtGuildLobby();
          IDecoded[] os = o.UnboxArray();
          Unbox_t_LobbyDestination(out x.m_destination, os[0]);
          Unbox_bool(out x.showCautionDialog, os[1]);
        }

        /// <summary>
        /// Delegates per element to Unbox_GmsvConfirmDestinationAtGuildLobby, giving one message
        /// for each decoded entry.
        /// </summary>
        public static void Unbox(out GmsvConfirmDestinationAtGuildLobby[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvConfirmDestinationAtGuildLobby[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvConfirmDestinationAtGuildLobby(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Reads the same two positions as the Unbox overload: destination at os[0], caution flag
        /// at os[1].
        /// </summary>
        public static void Unbox_GmsvConfirmDestinationAtGuildLobby(out GmsvConfirmDestinationAtGuildLobby x, IDecoded o)
        {
          x = new GmsvConfirmDestinationAtGuildLobby();
          IDecoded[] os = o.UnboxArray();
          Unbox_t_LobbyDestination(out x.m_destination, os[0]);
          Unbox_bool(out x.showCautionDialog, os[1]);
        }

        /// <summary>
        /// Produces a result of the same length as the decoded array, with element i taken from
        /// os[i].
        /// </summary>
        public static void Unbox_GmsvConfirmDestinationAtGuildLobby(out GmsvConfirmDestinationAtGuildLobby[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvConfirmDestinationAtGuildLobby[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvConfirmDestinationAtGuildLobby(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Writes destination then showCautionDialog, mirroring the indexes the unboxers read.
        /// </summary>
        public static object Box(GmsvConfirmDestinationAtGuildLobby x)
        {
          return new object[]
          {
            Box_t_LobbyDestination(x.m_destination),
            Box_bool(x.showCautionDialog),
          };
        }

        /// <summary>
        /// Each message becomes a two-entry object[], so n messages give an outer array of n such
        /// pairs.
        /// </summary>
        public static object Box(GmsvConfirmDestinationAtGuildLobby[] x)
        {
          return x.Select(y => Box_GmsvConfirmDestinationAtGuildLobby(y)).ToArray();
        }

        /// <summary>
        /// Writes the same two entries in the same order as
        /// Box(GmsvConfirmDestinationAtGuildLobby).
        /// </summary>
        public static object Box_GmsvConfirmDestinationAtGuildLobby(GmsvConfirmDestinationAtGuildLobby x)
        {
          return new object[]
          {
            Box_t_LobbyDestination(x.m_destination),
            Box_bool(x.showCautionDialog),
          };
        }

        public static object Box_GmsvConfirmDestinationAtGuildLobby(GmsvConfirmDestinationAtGuildLobby[] x)
        {
          return x.Select(y => Box_GmsvConfirmDestinationAtGuildLobby(y)).ToArray();
        }


        /// <summary>
        /// Reads four positions: contest uid, schedule id and map id at os[0] to os[2], then
        /// showCautionDialog at os[3]. The first three match the GmsvGuildLobbyDestinationSelectPvP
        /// layout, with the flag added after them.
        /// </summary>
        public static void Unbox(out GmsvConfirmDestinationAtGuildLobbyPvP x, IDecoded o)
        {
          x = new GmsvConfirmDestinationAtGuildLobbyPvP();
          IDecoded[] os = o.UnboxArray();
          Unbox_PvPContestUID(out x.m_uid, os[0]);
          Unbox_PvPScheduleId(out x.m_id, os[1]);
          Unbox_MapId(out x.m_mapId, os[2]);
          // The flag is read last. A three-entry input laid out like the plain PvP selection
          // therefore throws IndexOutOfRangeException here rather than leaving the flag at a
          // default.
          Unbox_bool(out x.showCautionDialog, os[3]);
        }

        /// <summary>
        /// Element decoding goes through Unbox_GmsvConfirmDestinationAtGuildLobbyPvP, so each os[i]
        /// must itself have four entries.
        /// </summary>
        public static void Unbox(out GmsvConfirmDestinationAtGuildLobbyPvP[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvConfirmDestinationAtGuildLobbyPvP[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvConfirmDestinationAtGuildLobbyPvP(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Reads the same four positions as the Unbox overload; both bodies must change together.
        /// </summary>
        public static void Unbox_GmsvConfirmDestinationAtGuildLobbyPvP(out GmsvConfirmDestinationAtGuildLobbyPvP x, IDecoded o)
        {
          x = new GmsvConfirmDestinationAtGuildLobbyPvP();
          IDecoded[] os = o.UnboxArray();
          Unbox_PvPContestUID(out x.m_uid, os[0]);
          Unbox_PvPScheduleId(out x.m_id, os[1]);
          Unbox_MapId(out x.m_mapId, os[2]);
          Unbox_bool(out x.showCautionDialog, os[3]);
        }

        public static void Unbox_GmsvConfirmDestinationAtGuildLobbyPvP(out GmsvConfirmDestinationAtGuildLobbyPvP[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvConfirmDestinationAtGuildLobbyPvP[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvConfirmDestinationAtGuildLobbyPvP(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Writes [uid, scheduleId, mapId, showCautionDialog], four entries with the bool at index
        /// 3, which is where both unboxers look for it.
        /// </summary>
        public static object Box(GmsvConfirmDestinationAtGuildLobbyPvP x)
        {
          return new object[]
          {
            Box_PvPContestUID(x.m_uid),
            Box_PvPScheduleId(x.m_id),
            Box_MapId(x.m_mapId),
            Box_bool(x.showCautionDialog),
          };
        }

        /// <summary>
        /// Delegates each element to Box_GmsvConfirmDestinationAtGuildLobbyPvP, so every inner
        /// array has four entries.
        /// </summary>
        public static object Box(GmsvConfirmDestinationAtGuildLobbyPvP[] x)
        {
          return x.Select(y => Box_GmsvConfirmDestinationAtGuildLobbyPvP(y)).ToArray();
        }

        /// <summary>
        /// Has the same body as Box(GmsvConfirmDestinationAtGuildLobbyPvP) and keeps the same index
        /// order.
        /// </summary>
        public static object Box_GmsvConfirmDestinationAtGuildLobbyPvP(GmsvConfirmDestinationAtGuildLobbyPvP x)
        {
          return new object[]
          {
            Box_PvPContestUID(x.m_uid),
            Box_PvPScheduleId(x.m_id),
            Box_MapId(x.m_mapId),
            Box_bool(x.showCautionDialog),
          };
        }

        public static object Box_GmsvConfirmDestinationAtGuildLobbyPvP(GmsvConfirmDestinationAtGuildLobbyPvP[] x)
        {
          return x.Select(y => Box_GmsvConfirmDestinationAtGuildLobbyPvP(y)).ToArray();
        }


        /// <summary>
        /// The one field is still wrapped in an array, so os[0] must exist even though only a
        /// destination is carried.
        /// </summary>
        public static void Unbox(out GmsvShortOfStaminaWhenPartyLeaderChange x, IDecoded o)
        {
          x = new GmsvShortOfStaminaWhenPartyLeaderChange();
          IDecoded[] os = o.UnboxArray();
          Unbox_t_LobbyDestination(out x.destination, os[0]);
        }

        public static void Unbox(out GmsvShortOfStaminaWhenPartyLeaderChange[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvShortOfStaminaWhenPartyLeaderChange[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvShortOfStaminaWhenPartyLeaderChange(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Reads the destination from os[0], as the Unbox overload does; any entries beyond it are
        /// ignored.
        /// </summary>
        public static void Unbox_GmsvShortOfStaminaWhenPartyLeaderChange(out GmsvShortOfStaminaWhenPartyLeaderChange x, IDecoded o)
        {
          x = new GmsvShortOfStaminaWhenPartyLeaderChange();
          IDecoded[] os = o.UnboxArray();
          Unbox_t_LobbyDestination(out x.destination, os[0]);
        }

        public static void Unbox_GmsvShortOfStaminaWhenPartyLeaderChange(out GmsvShortOfStaminaWhenPartyLeaderChange[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvShortOfStaminaWhenPartyLeaderChange[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvShortOfStaminaWhenPartyLeaderChange(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Boxes to a one-element object[] rather than the bare destination. This keeps the array
        /// wrapping that the unboxers index with os[0].
        /// </summary>
        public static object Box(GmsvShortOfStaminaWhenPartyLeaderChange x)
        {
          return new object[]
          {
            Box_t_LobbyDestination(x.destination),
          };
        }

        /// <summary>
        /// n messages produce an outer array of n one-element arrays, each holding a boxed
        /// destination.
        /// </summary>
        public static object Box(GmsvShortOfStaminaWhenPartyLeaderChange[] x)
        {
          return x.Select(y => Box_GmsvShortOfStaminaWhenPartyLeaderChange(y)).ToArray();
        }

        public static object Box_GmsvShortOfStaminaWhenPartyLeaderChange(GmsvShortOfStaminaWhenPartyLeaderChange x)
        {
          return new object[]
          {
            Box_t_LobbyDestination(x.destination),
          };
        }

        public static object Box_GmsvShortOfStaminaWhenPartyLeaderChange(GmsvShortOfStaminaWhenPartyLeaderChange[] x)
        {
          return x.Select(y => Box_GmsvShortOfStaminaWhenPartyLeaderChange(y)).ToArray();
        }


        /// <summary>
        /// This message carries no fields. The array from UnboxArray is never indexed, so its
        /// length, even zero, does not change the result.
        /// </summary>
        public static void Unbox(out GmsvResetDestinationAtPartyLobby x, IDecoded o)
        {
          x = new GmsvResetDestinationAtPartyLobby();
          IDecoded[] os = o.UnboxArray();
        }

        /// <summary>
        /// Each decoded entry still yields one message, so the result's length mirrors the input
        /// even though the messages carry nothing.
        /// </summary>
        public static void Unbox(out GmsvResetDestinationAtPartyLobby[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvResetDestinationAtPartyLobby[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvResetDestinationAtPartyLobby(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Creates the message and fetches the array exactly as the Unbox overload does, without
        /// reading from it.
        /// </summary>
        public static void Unbox_GmsvResetDestinationAtPartyLobby(out GmsvResetDestinationAtPartyLobby x, IDecoded o)
        {
          x = new GmsvResetDestinationAtPartyLobby();
          IDecoded[] os = o.UnboxArray();
        }

        public static void Unbox_GmsvResetDestinationAtPartyLobby(out GmsvResetDestinationAtPartyLobby[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvResetDestinationAtPartyLobby[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvResetDestinationAtPartyLobby(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Boxes to an empty object[] rather than null, so a field-less message keeps the same
        /// array shape as every other message here.
        /// </summary>
        public static object Box(GmsvResetDestinationAtPartyLobby x)
        {
          return new object[]
          {
          };
        }

        /// <summary>
        /// Three messages, for example, give an outer array of three zero-length arrays.
        /// </summary>
        public static object Box(GmsvResetDestinationAtPartyLobby[] x)
        {
          return x.Select(y => Box_GmsvResetDestinationAtPartyLobby(y)).ToArray();
        }

        public static object Box_GmsvResetDestinationAtPartyLobby(GmsvResetDestinationAtPartyLobby x)
        {
          return new object[]
          {
          };
        }

        public static object Box_GmsvResetDestinationAtPartyLobby(GmsvResetDestinationAtPartyLobby[] x)
        {
          return x.Select(y => Box_GmsvResetDestinationAtPartyLobby(y)).ToArray();
        }


        /// <summary>
        /// Also carries no fields. It is decoded the same way as GmsvResetDestinationAtPartyLobby
        /// and differs only in the type it creates.
        /// </summary>
        public static void Unbox(out GmsvGuildLobbyBackToGuildRequest x, IDecoded o)
        {
          x = new GmsvGuildLobbyBackToGuildRequest();
          IDecoded[] os = o.UnboxArray();
        }

        /// <summary>
        /// Gives one message per decoded entry, with no values read from any of them.
        /// </summary>
        public static void Unbox(out GmsvGuildLobbyBackToGuildRequest[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyBackToGuildRequest[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvGuildLobbyBackToGuildRequest(out x[i], os[i]);
          }
        }

        public static void Unbox_GmsvGuildLobbyBackToGuildRequest(out GmsvGuildLobbyBackToGuildRequest x, IDecoded o)
        {
          x = new GmsvGuildLobbyBackToGuildRequest();
          IDecoded[] os = o.UnboxArray();
        }

        public static void Unbox_GmsvGuildLobbyBackToGuildRequest(out GmsvGuildLobbyBackToGuildRequest[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyBackToGuildRequest[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvGuildLobbyBackToGuildRequest(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Boxes to an empty object[], the same shape as the other field-less message.
        /// </summary>
        public static object Box(GmsvGuildLobbyBackToGuildRequest x)
        {
          return new object[]
          {
          };
        }

        /// <summary>
        /// Each element boxes to an empty array, so the output length equals the input length.
        /// </summary>
        public static object Box(GmsvGuildLobbyBackToGuildRequest[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyBackToGuildRequest(y)).ToArray();
        }

        public static object Box_GmsvGuildLobbyBackToGuildRequest(GmsvGuildLobbyBackToGuildRequest x)
        {
          return new object[]
          {
          };
        }

        public static object Box_GmsvGuildLobbyBackToGuildRequest(GmsvGuildLobbyBackToGuildRequest[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyBackToGuildRequest(y)).ToArray();
        }


        /// <summary>
        /// One field: the target character UID at os[0].
        /// </summary>
        public static void Unbox(out GmsvGuildLobbyKickRequest x, IDecoded o)
        {
          x = new GmsvGuildLobbyKickRequest();
          IDecoded[] os = o.UnboxArray();
          Unbox_CharacterUID(out x.m_targetCUID, os[0]);
        }

        /// <summary>
        /// Each os[i] must itself contain the UID at its own index 0, because the element decoder
        /// reads it from there.
        /// </summary>
        public static void Unbox(out GmsvGuildLobbyKickRequest[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyKickRequest[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvGuildLobbyKickRequest(out x[i], os[i]);
          }
        }

        public static void Unbox_GmsvGuildLobbyKickRequest(out GmsvGuildLobbyKickRequest x, IDecoded o)
        {
          x = new GmsvGuildLobbyKickRequest();
          IDecoded[] os = o.UnboxArray();
          Unbox_CharacterUID(out x.m_targetCUID, os[0]);
        }

        public static void Unbox_GmsvGuildLobbyKickRequest(out GmsvGuildLobbyKickRequest[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyKickRequest[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvGuildLobbyKickRequest(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Wraps the target UID in a one-element array that matches the unboxers' os[0] read.
        /// </summary>
        public static object Box(GmsvGuildLobbyKickRequest x)
        {
          return new object[]
          {
            Box_CharacterUID(x.m_targetCUID),
          };
        }

        /// <summary>
        /// n requests give an outer array of n one-element arrays.
        /// </summary>
        public static object Box(GmsvGuildLobbyKickRequest[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyKickRequest(y)).ToArray();
        }

        public static object Box_GmsvGuildLobbyKickRequest(GmsvGuildLobbyKickRequest x)
        {
          return new object[]
          {
            Box_CharacterUID(x.m_targetCUID),
          };
        }

        public static object Box_GmsvGuildLobbyKickRequest(GmsvGuildLobbyKickRequest[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyKickRequest(y)).ToArray();
        }


        /// <summary>
        /// The single field is decoded by Unbox_GmsvWarp from os[0], so that entry must be in
        /// whatever form that helper accepts, not a bare scalar this routine interprets itself.
        /// </summary>
        public static void Unbox(out GmsvGuildLobbyKicked x, IDecoded o)
        {
          x = new GmsvGuildLobbyKicked();
          IDecoded[] os = o.UnboxArray();
          Unbox_GmsvWarp(out x.warpParameter, os[0]);
        }

        public static void Unbox(out GmsvGuildLobbyKicked[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyKicked[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvGuildLobbyKicked(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Reads the warp parameter from os[0], the same as the Unbox overload.
        /// </summary>
        public static void Unbox_GmsvGuildLobbyKicked(out GmsvGuildLobbyKicked x, IDecoded o)
        {
          x = new GmsvGuildLobbyKicked();
          IDecoded[] os = o.UnboxArray();
          Unbox_GmsvWarp(out x.warpParameter, os[0]);
        }

        public static void Unbox_GmsvGuildLobbyKicked(out GmsvGuildLobbyKicked[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvGuildLobbyKicked[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvGuildLobbyKicked(out x[i], os[i]);
          }
        }

        /// <summary>
        /// The output of Box_GmsvWarp becomes the only element, so the warp's boxed form sits one
        /// level inside this message's array.
        /// </summary>
        public static object Box(GmsvGuildLobbyKicked x)
        {
          return new object[]
          {
            Box_GmsvWarp(x.warpParameter),
          };
        }

        /// <summary>
        /// Each element goes through Box_GmsvGuildLobbyKicked, giving one nested warp per inner
        /// array.
        /// </summary>
        public static object Box(GmsvGuildLobbyKicked[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyKicked(y)).ToArray();
        }

        public static object Box_GmsvGuildLobbyKicked(GmsvGuildLobbyKicked x)
        {
          return new object[]
          {
            Box_GmsvWarp(x.warpParameter),
          };
        }

        public static object Box_GmsvGuildLobbyKicked(GmsvGuildLobbyKicked[] x)
        {
          return x.Select(y => Box_GmsvGuildLobbyKicked(y)).ToArray();
        }


        /// <summary>
        /// Reads a single bool, the ready flag, from os[0].
        /// </summary>
        public static void Unbox(out GmsvLobbyReadyRequest x, IDecoded o)
        {
          x = new GmsvLobbyReadyRequest();
          IDecoded[] os = o.UnboxArray();
          Unbox_bool(out x.m_ready, os[0]);
        }

        public static void Unbox(out GmsvLobbyReadyRequest[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvLobbyReadyRequest[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvLobbyReadyRequest(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Reads the ready flag from os[0], as the Unbox overload does.
        /// </summary>
        public static void Unbox_GmsvLobbyReadyRequest(out GmsvLobbyReadyRequest x, IDecoded o)
        {
          x = new GmsvLobbyReadyRequest();
          IDecoded[] os = o.UnboxArray();
          Unbox_bool(out x.m_ready, os[0]);
        }

        public static void Unbox_GmsvLobbyReadyRequest(out GmsvLobbyReadyRequest[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvLobbyReadyRequest[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvLobbyReadyRequest(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Produces a one-element array holding the boxed ready flag.
        /// </summary>
        public static object Box(GmsvLobbyReadyRequest x)
        {
          return new object[]
          {
            Box_bool(x.m_ready),
          };
        }

        /// <summary>
        /// Delegates per element, so n requests give n one-element arrays in input order.
        /// </summary>
        public static object Box(GmsvLobbyReadyRequest[] x)
        {
          return x.Select(y => Box_GmsvLobbyReadyRequest(y)).ToArray();
        }

        public static object Box_GmsvLobbyReadyRequest(GmsvLobbyReadyRequest x)
        {
          return new object[]
          {
            Box_bool(x.m_ready),
          };
        }

        public static object Box_GmsvLobbyReadyRequest(GmsvLobbyReadyRequest[] x)
        {
          return x.Select(y => Box_GmsvLobbyReadyRequest(y)).ToArray();
        }


        /// <summary>
        /// Reads a single bool result from os[0]. The layout is the same as GmsvLobbyReadyRequest,
        /// so the boxed forms of the two look alike and are told apart only by which routine the
        /// caller picks.
        /// </summary>
        public static void Unbox(out GmsvLobbyReadyRequestResult x, IDecoded o)
        {
          x = new GmsvLobbyReadyRequestResult();
          IDecoded[] os = o.UnboxArray();
          Unbox_bool(out x.m_result, os[0]);
        }

        public static void Unbox(out GmsvLobbyReadyRequestResult[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvLobbyReadyRequestResult[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvLobbyReadyRequestResult(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Reads the result flag from os[0], as the Unbox overload does.
        /// </summary>
        public static void Unbox_GmsvLobbyReadyRequestResult(out GmsvLobbyReadyRequestResult x, IDecoded o)
        {
          x = new GmsvLobbyReadyRequestResult();
          IDecoded[] os = o.UnboxArray();
          Unbox_bool(out x.m_result, os[0]);
        }

        public static void Unbox_GmsvLobbyReadyRequestResult(out GmsvLobbyReadyRequestResult[] x, IDecoded o)
        {
          IDecoded[] os = o.UnboxArray();
          x = new GmsvLobbyReadyRequestResult[os.Length];
          for (var i = 0; i < os.Length; i++)
          {
            Unbox_GmsvLobbyReadyRequestResult(out x[i], os[i]);
          }
        }

        /// <summary>
        /// Produces a one-element array holding the boxed result flag.
        /// </summary>
        public static object Box(GmsvLobbyReadyRequestResult x)
        {
          return new object[]
          {
            Box_bool(x.m_result),
          };
        }

        /// <summary>
        /// Element i of the output is the boxed form of x[i].
        /// </summary>
        public static object Box(GmsvLobbyReadyRequestResult[] x)
        {
          return x.Select(y => Box_GmsvLobbyReadyRequestResult(y)).ToArray();
        }

        public static object Box_GmsvLobbyReadyRequestResult(GmsvLobbyReadyRequestResult x)
        {
          return new object[]
          {
            Box_bool(x.m_result),
          };
        }

        public static object Box_GmsvLobbyReadyRequestResult(GmsvLobbyReadyRequestResult[] x)
        {
          return x.Select(y => Box_GmsvLobbyReadyRequestResult(y)).ToArray();
        }


        /// <summary>
        /// Reads three positions: the failure kind at os[0], the destination at os[1] and
        /// m_notArrivedMembers at os[2]. The last is decoded through Unbox_CharacterUID, the same
        /// helper the kick request uses for its target.
        /// </summary>
        public static void Unbox(out GmsvLobbyStartFailure x, IDecoded o)
        {
          x = new GmsvLobbyStartFailure();
          IDecoded[] os = o.UnboxArray();
          // The kind is read first, so an input whose first entry is not what
          // Unbox_LobbyStartFailureKind accepts fails before the destination is touched.
          Unbox_LobbyStartFailureKind(out x.m_kind, os[0]);
          Unbox_t_LobbyDestination(out x.m_destination, os[1]);
          Unbox_CharacterUID(out x.m_notArrivedMembers, os[2]);
        }
    }
}
