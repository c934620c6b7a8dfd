/*
 * Converts GmsvToBeFoundInvitationCodeRequest to and from a one-element object array whose index 0
 * holds the boxed type field, which Unbox_e_GuideType and Box_e_GuideType handle. Array unboxing
 * sizes the result from the decoded length and fills each slot through
 * Unbox_GmsvToBeFoundInvitationCodeRequest.
 */
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvToBeFoundInvitationCodeRequest x, IDecoded o) {
			x = new global::SolteRex.GmsvToBeFoundInvitationCodeRequest();
			IDecoded[] a = o.UnboxArray();
			// The type field is read from index 0, the same position Box writes it to, and an
			// empty decoded array throws IndexOutOfRangeException.
			Unbox_e_GuideType(out x.type, a[0]);
		}
		public static void Unbox(out global::SolteRex.GmsvToBeFoundInvitationCodeRequest[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvToBeFoundInvitationCodeRequest[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvToBeFoundInvitationCodeRequest(out x[c], a[c]);
		}
		public static void Unbox_GmsvToBeFoundInvitationCodeRequest(out global::SolteRex.GmsvToBeFoundInvitationCodeRequest x, IDecoded o) {
			x = new global::SolteRex.GmsvToBeFoundInvitationCodeRequest();
			IDecoded[] a = o.UnboxArray();
			Unbox_e_GuideType(out x.type, a[0]);
		}
		public static void Unbox_GmsvToBeFoundInvitationCodeRequest(out global::SolteRex.GmsvToBeFoundInvitationCodeRequest[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvToBeFoundInvitationCodeRequest[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvToBeFoundInvitationCodeRequest(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvToBeFoundInvitationCodeRequest x) {
			return new object[]{Box_e_GuideType(x.type)};
		}
	}
}
