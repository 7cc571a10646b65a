/*
 * Drives eQuotationDll.eQuotationCalc with one water-to-water duty built by Duty, in design,
 * rating and performance mode. Each result is checked by recomputing both sides' heat from mass
 * flow, specific heat and temperature change. The static constructor runs
 * HeatExchangerSolver.PrepareBPHERating once before any test here. One eQuotationDll object serves
 * several calls in turn. The tests expect each call to leave its own inputsOK and OutputsList, and
 * a refused duty to report its reason on the inputs object passed in.
 */
using System;
using System.Linq;
using CalculationLibrary;
using eQuotation;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>eQuotationDll.eQuotationCalc as a caller of the library uses it (examples/eQuotationExample).</summary>
    public class EQuotationTests
    {
        private const double Load = 100000;

        /// <summary>
        /// A static constructor runs once, before the first instance of the class is made, so the
        /// preparation is shared by every test here rather than repeated.
        /// </summary>
        static EQuotationTests()
        {
            HeatExchangerSolver.PrepareBPHERating();
        }

        // Water 80->60 C against water 20->40 C, 100 kW, on an XB51 H single-pass unit, X External (AppID 1).
        private static SinglePhaseHeatExchangerInputs Duty(CalculationMode mode, string model)
        {
            SinglePhaseHeatExchangerInputs inputs = new SinglePhaseHeatExchangerInputs();
            inputs.HeatExchangerType = PlateHeatExchangerType.XB;
            inputs.compType = "XB";
            inputs.AppType = "1";
            inputs.appID = "1";
            inputs.iseQCalc = true;
            inputs.CalcMode = mode;
            inputs.PlateType = "XB51H";
            inputs.PassNumber1 = 1;
            inputs.PassNumber2 = 1;
            inputs.heatExchangerName = model;
            inputs.Side1FluidName = "Water";
            inputs.Side2FluidName = "Water";
            inputs.InletTemp1 = 80;
            inputs.OutletTemp1 = 60;
            inputs.InletTemp2 = 20;
            inputs.OutletTemp2 = 40;
            inputs.HeatExchangerLoad = Load;
            // A 10 percent margin is requested. The design test expects results between 9 and 11,
            // and rating 20 plates expects more than 10.
            inputs.HeatExchangerMargin = 10;
            inputs.MaxPressureDrop1 = 50;
            inputs.MaxPressureDrop2 = 50;
            return inputs;
        }

        private static double Heat(double massFlow, double tIn, double tOut)
        {
            // Specific heat is taken for water at the mean of the two temperatures, with
            // concentration and pressure 0; for the 80 to 60 side the mean is 70. These are passed
            // by ref, so they are held in locals.
            double conc = 0, p = 0, t = 0.5 * (tIn + tOut);
            return massFlow * PropertiesBrine.SpecificHeat("Water", ref conc, ref p, ref t, 5) * Math.Abs(tIn - tOut);
        }

        private static void AssertHeatBalance(SinglePhaseHeatExchangerResults r)
        {
            // Precision 0 rounds both values to whole units, so the reported load must equal the
            // requested 100000.
            Assert.Equal(Load, r.HeatExchangerLoad, 0);
            Assert.Equal(80, r.InletTempSide1, 6);
            Assert.Equal(20, r.InletTempSide2, 6);
            // Each side must carry the load within 1 percent, 99000 to 101000; with a 20 K change
            // this needs mass flow times specific heat near 5000.
            Assert.InRange(Heat(r.MassFlowSide1, r.InletTempSide1, r.OutletTempSide1), 0.99 * Load, 1.01 * Load);
            Assert.InRange(Heat(r.MassFlowSide2, r.InletTempSide2, r.OutletTempSide2), 0.99 * Load, 1.01 * Load);
            Assert.True(r.HeatExchangerArea > 0 && r.PressureDropSide1 > 0 && r.PressureDropSide2 > 0);
        }

        [Fact]
        public void DesignListsCandidatesThatCarryTheLoadWithTheRequestedMargin()
        {
            eQuotationDll eq = new eQuotationDll();
            // The test's working directory is passed as the folder argument of the calculation.
            eq.eQuotationCalc(Duty(CalculationMode.DesignMode, "XB51H-1-20"), Environment.CurrentDirectory);

            Assert.True(eq.inputsOK);
            Assert.NotEmpty(eq.SinglePhaseHeatExchangerObj.OutputsList);
            foreach (SinglePhaseHeatExchangerResults r in eq.SinglePhaseHeatExchangerObj.OutputsList)
            {
                // Every candidate must be an XB51H-1 unit; only what follows the prefix may vary.
                Assert.StartsWith("XB51H-1-", r.HeatExchangerName);
                AssertHeatBalance(r);
                // The real outlet is found where the unit just holds the requested margin.
                Assert.InRange(r.HeatExchangerMargin, 9, 11);
            }
        }

        // Rating and performance read the model from its name (plate type, channel, passes, plates).
        [Fact]
        public void RatingAndPerformanceOfAGivenModel()
        {
            eQuotationDll eq = new eQuotationDll();
            eq.eQuotationCalc(Duty(CalculationMode.RatingMode, "XB51H-1-20"), Environment.CurrentDirectory);
            Assert.True(eq.inputsOK);
            // Single fails unless rating returns exactly one result, the unit named in the inputs.
            SinglePhaseHeatExchangerResults rating = eq.SinglePhaseHeatExchangerObj.OutputsList.Single();
            Assert.Equal("XB51H-1-20", rating.HeatExchangerName);
            Assert.Equal(20, rating.PlateNumber);
            Assert.Equal(60, rating.OutletTempSide1, 6);
            Assert.Equal(40, rating.OutletTempSide2, 6);
            AssertHeatBalance(rating);
            Assert.True(rating.HeatExchangerMargin > 10);

            SinglePhaseHeatExchangerInputs performance = Duty(CalculationMode.PerformanceMode, "XB51H-1-20");
            performance.isRealOutletCalc = false;
            eq.eQuotationCalc(performance, Environment.CurrentDirectory);
            SinglePhaseHeatExchangerResults r = eq.SinglePhaseHeatExchangerObj.OutputsList.Single();
            AssertHeatBalance(r);
            // The same unit used to its full capacity: the surface just suffices, and side 1 is cooled further.
            Assert.InRange(r.HeatExchangerMargin, -0.5, 0.5);
            Assert.True(r.OutletTempSide1 < 60);
        }

        // eQuotationDll reads an XGC unit as type-channel-plates; rating and performance take the plate
        // material and thickness from the caller, who passes the product's own (design resolves them).
        [Fact]
        public void AnXgcUnitIsRatedAndCostsTheSameInEachMode()
        {
            DENListQuery query = new DENListQuery();
            eQuotationDll eq = new eQuotationDll();
            double designCost = 0;
            // The order matters. Design runs first and sets designCost, so its own comparison is
            // trivial, and rating and performance are measured against it.
            foreach (CalculationMode mode in new[] { CalculationMode.DesignMode, CalculationMode.RatingMode, CalculationMode.PerformanceMode })
            {
                SinglePhaseHeatExchangerInputs inputs = Duty(mode, "XGC10-H-10");
                inputs.HeatExchangerType = PlateHeatExchangerType.XGC;
                inputs.compType = "XGC";
                inputs.isstandardCalc = true;
                inputs.PlateType = "XGC10H";
                // The product's first listed material and thickness are used; an empty list would
                // fail here before any calculation.
                inputs.plateMaterial = query.getconnLSPlateM(true, "1", "XGC", "XGC10H-1", "PlateMaterial", 10, 0)[0];
                inputs.plateThickness = query.getconnLSPlateM(true, "1", "XGC", "XGC10H-1", "PlateThickness", 10, 0)[0];
                eq.eQuotationCalc(inputs, Environment.CurrentDirectory);

                // The result carries the name XGC10H-1-10, a different form from the XGC10-H-10
                // given as input.
                SinglePhaseHeatExchangerResults r = eq.SinglePhaseHeatExchangerObj.OutputsList.First(o => o.HeatExchangerName == "XGC10H-1-10");
                AssertHeatBalance(r);
                if (mode == CalculationMode.DesignMode) designCost = r.TotalCost;
                Assert.True(r.TotalCost > 0);
                Assert.Equal(designCost, r.TotalCost, 2);
            }
        }

        [Fact]
        public void ACrossedTemperatureProgrammeIsRefusedWithAMessage()
        {
            eQuotationDll eq = new eQuotationDll();
            SinglePhaseHeatExchangerInputs inputs = Duty(CalculationMode.DesignMode, "XB51H-1-20");
            // A side-1 outlet of 15 lies below the side-2 inlet of 20, so the two temperature
            // programmes cross.
            inputs.OutletTemp1 = 15;
            eq.eQuotationCalc(inputs, Environment.CurrentDirectory);

            Assert.False(eq.inputsOK);
            // The reason is read back from the inputs object that was passed in.
            Assert.Contains("crossing", inputs.errMessage);
            Assert.Empty(eq.SinglePhaseHeatExchangerObj.OutputsList);

            // The caller corrects the duty and rates a model with the same object.
            eq.eQuotationCalc(Duty(CalculationMode.RatingMode, "XB51H-1-20"), Environment.CurrentDirectory);
            // After a refused call the same object must still rate a corrected duty and return
            // exactly one result.
            Assert.True(eq.inputsOK);
            Assert.Equal("XB51H-1-20", eq.SinglePhaseHeatExchangerObj.OutputsList.Single().HeatExchangerName);
        }
    }
}
