using System;
using System.Collections.Generic;
using CalculationLibrary;
using eQuotation;

namespace eQuotationExample
{
    /// <summary>
    /// Designs, rates and checks the performance of one product through eQuotationDll, for
    /// water to water, 80->60 C against 20->40 C, 100 kW, 10 % margin.
    /// Usage: eQuotationExample [product, e.g. XB51H-1] [plates] [appID] [picture/rating dir]
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string product = args.Length > 0 ? args[0] : "XB51H-1";
            string plates = args.Length > 1 ? args[1] : "40";
            string appID = args.Length > 2 ? args[2] : "1";
            string locTxt = args.Length > 3 ? args[3] : Environment.CurrentDirectory;

            // "XB51H-1" gives plate type XB51, channel H and pass 1.
            List<string> items = new DENListQuery().getItemsFromResultsHexName(product + "-" + plates);
            string hexType = new DENListQuery().heatType(product);
            int pass = Convert.ToInt32(items[2]);
            // The unit name in the form eQuotationDll reads it: XGC10-H-40 for XGC, XB51H-1-40 for the others.
            string name = hexType == "XGC" ? items[0] + "-" + items[1] + "-" + plates : product + "-" + plates;
            // Rating and performance take plate material and thickness from the caller (design resolves
            // "Auto" itself), so the product's own are passed, as the library reads product options.
            string productName = new DENListQuery().getProductName(items[0], items[1], pass);
            int pn = Convert.ToInt32(items[3]), pn2 = items[4] == "" ? 0 : Convert.ToInt32(items[4]);
            string material = new DENListQuery().getconnLSPlateM(true, appID, hexType, productName, "PlateMaterial", pn, pn2)[0];
            string thickness = new DENListQuery().getconnLSPlateM(true, appID, hexType, productName, "PlateThickness", pn, pn2)[0];

            // The plate data file the rating engine reads, written as the program does at start.
            HeatExchangerSolver.PrepareBPHERating();
            eQuotationDll eq = new eQuotationDll();
            foreach (CalculationMode mode in new CalculationMode[] { CalculationMode.DesignMode, CalculationMode.RatingMode, CalculationMode.PerformanceMode })
            {
                SinglePhaseHeatExchangerInputs inputs = new SinglePhaseHeatExchangerInputs();
                // HeatExchangerType and compType first: the PlateType setter reads them.
                inputs.HeatExchangerType = (PlateHeatExchangerType)Enum.Parse(typeof(PlateHeatExchangerType), hexType);
                inputs.compType = hexType;
                inputs.AppType = appID;
                inputs.appID = appID;
                inputs.iseQCalc = true;
                inputs.isstandardCalc = hexType == "XB" || hexType == "XGC";
                inputs.CalcMode = mode;
                inputs.PlateType = items[0] + items[1];
                inputs.PassNumber1 = pass;
                inputs.PassNumber2 = pass;
                inputs.heatExchangerName = name;
                inputs.plateMaterial = material;
                inputs.plateThickness = thickness;
                inputs.Side1FluidName = "Water";
                inputs.Side2FluidName = "Water";
                inputs.InletTemp1 = 80;
                inputs.OutletTemp1 = 60;
                inputs.InletTemp2 = 20;
                inputs.OutletTemp2 = 40;
                inputs.HeatExchangerLoad = 100000;
                inputs.HeatExchangerMargin = 10;
                inputs.MaxPressureDrop1 = 50;
                inputs.MaxPressureDrop2 = 50;

                eq.eQuotationCalc(inputs, locTxt);

                Console.WriteLine("== {0}: {1}", mode, eq.inputsOK ? "" : inputs.errMessage);
                foreach (SinglePhaseHeatExchangerResults r in eq.SinglePhaseHeatExchangerObj.OutputsList)
                {
                    Console.WriteLine("{0} code {1}: Q {2:F0} W, area {3:F2} m2, margin {4:F1} %, dp {5:F1}/{6:F1} kPa, out {7:F1}/{8:F1} C, cost {9:F0}, {10} {11}",
                        r.HeatExchangerName, r.DENTypeCode, r.HeatExchangerLoad, r.HeatExchangerArea, r.HeatExchangerMargin,
                        r.PressureDropSide1, r.PressureDropSide2, r.OutletTempSide1, r.OutletTempSide2, r.TotalCost, r.Status, r.Message);
                }
            }
        }
    }
}
