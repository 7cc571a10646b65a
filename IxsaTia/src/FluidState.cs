/*
 * Lists four fluid states, implicitly numbered 0 to 3 in declaration order.
 */
namespace IxsaTia
{
	public enum FluidState
	{
		Liquid,
		TwoPhase,
		Gas,
		SuperCritical
	}
}
