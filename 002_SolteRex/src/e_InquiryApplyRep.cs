/*
 * Apply inquiry replies; ApplyTrue 0 and ApplyFalse 1 precede three error codes.
 */
namespace SolteRex
{
	public enum e_InquiryApplyRep
	{
		ApplyTrue,
		ApplyFalse,
		ErrorGuildMaster,
		ErrorGuildIsNotFound,
		ErrorOther
	}
}
