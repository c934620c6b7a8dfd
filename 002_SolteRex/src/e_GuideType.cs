/*
 * Guide types numbered 0–5 by position, ToInvitation at 0.
 */
namespace SolteRex
{
	public enum e_GuideType
	{
		ToInvitation,
		FromInvitation,
		Greet,
		CheckMyPage,
		CheckMyPageGreetingLog,
		MyPageSignatureEdit,
	}
}
