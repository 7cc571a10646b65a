/*
 * Runs the base engine, then runs the evaporator's design, rating or performance calculation
 * chosen by its input mode, and appends each evaporator output to the heat exchanger results list.
 */
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormEvaporator : FormHeatExchanger
    {
        protected override void RunCalculationEngine(int maxResultNum)
        {
            base.RunCalculationEngine(maxResultNum);

            // Any other mode value runs no calculation, but the evaporator's existing outputs are
            // still appended below.
            switch (((HeatExchangerInputs)EvaporatorObj.Inputs).CalcMode)
            {
                case CalculationMode.DesignMode:
                    EvaporatorObj.DesignCalc(maxResultNum);
                    break;
                case CalculationMode.RatingMode:
                    EvaporatorObj.RatingCalc();
                    break;
                case CalculationMode.PerformanceMode:
                    EvaporatorObj.PerformanceCalc();
                    break;
            }

            for (int i = 0; i < EvaporatorObj.OutputsList.Count; i++)
            {
                HeatExchangerResultsList.Add(EvaporatorObj.OutputsList[i]);
            }
        }
    }
}
