/*
 * Runs the product, plate, cost, characteristic, accessory, stock, units and fluid queries of
 * CalculationLibrary against the shipped seed data and pins their answers. Those answers are exact
 * lists, often in stored order, single values looked up by code, and the empty string, empty list
 * or 0 returned for keys that have no row. Each test builds its own query objects beside den. The
 * units test sets the SI system through FormUnits before it converts anything.
 */
using System.Linq;
using CalculationLibrary;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>
    /// The query families the jobs rest on, through the library's own classes on the shipped
    /// databases (HexactDatabase, UserDefinedSettings), checked against their seed rows.
    /// </summary>
    public class DatabaseQueryTests
    {
        /// <summary>
        /// xUnit creates a new test-class instance for each test, so every test gets a fresh
        /// DENListQuery here.
        /// </summary>
        private readonly DENListQuery den = new DENListQuery();

        [Fact]
        public void ProductListsFollowTheFamilyThePlantAndTheDuty()
        {
            // Standard XB products: one-pass names, and the two-pass ones as their partners.
            var single = den.getProductNameListOrg(false, true, "", "XB", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            // Passing 2 in the passes argument, where the one-pass call has 1, switches the same
            // query to the two-pass names.
            var twoPass = den.getProductNameListOrg(false, true, "", "XB", 2, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            // Assert.Superset takes the expected superset first, so every returned one-pass name
            // must be one of these four, though the query need not return all of them.
            Assert.Superset(new[] { "XB37H-1", "XB51H-1", "XB51L-1", "XB51LH-1" }.ToHashSet(), single.ToHashSet());
            Assert.All(single, n => Assert.EndsWith("-1", n));
            Assert.Contains("XB51H-2", twoPass);
            Assert.All(twoPass, n => Assert.EndsWith("-2", n));
            // Tailor-made XG per plant: XGM032 is made in Kamnik only.
            var kamnik = den.getProductNameListOrg(false, false, "", "XG", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Kamnik", "Auto", false, false, 1);
            // The plant is the last string argument but one, and the Kamnik and Anshan calls
            // differ only there, so the XGM032H-1 checks show the plant filter at work.
            var anshan = den.getProductNameListOrg(false, false, "", "XG", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Anshan", "Auto", false, false, 1);
            Assert.Contains("XGM032H-1", kamnik);
            Assert.Contains("XG10H-1", anshan);
            Assert.DoesNotContain("XGM032H-1", anshan);
            // Refrigerant screens: brazed and semi-welded plates by application and duty column.
            RCListQuery rc = new RCListQuery();
            Assert.Superset(new[] { "B3-027", "B3-052" }.ToHashSet(), rc.getPlateList("General", "Evaporator", false, "BPHE", false, 0).ToHashSet());
            Assert.Equal(new[] { "D062" }, rc.getPlateList("Chiller", "Chiller Condenser", false, "MPHE", false, 0));
            // The same brazed-evaporator call with 40 instead of 0 as its last argument must
            // return an empty collection.
            Assert.Empty(rc.getPlateList("General", "Evaporator", false, "BPHE", false, 40));
        }

        [Fact]
        public void PlateNumbersAndCodesOfAProductReadEachOther()
        {
            // Equal compares sequences in order, so the counts must come back ascending as listed:
            // 10 to 80, with no 50 or 70.
            Assert.Equal(new[] { "10", "20", "30", "40", "60", "80" },
                den.getPlateNumberList(false, "", "XB", "XB51H-1", true, "Auto", "Auto", "Auto", "Auto", "Auto", false, true, true));
            Assert.Equal(new[] { "10/10", "20/20", "30/30" },
                den.getPlateNumberList(false, "", "XB", "XB51H-2", true, "Auto", "Auto", "Auto", "Auto", "Auto", false, true, true));
            Assert.Equal(new[] { "10L10H", "20L20H", "30L30H" },
                den.getPlateNumberList(false, "", "XB", "XB51LH-1", true, "Auto", "Auto", "Auto", "Auto", "Auto", false, true, true));
            // Two connection sizes of one XB37 pack: the size picks the code.
            Assert.Equal(new[] { "004B0712" }, den.getSTDorreviaCode(false, true, false, "", "XB", "XB37H-1", 20, 0, "Auto", "G 1 1/4", 0, "Auto"));
            Assert.Equal("XB51LH-1", den.getProductInfoBasedCode("004B1402", "ProductName"));
            Assert.Equal("20", den.getProductInfoBasedCode("004B1402", "LPN"));
            // An ordering code with no row yields the empty string, not null and not an exception.
            Assert.Equal("", den.getProductInfoBasedCode("004Z9999", "ProductName"));
        }

        [Fact]
        public void OptionsOfAProductComeFromItsFilterRows()
        {
            // The value comes back as text from the filter row found by code and family, so even
            // numeric columns compare as strings.
            Assert.Equal("Flange unlined", den.getFilterItemsBasedCode("004L1201", "XG", "ConType"));
            Assert.Equal("30", den.getFilterItemsBasedCode("004B1202", "XB", "MaxOpress2"));
            // Tailor-made XG10 at Kamnik: both plate materials, both gaskets, PN10 and PN16.
            var materials = den.getOptionValueList(false, false, "X External", "XG", "", "1", "Kamnik", "PlateMaterial", "Auto", false, 1);
            Assert.Equal(new[] { "EN1.4301(AISI304)", "EN1.4401(AISI316)" }, materials.OrderBy(m => m));
            // The filter can repeat a value across rows, so Distinct and OrderBy reduce the PN
            // values to a sorted set before the exact comparison.
            Assert.Equal(new[] { "10", "16" }, den.getValueListformFilter(false, "XG10H-1", "Kamnik", "MaxOpress").Distinct().OrderBy(p => p));
            Assert.Equal(new[] { "G 1", "G 1 1/4" }, den.getValueListformFilter(true, "XB37H-1", "", "ConSize").Distinct().OrderBy(c => c));
        }

        [Fact]
        public void CostOfAStandardPackAndTheExchangeRates()
        {
            // Standard price is the Cost of the pack's filter row: 120 + 5.5 per plate for XB51H-1,
            // 135 + 5.5 per plate for XB51H-2; an XB37 pack is told apart by its connection.
            const string aisi316 = "EN1.4401(AISI316)";
            Assert.Equal(230, den.getStandardCost(false, "5", "XB", "XB51", "H", 1, 20, 0, aisi316, "Auto", "Auto", 0, "Auto", "Auto"), 6);
            // For the two-pass pack the plates are split 10 and 10, and the per-plate cost applies
            // to their sum: 135 + 5.5 x (10 + 10) = 245.
            Assert.Equal(245, den.getStandardCost(false, "5", "XB", "XB51", "H", 2, 10, 10, aisi316, "Auto", "Auto", 0, "Auto", "Auto"), 6);
            Assert.Equal(134, den.getStandardCost(false, "5", "XB", "XB37", "H", 1, 20, 0, aisi316, "Thread", "G 1", 20, "Auto", "Auto"), 6);
            Assert.Equal(140, den.getStandardCost(false, "5", "XB", "XB37", "H", 1, 20, 0, aisi316, "Thread", "G 1 1/4", 25, "Auto", "Auto"), 6);
            // With AISI304 no filter row matches, and the cost comes back as 0 rather than
            // failing.
            Assert.Equal(0, den.getStandardCost(false, "5", "XB", "XB51", "H", 1, 20, 0, "EN1.4301(AISI304)", "Auto", "Auto", 0, "Auto", "Auto"));
            // Rates as EUR for 100 of the currency (UserDefinedSettings): EUR to RMB is 100/12.82, USD to RMB 92.59/12.82.
            QuotationRate rate = new QuotationRate();
            double rmb = rate.getExchangeRate("RMB"), usd = rate.getExchangeRate("USD"), gbp = rate.getExchangeRate("GBP");
            Assert.Equal(new[] { 12.82, 92.59, 116.28 }, new[] { rmb, usd, gbp });
            // The result is 92.59 / 12.82, about 7.2223, checked to nine decimals; all three rates
            // are handed in, and the currency pair picks which two are used.
            Assert.Equal(1 / 12.82 * 92.59, rate.getCurrencyRateData("RMB", "USD", rmb, usd, gbp), 9);
            Assert.Equal(0, rate.getExchangeRate("CHF"));
        }

        [Fact]
        public void CharacteristicsOfAProductPerPlant()
        {
            DENCharacteristicsQuery ch = new DENCharacteristicsQuery();
            // With a key column and a field name the method returns text, here the picture name
            // from the product's row at the plant.
            Assert.Equal("XG10", ch.getValueformCharactInfo("Kamnik", "XG10H-2", "ProductName", "PicName"));
            Assert.Equal("XGS90", ch.getValueformCharactInfo("Anshan", "XGS90H-1", "ProductName", "PicName"));
            // With a number as the third argument instead of a key column, the same method returns
            // a double, compared to nine decimals.
            Assert.Equal(0.05, ch.getValueformCharactInfo("Kamnik", "XB51H-1", 20, "Area"), 9);
            Assert.False(ch.getValueformCharactInfoBool("Kamnik", "XG10H-1", "isFishBone"));
            // Pack length E = E0 + E1 per plate: 10 + 2.4 x 10 for ten XB51 plates.
            Assert.Equal(34, ch.getValueformCharactInfo("Kamnik", "XB51H-1", 10, "0.4", "DimensionE0", "DimensionE1"), 6);
        }

        [Fact]
        public void AccessoriesOfAProductByKindAndPlateCount()
        {
            DENAccessoriesQuery acc = new DENAccessoriesQuery();
            Assert.Equal(new[] { "004B0501" }, acc.getAccItemsBasedProduct("XB51H-1", "INSULATION", 20));
            Assert.Equal(new[] { "004B0502" }, acc.getAccItemsBasedProduct("XB51H-1", "BRACKET", 20));
            // getAccessories returns one string: the codes joined by semicolons, each followed by
            // a dash and a number.
            Assert.Equal("004B0501-38;004B0502-12", acc.getAccessories("XB51H-1", 20, "G 1 1/4", "30/30"));
            // The XG10 insulation cover fits its own plate count only.
            Assert.Equal(new[] { "004L0501" }, acc.getAccItemsBasedProduct("XG10H-1", "INSULATION", 40));
            // At 50 plates no XG10 insulation row matches, so the 40-plate cover is not offered.
            Assert.Empty(acc.getAccItemsBasedProduct("XG10H-1", "INSULATION", 50));
        }

        [Fact]
        public void StockPacksByRegionAndApplication()
        {
            RCListQuery rc = new RCListQuery();
            Assert.Equal(new[] { "B3-027", "B3-052", "D062", "D062L" }, rc.getStockPlateList("Europe", "R"));
            // The plate counts come in stored order, 20, 40, 30, not sorted, and this exact order
            // is what the assertion pins.
            Assert.Equal(new[] { "20", "40", "30" }, rc.getStockPlateNumList("Europe", "R", "B3-052"));
            Assert.Equal("004M9063", rc.getStockLanvodexCode("Europe", "R", "D062-60"));
            // The same pack D062-60 yields a different code for NAM and C, so both region and
            // application take part in the lookup.
            Assert.Equal("011M9063", rc.getStockLanvodexCode("NAM", "C", "D062-60"));
        }

        [Fact]
        public void UnitsOfEachSystemAndTheirConversion()
        {
            Assert.Equal("Psi", FormUnits.getUnitsList("US", false)["Pressure"]);
            Assert.Equal("kg/h", FormUnits.getUnitsList("SI", true)["MassFlowRate"]);
            // The user-defined set lives in UserDefinedSettings.
            Assert.Equal("bar", FormUnits.getUnitsList("UDefined", false)["Pressure"]);
            // The conversions below run after SI is set through FormUnits.
            FormUnits.SetUnitsSystem(UnitsSystem.SI, true);
            // Base temperature is Celsius: 20 x 9/5 + 32 = 68 °F, and the reverse call gets 20
            // back.
            Assert.Equal(68, FormUnits.ConvertFromBase(20, "°F"), 9);
            Assert.Equal(20, FormUnits.ConvertToBase(68, "°F"), 9);
            // 150 in base units is 1.5 bar, so the base pressure unit is a hundredth of a bar,
            // that is kPa.
            Assert.Equal(1.5, FormUnits.ConvertFromBase(150, "bar"), 9);
        }

        [Fact]
        public void FluidListsNamesAndLimits()
        {
            RefListQuery refs = new RefListQuery();
            // Take(5) checks only the head of the PreReleasedCRef list, in order, so entries
            // further down do not affect this check.
            Assert.Equal(new[] { "R134a", "R410A", "R32", "R407C", "R404A" }, refs.getRefList("PreReleasedCRef").Take(5));
            Assert.DoesNotContain("R23", refs.getRefList("NGRef"));
            Assert.Equal("CO2", refs.getRefID("R744"));
            Assert.True(refs.IsGas("Nitrogen"));
            BriListQuery bri = new BriListQuery();
            Assert.Equal(new[] { "HyOil ISO 32", "HyOil ISO 46", "HyOil ISO 68", "Oil SAE 30" }, bri.getBriList("OilFld"));
            // The brine checks go by ID, so the shown name is turned into an ID first and every
            // call below uses it.
            string glycol = bri.getBriID("Ethylene glycol");
            Assert.True(bri.IsSolution(glycol));
            // The limits 10 and 60 are the range the evaporator screen test expects in its tooltip
            // when 80 percent glycol is refused.
            Assert.Equal(new[] { 10.0, 60 }, new[] { bri.getConcLowLimit(glycol), bri.getConcUpperLimit(glycol) });
            Assert.True(bri.IsSteam(bri.getBriID("Steam")));
        }
    }
}
