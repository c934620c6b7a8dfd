/*
 * Converts a group of message types to and from positional object arrays, where each field sits at
 * a fixed index. Box overloads build an object[] from the fields in a fixed order. Unbox overloads
 * call UnboxArray on an IDecoded and read the same indices back into a fresh instance. Most types
 * get a plain-named and a type-named overload with identical bodies. The array forms in both
 * directions run the type-named single-element overload once per element. Field order is the whole
 * contract, so Box and Unbox for a type must use matching indices, or values land in the wrong
 * fields without any error.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Allocates one slot per decoded element and passes x[i] as an out argument, so the
		/// single-element overload writes straight into the array. The result always has exactly
		/// a.Length entries, and an empty decoded array yields an empty array rather than null.
		/// Each a[i] is itself handed to UnboxArray, so the input must be an array of encoded
		/// messages.
		/// </summary>
		public static void Unbox_GmsvCloseNotifingToDieDemonLordHumanWindow( out GmsvCloseNotifingToDieDemonLordHumanWindow[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvCloseNotifingToDieDemonLordHumanWindow[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvCloseNotifingToDieDemonLordHumanWindow( out x[i], a[i] );
			}
		}

		/// <summary>
		/// The type has no boxed fields, so it encodes as a zero-length object[]. A reader decoding
		/// it takes nothing from the array.
		/// </summary>
		public static object Box( GmsvCloseNotifingToDieDemonLordHumanWindow x ) {
			return new object[]{
			};
		}

		/// <summary>
		/// Select maps each element through the type-named Box, and ToArray materialises the result
		/// as an object[] returned as object. For example, a three-element input becomes an
		/// object[] holding three empty object[] values. A null input throws ArgumentNullException
		/// from Select instead of returning null.
		/// </summary>
		public static object Box( GmsvCloseNotifingToDieDemonLordHumanWindow[] x )
		 	=> x.Select( y => Box_GmsvCloseNotifingToDieDemonLordHumanWindow( y ) ).ToArray();

		/// <summary>
		/// Has the same body as the Box overload above, and this is the one the array overloads
		/// call. Any change to the encoding has to be made in both so they stay in step.
		/// </summary>
		public static object Box_GmsvCloseNotifingToDieDemonLordHumanWindow( GmsvCloseNotifingToDieDemonLordHumanWindow x ) {
			return new object[]{
			};
		}

		/// <summary>
		/// Produces the same output as the plain-named array Box, including the exception on a null
		/// array.
		/// </summary>
		public static object Box_GmsvCloseNotifingToDieDemonLordHumanWindow( GmsvCloseNotifingToDieDemonLordHumanWindow[] x )
		 	=> x.Select( y => Box_GmsvCloseNotifingToDieDemonLordHumanWindow( y ) ).ToArray();

		/// <summary>
		/// x is assigned first because an out parameter must be definitely assigned before return.
		/// No slots are read, so the instance keeps its default field values whatever the decoded
		/// array holds.
		/// </summary>
		public static void Unbox( out GmsvDisableToControllForTeleport x, IDecoded o ) {
			x = new GmsvDisableToControllForTeleport();
			var a = o.UnboxArray();
		}

		/// <summary>
		/// Nesting mirrors Box for arrays: the outer array holds one inner array per message, and
		/// each inner array is decoded by the type-named single-element overload.
		/// </summary>
		public static void Unbox( out GmsvDisableToControllForTeleport[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvDisableToControllForTeleport[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvDisableToControllForTeleport( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Has the same body as the plain Unbox above, so callers get the same result under either
		/// name. Keep the two identical when fields are added.
		/// </summary>
		public static void Unbox_GmsvDisableToControllForTeleport( out GmsvDisableToControllForTeleport x, IDecoded o ) {
			x = new GmsvDisableToControllForTeleport();
			var a = o.UnboxArray();
		}

		public static void Unbox_GmsvDisableToControllForTeleport( out GmsvDisableToControllForTeleport[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvDisableToControllForTeleport[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvDisableToControllForTeleport( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Emits a zero-length array to match the Unbox side, which reads no slots.
		/// </summary>
		public static object Box( GmsvDisableToControllForTeleport x ) {
			return new object[]{
			};
		}

		/// <summary>
		/// Array order is kept, so element i of the input becomes element i of the boxed object[].
		/// </summary>
		public static object Box( GmsvDisableToControllForTeleport[] x )
		 	=> x.Select( y => Box_GmsvDisableToControllForTeleport( y ) ).ToArray();

		public static object Box_GmsvDisableToControllForTeleport( GmsvDisableToControllForTeleport x ) {
			return new object[]{
			};
		}

		public static object Box_GmsvDisableToControllForTeleport( GmsvDisableToControllForTeleport[] x )
		 	=> x.Select( y => Box_GmsvDisableToControllForTeleport( y ) ).ToArray();

		/// <summary>
		/// Has the same shape as the teleport-disable message: no fields, so decoding only creates
		/// a default instance.
		/// </summary>
		public static void Unbox( out GmsvEnableToControllForTeleport x, IDecoded o ) {
			x = new GmsvEnableToControllForTeleport();
			var a = o.UnboxArray();
		}

		public static void Unbox( out GmsvEnableToControllForTeleport[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvEnableToControllForTeleport[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvEnableToControllForTeleport( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvEnableToControllForTeleport( out GmsvEnableToControllForTeleport x, IDecoded o ) {
			x = new GmsvEnableToControllForTeleport();
			var a = o.UnboxArray();
		}

		public static void Unbox_GmsvEnableToControllForTeleport( out GmsvEnableToControllForTeleport[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvEnableToControllForTeleport[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvEnableToControllForTeleport( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Encodes as an empty object[], the same as the other field-less messages. A receiver
		/// therefore cannot tell these types apart from the payload alone.
		/// </summary>
		public static object Box( GmsvEnableToControllForTeleport x ) {
			return new object[]{
			};
		}

		public static object Box( GmsvEnableToControllForTeleport[] x )
		 	=> x.Select( y => Box_GmsvEnableToControllForTeleport( y ) ).ToArray();

		public static object Box_GmsvEnableToControllForTeleport( GmsvEnableToControllForTeleport x ) {
			return new object[]{
			};
		}

		public static object Box_GmsvEnableToControllForTeleport( GmsvEnableToControllForTeleport[] x )
		 	=> x.Select( y => Box_GmsvEnableToControllForTeleport( y ) ).ToArray();

		/// <summary>
		/// Reads three floats by position: a[0] into x, a[1] into y and a[2] into z. The decoded
		/// array needs at least three elements, and any extra ones are ignored. The instance is
		/// created before the reads so that x is definitely assigned before its fields are passed
		/// as out arguments.
		/// </summary>
		public static void Unbox( out GmsvFixedCameraPoint x, IDecoded o ) {
			x = new GmsvFixedCameraPoint();
			var a = o.UnboxArray();
			// Each field is passed as an out argument, so Unbox_float fills it in place without a
			// temporary variable.
			Unbox_float( out x.x, a[0] );
			Unbox_float( out x.y, a[1] );
			Unbox_float( out x.z, a[2] );
		}

		/// <summary>
		/// For example, two encoded points [[1,2,3],[4,5,6]] decode to a two-element array, with
		/// x[1].z taken from the inner array's third slot.
		/// </summary>
		public static void Unbox( out GmsvFixedCameraPoint[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvFixedCameraPoint[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvFixedCameraPoint( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvFixedCameraPoint( out GmsvFixedCameraPoint x, IDecoded o ) {
			x = new GmsvFixedCameraPoint();
			var a = o.UnboxArray();
			Unbox_float( out x.x, a[0] );
			Unbox_float( out x.y, a[1] );
			Unbox_float( out x.z, a[2] );
		}

		public static void Unbox_GmsvFixedCameraPoint( out GmsvFixedCameraPoint[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvFixedCameraPoint[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvFixedCameraPoint( out x[i], a[i] );
			}
		}

		/// <summary>
		/// For example, a point with x=1, y=2, z=3 boxes as {Box_float(1), Box_float(2),
		/// Box_float(3)}. Unbox reads those same three slots back in that order, so moving a line
		/// in either method silently swaps axes.
		/// </summary>
		public static object Box( GmsvFixedCameraPoint x ) {
			return new object[]{
				Box_float( x.x ),
				Box_float( x.y ),
				Box_float( x.z )
			};
		}

		public static object Box( GmsvFixedCameraPoint[] x )
		 	=> x.Select( y => Box_GmsvFixedCameraPoint( y ) ).ToArray();

		public static object Box_GmsvFixedCameraPoint( GmsvFixedCameraPoint x ) {
			return new object[]{
				Box_float( x.x ),
				Box_float( x.y ),
				Box_float( x.z )
			};
		}

		public static object Box_GmsvFixedCameraPoint( GmsvFixedCameraPoint[] x )
		 	=> x.Select( y => Box_GmsvFixedCameraPoint( y ) ).ToArray();

		/// <summary>
		/// distance is the only field and sits at index 0. A decoded array with more slots still
		/// decodes, with the extras ignored.
		/// </summary>
		public static void Unbox( out GmsvSetCameraDistance x, IDecoded o ) {
			x = new GmsvSetCameraDistance();
			var a = o.UnboxArray();
			Unbox_float( out x.distance, a[0] );
		}

		public static void Unbox( out GmsvSetCameraDistance[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvSetCameraDistance[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvSetCameraDistance( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvSetCameraDistance( out GmsvSetCameraDistance x, IDecoded o ) {
			x = new GmsvSetCameraDistance();
			var a = o.UnboxArray();
			Unbox_float( out x.distance, a[0] );
		}

		public static void Unbox_GmsvSetCameraDistance( out GmsvSetCameraDistance[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvSetCameraDistance[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvSetCameraDistance( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Wraps the single float in a one-element object[] instead of boxing it bare. This keeps
		/// the encoding uniform with multi-field messages, since Unbox always calls UnboxArray
		/// first.
		/// </summary>
		public static object Box( GmsvSetCameraDistance x ) {
			return new object[]{
				Box_float( x.distance )
			};
		}

		public static object Box( GmsvSetCameraDistance[] x )
		 	=> x.Select( y => Box_GmsvSetCameraDistance( y ) ).ToArray();

		public static object Box_GmsvSetCameraDistance( GmsvSetCameraDistance x ) {
			return new object[]{
				Box_float( x.distance )
			};
		}

		public static object Box_GmsvSetCameraDistance( GmsvSetCameraDistance[] x )
		 	=> x.Select( y => Box_GmsvSetCameraDistance( y ) ).ToArray();

		/// <summary>
		/// fadingOutDuration is converted by Unbox_MilliSeconds, so how the duration is represented
		/// in the encoded form is decided there, not here.
		/// </summary>
		public static void Unbox( out GmsvFadeOutByTeleportGrid x, IDecoded o ) {
			x = new GmsvFadeOutByTeleportGrid();
			var a = o.UnboxArray();
			Unbox_MilliSeconds( out x.fadingOutDuration, a[0] );
		}

		public static void Unbox( out GmsvFadeOutByTeleportGrid[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvFadeOutByTeleportGrid[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvFadeOutByTeleportGrid( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvFadeOutByTeleportGrid( out GmsvFadeOutByTeleportGrid x, IDecoded o ) {
			x = new GmsvFadeOutByTeleportGrid();
			var a = o.UnboxArray();
			Unbox_MilliSeconds( out x.fadingOutDuration, a[0] );
		}

		public static void Unbox_GmsvFadeOutByTeleportGrid( out GmsvFadeOutByTeleportGrid[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvFadeOutByTeleportGrid[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvFadeOutByTeleportGrid( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Uses Box_MilliSeconds so the boxed form stays the inverse of the Unbox_MilliSeconds call
		/// above.
		/// </summary>
		public static object Box( GmsvFadeOutByTeleportGrid x ) {
			return new object[]{
				Box_MilliSeconds( x.fadingOutDuration )
			};
		}

		public static object Box( GmsvFadeOutByTeleportGrid[] x )
		 	=> x.Select( y => Box_GmsvFadeOutByTeleportGrid( y ) ).ToArray();

		public static object Box_GmsvFadeOutByTeleportGrid( GmsvFadeOutByTeleportGrid x ) {
			return new object[]{
				Box_MilliSeconds( x.fadingOutDuration )
			};
		}

		public static object Box_GmsvFadeOutByTeleportGrid( GmsvFadeOutByTeleportGrid[] x )
		 	=> x.Select( y => Box_GmsvFadeOutByTeleportGrid( y ) ).ToArray();

		/// <summary>
		/// Mirrors the fade-out message, but the single MilliSeconds slot fills fadingInDuration.
		/// </summary>
		public static void Unbox( out GmsvFadeInByTeleportGrid x, IDecoded o ) {
			x = new GmsvFadeInByTeleportGrid();
			var a = o.UnboxArray();
			Unbox_MilliSeconds( out x.fadingInDuration, a[0] );
		}

		public static void Unbox( out GmsvFadeInByTeleportGrid[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvFadeInByTeleportGrid[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvFadeInByTeleportGrid( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvFadeInByTeleportGrid( out GmsvFadeInByTeleportGrid x, IDecoded o ) {
			x = new GmsvFadeInByTeleportGrid();
			var a = o.UnboxArray();
			Unbox_MilliSeconds( out x.fadingInDuration, a[0] );
		}

		public static void Unbox_GmsvFadeInByTeleportGrid( out GmsvFadeInByTeleportGrid[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvFadeInByTeleportGrid[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvFadeInByTeleportGrid( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Keep this in step with the fade-in Unbox: both handle only index 0.
		/// </summary>
		public static object Box( GmsvFadeInByTeleportGrid x ) {
			return new object[]{
				Box_MilliSeconds( x.fadingInDuration )
			};
		}

		public static object Box( GmsvFadeInByTeleportGrid[] x )
		 	=> x.Select( y => Box_GmsvFadeInByTeleportGrid( y ) ).ToArray();

		public static object Box_GmsvFadeInByTeleportGrid( GmsvFadeInByTeleportGrid x ) {
			return new object[]{
				Box_MilliSeconds( x.fadingInDuration )
			};
		}

		public static object Box_GmsvFadeInByTeleportGrid( GmsvFadeInByTeleportGrid[] x )
		 	=> x.Select( y => Box_GmsvFadeInByTeleportGrid( y ) ).ToArray();

		/// <summary>
		/// Reads four slots in order: uid, effectId, startedTime, endTime. Both times go through
		/// Unbox_ServerTime, so swapping a[2] and a[3] would still compile and decode, just with
		/// the interval's ends reversed. Index order must match Box.
		/// </summary>
		public static void Unbox( out GmsvShowEffectAtSpecifiedTime x, IDecoded o ) {
			x = new GmsvShowEffectAtSpecifiedTime();
			var a = o.UnboxArray();
			Unbox_CharacterUID( out x.uid, a[0] );
			Unbox_EffectId( out x.effectId, a[1] );
			Unbox_ServerTime( out x.startedTime, a[2] );
			Unbox_ServerTime( out x.endTime, a[3] );
		}

		/// <summary>
		/// Each element must be a four-slot encoded message. Decoding stops with whatever the
		/// single-element overload does on the first element that has fewer slots.
		/// </summary>
		public static void Unbox( out GmsvShowEffectAtSpecifiedTime[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvShowEffectAtSpecifiedTime[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvShowEffectAtSpecifiedTime( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvShowEffectAtSpecifiedTime( out GmsvShowEffectAtSpecifiedTime x, IDecoded o ) {
			x = new GmsvShowEffectAtSpecifiedTime();
			var a = o.UnboxArray();
			Unbox_CharacterUID( out x.uid, a[0] );
			Unbox_EffectId( out x.effectId, a[1] );
			Unbox_ServerTime( out x.startedTime, a[2] );
			Unbox_ServerTime( out x.endTime, a[3] );
		}

		public static void Unbox_GmsvShowEffectAtSpecifiedTime( out GmsvShowEffectAtSpecifiedTime[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvShowEffectAtSpecifiedTime[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvShowEffectAtSpecifiedTime( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Must list the fields in the same order Unbox reads them. startedTime at index 2 and
		/// endTime at index 3 are what keep the two ServerTime values apart.
		/// </summary>
		public static object Box( GmsvShowEffectAtSpecifiedTime x ) {
			return new object[]{
				Box_CharacterUID( x.uid ),
				Box_EffectId( x.effectId ),
				Box_ServerTime( x.startedTime ),
				Box_ServerTime( x.endTime )
			};
		}

		public static object Box( GmsvShowEffectAtSpecifiedTime[] x )
		 	=> x.Select( y => Box_GmsvShowEffectAtSpecifiedTime( y ) ).ToArray();

		public static object Box_GmsvShowEffectAtSpecifiedTime( GmsvShowEffectAtSpecifiedTime x ) {
			return new object[]{
				Box_CharacterUID( x.uid ),
				Box_EffectId( x.effectId ),
				Box_ServerTime( x.startedTime ),
				Box_ServerTime( x.endTime )
			};
		}

		public static object Box_GmsvShowEffectAtSpecifiedTime( GmsvShowEffectAtSpecifiedTime[] x )
		 	=> x.Select( y => Box_GmsvShowEffectAtSpecifiedTime( y ) ).ToArray();

		/// <summary>
		/// uid is at index 0 and animationId at index 1, with the string decoded by Unbox_string.
		/// </summary>
		public static void Unbox( out GmsvStartToMotion x, IDecoded o ) {
			x = new GmsvStartToMotion();
			var a = o.UnboxArray();
			Unbox_CharacterUID( out x.uid, a[0] );
			Unbox_string( out x.animationId, a[1] );
		}

		public static void Unbox( out GmsvStartToMotion[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvStartToMotion[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvStartToMotion( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvStartToMotion( out GmsvStartToMotion x, IDecoded o ) {
			x = new GmsvStartToMotion();
			var a = o.UnboxArray();
			Unbox_CharacterUID( out x.uid, a[0] );
			Unbox_string( out x.animationId, a[1] );
		}

		public static void Unbox_GmsvStartToMotion( out GmsvStartToMotion[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvStartToMotion[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvStartToMotion( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Boxes the CharacterUID before the string, matching the Unbox indices. A value decoded by
		/// Unbox and boxed again keeps its slot layout.
		/// </summary>
		public static object Box( GmsvStartToMotion x ) {
			return new object[]{
				Box_CharacterUID( x.uid ),
				Box_string( x.animationId )
			};
		}

		public static object Box( GmsvStartToMotion[] x )
		 	=> x.Select( y => Box_GmsvStartToMotion( y ) ).ToArray();

		public static object Box_GmsvStartToMotion( GmsvStartToMotion x ) {
			return new object[]{
				Box_CharacterUID( x.uid ),
				Box_string( x.animationId )
			};
		}

		public static object Box_GmsvStartToMotion( GmsvStartToMotion[] x )
		 	=> x.Select( y => Box_GmsvStartToMotion( y ) ).ToArray();

		/// <summary>
		/// The request carries no fields, so decoding yields a default instance and Box returns an
		/// empty object[].
		/// </summary>
		public static void Unbox( out GmsvBattlePowerRequest x, IDecoded o ) {
			x = new GmsvBattlePowerRequest();
			var a = o.UnboxArray();
		}

		public static void Unbox( out GmsvBattlePowerRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvBattlePowerRequest[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvBattlePowerRequest( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvBattlePowerRequest( out GmsvBattlePowerRequest x, IDecoded o ) {
			x = new GmsvBattlePowerRequest();
			var a = o.UnboxArray();
		}

		public static void Unbox_GmsvBattlePowerRequest( out GmsvBattlePowerRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvBattlePowerRequest[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvBattlePowerRequest( out x[i], a[i] );
			}
		}

		public static object Box( GmsvBattlePowerRequest x ) {
			return new object[]{
			};
		}

		public static object Box( GmsvBattlePowerRequest[] x )
		 	=> x.Select( y => Box_GmsvBattlePowerRequest( y ) ).ToArray();

		public static object Box_GmsvBattlePowerRequest( GmsvBattlePowerRequest x ) {
			return new object[]{
			};
		}

		public static object Box_GmsvBattlePowerRequest( GmsvBattlePowerRequest[] x )
		 	=> x.Select( y => Box_GmsvBattlePowerRequest( y ) ).ToArray();

		/// <summary>
		/// battlePower alone occupies index 0 and is converted by Unbox_BattlePower.
		/// </summary>
		public static void Unbox( out GmsvBattlePowerResult x, IDecoded o ) {
			x = new GmsvBattlePowerResult();
			var a = o.UnboxArray();
			Unbox_BattlePower( out x.battlePower, a[0] );
		}

		public static void Unbox( out GmsvBattlePowerResult[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvBattlePowerResult[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvBattlePowerResult( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvBattlePowerResult( out GmsvBattlePowerResult x, IDecoded o ) {
			x = new GmsvBattlePowerResult();
			var a = o.UnboxArray();
			Unbox_BattlePower( out x.battlePower, a[0] );
		}

		public static void Unbox_GmsvBattlePowerResult( out GmsvBattlePowerResult[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvBattlePowerResult[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvBattlePowerResult( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Boxes through Box_BattlePower, so this result and the try-equip result share one
		/// encoding for the value.
		/// </summary>
		public static object Box( GmsvBattlePowerResult x ) {
			return new object[]{
				Box_BattlePower( x.battlePower )
			};
		}

		public static object Box( GmsvBattlePowerResult[] x )
		 	=> x.Select( y => Box_GmsvBattlePowerResult( y ) ).ToArray();

		public static object Box_GmsvBattlePowerResult( GmsvBattlePowerResult x ) {
			return new object[]{
				Box_BattlePower( x.battlePower )
			};
		}

		public static object Box_GmsvBattlePowerResult( GmsvBattlePowerResult[] x )
		 	=> x.Select( y => Box_GmsvBattlePowerResult( y ) ).ToArray();

		/// <summary>
		/// Reads itemUid as ulong at index 0, boxType as e_ItemBoxType at index 1 and equipType as
		/// short at index 2. Each value's encoded form comes from its converter, so changing a
		/// field's type means swapping the matching Box_ and Unbox_ helpers on both sides together.
		/// </summary>
		public static void Unbox( out GmsvTryEquipBattlePowerRequest x, IDecoded o ) {
			x = new GmsvTryEquipBattlePowerRequest();
			var a = o.UnboxArray();
			Unbox_ulong( out x.itemUid, a[0] );
			Unbox_e_ItemBoxType( out x.boxType, a[1] );
			Unbox_short( out x.equipType, a[2] );
		}

		public static void Unbox( out GmsvTryEquipBattlePowerRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvTryEquipBattlePowerRequest[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvTryEquipBattlePowerRequest( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvTryEquipBattlePowerRequest( out GmsvTryEquipBattlePowerRequest x, IDecoded o ) {
			x = new GmsvTryEquipBattlePowerRequest();
			var a = o.UnboxArray();
			Unbox_ulong( out x.itemUid, a[0] );
			Unbox_e_ItemBoxType( out x.boxType, a[1] );
			Unbox_short( out x.equipType, a[2] );
		}

		public static void Unbox_GmsvTryEquipBattlePowerRequest( out GmsvTryEquipBattlePowerRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvTryEquipBattlePowerRequest[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvTryEquipBattlePowerRequest( out x[i], a[i] );
			}
		}

		/// <summary>
		/// Emits the three slots in the order Unbox reads them. For example, {itemUid, boxType,
		/// equipType} maps to indices 0, 1 and 2.
		/// </summary>
		public static object Box( GmsvTryEquipBattlePowerRequest x ) {
			return new object[]{
				Box_ulong( x.itemUid ),
				Box_e_ItemBoxType( x.boxType ),
				Box_short( x.equipType )
			};
		}

		public static object Box( GmsvTryEquipBattlePowerRequest[] x )
		 	=> x.Select( y => Box_GmsvTryEquipBattlePowerRequest( y ) ).ToArray();

		public static object Box_GmsvTryEquipBattlePowerRequest( GmsvTryEquipBattlePowerRequest x ) {
			return new object[]{
				Box_ulong( x.itemUid ),
				Box_e_ItemBoxType( x.boxType ),
				Box_short( x.equipType )
			};
		}

		public static object Box_GmsvTryEquipBattlePowerRequest( GmsvTryEquipBattlePowerRequest[] x )
		 	=> x.Select( y => Box_GmsvTryEquipBattlePowerRequest( y ) ).ToArray();

		/// <summary>
		/// Has the same one-slot layout as GmsvBattlePowerResult and is decoded with the same
		/// Unbox_BattlePower.
		/// </summary>
		public static void Unbox( out GmsvTryEquipBattlePowerResult x, IDecoded o ) {
			x = new GmsvTryEquipBattlePowerResult();
			var a = o.UnboxArray();
			Unbox_BattlePower( out x.battlePower, a[0] );
		}

		public static void Unbox( out GmsvTryEquipBattlePowerResult[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvTryEquipBattlePowerResult[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvTryEquipBattlePowerResult( out x[i], a[i] );
			}
		}

		public static void Unbox_GmsvTryEquipBattlePowerResult( out GmsvTryEquipBattlePowerResult x, IDecoded o ) {
			x = new GmsvTryEquipBattlePowerResult();
			var a = o.UnboxArray();
			Unbox_BattlePower( out x.battlePower, a[0] );
		}

		/// <summary>
		/// As with the other array decoders, each slot is written in place through out x[i], and
		/// the result length equals the decoded array length.
		/// </summary>
		public static void Unbox_GmsvTryEquipBattlePowerResult( out GmsvTryEquipBattlePowerResult[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvTryEquipBattlePowerResult[a.Length];
			for( int i = 0; i < a.Length; i++ ) {
				Unbox_GmsvTryEquipBattlePowerResult( out x[i], a[i] );
			}
		}
	}
}
