/*
 * Enumerates fifteen form types, implicitly numbered 0 through 14 in declaration order.
 */
namespace IxsaTia
{
	public enum HeatExchangerFormType
	{
		Evaporator,
		Condenser,
		Subcooler,
		Economizer,
		Desuperheater,
		HeatRecovery,
		SinglePhase,
		CascadeCondenser,
		DENSinglePhase,
		Tau,
		CodeInfo,
		TechnicalData,
		GPL,
		GServicePL,
		Thermosyphon
	}
}
