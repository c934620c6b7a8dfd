/*
 * Variation inquiry replies; VariationTrue 0, VariationFalse 1, then two error codes.
 */
namespace SolteRex
{
	public enum e_InquiryVariationRep
	{
		VariationTrue,
		VariationFalse,
		ErrorGuildIsNotFound,
		ErrorOther
	}
}
