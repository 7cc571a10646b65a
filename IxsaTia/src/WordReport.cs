/*
 * Fills Word templates with heat exchanger calculation results for cascade, condenser, evaporator
 * and single-phase duties. The constructor starts one hidden Word application. Each Generate
 * method adds a new document from a .dot file in the Template folder and writes text into named
 * bookmarks one at a time through AddContent, with AddPic placing the exchanger drawing; both
 * first move the shared Word selection with GoToBookMark. Captions come from the FormLanguage
 * resources, numbers are converted from base units with FormUnits and its format strings, and
 * fluid names are resolved through the brine and refrigerant lists and translated by
 * getFluidLanguage for any culture other than en-US. GenerateSingleReport instead copies most rows
 * as already-formatted text from the results grid, reading it at fixed row and column indexes.
 * Every report ends by moving to the VerName bookmark and making Word visible and maximized.
 */
#region R410A--

using System;
using System.Windows.Forms;


using CalculationLibrary;
using Microsoft.Office.Interop.Word;
using System.ComponentModel;

#endregion--R410A

namespace IxsaTia
{
    /// <summary>
    /// Holds one Word automation session and the lookups the reports need. The public Generate
    /// methods are independent of each other: each opens a fresh document, fills it from top to
    /// bottom through AddContent and AddPic, and then shows Word. The only state carried from one
    /// call to the next is the Word application and the newest document in wDoc.
    /// </summary>
    class WordReport
    {
        #region R410A--

        /// <summary>
        /// Created in the constructor and never replaced, so every report made by one WordReport
        /// opens in the same Word process. Its Selection is the single cursor for all writes:
        /// GoToBookMark moves it and AddContent types at it, so one object must not fill two
        /// reports at the same time.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application wApp;
        /// <summary>
        /// Set by each Generate method to the document it creates from its template. The writes go
        /// through wApp.Selection rather than wDoc, so they rely on Word making the added document
        /// the active one.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document wDoc;
        /// <summary>
        /// Type.Missing stands for an omitted optional COM argument. Passing it by ref makes Word
        /// use its own default for that parameter in Documents.Add, Selection.GoTo and
        /// InlineShapes.AddPicture.
        /// </summary>
        private object oMissing = Type.Missing;
        /// <summary>
        /// Captions and fluid names are looked up through FormLanguage's resources, so every key
        /// passed to GetString must exist there or the caption prints empty.
        /// </summary>
        ComponentResourceManager resHeat = new ComponentResourceManager(typeof(FormLanguage));
        Language query_Lan = new Language();

        /// <summary>
        /// Used only to turn the text field maxOpress into a number before it is unit converted for
        /// the design pressure row of each report.
        /// </summary>
        Helper strHelp = new Helper();

        /// <summary>
        /// Resolves brine keys to display names. Its IsBrine answer decides which list names a side
        /// that may hold either a brine or a refrigerant.
        /// </summary>
        BriListQuery query_Bri = new BriListQuery();          //Query all brines in a  brine list;

        /// <summary>
        /// Resolves refrigerant keys to display names. It is also the fallback whenever IsBrine
        /// reports that a side's fluid is not in the brine list.
        /// </summary>
        RefListQuery query_Ref = new RefListQuery();

        #endregion--R410A


        #region R410A--
        /// <summary>
        /// Because Word is started here, every Generate method can assume wApp is ready. Creating a
        /// WordReport therefore needs Word to be installed and reachable through COM.
        /// </summary>
        public WordReport()
        {
            // One hidden Word instance per WordReport. Word stays hidden while hundreds of
            // bookmarks are filled and is shown only at the end of each Generate method.
            wApp = new Microsoft.Office.Interop.Word.Application();
            wApp.Visible = false;
        }
        #endregion--R410A

        #region--CascadeCondenserReport;

        /// <summary>
        /// Fills CascadeCondenser.dot from the cascade inputs and results. Side 1 carries the
        /// evaporating circuit and side 2 the condensing circuit throughout: dew temperatures,
        /// qualities, saturation pressures and the vaporized and condensed flows follow that split,
        /// and both fluid names come from the refrigerant list. The rows are written strictly in
        /// order, and several blocks reuse the unit left in sUnits by the block before them, so
        /// moving a block means checking which unit it inherits.
        /// </summary>
        public void GenerateCascadeCondenserReport(CascadeCondenserInputs Inputs, CascadeCondenserResults Result)
        {
            // The template is found relative to the current working directory, so starting the
            // program from another folder breaks the lookup.
            string TemplatePath = System.Environment.CurrentDirectory + "\\Template\\CascadeCondenser.dot";
            // Documents.Add takes object parameters by reference, so the path string is boxed into
            // an object variable first.
            object oTemplatePath = TemplatePath;

            //Use the template to create a new file: has placeholders
            wDoc = wApp.Documents.Add(ref oTemplatePath,
                ref oMissing, ref oMissing, ref oMissing);

            // Scratch variables for the whole method: sUnits holds the unit name of the current
            // row, valu the value in base units and xval the converted value. Each block
            // overwrites them, so a block that skips the lookup inherits the unit of the block
            // before it.
            string sUnits;
            double valu;
            double xval;

            //Add content; 
            string strCont="Dorrevia Hexact(v3.4.1)";
            // The product line is a fixed string literal and is the first bookmark written. The
            // cursor is brought back to this bookmark at the very end.
            AddContent("VerName", strCont);
            //Title      
            string str = resHeat.GetString(Inputs.AppType);
            // AppType and ProfileType are used as resource keys, so the title shows their
            // translations joined by ' - '. A key missing from the resources makes its half of the
            // title empty.
            str = str + " - " + resHeat.GetString(Inputs.ProfileType);
            strCont = str;
            // strTop keeps the application and profile half because strCont is reused to build the
            // exchanger half before the two are joined.
            string strTop = strCont;
            
            // UnitConnection is converted to its text and used as a resource key. The translated
            // word appears in the title only when UnitNumber is not 1, but the lookup runs every
            // time.
            str = resHeat.GetString(Result.UnitConnection.ToString());
            
            // Any name containing "B3" is labelled with the BPHE caption; every other name is
            // labelled MPHE.
            if (Result.HeatExchangerName.Contains("B3"))
            {
                // A single unit shows only the exchanger name. Two or more add the count and the
                // connection caption, e.g. "(2 " + connection + ")".
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            else
            {
                // The non-B3 branch builds the same text with the MPHE caption. The test compares
                // UnitNumber with 1 exactly, so any other count takes the bracketed form with the
                // count and connection word.
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            // Codes of zero or one character are not shown; two or more are appended in brackets.
            if ((Result.DENTypeCode).Length > 1)
                strCont = strCont + "(" + Result.DENTypeCode + ")";
            // strSub holds the exchanger half, code suffix included. For a code 'XY' it reads
            // 'BPHE: name(XY)', with no space before that bracket.
            string strSub = strCont;
            // Example: "AppType - ProfileType - BPHE: name (2 units)". The whole title goes into
            // the single Heading bookmark.
            strCont = strTop + " - " + strSub;
            AddContent("Heading", strCont);
            //Content
            //Customer
            strCont = resHeat.GetString("Customer") + ": " + Inputs.UserCustomer;
            // Customer, reference and the second reference are copied from the inputs unchanged,
            // each after its translated caption and ': '. An empty input still writes the caption
            // and the separator.
            AddContent("Customer", strCont);
            //Date
            strCont = resHeat.GetString("Date") + ": " + DateTime.Now.Date.ToString("MM-dd-yyyy");
            // DateTime.Now.Date drops the time of day. The custom format writes two-digit month,
            // two-digit day and four-digit year separated by dashes, in that order for every
            // culture.
            AddContent("Date", strCont);
            //Reference
            strCont = resHeat.GetString("Reference") + ": " + Inputs.UserReference;
            AddContent("Reference", strCont);
            //Dorrevia Reference
            strCont = resHeat.GetString("DorreviaRef") + ": " + Inputs.UserDorreviaRef;
            AddContent("DorreviaRef", strCont);
            //Design duty  
            AddContent("DesignDutyCap", resHeat.GetString("Conditions"));
            // The flow direction caption and its value go to separate bookmarks, FlowDirection and
            // CoCurrent, so the template can place label and value apart.
            AddContent("FlowDirection", resHeat.GetString("FlowType"));
            // Only the caption changes with the flow direction; no values depend on it here.
            if (Inputs.CoCurrent)
                strCont = resHeat.GetString("Co-current");
            else
                strCont = resHeat.GetString("Counter current");
            AddContent("CoCurrent", strCont);
            // Column headers for the two sides. Every value bookmark ending in 1 sits under the
            // Side1 header and every one ending in 2 under Side2.
            AddContent("Side1Cap", resHeat.GetString("Side1"));
            AddContent("Side2Cap", resHeat.GetString("Side2"));

            //Inlet temperatures.
            AddContent("InletTemperatureCap", resHeat.GetString("InletTemp"));
            // UnitsSystemList maps a quantity name such as 'Temp' to the unit the user picked. The
            // returned unit name goes both into the unit bookmark and into ConvertFromBase, so the
            // printed unit and the conversion cannot disagree.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("InTempUnit", sUnits);
            // Each row follows the same pattern: caption, unit, a colon in its own bookmark, then
            // the side values.
            AddContent("InletTempColon", ":");
            valu = Result.InletTempSide1;
            // Values are stored in base units and converted to the unit currently chosen for
            // "Temp" before formatting.
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            // FormatTemp is a numeric format string. ToString applies it with the current culture,
            // so the decimal separator follows the user's regional settings.
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp1", strCont);
            valu = Result.InletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp2", strCont);
            // The DewTemp row pairs the evaporating dew temperature in side 1 with the condensing
            // dew temperature in side 2. Both are absolute and use the Temp unit still held in
            // sUnits from the inlet row.
            AddContent("EvapTemperatureCap", resHeat.GetString("DewTemp"));
            AddContent("EvapTempUnit", sUnits);
            AddContent("EvapTempColon", ":");
            valu = Result.EvapDewTemp;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("TdewTemp1", strCont);
            // CondDewTemp is converted with the same Temp unit; nothing between the two dew values
            // changes sUnits.
            valu = Result.CondDewTemp;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("TdewTemp2", strCont);


            //Addition:2015-8-17; Subcooling and superheating for both Evaporator and Condenser
            AddContent("SubcoolingCap", resHeat.GetString("Subcooling"));
            // Subcooling and superheating are temperature differences, so they use the TempDiff
            // unit, not the Temp unit, which would add an offset.
            sUnits = FormUnits.UnitsSystemList["TempDiff"];
            AddContent("SubcoolingUnit", sUnits);
            AddContent("SubcoolingColon", ":");
            // The subcooling shown is taken from the inputs, not from a computed result, so the
            // report repeats the value that was requested.
            valu = Inputs.CondScOut;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            // Only side 2 receives a subcooling value. This method writes no Subcooling1 bookmark,
            // so that cell keeps whatever the template holds.
            AddContent("Subcooling2", strCont);

                    // In the cascade report the subcooling is on the condensing side 2 and the
                    // superheating on the evaporating side 1.
                    AddContent("SuperHeatingCap", resHeat.GetString("SuperHeating"));

            // sUnits still holds the TempDiff unit set for subcooling above.
            AddContent("SuperHeatingUnit", sUnits);
            AddContent("SuperHeatingColon", ":");
            // The superheating also comes from the inputs and is written only to side 1, the
            // evaporating side, through the SuperHeating1 bookmark.
            valu = Inputs.EvapShOut;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("SuperHeating1", strCont);

            //Outlet temperatures.
            AddContent("OutletTemperatureCap", resHeat.GetString("OutletTemp"));
            // The unit must be reset to absolute temperature after the TempDiff fields.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("OutTempUnit", sUnits);
            AddContent("OutTempColon", ":");
            // Outlet temperatures are computed results and, like the inlet ones, are converted as
            // absolute temperatures.
            valu = Result.OutletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp1", strCont);
            valu = Result.OutletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp2", strCont);

            //Mass flow rates.
            AddContent("MassFlowRateCap", resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("Total"));
            // Mass flows are per-side totals held in base units. Both sides share the MassFlowRate
            // unit and the FormatMassFlowRate format.
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            AddContent("MFRTotalUnit", sUnits);
            AddContent("MFRTotalColon", ":");
            valu = Result.MassFlowSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate1", strCont);
            valu = Result.MassFlowSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate2", strCont);

            //Volumetric flow rates.
            AddContent("VolumetricFlowRateCap", resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("Total"));
            // Volumetric flow has its own unit key and format string, separate from mass flow, so
            // its unit can differ from the mass flow unit.
            sUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            AddContent("VolFlowRateUnit", sUnits);
            AddContent("VolFlowRateColon", ":");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in liquid side is '0'.
            if (Result.VolumetricFlowSide1 > 0)
            {
                // Only a strictly positive flow is converted and formatted. Zero or a negative
                // value falls to the else branch, which writes '-'.
                valu = Result.VolumetricFlowSide1;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate1", strCont);
            }
            else
                AddContent("VolFlowRate1", "-");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in gas side is '0'
            if (Result.VolumetricFlowSide2 > 0)
            {
                // Side 2 applies the same positive test independently of side 1, so one side can
                // print '-' while the other prints a number.
                valu = Result.VolumetricFlowSide2;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate2", strCont);
            }
            else
                AddContent("VolFlowRate2", "-");

            //Flow rate Gas and Liquid
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            // In this report the MFRInletVapor row is captioned with the 'Condensed' resource
            // text. sUnits has just been reset to MassFlowRate, because the volumetric rows left
            // VolumetricFlowRate in it.
            AddContent("MFRInletvaporCap", resHeat.GetString("Condensed"));
            AddContent("MFRInletVaporUnit", sUnits);
            AddContent("MFRInletVaporColon", ":");
            // Condensed mass flow = side 2 mass flow × inlet quality, e.g. 0.40 kg/s × 0.95 = 0.38
            // kg/s in base units.
            valu = Result.MassFlowSide2 * Result.CondXqIn;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            // Only the side 2 cell of this row is written; MFRInletVapor1 is not filled in the
            // cascade report.
            AddContent("MFRInletVapor2", strCont);

            // The vaporized row reuses the MassFlowRate unit still held in sUnits from the
            // condensed row.
            AddContent("FluidVaporizedCap", resHeat.GetString("Vaporized"));
            AddContent("FluidVapUnit", sUnits);
            AddContent("FluidVapColon", ":");
            // Vaporized mass flow here = side 1 mass flow × quality rise, e.g. 0.30 × (1.00 − 0.25) =
            // 0.225.
            valu = Result.MassFlowSide1 * (Result.EvapXqOut - Result.EvapXqIn);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            // Only side 1 is written, matching side 1 as the evaporating circuit. An outlet
            // quality below the inlet quality gives a negative number, which is printed as it is.
            AddContent("FluidVaporized1", strCont);

            //Vapor quality in and out
            str = resHeat.GetString("Inlet") + " / " + resHeat.GetString("Outlet") + " " + resHeat.GetString("Quality");
            // One caption covers both sides; each value cell shows inlet and outlet quality joined
            // by '/'.
            AddContent("VapourQuality", str);
            AddContent("VapourQualityColon", ":");
            // Side 2's condensing qualities are written first into VapourQualityValue2, then side
            // 1's evaporating qualities into VapourQualityValue1.
            valu = Result.CondXqIn;
            // Qualities are dimensionless and are not unit converted, e.g. "0.95/0.00".
            strCont = valu.ToString(FormUnits.FormatQuality) + "/" + Result.CondXqOut.ToString(FormUnits.FormatQuality);
            AddContent("VapourQualityValue2", strCont);
            valu = Result.EvapXqIn;
            strCont = valu.ToString(FormUnits.FormatQuality) + "/" + Result.EvapXqOut.ToString(FormUnits.FormatQuality);
            AddContent("VapourQualityValue1", strCont);

            

            //Maximum pressure drops.
            AddContent("MaxPressureDropCap", resHeat.GetString("MaxPD"));
            // PressureDrop is a separate unit key from Pressure. It serves the drops and their
            // limits, while the absolute pressures below switch to Pressure.
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("MaxPressureDropUnit", sUnits);
            AddContent("MaxPressureDropColon", ":");
            // The pressure drop limits are inputs only when designing an exchanger. In every other
            // mode "/" is printed in their place.
            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                // In the cascade report the condensing limit goes in the side 2 column and the
                // evaporating limit in the side 1 column.
                valu = Inputs.CondPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop2", strCont);
            }
            else
                AddContent("MaxPressureDrop2", "/");

            // The mode is tested again for side 1. For a given CalcMode both cells take the same
            // branch, so either both limits print or both show '/'.
            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                valu = Inputs.EvapPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop1", strCont);
            }
            else
                AddContent("MaxPressureDrop1", "/");


            //Operating pressures.
            AddContent("OperatingPressureOutletCap", string.Format("Abs.{0}", resHeat.GetString("SatPressure")));
            // Absolute saturation pressures switch to the Pressure unit key. The caption is 'Abs.'
            // followed directly by the translated SatPressure text, with no space.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            AddContent("OperPDropUnit", sUnits);
            AddContent("OperPDropColon", ":");
            // Side 2 shows the condensing dew pressure and side 1 the evaporating dew pressure,
            // both as absolute pressures.
            valu = Result.CondDewPress;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("OperPDrop2", strCont);
            valu = Result.EvapDewPress;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);

            // OperPDrop1 receives the evaporating dew pressure formatted just above.
            AddContent("OperPDrop1", strCont);

            //Physical properties
            AddContent("PhysicalPropertiesCap", resHeat.GetString("PropertiesFluid"));
            // The fluid row has a colon but no unit bookmark, since it holds names rather than
            // quantities.
            AddContent("FluidNameCap", resHeat.GetString("Fluid"));
            AddContent("FluidNameColon", ":");
            //Fluid name
            str = query_Ref.getRefName(Inputs.Side1FluidName);
            // Translation is attempted for every culture except en-US.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            // Text from the first '.' on is dropped, e.g. "ABC.def" becomes "ABC". A leading '.'
            // (index 0) leaves the name whole.
            int index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            // A positive concentration is appended as a percentage, e.g. 30 becomes "ABC(30%)".
            // Zero or less shows the bare name.
            if (Inputs.Side1FluidConc > 0)
            { str = str + "(" + Inputs.Side1FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            // Translation runs before the cut at '.', so a translated name that contains a '.' is
            // shortened as well. The concentration is appended last, after the cut.
            AddContent("FluidName1", str);

            // Side 2 of the cascade report is also looked up in the refrigerant list; the brine
            // list is not consulted here.
            str = query_Ref.getRefName(Inputs.Side2FluidName);
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            // index is reassigned from side 2's name before it is used again.
            index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            // The concentration is printed with FormatRe, the same format string used for the
            // Reynolds numbers in the single-phase report.
            if (Inputs.Side2FluidConc > 0)
            { str = str + "(" + Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName2", str);

            //Reference temperatures.
            AddContent("ReferenceTemperatureCap", resHeat.GetString("RefTemp"));
            // Reference temperatures are absolute, so the Temp key is looked up again after the
            // fluid rows.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("RefTempUnit", sUnits);
            AddContent("RefTempColon", ":");
            valu = Result.ReferTemp1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp1", strCont);
            valu = Result.ReferTemp2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp2", strCont);
            //Liquid
            AddContent("LiquidCap", resHeat.GetString("Liquid"));
            //Viscosity
            AddContent("LiqViscosityCap", "- " + resHeat.GetString("Viscosity"));
            // Each property block looks up its own unit key before converting. Viscosity, density,
            // heat capacity and conductivity therefore never inherit a unit from another block.
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("LiqViscUnit", sUnits);
            AddContent("LiqViscColon", ":");
            // Properties are written per side: the result field ending in 1 fills the bookmark
            // ending in 1, and the field ending in 2 the bookmark ending in 2.
            valu = Result.LiquidViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc1", strCont);
            valu = Result.LiquidViscosity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc2", strCont);
            //Density
            AddContent("LiquidDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("LiqDensityUnit", sUnits);
            AddContent("LiqDensityColon", ":");
            valu = Result.LiquidDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity1", strCont);
            valu = Result.LiquidDensity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity2", strCont);
            //HeatCapacity (Cp)
            AddContent("LiqHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            // The unit key is SpecificHeatCapacity while the format string is FormatHeatCapacity;
            // the two names differ, and both must be kept in step if either changes.
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("LiqHeatCapUnit", sUnits);
            AddContent("LiqHeatCapColon", ":");
            valu = Result.LiquidHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap1", strCont);
            valu = Result.LiquidHeatCapacity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap2", strCont);

            //Thermal Conductivity
            AddContent("LiqThermalConductivityCap", "- " + resHeat.GetString("ThermCond"));
            // Thermal conductivity closes the liquid block. The gas block below repeats the same
            // four properties with Vap bookmarks and then adds latent heat.
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("LiqThermCondUnit", sUnits);
            AddContent("LiqThermCondColon", ":");
            valu = Result.LiquidThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond1", strCont);
            valu = Result.LiquidThermalConductivity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond2", strCont);


            //Gas
            AddContent("VaporCap", resHeat.GetString("Gas"));
            //Viscosity;
            AddContent("VapViscosityCap", "- " + resHeat.GetString("Viscosity"));
            // In the cascade report every gas property is written for both sides.
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("VapViscUnit", sUnits);
            AddContent("VapViscColon", ":");
            valu = Result.VaporViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("VapVisc1", strCont);
            valu = Result.VaporViscosity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("VapVisc2", strCont);
            //Density
            AddContent("VapDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("VapDensityUnit", sUnits);
            AddContent("VapDensityColon", ":");
            valu = Result.VaporDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("VapDensity1", strCont);
            valu = Result.VaporDensity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("VapDensity2", strCont);
            //HeatCapacity (Cp)
            AddContent("VapHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("VapHeatCapUnit", sUnits);
            AddContent("VapHeatCapColon", ":");
            valu = Result.VaporHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("VapHeatCap1", strCont);
            valu = Result.VaporHeatCapacity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("VapHeatCap2", strCont);
            //Thermal Conductivity
            AddContent("VapThermalCondCap", "- " + resHeat.GetString("ThermCond"));
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("VapThermCondUnit", sUnits);
            AddContent("VapThermCondColon", ":");
            valu = Result.VaporThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("VapThermCond1", strCont);
            valu = Result.VaporThermalConductivity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("VapThermCond2", strCont);
         
            //Latent Heat
            AddContent("VapLatentHeatCap", "- " + resHeat.GetString("LatentHeat"));
            // Latent heat uses the SpecificEnergy unit key with the FormatLatenHeat format.
            sUnits = FormUnits.UnitsSystemList["SpecificEnergy"];
            AddContent("VapLatHeatUnit", sUnits);
            AddContent("VapLatHeatColon", ":");
            valu = Result.LatenHeat1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLatenHeat);
            AddContent("VapLatHeat1", strCont);
            valu = Result.LatenHeat2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLatenHeat);
            AddContent("VapLatHeat2", strCont);

            //Designed plate heat exchanger

            if (Result.HeatExchangerName.Contains("B3"))
                str = resHeat.GetString("BPHE");
            else
                str = resHeat.GetString("MPHE");
            // The section caption repeats the BPHE or MPHE choice with the same 'B3' test as the
            // title. string.Contains is ordinal and case-sensitive, so 'b3' would not match.
            AddContent("DesignedPlateHeatExchangerCap", str);
            //Heat load
            AddContent("HeatLoadCap", resHeat.GetString("HeatLoad"));
            // Load is the heat duty of the whole exchanger, one value for the unit, so its
            // bookmark has no side suffix.
            sUnits = FormUnits.UnitsSystemList["Load"];
            AddContent("HeatLoadUnit", sUnits);
            AddContent("HeatLoadColon", ":");
            valu = Result.HeatExchangerLoad;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLoad);
            AddContent("HeatLoad", strCont);
            //Heat tranfer area
            AddContent("TotalHeatTransferAreaCap", resHeat.GetString("TotalArea"));
            // The total area is also a single value for the exchanger.
            sUnits = FormUnits.UnitsSystemList["Area"];
            AddContent("HTAUnit", sUnits);
            AddContent("HTAColon", ":");
            valu = Result.HeatExchangerArea;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatArea);
            AddContent("HeatTransArea", strCont);
            //Heat flux
            AddContent("HeatFluxCap", resHeat.GetString("HeatFlux"));
            // Heat flux is a single value converted with the HeatFlux key.
            sUnits = FormUnits.UnitsSystemList["HeatFlux"];
            AddContent("HeatFluxUnit", sUnits);
            AddContent("HeatFluxColon", ":");
            valu = Result.HeatFlux;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatFlux);
            AddContent("HeatFlux", strCont);
            //MTD.
            AddContent("MeanTemperatureDifferenceCap", resHeat.GetString("LMTD"));
            // The mean temperature difference is a difference, so it takes the TempDiff unit, but
            // it is formatted with FormatTemp like the temperatures.
            sUnits = FormUnits.UnitsSystemList["TempDiff"];
            AddContent("LMTDUnit", sUnits);
            AddContent("LMTDColon", ":");
            valu = Result.MTD;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("LMTD", strCont);
            //HTC.
            AddContent("OverallHTCCap", "H.T.C.");
            // The HTC unit key serves the overall coefficient here and the film coefficients
            // further down.
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("HTCUnit", sUnits);
            AddContent("HTCColon", ":");
            valu = Result.AvailableHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            // Shown as available/required, e.g. "3500/3200" in the chosen HTC unit.
            strCont = xval.ToString(FormUnits.FormatHTC) + "/";
            // The required coefficient is converted with the same HTC unit, so both halves of the
            // 'available/required' pair are in one unit.
            valu = Result.RequiredHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + xval.ToString(FormUnits.FormatHTC);
            AddContent("HTC", strCont);

            //Pressure drop
            AddContent("PressureDropCap", resHeat.GetString("PressureDrop"));
            //Total
            AddContent("PDropTotalCap", "- " + resHeat.GetString("Total"));
            // Total, channel and port drops per side follow. Only this total row looks the unit
            // up; the next two rows reuse it.
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("PDropTotalUnit", sUnits);
            AddContent("PDropTotalColon", ":");
            valu = Result.PressureDropSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal1", strCont);
            valu = Result.PressureDropSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal2", strCont);
            //Channel
            AddContent("channePDCap", "- " + resHeat.GetString("Channel"));
            // Channel and port drops reuse the PressureDrop unit set for the total above, so these
            // three rows must stay together.
            AddContent("channePDUnit", sUnits);
            AddContent("channePDColon", ":");
            valu = Result.ChannelPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD1", strCont);
            valu = Result.ChannelPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD2", strCont);
            //Port.
            AddContent("portPDCap", "- " + resHeat.GetString("Port"));
            AddContent("portPDUnit", sUnits);
            AddContent("portPDColon", ":");
            // Port drops come from the ConnectionPressureDrop result fields.
            valu = Result.ConnectionPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD1", strCont);
            valu = Result.ConnectionPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD2", strCont);
           
        
            //Channel  velocity 
            AddContent("ChannelVelocityCap", resHeat.GetString("ChannelVel"));
            // Channel and port velocities both use the Velocity key. The port block looks it up
            // again, which returns the same unit.
            sUnits = FormUnits.UnitsSystemList["Velocity"];
            AddContent("ChannelVelocityUnit", sUnits);
            AddContent("ChannelVelocityColon", ":");
            valu = Result.ChannelVelocity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("ChannelVelocity1", strCont);
            valu = Result.ChannelVelocity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("ChannelVelocity2", strCont);
            //Port velocity 
            AddContent("PortVelocityCap", resHeat.GetString("PortVel"));
            sUnits = FormUnits.UnitsSystemList["Velocity"];
            AddContent("PortVelocityUnit", sUnits);
            AddContent("PortVelocityColon", ":");
            valu = Result.PortVelocity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("PortVelocity1", strCont);
            valu = Result.PortVelocity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("PortVelocity2", strCont);
 
            //RE
            AddContent("ReNumCap", resHeat.GetString("ReyNumber"));
            // The Reynolds row writes a colon but no unit bookmark, because the number is
            // dimensionless.
            AddContent("ReNumColon", ":");
            valu = Result.Re1;
            // A Reynolds number of zero or less leaves the bookmark blank. Values above zero print
            // with no decimals.
            if (valu > 0)
                AddContent("ReNum1", Result.Re1.ToString("F0"));

            // Side 2 is tested on its own, so one Reynolds cell can stay blank while the other
            // shows a number.
            valu = Result.Re2;
            if (valu > 0)
                AddContent("ReNum2", Result.Re2.ToString("F0"));

            // Film coefficients per side use the HTC key again.
            AddContent("FilmCoefficientCap", resHeat.GetString("FilmCoeff"));
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("FilmCoefficientUnit", sUnits);
            AddContent("FilmCoefficientColon", ":");
            valu = Result.FilmHTC1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC);
            AddContent("FilmCoefficient1", strCont);
            valu = Result.FilmHTC2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC);
            AddContent("FilmCoefficient2", strCont);
            // Average wall temperatures are absolute, so Temp is looked up again after the HTC
            // rows.
            AddContent("WallReferenceTemperatureCap", resHeat.GetString("AveWallTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("WallReferenceTemperatureUnit", sUnits);
            AddContent("WallReferenceTemperatureColon", ":");
            valu = Result.WallTempAve1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature1", strCont);
            valu = Result.WallTempAve2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature2", strCont);


            // Port diameters use the Lengthmm key and the FormatLengthmm format, the same pair
            // used by the drawing dimensions below.
            AddContent("ConnectionDiameterCap", resHeat.GetString("PortDia"));
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            AddContent("ConnDiaUnit", sUnits);
            AddContent("ConnDiaColon", ":");
            valu = Result.portDiameter1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia1", strCont);
            valu = Result.portDiameter2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia2", strCont);
            // The channel row lists for each side how its channels are split across passes.
            AddContent("NumberofChannelsCap", resHeat.GetString("ChannelNum"));
            AddContent("NoOfChansColon", ":");
            strCont = "";
            // Each pass adds its channel count plus the channel type code, joined with "+".
            // Example: counts {10, 9} with type "H" give "10H+9H". The array needs at least
            // Side1PassNumber entries.
            for (int i9 = 0; i9 < Result.Side1PassNumber; i9++)
            {
                if (i9 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side1Channels[i9].ToString()+Result.ChannelType;
            }
            // With a Side1PassNumber of zero the loop does not run and the bookmark receives an
            // empty string.
            AddContent("NoOfChans1", strCont);
            strCont = "";
            // Side 2 is built the same way from Side2Channels and Side2PassNumber. ChannelType is
            // shared, so both sides carry the same type letter.
            for (int i10 = 0; i10 < Result.Side2PassNumber; i10++)
            {
                if (i10 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side2Channels[i10].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans2", strCont);
            //Total plates number.
            AddContent("TotalNumberofPlatesCap", resHeat.GetString("NumofPlates"));
            AddContent("TotalPlatesColon", ":");
            // The total printed is the sum of both plate counts; the drawing below repeats the
            // same sum.
            int iVal = Result.PlateNumber + Result.PlateNumber2;
            strCont = iVal.ToString();
            AddContent("TotalPlates", strCont);
            //OverSurface.
            AddContent("OversurfacingCap", resHeat.GetString("Margin"));
            // The unit cell is the literal '%', not an entry from UnitsSystemList.
            AddContent("OverSurfUnit", "%");
            AddContent("OverSurfColon", ":");
            // The margin is printed as a percentage number with no unit conversion.
            strCont = Result.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
            AddContent("OverSurf", strCont);
            //Fouling
            AddContent("FoulingFactorCap", resHeat.GetString("FoulingFactor"));
            // The fouling factor is a single exchanger-wide value converted with the Foul key.
            sUnits = FormUnits.UnitsSystemList["Foul"];
            AddContent("FoulFactorUnit", sUnits);
            AddContent("FoulFactorColon", ":");
            valu = Result.FoulingFactor;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatFoul);
            AddContent("FoulFactor", strCont);
           
            //Drawing
            strCont = Result.HeatExchangerName;
            // The drawing section is headed by the exchanger name itself rather than by a
            // translated caption.
            AddContent("DrawingCap", strCont);
            strCont = Result.HeatExchangerPicName;
            // HeatExchangerPicName is passed to AddPic as the picture file to insert. It is the
            // only bookmark in the report that receives something other than text.
            AddPic("Drawing", strCont);
            AddContent("DrawingPlateNumberCap", resHeat.GetString("NumofPlates"));
            // The plate count under the drawing is recomputed from the same two fields as
            // TotalPlates, so both numbers always agree.
            strCont = (Result.PlateNumber + Result.PlateNumber2).ToString();
            AddContent("DrawingPlateNumber", strCont);
            //1) Length of package.
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            // The caption carries the unit, e.g. "A (mm)"; the value cell below is a bare number.
            strCont = "A (" + sUnits + ")";
            AddContent("DrawingACap", strCont);
            valu = Result.LengthOfPackage;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingA", strCont);

            //2) Length of connection.
            strCont = "L (" + sUnits + ")";
            // The L caption reuses sUnits, which still holds Lengthmm from dimension A.
            AddContent("DrawingLCap", strCont);
            // This conversion uses the Lengthmm unit set for dimension A just above.
            xval = FormUnits.ConvertFromBase(Result.connL, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingL", strCont);

            //Weight.
            sUnits = FormUnits.UnitsSystemList["Weight"];
            // The weight caption puts the unit in brackets after the translated word, e.g. 'Weight
            // (kg)'.
            strCont = resHeat.GetString("Weight")+" (" + sUnits + ")";
            AddContent("DrawingWeightCap", strCont);
            valu = Result.HeatExchangerWeight;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatWeight);
            AddContent("DrawingWeight", strCont);
            //Channel volume.
            sUnits = FormUnits.UnitsSystemList["Volume"];
            // The caption names the Volume unit; the value that follows is text taken from Result.
            strCont = resHeat.GetString("ChVolume") + " (" + sUnits + ")";
            AddContent("DrawingChannelVolumeCap", strCont);

            // Channel volumes are printed as the ready-made strings from Result, with no unit
            // conversion, even though the caption names the Volume unit.
            strCont = Result.ChannelVolume1Cap + " / " + Result.ChannelVolume2Cap;
            AddContent("DrawingChannelVolume", strCont);
            
            
            //Test Maximum operation pressure.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            // The design pressure caption carries the absolute Pressure unit. The value is
            // formatted with FormatRe instead of FormatPressure.
            strCont = resHeat.GetString("DesignPressure") + " (" + sUnits + ")";
            AddContent("DesignPressureCap", strCont);
            // The maximum operating pressure is held as text and parsed to a number before
            // conversion.
            valu = strHelp.stringConverttoDouble(Result.maxOpress);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe);
            AddContent("DesignPressure", strCont);
            //Test Max operation temperature.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            // The design temperature caption shows the current Temp unit in brackets.
            strCont = resHeat.GetString("DesignTemp") + " (" + sUnits + ")";
            AddContent("DesignTempCap", strCont);
            // Design temperature limits are fixed at -196 and +200 in base units and converted for
            // display, e.g. "-196 / +200" when the base unit is shown.
            valu = -196;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe)+" / ";
            valu = 200;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            // The "+" is added only in front of the upper limit; the lower limit keeps its own
            // minus sign.
            strCont = strCont+"+"+xval.ToString(FormUnits.FormatRe);
            AddContent("DesignTemp", strCont);

            //Connections
            if (!Result.HeatExchangerName.Contains("B3"))
            {
                // A stock connection text longer than one character replaces the separate solder
                // and threaded rows.
                if((Result.stockConn).Length>1)
                {
                    // For names containing 'B3' the test above skips this whole block, so no
                    // connection rows are written. Here the stock connection text fills the
                    // SolderConn bookmarks under a generic 'Connections' caption, and
                    // ExternalThreaded is left untouched.
                    strCont = resHeat.GetString("Connections") +  ":" ;
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.stockConn;
                    AddContent("SolderConn", strCont);	
                }
                else
                {
                    // Without a stock connection, both the maximum solder size and the maximum
                    // external thread size are listed from Result, each caption ending in '(Max):'
                    // from the resources.
                    strCont = resHeat.GetString("SolderCon") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.connSolder;
                    AddContent("SolderConn", strCont);

                    strCont = resHeat.GetString("exThreaded") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("ExternalThreadedCap", strCont);
                    strCont = Result.connThread;
                    AddContent("ExternalThreaded", strCont);	
                }
            }
            



            // Leaves the cursor at the top bookmark so the document opens at its start.
            GoToBookMark("VerName");
            // Word is shown only after filling, so the user never sees the bookmarks being typed
            // in.
            wApp.Visible = true;
            // Maximizing and activating bring the finished report to the front after Word was kept
            // hidden during filling.
            wApp.WindowState = WdWindowState.wdWindowStateMaximize;
            wApp.Activate();//Activate the wApp
        }


        #endregion--CascadeCondenserReport;

        #region--CondenserReport;
        /// <summary>
        /// Condenser
        /// </summary>
        public void GenerateCondenserReport(CondenserInputs Inputs, CondenserResults Result)
        {
            // Fills Condenser.dot. Side 1 is the condensing fluid from the refrigerant list and
            // side 2 a fluid from the brine list, so the two-phase rows (dew and bubble
            // temperature, subcooling, condensed flow, quality, saturation pressure and gas
            // properties) have side 1 values only. The header, design duty, exchanger and drawing
            // blocks follow the same steps as the cascade report, including the reuse of sUnits
            // between neighbouring rows.
            string TemplatePath = System.Environment.CurrentDirectory + "\\Template\\Condenser.dot";
            object oTemplatePath = TemplatePath;

            //Use the template to create a new file: has placeholders
            wDoc = wApp.Documents.Add(ref oTemplatePath,
                ref oMissing, ref oMissing, ref oMissing);
            string sUnits;
            double valu;
            double xval;

            //Add content; 
            string strCont = "Dorrevia Hexact(v3.4.1)";
            // The version line is the same literal as in the other reports.
            AddContent("VerName", strCont);
            //Title      
            string str = resHeat.GetString(Inputs.AppType);
            str = str + " - " + resHeat.GetString(Inputs.ProfileType);
            strCont = str;
            string strTop = strCont;
            
            // UnitConnection's text is the resource key for the connection word shown in brackets
            // after the count.
            str = resHeat.GetString(Result.UnitConnection.ToString());
            
            if (Result.HeatExchangerName.Contains("B3"))
            {
                // Any UnitNumber other than exactly 1 takes the bracketed form with the count.
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            else
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            // With a code such as 'XY' the text becomes '...name(XY)', with no space before the
            // bracket.
            if ((Result.DENTypeCode).Length > 1)
                strCont = strCont + "(" + Result.DENTypeCode + ")";
            string strSub = strCont;
            strCont = strTop + " - " + strSub;
            // The single Heading bookmark takes the whole title, application and profile first,
            // then the exchanger.
            AddContent("Heading", strCont);
            //Content
            //Customer
            strCont = resHeat.GetString("Customer") + ": " + Inputs.UserCustomer;
            AddContent("Customer", strCont);
            //Date
            strCont = resHeat.GetString("Date") + ": " + DateTime.Now.Date.ToString("MM-dd-yyyy");
            AddContent("Date", strCont);
            //Reference
            strCont = resHeat.GetString("Reference") + ": " + Inputs.UserReference;
            AddContent("Reference", strCont);
            //Dorrevia Reference
            strCont = resHeat.GetString("DorreviaRef") + ": " + Inputs.UserDorreviaRef;
            AddContent("DorreviaRef", strCont);
            //Design duty  
            AddContent("DesignDutyCap", resHeat.GetString("Conditions"));
            AddContent("FlowDirection", resHeat.GetString("FlowType"));
            if (Inputs.CoCurrent)
                strCont = resHeat.GetString("Co-current");
            else
                strCont = resHeat.GetString("Counter current");
            AddContent("CoCurrent", strCont);
            AddContent("Side1Cap", resHeat.GetString("Side1"));
            AddContent("Side2Cap", resHeat.GetString("Side2"));

            //Inlet temperatures.
            AddContent("InletTemperatureCap", resHeat.GetString("InletTemp"));
            // Temp is looked up once here and then serves the inlet, dew and bubble rows.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("InTempUnit", sUnits);
            AddContent("InletTempColon", ":");
            valu = Result.InletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp1", strCont);
            valu = Result.InletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp2", strCont);
            // The template's evaporator bookmarks are reused here to show the condensing dew
            // temperature.
            AddContent("EvapTemperatureCap", resHeat.GetString("CondTemp") + "(" + resHeat.GetString("Dew") + ")");
            // No lookup is needed: sUnits still holds Temp from the inlet row.
            AddContent("EvapTempUnit", sUnits);
            AddContent("EvapTempColon", ":");
            // TempDewCond fills TdewTemp1; only side 1 has a dew temperature in this report.
            valu = Result.TempDewCond;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("TdewTemp1", strCont);
            // The bubble caption joins the CondTemp and Bubble resource strings, e.g.
            // 'CondTemp(Bubble)' in the chosen language.
            AddContent("CondTemperatureCap", resHeat.GetString("CondTemp") + "(" + resHeat.GetString("Bubble") + ")");
            AddContent("CondTempUnit", sUnits);
            AddContent("CondTempColon", ":");
            // The bubble temperature goes in the CondTemp bookmarks, so a zeotropic glide shows as
            // dew versus bubble.
            valu = Result.TempBubbleCond;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("CondTemp1", strCont);

            //Addition:2015-8-17; Subcooling and superheating for both Evaporator and Condenser
                    AddContent("SuperHeatingCap", resHeat.GetString("Subcooling"));

                    // Subcooling is a temperature difference, so TempDiff replaces Temp for this
                    // row.
                    sUnits = FormUnits.UnitsSystemList["TempDiff"];

            // The condenser writes its subcooling into the template's SuperHeating bookmarks; only
            // the caption carries the Subcooling text.
            AddContent("SuperHeatingUnit", sUnits);
            AddContent("SuperHeatingColon", ":");
            // RefSCOut is taken from the inputs, so the value printed is the requested subcooling,
            // written to side 1.
            valu = Inputs.RefSCOut;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("SuperHeating1", strCont);


            //Outlet temperatures.
            AddContent("OutletTemperatureCap", resHeat.GetString("OutletTemp"));
            // Temp must be restored after the TempDiff row, before the outlet temperatures are
            // converted.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("OutTempUnit", sUnits);
            AddContent("OutTempColon", ":");
            valu = Result.OutletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp1", strCont);
            valu = Result.OutletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp2", strCont);

            //Mass flow rates.
            AddContent("MassFlowRateTotalCap", resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("Total"));
            // The caption above goes to MassFlowRateTotalCap, a different bookmark name from the
            // MassFlowRateCap used by the cascade and evaporator reports.
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            AddContent("MFRTotalUnit", sUnits);
            AddContent("MFRTotalColon", ":");
            valu = Result.MassFlowSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate1", strCont);
            valu = Result.MassFlowSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate2", strCont);

            //Volumetric flow rates.
            AddContent("VolumetricFlowRateCap", resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("Total"));
            // The same positive test as in the cascade report decides between a converted value
            // and '-' for each side.
            sUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            AddContent("VolFlowRateUnit", sUnits);
            AddContent("VolFlowRateColon", ":");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in liquid side is '0'.
            if (Result.VolumetricFlowSide1 > 0)
            {
                valu = Result.VolumetricFlowSide1;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate1", strCont);
            }
            else
                AddContent("VolFlowRate1", "-");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in gas side is '0'
            if (Result.VolumetricFlowSide2 > 0)
            {
                valu = Result.VolumetricFlowSide2;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate2", strCont);
            }
            else
                AddContent("VolFlowRate2", "-");

            //Flow rate Gas and Liquid
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];

            // In this template the FluidVaporized row is captioned 'Condensed'. The condenser
            // report writes no MFRInletVapor row.
            AddContent("FluidVaporizedCap", resHeat.GetString("Condensed"));
            AddContent("FluidVapUnit", sUnits);
            AddContent("FluidVapColon", ":");
            // Condensed mass flow = side 1 mass flow × inlet quality, e.g. 0.50 × 1.00 = 0.50.
            valu = Result.MassFlowSide1 * Result.XqIn;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            // Only side 1 gets the condensed flow, written into FluidVaporized1.
            AddContent("FluidVaporized1", strCont);

            //Vapor quality in and out
            str = resHeat.GetString("Inlet") + " / " + resHeat.GetString("Outlet") + " " + resHeat.GetString("Quality");
            AddContent("VapourQuality", str);
            AddContent("VapourQualityColon", ":");
            // Only side 1 has qualities here, shown as inlet/outlet.
            valu = Result.XqIn;
            strCont = valu.ToString(FormUnits.FormatQuality) + "/" + Result.XqOut.ToString(FormUnits.FormatQuality);
            AddContent("VapourQualityValue1", strCont);

            //Maximum pressure drops.
            AddContent("MaxPressureDropCap", resHeat.GetString("MaxPD"));
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("MaxPressureDropUnit", sUnits);
            AddContent("MaxPressureDropColon", ":");
            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                // RefPressDropMax fills the side 1 cell and BriPressDropMax the side 2 cell;
                // outside design mode both cells show '/'.
                valu = Inputs.RefPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop1", strCont);
            }
            else
                AddContent("MaxPressureDrop1", "/");

            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                valu = Inputs.BriPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop2", strCont);
            }
            else
                AddContent("MaxPressureDrop2", "/");


            //Operating pressures.
            AddContent("OperatingPressureOutletCap", string.Format("Abs.{0}-{1}", resHeat.GetString("SatPressure"),
                resHeat.GetString("Inlet")));
            // The caption adds the translated Inlet word after a hyphen, e.g.
            // 'Abs.SatPressure-Inlet' in the chosen language.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            AddContent("OperPDropUnit", sUnits);
            AddContent("OperPDropColon", ":");
            // Only the side 1 condensing pressure at the inlet is printed; side 2 has no operating
            // pressure here.
            valu = Result.PCond;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("OperPDrop1", strCont);

            //Physical properties
            AddContent("PhysicalPropertiesCap", resHeat.GetString("PropertiesFluid"));
            AddContent("FluidNameCap", resHeat.GetString("Fluid"));
            AddContent("FluidNameColon", ":");
            //Fluid name
            str = query_Ref.getRefName(Inputs.Side1FluidName);
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            int index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side1FluidConc > 0)
            { str = str + "(" + Inputs.Side1FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName1", str);

            // Side 2 of the condenser is always looked up in the brine list.
            str = query_Bri.getBriName(Inputs.Side2FluidName);
            // The brine name goes through the same translation, cut at '.' and concentration steps
            // as the side 1 name.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side2FluidConc > 0)
            { str = str + "(" + Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName2", str);

            //Reference temperatures.
            AddContent("ReferenceTemperatureCap", resHeat.GetString("RefTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("RefTempUnit", sUnits);
            AddContent("RefTempColon", ":");
            valu = Result.ReferTemp1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp1", strCont);
            valu = Result.ReferTemp2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp2", strCont);
            //Liquid
            AddContent("LiquidCap", resHeat.GetString("Liquid"));
            //Viscosity
            AddContent("LiqViscosityCap", "- " + resHeat.GetString("Viscosity"));
            // Liquid properties are written for both sides, unlike the gas block below.
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("LiqViscUnit", sUnits);
            AddContent("LiqViscColon", ":");
            valu = Result.LiquidViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc1", strCont);
            valu = Result.LiquidViscosity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc2", strCont);
            //Density
            AddContent("LiquidDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("LiqDensityUnit", sUnits);
            AddContent("LiqDensityColon", ":");
            valu = Result.LiquidDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity1", strCont);
            valu = Result.LiquidDensity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity2", strCont);
            //HeatCapacity (Cp)
            AddContent("LiqHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("LiqHeatCapUnit", sUnits);
            AddContent("LiqHeatCapColon", ":");
            valu = Result.LiquidHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap1", strCont);
            valu = Result.LiquidHeatCapacity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap2", strCont);

            //Thermal Conductivity
            AddContent("LiqThermalConductivityCap", "- " + resHeat.GetString("ThermCond"));
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("LiqThermCondUnit", sUnits);
            AddContent("LiqThermCondColon", ":");
            valu = Result.LiquidThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond1", strCont);
            valu = Result.LiquidThermalConductivity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond2", strCont);


            //Gas
            AddContent("VaporCap", resHeat.GetString("Gas"));
            //Viscosity;
            AddContent("VapViscosityCap", "- " + resHeat.GetString("Viscosity"));
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("VapViscUnit", sUnits);
            AddContent("VapViscColon", ":");
            // Vapour properties are given for side 1 only; the side 2 vapour bookmarks stay empty.
            valu = Result.VaporViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("VapVisc1", strCont);
            //Density
            AddContent("VapDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("VapDensityUnit", sUnits);
            AddContent("VapDensityColon", ":");
            valu = Result.VaporDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("VapDensity1", strCont);
            //HeatCapacity (Cp)
            AddContent("VapHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("VapHeatCapUnit", sUnits);
            AddContent("VapHeatCapColon", ":");
            valu = Result.VaporHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("VapHeatCap1", strCont);
            //Thermal Conductivity
            AddContent("VapThermalCondCap", "- " + resHeat.GetString("ThermCond"));
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("VapThermCondUnit", sUnits);
            AddContent("VapThermCondColon", ":");
            valu = Result.VaporThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("VapThermCond1", strCont);

            //Latent Heat
            AddContent("VapLatentHeatCap", "- " + resHeat.GetString("LatentHeat"));
            // Latent heat, like the other gas properties in this report, is written for side 1
            // only.
            sUnits = FormUnits.UnitsSystemList["SpecificEnergy"];
            AddContent("VapLatHeatUnit", sUnits);
            AddContent("VapLatHeatColon", ":");
            valu = Result.LatenHeat1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLatenHeat);
            AddContent("VapLatHeat1", strCont);

            //Designed plate heat exchanger

            if (Result.HeatExchangerName.Contains("B3"))
                str = resHeat.GetString("BPHE");
            else
                str = resHeat.GetString("MPHE");
            AddContent("DesignedPlateHeatExchangerCap", str);
            //Heat load
            AddContent("HeatLoadCap", resHeat.GetString("HeatLoad"));
            sUnits = FormUnits.UnitsSystemList["Load"];
            AddContent("HeatLoadUnit", sUnits);
            AddContent("HeatLoadColon", ":");
            valu = Result.HeatExchangerLoad;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLoad);
            AddContent("HeatLoad", strCont);
            //Heat tranfer area
            AddContent("TotalHeatTransferAreaCap", resHeat.GetString("TotalArea"));
            sUnits = FormUnits.UnitsSystemList["Area"];
            AddContent("HTAUnit", sUnits);
            AddContent("HTAColon", ":");
            valu = Result.HeatExchangerArea;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatArea);
            AddContent("HeatTransArea", strCont);
            //Heat flux
            AddContent("HeatFluxCap", resHeat.GetString("HeatFlux"));
            sUnits = FormUnits.UnitsSystemList["HeatFlux"];
            AddContent("HeatFluxUnit", sUnits);
            AddContent("HeatFluxColon", ":");
            valu = Result.HeatFlux;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatFlux);
            AddContent("HeatFlux", strCont);
            //MTD.
            AddContent("MeanTemperatureDifferenceCap", resHeat.GetString("LMTD"));
            // TempDiff is used again for the mean temperature difference, which is formatted as a
            // temperature.
            sUnits = FormUnits.UnitsSystemList["TempDiff"];
            AddContent("LMTDUnit", sUnits);
            AddContent("LMTDColon", ":");
            valu = Result.MTD;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("LMTD", strCont);
            //HTC.
            AddContent("OverallHTCCap", "H.T.C.");
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("HTCUnit", sUnits);
            AddContent("HTCColon", ":");
            valu = Result.AvailableHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC) + "/";
            valu = Result.RequiredHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + xval.ToString(FormUnits.FormatHTC);
            AddContent("HTC", strCont);

            //Pressure drop
            AddContent("PressureDropCap", resHeat.GetString("PressureDrop"));
            //Total
            AddContent("PDropTotalCap", "- " + resHeat.GetString("Total"));
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("PDropTotalUnit", sUnits);
            AddContent("PDropTotalColon", ":");
            valu = Result.PressureDropSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal1", strCont);
            valu = Result.PressureDropSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal2", strCont);
            //Channel
            AddContent("channePDCap", "- " + resHeat.GetString("Channel"));
            AddContent("channePDUnit", sUnits);
            AddContent("channePDColon", ":");
            valu = Result.ChannelPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD1", strCont);
            valu = Result.ChannelPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD2", strCont);
            //Port.
            AddContent("portPDCap", "- " + resHeat.GetString("Port"));
            AddContent("portPDUnit", sUnits);
            AddContent("portPDColon", ":");
            valu = Result.ConnectionPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD1", strCont);
            valu = Result.ConnectionPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD2", strCont);


            //Channel  velocity 
            AddContent("ChannelVelocityCap", resHeat.GetString("ChannelVel"));
            sUnits = FormUnits.UnitsSystemList["Velocity"];
            AddContent("ChannelVelocityUnit", sUnits);
            AddContent("ChannelVelocityColon", ":");
            valu = Result.ChannelVelocity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("ChannelVelocity1", strCont);
            valu = Result.ChannelVelocity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("ChannelVelocity2", strCont);
            //Port velocity 
            AddContent("PortVelocityCap", resHeat.GetString("PortVel"));
            sUnits = FormUnits.UnitsSystemList["Velocity"];
            AddContent("PortVelocityUnit", sUnits);
            AddContent("PortVelocityColon", ":");
            valu = Result.PortVelocity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("PortVelocity1", strCont);
            valu = Result.PortVelocity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("PortVelocity2", strCont);

            //RE
            AddContent("ReNumCap", resHeat.GetString("ReyNumber"));
            AddContent("ReNumColon", ":");
            // As in the cascade report, a Reynolds number of zero or less leaves its bookmark
            // blank.
            valu = Result.Re1;
            if (valu > 0)
                AddContent("ReNum1", Result.Re1.ToString("F0"));

            valu = Result.Re2;
            if (valu > 0)
                AddContent("ReNum2", Result.Re2.ToString("F0"));

            AddContent("FilmCoefficientCap", resHeat.GetString("FilmCoeff"));
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("FilmCoefficientUnit", sUnits);
            AddContent("FilmCoefficientColon", ":");
            valu = Result.FilmHTC1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC);
            AddContent("FilmCoefficient1", strCont);
            valu = Result.FilmHTC2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC);
            AddContent("FilmCoefficient2", strCont);
            AddContent("WallReferenceTemperatureCap", resHeat.GetString("AveWallTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("WallReferenceTemperatureUnit", sUnits);
            AddContent("WallReferenceTemperatureColon", ":");
            valu = Result.WallTempAve1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature1", strCont);
            valu = Result.WallTempAve2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature2", strCont);


            AddContent("ConnectionDiameterCap", resHeat.GetString("PortDia"));
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            AddContent("ConnDiaUnit", sUnits);
            AddContent("ConnDiaColon", ":");
            valu = Result.portDiameter1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia1", strCont);
            valu = Result.portDiameter2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia2", strCont);
            AddContent("NumberofChannelsCap", resHeat.GetString("ChannelNum"));
            AddContent("NoOfChansColon", ":");
            strCont = "";
            // The pass loops build the same text as in the cascade report, e.g. counts {12, 11}
            // with type 'L' give '12L+11L'.
            for (int i9 = 0; i9 < Result.Side1PassNumber; i9++)
            {
                if (i9 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side1Channels[i9].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans1", strCont);
            strCont = "";
            for (int i10 = 0; i10 < Result.Side2PassNumber; i10++)
            {
                if (i10 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side2Channels[i10].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans2", strCont);
            //Total plates number.
            AddContent("TotalNumberofPlatesCap", resHeat.GetString("NumofPlates"));
            AddContent("TotalPlatesColon", ":");
            // The total is PlateNumber + PlateNumber2, e.g. 40 + 0 = 40.
            int iVal = Result.PlateNumber + Result.PlateNumber2;
            strCont = iVal.ToString();
            AddContent("TotalPlates", strCont);
            //OverSurface.
            AddContent("OversurfacingCap", resHeat.GetString("Margin"));
            AddContent("OverSurfUnit", "%");
            AddContent("OverSurfColon", ":");
            strCont = Result.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
            AddContent("OverSurf", strCont);
            //Fouling
            AddContent("FoulingFactorCap", resHeat.GetString("FoulingFactor"));
            sUnits = FormUnits.UnitsSystemList["Foul"];
            AddContent("FoulFactorUnit", sUnits);
            AddContent("FoulFactorColon", ":");
            valu = Result.FoulingFactor;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatFoul);
            AddContent("FoulFactor", strCont);

            //Drawing
            strCont = Result.HeatExchangerName;
            AddContent("DrawingCap", strCont);
            strCont = Result.HeatExchangerPicName;
            // The drawing picture goes in at the Drawing bookmark from the file path in
            // HeatExchangerPicName.
            AddPic("Drawing", strCont);
            AddContent("DrawingPlateNumberCap", resHeat.GetString("NumofPlates"));
            strCont = (Result.PlateNumber + Result.PlateNumber2).ToString();
            AddContent("DrawingPlateNumber", strCont);
            //1) Length of package.
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            strCont = "A (" + sUnits + ")";
            AddContent("DrawingACap", strCont);
            valu = Result.LengthOfPackage;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingA", strCont);

            //2) Length of connection.
            strCont = "L (" + sUnits + ")";
            AddContent("DrawingLCap", strCont);
            xval = FormUnits.ConvertFromBase(Result.connL, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingL", strCont);

            //Weight.
            sUnits = FormUnits.UnitsSystemList["Weight"];
            strCont = resHeat.GetString("Weight") + " (" + sUnits + ")";
            AddContent("DrawingWeightCap", strCont);
            valu = Result.HeatExchangerWeight;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatWeight);
            AddContent("DrawingWeight", strCont);
            //Channel volume.
            sUnits = FormUnits.UnitsSystemList["Volume"];
            strCont = resHeat.GetString("ChVolume") + " (" + sUnits + ")";
            AddContent("DrawingChannelVolumeCap", strCont);

            strCont = Result.ChannelVolume1Cap + " / " + Result.ChannelVolume2Cap;
            AddContent("DrawingChannelVolume", strCont);


            //Test Maximum operation pressure.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            strCont = resHeat.GetString("DesignPressure") + " (" + sUnits + ")";
            AddContent("DesignPressureCap", strCont);
            // maxOpress is text and is parsed by the helper before the Pressure conversion.
            valu = strHelp.stringConverttoDouble(Result.maxOpress);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe);
            AddContent("DesignPressure", strCont);
            //Test Max operation temperature.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            strCont = resHeat.GetString("DesignTemp") + " (" + sUnits + ")";
            AddContent("DesignTempCap", strCont);
            // The fixed design temperature limits are written the same way as in the other
            // reports.
            valu = -196;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe) + " / ";
            valu = 200;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + "+" + xval.ToString(FormUnits.FormatRe);
            AddContent("DesignTemp", strCont);

            //Connections
            if (!Result.HeatExchangerName.Contains("B3"))
            {
                // Only for names without 'B3': a stock connection text longer than one character
                // replaces the solder and threaded rows.
                if ((Result.stockConn).Length > 1)
                {
                    strCont = resHeat.GetString("Connections") + ":";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.stockConn;
                    AddContent("SolderConn", strCont);
                }
                else
                {
                    strCont = resHeat.GetString("SolderCon") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.connSolder;
                    AddContent("SolderConn", strCont);

                    strCont = resHeat.GetString("exThreaded") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("ExternalThreadedCap", strCont);
                    strCont = Result.connThread;
                    AddContent("ExternalThreaded", strCont);
                }
            }

            // Parking on VerName and showing Word finish the report, as in the other Generate
            // methods.
            GoToBookMark("VerName");
            wApp.Visible = true;
            wApp.WindowState = WdWindowState.wdWindowStateMaximize;
            wApp.Activate();//Activate the wApp
        }


        #endregion--CondenserReport;

        #region--EvaporatorReport;
        /// <summary>
        /// Evaporator
        /// </summary>
        public void GenerateEvaporatorReport(EvaporatorInputs Inputs, EvaporatorResults Result)
        {
            // Fills Evaporator.dot. Side 1 is the evaporating fluid from the refrigerant list;
            // side 2 may come from either the brine or the refrigerant list. On top of the rows
            // the condenser report has, it writes a valve liquid temperature row, an inlet vapour
            // flow, a vaporized flow and a distributor pressure drop for side 1. Dew temperature,
            // superheat, quality, saturation pressure and gas properties have side 1 values only.
            string TemplatePath = System.Environment.CurrentDirectory + "\\Template\\Evaporator.dot";
            object oTemplatePath = TemplatePath;

            //Use the template to create a new file: has placeholders
            wDoc = wApp.Documents.Add(ref oTemplatePath,
                ref oMissing, ref oMissing, ref oMissing);

            string sUnits;
            double valu;
            double xval;

            //Add content; Title  

            string strCont = "Dorrevia Hexact(v3.4.1)";
            AddContent("VerName", strCont);

            string str = resHeat.GetString(Inputs.AppType);
            str = str + " - " + resHeat.GetString(Inputs.ProfileType);
            strCont = str;
            string strTop = strCont;

            str = resHeat.GetString(Result.UnitConnection.ToString());

            // The title is built exactly as in the condenser report and joined into the single
            // Heading bookmark.
            if (Result.HeatExchangerName.Contains("B3"))
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            else
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            if ((Result.DENTypeCode).Length > 1)
                strCont = strCont + "(" + Result.DENTypeCode + ")";
            string strSub = strCont;

            strCont = strTop + " - " + strSub;

            AddContent("Heading", strCont);
            //Content
            //Customer
            strCont = resHeat.GetString("Customer") + ": " + Inputs.UserCustomer;
            AddContent("Customer", strCont);
            //Date
            strCont = resHeat.GetString("Date") + ": " + DateTime.Now.Date.ToString("MM-dd-yyyy");
            AddContent("Date", strCont);
            //Reference
            strCont = resHeat.GetString("Reference") + ": " + Inputs.UserReference;
            AddContent("Reference", strCont);
            //Dorrevia Reference
            strCont = resHeat.GetString("DorreviaRef") + ": " + Inputs.UserDorreviaRef;
            AddContent("DorreviaRef", strCont);
            //Design duty  
            AddContent("DesignDutyCap", resHeat.GetString("Conditions"));
            AddContent("FlowDirection", resHeat.GetString("FlowType"));
            if (Inputs.CoCurrent)
                strCont = resHeat.GetString("Co-current");
            else
                strCont = resHeat.GetString("Counter current");
            AddContent("CoCurrent", strCont);
            AddContent("Side1Cap", resHeat.GetString("Side1"));
            AddContent("Side2Cap", resHeat.GetString("Side2"));

            //Inlet temperatures.
            AddContent("InletTemperatureCap", resHeat.GetString("InletTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("InTempUnit", sUnits);
            AddContent("InletTempColon", ":");
            valu = Result.InletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp1", strCont);
            valu = Result.InletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp2", strCont);
            // The dew caption joins the EvapTemp and Dew resource strings.
            AddContent("EvapTemperatureCap", resHeat.GetString("EvapTemp") + "(" + resHeat.GetString("Dew") + ")");
            AddContent("EvapTempUnit", sUnits);
            AddContent("EvapTempColon", ":");
            // TempEvap fills only side 1's dew cell.
            valu = Result.TempEvap;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("TdewTemp1", strCont);

            //Addition:2015-8-17; Subcooling and superheating for both Evaporator and Condenser
            AddContent("SuperHeatingCap", resHeat.GetString("SuperHeating"));

            // Superheat is a temperature difference, so TempDiff is used for this row.
            sUnits = FormUnits.UnitsSystemList["TempDiff"];

            AddContent("SuperHeatingUnit", sUnits);
            AddContent("SuperHeatingColon", ":");
            // RefSHOut is the requested outlet superheat from the inputs, written to side 1.
            valu = Inputs.RefSHOut;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("SuperHeating1", strCont);


            //Outlet temperatures.
            AddContent("OutletTemperatureCap", resHeat.GetString("OutletTemp"));
            // Temp is restored for the outlet temperatures after the TempDiff row.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("OutTempUnit", sUnits);
            AddContent("OutTempColon", ":");
            valu = Result.OutletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp1", strCont);
            valu = Result.OutletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp2", strCont);

            //Addition on 3.4.0
            AddContent("LiqTempVlvCap", resHeat.GetString("LiqTempVlv"));
            // Temp is looked up again although sUnits already holds it from the outlet rows, so
            // this row does not depend on the row before it.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("LiqTempVlvUnit", sUnits);
            AddContent("LiqTempVlvColon", ":");
            // The liquid temperature at the valve is printed only when refInletState is 0; any
            // other state shows "/".
            if (Inputs.refInletState == 0)
            {
                // LiqTempVlv comes from the inputs, so the printed value is what was entered,
                // converted to the current Temp unit.
                valu = Inputs.LiqTempVlv;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatTemp);
                AddContent("LiqTempVlv1", strCont);
            }
            else
            {
                AddContent("LiqTempVlv1", "/");
            }


            //Mass flow rates.
            AddContent("MassFlowRateCap", resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate"));
            // The evaporator template splits the mass flow caption: MassFlowRateCap names the
            // quantity and MFRTotalCap the '-Total' line, which has no space after the hyphen.
            AddContent("MFRTotalCap", "-" + resHeat.GetString("Total"));
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            AddContent("MFRTotalUnit", sUnits);
            AddContent("MFRTotalColon", ":");
            valu = Result.MassFlowSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate1", strCont);
            valu = Result.MassFlowSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate2", strCont);

            //Flow rate Gas and Liquid
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            // The inlet vapour caption reads '- Inlet / Gas' in the chosen language.
            AddContent("MFRInletvaporCap", "- " + resHeat.GetString("Inlet") + " / " + resHeat.GetString("Gas"));
            AddContent("MFRInletVaporUnit", sUnits);
            AddContent("MFRInletVaporColon", ":");
            // Inlet vapour mass flow = side 1 mass flow × inlet quality, e.g. 0.20 × 0.25 = 0.05.
            valu = Result.MassFlowSide1 * Result.XqIn;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            // Only side 1 has an inlet vapour flow.
            AddContent("MFRInletVapor1", strCont);

            //Volumetric flow rates.
            AddContent("VolumetricFlowRateCap", resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("Total"));
            sUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            AddContent("VolFlowRateUnit", sUnits);
            AddContent("VolFlowRateColon", ":");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in liquid side is '0'.
            if (Result.VolumetricFlowSide1 > 0)
            {
                valu = Result.VolumetricFlowSide1;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate1", strCont);
            }
            else
                AddContent("VolFlowRate1", "-");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in gas side is '0'
            if (Result.VolumetricFlowSide2 > 0)
            {
                valu = Result.VolumetricFlowSide2;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate2", strCont);
            }
            else
                AddContent("VolFlowRate2", "-");

            //Flow rate Gas and Liquid
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];

            // The vaporized row reuses the MassFlowRate unit looked up again just above, after the
            // volumetric rows.
            AddContent("FluidVaporizedCap", resHeat.GetString("Vaporized"));
            AddContent("FluidVapUnit", sUnits);
            AddContent("FluidVapColon", ":");
            // Vaporized mass flow = flow × quality rise, e.g. 0.20 × (1.00 − 0.25) = 0.15. An
            // outlet quality below the inlet quality gives a negative value.
            valu = Result.MassFlowSide1 * (Result.XqOut - Result.XqIn);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("FluidVaporized1", strCont);

            //Vapor quality in and out
            str = resHeat.GetString("Inlet") + " / " + resHeat.GetString("Outlet") + " " + resHeat.GetString("Quality");
            AddContent("VapourQuality", str);
            AddContent("VapourQualityColon", ":");
            valu = Result.XqIn;
            strCont = valu.ToString(FormUnits.FormatQuality) + "/" + Result.XqOut.ToString(FormUnits.FormatQuality);
            // Only side 1 has qualities in this report.
            AddContent("VapourQualityValue1", strCont);


            //Maximum pressure drops.
            AddContent("MaxPressureDropCap", resHeat.GetString("MaxPD"));
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("MaxPressureDropUnit", sUnits);
            AddContent("MaxPressureDropColon", ":");
            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                // RefPressDropMax fills side 1 and BriPressDropMax side 2, both only in design
                // mode.
                valu = Inputs.RefPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop1", strCont);
            }
            else
                AddContent("MaxPressureDrop1", "/");

            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                valu = Inputs.BriPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop2", strCont);
            }
            else
                AddContent("MaxPressureDrop2", "/");


            //Operating pressures.
            AddContent("OperatingPressureOutletCap", string.Format("Abs.{0}-{1}", resHeat.GetString("SatPressure"),
                resHeat.GetString("Outlet")));
            // Here the caption adds Outlet, where the condenser caption adds Inlet.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            AddContent("OperPDropUnit", sUnits);
            AddContent("OperPDropColon", ":");
            // The evaporating pressure is shown at the outlet, as the caption states.
            valu = Result.PEvap;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("OperPDrop1", strCont);

            //Physical properties
            AddContent("PhysicalPropertiesCap", resHeat.GetString("PropertiesFluid"));
            AddContent("FluidNameCap", resHeat.GetString("Fluid"));
            AddContent("FluidNameColon", ":");
            //Fluid name
            str = query_Ref.getRefName(Inputs.Side1FluidName);
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            int index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side1FluidConc > 0)
            { str = str + "(" + Inputs.Side1FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName1", str);

            str = Inputs.Side2FluidName;
            // Side 2 of the evaporator may be a brine or a refrigerant, so the name is taken from
            // whichever list contains it.
            if (query_Bri.IsBrine(str))
            { str = query_Bri.getBriName(str); }
            else
            { str = query_Ref.getRefName(str); }

            // Translation applies to the name from whichever list supplied it.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side2FluidConc > 0)
            { str = str + "(" + Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName2", str);

            //Reference temperatures.
            AddContent("ReferenceTemperatureCap", resHeat.GetString("RefTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("RefTempUnit", sUnits);
            AddContent("RefTempColon", ":");
            valu = Result.ReferTemp1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp1", strCont);
            valu = Result.ReferTemp2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp2", strCont);
            //Liquid
            AddContent("LiquidCap", resHeat.GetString("Liquid"));
            //Viscosity
            AddContent("LiqViscosityCap", "- " + resHeat.GetString("Viscosity"));
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("LiqViscUnit", sUnits);
            AddContent("LiqViscColon", ":");
            valu = Result.LiquidViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc1", strCont);
            valu = Result.LiquidViscosity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc2", strCont);
            //Density
            AddContent("LiquidDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("LiqDensityUnit", sUnits);
            AddContent("LiqDensityColon", ":");
            valu = Result.LiquidDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity1", strCont);
            valu = Result.LiquidDensity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity2", strCont);
            //HeatCapacity (Cp)
            AddContent("LiqHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("LiqHeatCapUnit", sUnits);
            AddContent("LiqHeatCapColon", ":");
            valu = Result.LiquidHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap1", strCont);
            valu = Result.LiquidHeatCapacity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap2", strCont);

            //Thermal Conductivity
            AddContent("LiqThermalConductivityCap", "- " + resHeat.GetString("ThermCond"));
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("LiqThermCondUnit", sUnits);
            AddContent("LiqThermCondColon", ":");
            valu = Result.LiquidThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond1", strCont);
            valu = Result.LiquidThermalConductivity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond2", strCont);


            //Gas
            AddContent("VaporCap", resHeat.GetString("Gas"));
            //Viscosity;
            AddContent("VapViscosityCap", "- " + resHeat.GetString("Viscosity"));
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("VapViscUnit", sUnits);
            AddContent("VapViscColon", ":");
            // Gas properties are written for side 1 only in the evaporator report.
            valu = Result.VaporViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("VapVisc1", strCont);
            //Density
            AddContent("VapDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("VapDensityUnit", sUnits);
            AddContent("VapDensityColon", ":");
            valu = Result.VaporDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("VapDensity1", strCont);
            //HeatCapacity (Cp)
            AddContent("VapHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("VapHeatCapUnit", sUnits);
            AddContent("VapHeatCapColon", ":");
            valu = Result.VaporHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("VapHeatCap1", strCont);
            //Thermal Conductivity
            AddContent("VapThermalCondCap", "- " + resHeat.GetString("ThermCond"));
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("VapThermCondUnit", sUnits);
            AddContent("VapThermCondColon", ":");
            valu = Result.VaporThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("VapThermCond1", strCont);

            //Latent Heat
            AddContent("VapLatentHeatCap", "- " + resHeat.GetString("LatentHeat"));
            sUnits = FormUnits.UnitsSystemList["SpecificEnergy"];
            AddContent("VapLatHeatUnit", sUnits);
            AddContent("VapLatHeatColon", ":");
            valu = Result.LatenHeat1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLatenHeat);
            AddContent("VapLatHeat1", strCont);

            //Designed plate heat exchanger

            if (Result.HeatExchangerName.Contains("B3"))
                str = resHeat.GetString("BPHE");
            else
                str = resHeat.GetString("MPHE");
            AddContent("DesignedPlateHeatExchangerCap", str);
            //Heat load
            AddContent("HeatLoadCap", resHeat.GetString("HeatLoad"));
            sUnits = FormUnits.UnitsSystemList["Load"];
            AddContent("HeatLoadUnit", sUnits);
            AddContent("HeatLoadColon", ":");
            valu = Result.HeatExchangerLoad;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLoad);
            AddContent("HeatLoad", strCont);
            //Heat tranfer area
            AddContent("TotalHeatTransferAreaCap", resHeat.GetString("TotalArea"));
            sUnits = FormUnits.UnitsSystemList["Area"];
            AddContent("HTAUnit", sUnits);
            AddContent("HTAColon", ":");
            valu = Result.HeatExchangerArea;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatArea);
            AddContent("HeatTransArea", strCont);
            //Heat flux
            AddContent("HeatFluxCap", resHeat.GetString("HeatFlux"));
            sUnits = FormUnits.UnitsSystemList["HeatFlux"];
            AddContent("HeatFluxUnit", sUnits);
            AddContent("HeatFluxColon", ":");
            valu = Result.HeatFlux;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatFlux);
            AddContent("HeatFlux", strCont);
            //MTD.
            AddContent("MeanTemperatureDifferenceCap", resHeat.GetString("LMTD"));
            sUnits = FormUnits.UnitsSystemList["TempDiff"];
            AddContent("LMTDUnit", sUnits);
            AddContent("LMTDColon", ":");
            valu = Result.MTD;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("LMTD", strCont);
            //HTC.
            AddContent("OverallHTCCap", "H.T.C.");
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("HTCUnit", sUnits);
            AddContent("HTCColon", ":");
            valu = Result.AvailableHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC) + "/";
            valu = Result.RequiredHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + xval.ToString(FormUnits.FormatHTC);
            AddContent("HTC", strCont);

            //Pressure drop
            AddContent("PressureDropCap", resHeat.GetString("PressureDrop"));
            //Total
            AddContent("PDropTotalCap", "- " + resHeat.GetString("Total"));
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("PDropTotalUnit", sUnits);
            AddContent("PDropTotalColon", ":");
            valu = Result.PressureDropSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal1", strCont);
            valu = Result.PressureDropSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal2", strCont);
            //Channel
            AddContent("channePDCap", "- " + resHeat.GetString("Channel"));
            // The channel and port rows reuse the PressureDrop unit from the total row.
            AddContent("channePDUnit", sUnits);
            AddContent("channePDColon", ":");
            valu = Result.ChannelPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD1", strCont);
            valu = Result.ChannelPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD2", strCont);
            //Port.
            AddContent("portPDCap", "- " + resHeat.GetString("Port"));
            AddContent("portPDUnit", sUnits);
            AddContent("portPDColon", ":");
            valu = Result.ConnectionPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD1", strCont);
            valu = Result.ConnectionPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD2", strCont);


            //Distributor
            AddContent("refDisPDCap", "- " + resHeat.GetString("Distributor"));
            AddContent("refDisPDUnit", sUnits);
            AddContent("refDisPDColon", ":");
            // The distributor pressure drop exists only on the refrigerant side and uses the
            // PressureDrop unit set above.
            valu = Result.dpRefdis;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            // Only refDisPD1 is written; there is no side 2 distributor cell.
            AddContent("refDisPD1", strCont);

            //Channel  velocity 
            AddContent("ChannelVelocityCap", resHeat.GetString("ChannelVel"));
            // Velocity is looked up after the distributor row, which did not change sUnits.
            sUnits = FormUnits.UnitsSystemList["Velocity"];
            AddContent("ChannelVelocityUnit", sUnits);
            AddContent("ChannelVelocityColon", ":");
            valu = Result.ChannelVelocity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("ChannelVelocity1", strCont);
            valu = Result.ChannelVelocity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("ChannelVelocity2", strCont);
            //Port velocity 
            AddContent("PortVelocityCap", resHeat.GetString("PortVel"));
            sUnits = FormUnits.UnitsSystemList["Velocity"];
            AddContent("PortVelocityUnit", sUnits);
            AddContent("PortVelocityColon", ":");
            valu = Result.PortVelocity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("PortVelocity1", strCont);
            valu = Result.PortVelocity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVelocity);
            AddContent("PortVelocity2", strCont);

            //RE
            AddContent("ReNumCap", resHeat.GetString("ReyNumber"));
            AddContent("ReNumColon", ":");

            // Reynolds numbers follow the same positive-only rule as in the other two-phase
            // reports.
            valu = Result.Re1;
            if (valu > 0)
                AddContent("ReNum1", Result.Re1.ToString("F0"));

            valu = Result.Re2;
            if (valu > 0)
                AddContent("ReNum2", Result.Re2.ToString("F0"));

            AddContent("FilmCoefficientCap", resHeat.GetString("FilmCoeff"));
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("FilmCoefficientUnit", sUnits);
            AddContent("FilmCoefficientColon", ":");
            valu = Result.FilmHTC1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC);
            AddContent("FilmCoefficient1", strCont);
            valu = Result.FilmHTC2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC);
            AddContent("FilmCoefficient2", strCont);

            AddContent("WallReferenceTemperatureCap", resHeat.GetString("AveWallTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("WallReferenceTemperatureUnit", sUnits);
            AddContent("WallReferenceTemperatureColon", ":");
            valu = Result.WallTempAve1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature1", strCont);
            valu = Result.WallTempAve2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature2", strCont);

            AddContent("ConnectionDiameterCap", resHeat.GetString("PortDia"));
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            AddContent("ConnDiaUnit", sUnits);
            AddContent("ConnDiaColon", ":");
            valu = Result.portDiameter1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia1", strCont);
            valu = Result.portDiameter2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia2", strCont);
            AddContent("NumberofChannelsCap", resHeat.GetString("ChannelNum"));
            AddContent("NoOfChansColon", ":");
            strCont = "";
            for (int i9 = 0; i9 < Result.Side1PassNumber; i9++)
            {
                if (i9 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side1Channels[i9].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans1", strCont);
            strCont = "";
            for (int i10 = 0; i10 < Result.Side2PassNumber; i10++)
            {
                if (i10 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side2Channels[i10].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans2", strCont);
            //Total plates number.
            AddContent("TotalNumberofPlatesCap", resHeat.GetString("NumofPlates"));
            AddContent("TotalPlatesColon", ":");
            // The plate total is PlateNumber + PlateNumber2, as in the other reports.
            int iVal = Result.PlateNumber + Result.PlateNumber2;
            strCont = iVal.ToString();
            AddContent("TotalPlates", strCont);
            //OverSurface.
            AddContent("OversurfacingCap", resHeat.GetString("Margin"));
            AddContent("OverSurfUnit", "%");
            AddContent("OverSurfColon", ":");
            strCont = Result.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
            AddContent("OverSurf", strCont);
            //Fouling
            AddContent("FoulingFactorCap", resHeat.GetString("FoulingFactor"));
            sUnits = FormUnits.UnitsSystemList["Foul"];
            AddContent("FoulFactorUnit", sUnits);
            AddContent("FoulFactorColon", ":");
            valu = Result.FoulingFactor;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatFoul);
            AddContent("FoulFactor", strCont);

            //Drawing
            strCont = Result.HeatExchangerName;
            AddContent("DrawingCap", strCont);
            strCont = Result.HeatExchangerPicName;
            // AddPic inserts the drawing file named by HeatExchangerPicName.
            AddPic("Drawing", strCont);
            AddContent("DrawingPlateNumberCap", resHeat.GetString("NumofPlates"));
            strCont = (Result.PlateNumber + Result.PlateNumber2).ToString();
            AddContent("DrawingPlateNumber", strCont);
            //1) Length of package.
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            strCont = "A (" + sUnits + ")";
            AddContent("DrawingACap", strCont);
            valu = Result.LengthOfPackage;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingA", strCont);

            //2) Length of connection.
            strCont = "L (" + sUnits + ")";
            AddContent("DrawingLCap", strCont);
            xval = FormUnits.ConvertFromBase(Result.connL, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingL", strCont);

            //Weight.
            sUnits = FormUnits.UnitsSystemList["Weight"];
            strCont = resHeat.GetString("Weight") + " (" + sUnits + ")";
            AddContent("DrawingWeightCap", strCont);
            valu = Result.HeatExchangerWeight;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatWeight);
            AddContent("DrawingWeight", strCont);
            //Channel volume.
            sUnits = FormUnits.UnitsSystemList["Volume"];
            strCont = resHeat.GetString("ChVolume") + " (" + sUnits + ")";
            AddContent("DrawingChannelVolumeCap", strCont);

            strCont = Result.ChannelVolume1Cap + " / " + Result.ChannelVolume2Cap;
            AddContent("DrawingChannelVolume", strCont);


            //Test Maximum operation pressure.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            strCont = resHeat.GetString("DesignPressure") + " (" + sUnits + ")";
            AddContent("DesignPressureCap", strCont);
            valu = strHelp.stringConverttoDouble(Result.maxOpress);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe);
            AddContent("DesignPressure", strCont);
            //Test Max operation temperature.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            strCont = resHeat.GetString("DesignTemp") + " (" + sUnits + ")";
            AddContent("DesignTempCap", strCont);
            // The -196 / +200 limits are written the same way as in the other reports.
            valu = -196;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe) + " / ";
            valu = 200;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + "+" + xval.ToString(FormUnits.FormatRe);
            AddContent("DesignTemp", strCont);

            //Connections
            if (!Result.HeatExchangerName.Contains("B3"))
            {
                if ((Result.stockConn).Length > 1)
                {
                    strCont = resHeat.GetString("Connections") + ":";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.stockConn;
                    AddContent("SolderConn", strCont);
                }
                else
                {
                    strCont = resHeat.GetString("SolderCon") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.connSolder;
                    AddContent("SolderConn", strCont);

                    strCont = resHeat.GetString("exThreaded") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("ExternalThreadedCap", strCont);
                    strCont = Result.connThread;
                    AddContent("ExternalThreaded", strCont);
                }
            }





            // The finishing steps match the other reports.
            GoToBookMark("VerName");
            wApp.Visible = true;
            wApp.WindowState = WdWindowState.wdWindowStateMaximize;
            wApp.Activate();//Activate the wApp
        }
        #endregion--EvaporatorReport;

        #region--EvaporatorReport;
        /// <summary>
        /// Evaporator
        /// </summary>
        public void GenerateEvaporatorReportNew(EvaporatorInputs Inputs, EvaporatorResults Result, DataGridView resultsDataView)
        {
            // Writes the same evaporator data into the same Evaporator.dot template as
            // GenerateEvaporatorReport, but puts application and profile into Heading and the
            // exchanger text into SubHeading. It writes no valve liquid temperature, heat flux,
            // channel or port velocity, Reynolds, film coefficient or wall temperature rows, so
            // those bookmarks keep whatever the template holds. All values come from Inputs and
            // Result.
            string TemplatePath = System.Environment.CurrentDirectory + "\\Template\\Evaporator.dot";
            object oTemplatePath = TemplatePath;

            //Use the template to create a new file: has placeholders
            wDoc = wApp.Documents.Add(ref oTemplatePath,
                ref oMissing, ref oMissing, ref oMissing);

            string sUnits;
            double valu;
            double xval;

            //Add content; Title  

            string strCont = "Dorrevia Hexact(v3.4.1)";
            AddContent("VerName", strCont);

            // Heading receives only application and profile, and it is written before the
            // exchanger text is built.
            string str = resHeat.GetString(Inputs.AppType);
            str = str + " - " + resHeat.GetString(Inputs.ProfileType);
            strCont = str;
            // This template variant has separate Heading and SubHeading bookmarks: application and
            // profile go on top, the exchanger on the line below.
            AddContent("Heading", strCont);

            // str is reused: it now holds the translated connection word.
            str = resHeat.GetString(Result.UnitConnection.ToString());

            if (Result.HeatExchangerName.Contains("B3"))
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            else
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            if ((Result.DENTypeCode).Length > 1)
                strCont = strCont + "(" + Result.DENTypeCode + ")";
            // The exchanger description, code suffix included, goes to SubHeading instead of being
            // joined to the Heading text.
            AddContent("SubHeading", strCont);

            //Content
            //Customer
            strCont = resHeat.GetString("Customer") + ": " + Inputs.UserCustomer;
            AddContent("Customer", strCont);
            //Date
            strCont = resHeat.GetString("Date") + ": " + DateTime.Now.Date.ToString("MM-dd-yyyy");
            AddContent("Date", strCont);
            //Reference
            strCont = resHeat.GetString("Reference") + ": " + Inputs.UserReference;
            AddContent("Reference", strCont);
            //Dorrevia Reference
            strCont = resHeat.GetString("DorreviaRef") + ": " + Inputs.UserDorreviaRef;
            AddContent("DorreviaRef", strCont);
            //Design duty  
            AddContent("DesignDutyCap", resHeat.GetString("Conditions"));
            AddContent("FlowDirection", resHeat.GetString("FlowType"));
            if (Inputs.CoCurrent)
                strCont = resHeat.GetString("Co-current");
            else
                strCont = resHeat.GetString("Counter current");
            AddContent("CoCurrent", strCont);
            AddContent("Side1Cap", resHeat.GetString("Side1"));
            AddContent("Side2Cap", resHeat.GetString("Side2"));

            //Inlet temperatures.
            AddContent("InletTemperatureCap", resHeat.GetString("InletTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("InTempUnit", sUnits);
            AddContent("InletTempColon", ":");
            valu = Result.InletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp1", strCont);
            valu = Result.InletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp2", strCont);
            AddContent("EvapTemperatureCap", resHeat.GetString("EvapTemp") + "(" + resHeat.GetString("Dew") + ")");
            AddContent("EvapTempUnit", sUnits);
            AddContent("EvapTempColon", ":");
            valu = Result.TempEvap;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            // Side 1 dew temperature only, as in GenerateEvaporatorReport.
            AddContent("TdewTemp1", strCont);

            //Addition:2015-8-17; Subcooling and superheating for both Evaporator and Condenser
            AddContent("SuperHeatingCap", resHeat.GetString("SuperHeating"));

            sUnits = FormUnits.UnitsSystemList["TempDiff"];

            AddContent("SuperHeatingUnit", sUnits);
            AddContent("SuperHeatingColon", ":");
            // The requested superheat from the inputs, converted with TempDiff.
            valu = Inputs.RefSHOut;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("SuperHeating1", strCont);


            //Outlet temperatures.
            AddContent("OutletTemperatureCap", resHeat.GetString("OutletTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("OutTempUnit", sUnits);
            AddContent("OutTempColon", ":");
            valu = Result.OutletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp1", strCont);
            valu = Result.OutletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            // Straight after the outlet temperatures this report moves to mass flow; the valve
            // liquid temperature row is not written.
            AddContent("OutTemp2", strCont);

            //Mass flow rates.
            AddContent("MassFlowRateCap", resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate"));
            AddContent("MFRTotalCap", "-" + resHeat.GetString("Total"));
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            AddContent("MFRTotalUnit", sUnits);
            AddContent("MFRTotalColon", ":");
            valu = Result.MassFlowSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate1", strCont);
            valu = Result.MassFlowSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate2", strCont);

            //Flow rate Gas and Liquid
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            AddContent("MFRInletvaporCap", "- " + resHeat.GetString("Inlet") + " / " + resHeat.GetString("Gas"));
            AddContent("MFRInletVaporUnit", sUnits);
            AddContent("MFRInletVaporColon", ":");
            // Inlet vapour flow = side 1 mass flow × inlet quality, e.g. 0.40 × 0.20 = 0.08 in
            // base units.
            valu = Result.MassFlowSide1 * Result.XqIn;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRInletVapor1", strCont);

            //Volumetric flow rates.
            AddContent("VolumetricFlowRateCap", resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + "-" + resHeat.GetString("Total"));
            sUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            AddContent("VolFlowRateUnit", sUnits);
            AddContent("VolFlowRateColon", ":");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in liquid side is '0'.
            if (Result.VolumetricFlowSide1 > 0)
            {
                valu = Result.VolumetricFlowSide1;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate1", strCont);
            }
            else
                AddContent("VolFlowRate1", "-");

            //Addition:2015-8-4; When we set the 2nd Fluid to be Air, the volumetric flow in gas side is '0'
            if (Result.VolumetricFlowSide2 > 0)
            {
                valu = Result.VolumetricFlowSide2;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
                AddContent("VolFlowRate2", strCont);
            }
            else
                AddContent("VolFlowRate2", "-");

            //Flow rate Gas and Liquid
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];

            AddContent("FluidVaporizedCap", resHeat.GetString("Vaporized"));
            AddContent("FluidVapUnit", sUnits);
            AddContent("FluidVapColon", ":");
            // Vaporized flow = side 1 mass flow × quality rise, e.g. 0.40 × (1.00 − 0.20) = 0.32.
            valu = Result.MassFlowSide1 * (Result.XqOut - Result.XqIn);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("FluidVaporized1", strCont);

            //Vapor quality in and out
            str = resHeat.GetString("Inlet") + " / " + resHeat.GetString("Outlet") + " " + resHeat.GetString("Quality");
            AddContent("VapourQuality", str);
            AddContent("VapourQualityColon", ":");
            valu = Result.XqIn;
            strCont = valu.ToString(FormUnits.FormatQuality) + "/" + Result.XqOut.ToString(FormUnits.FormatQuality);
            AddContent("VapourQualityValue1", strCont);


            //Maximum pressure drops.
            AddContent("MaxPressureDropCap", resHeat.GetString("MaxPD"));
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("MaxPressureDropUnit", sUnits);
            AddContent("MaxPressureDropColon", ":");
            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                valu = Inputs.RefPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop1", strCont);
            }
            else
                AddContent("MaxPressureDrop1", "/");

            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                valu = Inputs.BriPressDropMax;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop2", strCont);
            }
            else
                AddContent("MaxPressureDrop2", "/");


            //Operating pressures.
            AddContent("OperatingPressureOutletCap", string.Format("Abs.{0}-{1}", resHeat.GetString("SatPressure"),
                resHeat.GetString("Outlet")));
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            AddContent("OperPDropUnit", sUnits);
            AddContent("OperPDropColon", ":");
            // PEvap fills only side 1's operating pressure.
            valu = Result.PEvap;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("OperPDrop1", strCont);

            //Physical properties
            AddContent("PhysicalPropertiesCap", resHeat.GetString("PropertiesFluid"));
            AddContent("FluidNameCap", resHeat.GetString("Fluid"));
            AddContent("FluidNameColon", ":");
            //Fluid name
            str = query_Ref.getRefName(Inputs.Side1FluidName);
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            int index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side1FluidConc > 0)
            { str = str + "(" + Inputs.Side1FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName1", str);

            str = Inputs.Side2FluidName;
            // Side 2 may be a brine or a refrigerant; IsBrine picks which list supplies the name.
            if (query_Bri.IsBrine(str))
            { str = query_Bri.getBriName(str); }
            else
            { str = query_Ref.getRefName(str); }

            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side2FluidConc > 0)
            { str = str + "(" + Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName2", str);

            //Reference temperatures.
            AddContent("ReferenceTemperatureCap", resHeat.GetString("RefTemp"));
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("RefTempUnit", sUnits);
            AddContent("RefTempColon", ":");
            valu = Result.ReferTemp1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp1", strCont);
            valu = Result.ReferTemp2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp2", strCont);
            //Liquid
            AddContent("LiquidCap", resHeat.GetString("Liquid"));
            //Viscosity
            AddContent("LiqViscosityCap", "- " + resHeat.GetString("Viscosity"));
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("LiqViscUnit", sUnits);
            AddContent("LiqViscColon", ":");
            valu = Result.LiquidViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc1", strCont);
            valu = Result.LiquidViscosity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc2", strCont);
            //Density
            AddContent("LiquidDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("LiqDensityUnit", sUnits);
            AddContent("LiqDensityColon", ":");
            valu = Result.LiquidDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity1", strCont);
            valu = Result.LiquidDensity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity2", strCont);
            //HeatCapacity (Cp)
            AddContent("LiqHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("LiqHeatCapUnit", sUnits);
            AddContent("LiqHeatCapColon", ":");
            valu = Result.LiquidHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap1", strCont);
            valu = Result.LiquidHeatCapacity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap2", strCont);

            //Thermal Conductivity
            AddContent("LiqThermalConductivityCap", "- " + resHeat.GetString("ThermCond"));
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("LiqThermCondUnit", sUnits);
            AddContent("LiqThermCondColon", ":");
            valu = Result.LiquidThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond1", strCont);
            valu = Result.LiquidThermalConductivity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond2", strCont);


            //Gas
            AddContent("VaporCap", resHeat.GetString("Gas"));
            //Viscosity;
            AddContent("VapViscosityCap", "- " + resHeat.GetString("Viscosity"));
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("VapViscUnit", sUnits);
            AddContent("VapViscColon", ":");
            valu = Result.VaporViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("VapVisc1", strCont);
            //Density
            AddContent("VapDensityCap", "- " + resHeat.GetString("Density"));
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("VapDensityUnit", sUnits);
            AddContent("VapDensityColon", ":");
            valu = Result.VaporDensity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("VapDensity1", strCont);
            //HeatCapacity (Cp)
            AddContent("VapHeatCapacityCap", "- " + resHeat.GetString("HeatCp"));
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("VapHeatCapUnit", sUnits);
            AddContent("VapHeatCapColon", ":");
            valu = Result.VaporHeatCapacity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("VapHeatCap1", strCont);
            //Thermal Conductivity
            AddContent("VapThermalCondCap", "- " + resHeat.GetString("ThermCond"));
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("VapThermCondUnit", sUnits);
            AddContent("VapThermCondColon", ":");
            valu = Result.VaporThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("VapThermCond1", strCont);

            //Latent Heat
            AddContent("VapLatentHeatCap", "- " + resHeat.GetString("LatentHeat"));
            sUnits = FormUnits.UnitsSystemList["SpecificEnergy"];
            AddContent("VapLatHeatUnit", sUnits);
            AddContent("VapLatHeatColon", ":");
            valu = Result.LatenHeat1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLatenHeat);
            AddContent("VapLatHeat1", strCont);

            //Designed plate heat exchanger

            if (Result.HeatExchangerName.Contains("B3"))
                str = resHeat.GetString("BPHE");
            else
                str = resHeat.GetString("MPHE");
            AddContent("DesignedPlateHeatExchangerCap", str);
            //Heat load
            AddContent("HeatLoadCap", resHeat.GetString("HeatLoad"));
            sUnits = FormUnits.UnitsSystemList["Load"];
            AddContent("HeatLoadUnit", sUnits);
            AddContent("HeatLoadColon", ":");
            valu = Result.HeatExchangerLoad;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLoad);
            AddContent("HeatLoad", strCont);
            //Heat tranfer area
            AddContent("TotalHeatTransferAreaCap", resHeat.GetString("TotalArea"));
            sUnits = FormUnits.UnitsSystemList["Area"];
            AddContent("HTAUnit", sUnits);
            AddContent("HTAColon", ":");
            valu = Result.HeatExchangerArea;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatArea);
            // No heat flux row is written in this report; the next row after the area is the mean
            // temperature difference.
            AddContent("HeatTransArea", strCont);
            //MTD.
            AddContent("MeanTemperatureDifferenceCap", resHeat.GetString("LMTD"));
            sUnits = FormUnits.UnitsSystemList["TempDiff"];
            AddContent("LMTDUnit", sUnits);
            AddContent("LMTDColon", ":");
            valu = Result.MTD;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("LMTD", strCont);
            //HTC.
            AddContent("OverallHTCCap", "H.T.C.");
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("HTCUnit", sUnits);
            AddContent("HTCColon", ":");
            valu = Result.AvailableHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC) + "/";
            valu = Result.RequiredHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + xval.ToString(FormUnits.FormatHTC);
            AddContent("HTC", strCont);

            //Pressure drop
            AddContent("PressureDropCap", resHeat.GetString("PressureDrop"));
            //Total
            AddContent("PDropTotalCap", "- " + resHeat.GetString("Total"));
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("PDropTotalUnit", sUnits);
            AddContent("PDropTotalColon", ":");
            valu = Result.PressureDropSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal1", strCont);
            valu = Result.PressureDropSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal2", strCont);
            //Channel
            AddContent("channePDCap", "- " + resHeat.GetString("Channel"));
            AddContent("channePDUnit", sUnits);
            AddContent("channePDColon", ":");
            valu = Result.ChannelPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD1", strCont);
            valu = Result.ChannelPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD2", strCont);
            //Port.
            AddContent("portPDCap", "- " + resHeat.GetString("Port"));
            AddContent("portPDUnit", sUnits);
            AddContent("portPDColon", ":");
            valu = Result.ConnectionPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD1", strCont);
            valu = Result.ConnectionPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD2", strCont);


            //Distributor
            AddContent("refDisPDCap", "- " + resHeat.GetString("Distributor"));
            AddContent("refDisPDUnit", sUnits);
            AddContent("refDisPDColon", ":");
            // The distributor pressure drop is written for side 1 only, in the PressureDrop unit
            // still held from the total row.
            valu = Result.dpRefdis;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("refDisPD1", strCont);

            // After the distributor row this report goes straight to port diameters, leaving the
            // velocity, Reynolds, film coefficient and wall temperature bookmarks unwritten.
            AddContent("ConnectionDiameterCap", resHeat.GetString("PortDia"));
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            AddContent("ConnDiaUnit", sUnits);
            AddContent("ConnDiaColon", ":");
            valu = Result.portDiameter1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia1", strCont);
            valu = Result.portDiameter2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia2", strCont);
            AddContent("NumberofChannelsCap", resHeat.GetString("ChannelNum"));
            AddContent("NoOfChansColon", ":");
            strCont = "";
            for (int i9 = 0; i9 < Result.Side1PassNumber; i9++)
            {
                if (i9 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side1Channels[i9].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans1", strCont);
            strCont = "";
            for (int i10 = 0; i10 < Result.Side2PassNumber; i10++)
            {
                if (i10 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side2Channels[i10].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans2", strCont);
            //Total plates number.
            AddContent("TotalNumberofPlatesCap", resHeat.GetString("NumofPlates"));
            AddContent("TotalPlatesColon", ":");
            int iVal = Result.PlateNumber + Result.PlateNumber2;
            strCont = iVal.ToString();
            AddContent("TotalPlates", strCont);
            //OverSurface.
            AddContent("OversurfacingCap", resHeat.GetString("Margin"));
            AddContent("OverSurfUnit", "%");
            AddContent("OverSurfColon", ":");
            strCont = Result.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
            AddContent("OverSurf", strCont);
            //Fouling
            AddContent("FoulingFactorCap", resHeat.GetString("FoulingFactor"));
            sUnits = FormUnits.UnitsSystemList["Foul"];
            AddContent("FoulFactorUnit", sUnits);
            AddContent("FoulFactorColon", ":");
            valu = Result.FoulingFactor;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatFoul);
            AddContent("FoulFactor", strCont);

            //Drawing
            strCont = Result.HeatExchangerName;
            AddContent("DrawingCap", strCont);
            strCont = Result.HeatExchangerPicName;
            // The drawing and the remaining rows follow GenerateEvaporatorReport without change.
            AddPic("Drawing", strCont);
            AddContent("DrawingPlateNumberCap", resHeat.GetString("NumofPlates"));
            strCont = (Result.PlateNumber + Result.PlateNumber2).ToString();
            AddContent("DrawingPlateNumber", strCont);
            //1) Length of package.
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            strCont = "A (" + sUnits + ")";
            AddContent("DrawingACap", strCont);
            valu = Result.LengthOfPackage;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingA", strCont);

            //2) Length of connection.
            strCont = "L (" + sUnits + ")";
            AddContent("DrawingLCap", strCont);
            xval = FormUnits.ConvertFromBase(Result.connL, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingL", strCont);

            //Weight.
            sUnits = FormUnits.UnitsSystemList["Weight"];
            strCont = resHeat.GetString("Weight") + " (" + sUnits + ")";
            AddContent("DrawingWeightCap", strCont);
            valu = Result.HeatExchangerWeight;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatWeight);
            AddContent("DrawingWeight", strCont);
            //Channel volume.
            sUnits = FormUnits.UnitsSystemList["Volume"];
            strCont = resHeat.GetString("ChVolume") + " (" + sUnits + ")";
            AddContent("DrawingChannelVolumeCap", strCont);

            strCont = Result.ChannelVolume1Cap + " / " + Result.ChannelVolume2Cap;
            AddContent("DrawingChannelVolume", strCont);


            //Test Maximum operation pressure.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            strCont = resHeat.GetString("DesignPressure") + " (" + sUnits + ")";
            AddContent("DesignPressureCap", strCont);
            valu = strHelp.stringConverttoDouble(Result.maxOpress);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe);
            AddContent("DesignPressure", strCont);
            //Test Max operation temperature.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            strCont = resHeat.GetString("DesignTemp") + " (" + sUnits + ")";
            AddContent("DesignTempCap", strCont);
            valu = -196;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe) + " / ";
            valu = 200;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + "+" + xval.ToString(FormUnits.FormatRe);
            AddContent("DesignTemp", strCont);

            //Connections
            if (!Result.HeatExchangerName.Contains("B3"))
            {
                if ((Result.stockConn).Length > 1)
                {
                    strCont = resHeat.GetString("Connections") + ":";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.stockConn;
                    AddContent("SolderConn", strCont);
                }
                else
                {
                    strCont = resHeat.GetString("SolderCon") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.connSolder;
                    AddContent("SolderConn", strCont);

                    strCont = resHeat.GetString("exThreaded") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("ExternalThreadedCap", strCont);
                    strCont = Result.connThread;
                    AddContent("ExternalThreaded", strCont);
                }
            }





            GoToBookMark("VerName");
            wApp.Visible = true;
            wApp.WindowState = WdWindowState.wdWindowStateMaximize;
            wApp.Activate();//Activate the wApp
        }
        #endregion--EvaporatorReport;

        #region--SingleReport;	
        /// <summary>
        /// Single
        /// </summary>
        public void GenerateSingleReportOld(SinglePhaseHeatExchangerInputs Inputs, SinglePhaseHeatExchangerResults Result)
        {
            // Fills Single.dot for a single-phase duty directly from Inputs and Result, converting
            // and formatting each value itself. Captions carry their own trailing colon, and this
            // method writes no separate colon bookmarks. Each side has one property set, written
            // into the liquid bookmarks; either side's name may come from the brine or the
            // refrigerant list.
            string TemplatePath = System.Environment.CurrentDirectory + "\\Template\\Single.dot";
            object oTemplatePath = TemplatePath;

            //Use the template to create a new file: has placeholders
            wDoc = wApp.Documents.Add(ref oTemplatePath,
                ref oMissing, ref oMissing, ref oMissing);

            string sUnits;
            double valu;
            double xval;

            //Add content; Title  

            string strCont = "Dorrevia Hexact(v3.4.1)";
            // Heading carries only application and profile; the exchanger description goes to
            // SubHeading.
            AddContent("VerName", strCont);
            string str = resHeat.GetString(Inputs.AppType);
            str = str + " - " + resHeat.GetString(Inputs.ProfileType);
            strCont = str;
            AddContent("Heading", strCont);

            // The connection word is used in the bracketed part of the SubHeading text.
            str = resHeat.GetString(Result.UnitConnection.ToString());

            if (Result.HeatExchangerName.Contains("B3"))
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            else
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            if ((Result.DENTypeCode).Length > 1)
                strCont = strCont + "(" + Result.DENTypeCode + ")";
            // Example: "BPHE: B3-xx (2 parallel)(code)". The text in brackets comes from the
            // resource key for UnitConnection.
            AddContent("SubHeading", strCont);

            //Content
            //Customer
            strCont = resHeat.GetString("Customer") + ": " + Inputs.UserCustomer;
            AddContent("Customer", strCont);
            //Date
            strCont = resHeat.GetString("Date") + ": " + DateTime.Now.Date.ToString("MM-dd-yyyy");
            AddContent("Date", strCont);
            //Reference
            strCont = resHeat.GetString("Reference") + ": " + Inputs.UserReference;
            AddContent("Reference", strCont);
            //Dorrevia Reference
            strCont = resHeat.GetString("DorreviaRef") + ": " + Inputs.UserDorreviaRef;
            AddContent("DorreviaRef", strCont);
            //Design duty  
            AddContent("DesignDutyCap", resHeat.GetString("Conditions"));
            AddContent("Side1Cap", resHeat.GetString("Side1"));
            AddContent("Side2Cap", resHeat.GetString("Side2"));
            // Captions in this report end with ':' inside the caption text.
            AddContent("FlowDirection", resHeat.GetString("FlowType") + ":");
            if (Inputs.CoCurrent)
                strCont = resHeat.GetString("Co-current");
            else
                strCont = resHeat.GetString("Counter current");
            AddContent("CoCurrent", strCont);
            //Inlet temperatures.
            AddContent("InletTemperatureCap", resHeat.GetString("InletTemp") + ":");
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("InTempUnit", sUnits);
            valu = Result.InletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp1", strCont);
            valu = Result.InletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("InTemp2", strCont);
            //Outlet temperatures.
            AddContent("OutletTemperatureCap", resHeat.GetString("OutletTemp") + ":");
            // Temp is looked up again for the outlet row, giving the same unit as the inlet row.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("OutTempUnit", sUnits);
            valu = Result.OutletTempSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp1", strCont);
            valu = Result.OutletTempSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("OutTemp2", strCont);
            //Mass flow rates.
            AddContent("MassFlowRateCap", resHeat.GetString("Mass") + " " + resHeat.GetString("Flowrate") + ":");
            sUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            AddContent("MFRTotalUnit", sUnits);
            valu = Result.MassFlowSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate1", strCont);
            valu = Result.MassFlowSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatMassFlowRate);
            AddContent("MFRate2", strCont);

            //Volumetric flow rates.
            AddContent("MFRInletvaporCap", resHeat.GetString("Volumetric") + " " + resHeat.GetString("Flowrate") + ":");
            // Volumetric flows go into the MFRInletVapor bookmarks with no positive test, so a
            // zero flow prints as a converted number rather than '-'.
            sUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            AddContent("MFRInletVaporUnit", sUnits);
            valu = Result.VolumetricFlowSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
            AddContent("MFRInletVapor1", strCont);
            valu = Result.VolumetricFlowSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatVolumetricFlowRate);
            AddContent("MFRInletVapor2", strCont);

            //Maximum pressure drops.
            AddContent("MaxPressureDropCap", resHeat.GetString("MaxPD") + ":");
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("MaxPressureDropUnit", sUnits);
            // MaxPressureDrop1 and MaxPressureDrop2 come from the inputs in design mode; in other
            // modes both cells show '/'.
            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                valu = Inputs.MaxPressureDrop1;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop1", strCont);
            }
            else
                AddContent("MaxPressureDrop1", "/");

            if (Inputs.CalcMode == CalculationMode.DesignMode)
            {
                valu = Inputs.MaxPressureDrop2;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
                AddContent("MaxPressureDrop2", strCont);
            }
            else
                AddContent("MaxPressureDrop2", "/");

            //Operating pressures.
            AddContent("OperatingPressureOutletCap", string.Format("Abs.{0}-{1}:", resHeat.GetString("SatPressure"),
                resHeat.GetString("Outlet")));
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            AddContent("OperPDropUnit", sUnits);
            // A supplied pressure of zero or less prints "-" instead of a converted value.
            if (Inputs.Side1FluidPress > 0)
            {
                // Side1FluidPress is an input, so this row shows the pressure that was supplied,
                // not a computed one.
                valu = Inputs.Side1FluidPress;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
            }
            else
                strCont = "-";
            AddContent("OperPDrop1", strCont);
            // Side 2 is tested separately, so one side can show '-' while the other shows a value.
            if (Inputs.Side2FluidPress > 0)
            {
                valu = Inputs.Side2FluidPress;
                xval = FormUnits.ConvertFromBase(valu, sUnits);
                strCont = xval.ToString(FormUnits.FormatPressure);
            }
            else
                strCont = "-";
            AddContent("OperPDrop2", strCont);
            //Physical properties
            AddContent("PhysicalPropertiesCap", resHeat.GetString("PropertiesFluid"));
            AddContent("FluidNameCap", resHeat.GetString("Fluid") + ":");

            // Either side of a single-phase unit may hold a brine or a refrigerant.
            str = Inputs.Side1FluidName;
            if (query_Bri.IsBrine(str))
            { str = query_Bri.getBriName(str); }
            else
            { str = query_Ref.getRefName(str); }

            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            int index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side1FluidConc > 0)
            { str = str + "(" + Inputs.Side1FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName1", str);

            // Side 2 repeats the same lookup, translation, cut and concentration steps as side 1.
            str = Inputs.Side2FluidName;
            if (query_Bri.IsBrine(str))
            { str = query_Bri.getBriName(str); }
            else
            { str = query_Ref.getRefName(str); }

            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            { str = getFluidLanguage(str, Language.CurrentLanguageSystem); }

            index = str.IndexOf('.');
            if (index > 0) str = str.Substring(0, index);
            if (Inputs.Side2FluidConc > 0)
            { str = str + "(" + Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) + "%)"; }
            AddContent("FluidName2", str);
            // The Re caption is the literal 'Re:' rather than a resource string.
            AddContent("ReNumCap", "Re:");
            valu = Result.Re1;
            // The Reynolds numbers print with FormatRe even when they are zero.
            strCont = valu.ToString(FormUnits.FormatRe);
            AddContent("ReNum1", strCont);
            valu = Result.Re2;
            strCont = valu.ToString(FormUnits.FormatRe);
            AddContent("ReNum2", strCont);
            //Reference temperatures.
            AddContent("ReferenceTemperatureCap", resHeat.GetString("RefTemp") + ":");
            sUnits = FormUnits.UnitsSystemList["Temp"];
            AddContent("RefTempUnit", sUnits);
            valu = Result.ReferTemp1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp1", strCont);
            valu = Result.ReferTemp2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("RefTemp2", strCont);
            // Wall temperatures reuse the Temp unit still in sUnits from the reference rows.
            AddContent("WallReferenceTemperatureCap", resHeat.GetString("AveWallTemp") + ":");
            AddContent("WallReferenceTemperatureUnit", sUnits);
            valu = Result.WallTempAve1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature1", strCont);
            valu = Result.WallTempAve2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("WallReferenceTemperature2", strCont);
            AddContent("LiqViscosityCap", resHeat.GetString("Viscosity") + ":");
            sUnits = FormUnits.UnitsSystemList["Viscosity"];
            AddContent("LiqViscUnit", sUnits);
            // Single-phase fluids have one property set per side, written into the template's
            // liquid bookmarks.
            valu = Result.Viscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc1", strCont);
            valu = Result.Viscosity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqVisc2", strCont);
            // Wall viscosity reuses the Viscosity unit looked up for the bulk viscosity row.
            AddContent("LiqViscosityWallCap", resHeat.GetString("ViscosityWall") + ":");
            AddContent("LiqViscWallUnit", sUnits);
            valu = Result.WallViscosity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqViscWall1", strCont);
            valu = Result.WallViscosity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatViscosity);
            AddContent("LiqViscWall2", strCont);
            // Density, heat capacity and thermal conductivity each look up their own unit key.
            AddContent("LiquidDensityCap", resHeat.GetString("Density") + ":");
            sUnits = FormUnits.UnitsSystemList["Density"];
            AddContent("LiqDensityUnit", sUnits);
            valu = Result.Density1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity1", strCont);
            valu = Result.Density2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatDensity);
            AddContent("LiqDensity2", strCont);
            AddContent("LiqHeatCapacityCap", resHeat.GetString("HeatCp") + ":");
            sUnits = FormUnits.UnitsSystemList["SpecificHeatCapacity"];
            AddContent("LiqHeatCapUnit", sUnits);
            valu = Result.Cp1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap1", strCont);
            valu = Result.Cp2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatCapacity);
            AddContent("LiqHeatCap2", strCont);
            AddContent("LiqThermalConductivityCap", resHeat.GetString("ThermCond") + ":");
            sUnits = FormUnits.UnitsSystemList["ThermalConductivity"];
            AddContent("LiqThermCondUnit", sUnits);
            valu = Result.ThermalConductivity1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond1", strCont);
            valu = Result.ThermalConductivity2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatThermalConductivity);
            AddContent("LiqThermCond2", strCont);
            //Designed plate heat exchanger
            if (Result.HeatExchangerName.Contains("B3"))
                str = resHeat.GetString("BPHE");
            else
                str = resHeat.GetString("MPHE");
            AddContent("DesignedPlateHeatExchangerCap", str);
            // Load, area, mean temperature difference, HTC and heat flux follow in that order.
            AddContent("HeatLoadCap", resHeat.GetString("HeatLoad") + ":");
            sUnits = FormUnits.UnitsSystemList["Load"];
            AddContent("HeatLoadUnit", sUnits);
            valu = Result.HeatExchangerLoad;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLoad);
            AddContent("HeatLoad", strCont);
            AddContent("TotalHeatTransferAreaCap", resHeat.GetString("TotalArea") + ":");
            sUnits = FormUnits.UnitsSystemList["Area"];
            AddContent("HTAUnit", sUnits);
            valu = Result.HeatExchangerArea;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatArea);
            AddContent("HeatTransArea", strCont);
            AddContent("MeanTemperatureDifferenceCap", resHeat.GetString("LMTD") + ":");
            sUnits = FormUnits.UnitsSystemList["TempDiff"];
            AddContent("LMTDUnit", sUnits);
            valu = Result.MTD;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatTemp);
            AddContent("LMTD", strCont);
            // The HTC caption uses the resource key 'HTC(A/R)', brackets and slash included.
            AddContent("OverallHTCCap", resHeat.GetString("HTC(A/R)") + ":");
            sUnits = FormUnits.UnitsSystemList["HTC"];
            AddContent("HTCUnit", sUnits);
            valu = Result.AvailableHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHTC) + "/";
            valu = Result.RequiredHeatTransferCoefficient;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + xval.ToString(FormUnits.FormatHTC);
            AddContent("HTC", strCont);
            // Heat flux comes after HTC in this report, whereas the two-phase reports write it
            // before the mean temperature difference.
            AddContent("HeatFluxCap", resHeat.GetString("HeatFlux") + ":");
            sUnits = FormUnits.UnitsSystemList["HeatFlux"];
            AddContent("HeatFluxUnit", sUnits);
            valu = Result.HeatFlux;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatHeatFlux);
            AddContent("HeatFlux", strCont);
            AddContent("PressureDropCap", resHeat.GetString("PressureDrop"));
            AddContent("PDropTotalCap", "- " + resHeat.GetString("Total") + ":");
            sUnits = FormUnits.UnitsSystemList["PressureDrop"];
            AddContent("PDropTotalUnit", sUnits);
            valu = Result.PressureDropSide1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal1", strCont);
            valu = Result.PressureDropSide2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("PDroptotal2", strCont);
            // Channel and port drops reuse the PressureDrop unit from the total row.
            AddContent("channePDCap", "- " + resHeat.GetString("Channel") + ":");
            AddContent("channePDUnit", sUnits);
            valu = Result.ChannelPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD1", strCont);
            valu = Result.ChannelPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("channePD2", strCont);
            AddContent("portPDCap", "- " + resHeat.GetString("Port") + ":");
            AddContent("portPDUnit", sUnits);
            valu = Result.ConnectionPressureDrop1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD1", strCont);
            valu = Result.ConnectionPressureDrop2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatPressure);
            AddContent("portPD2", strCont);
            AddContent("ConnectionDiameterCap", resHeat.GetString("PortDia") + ":");
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            AddContent("ConnDiaUnit", sUnits);
            valu = Result.portDiameter1;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia1", strCont);
            valu = Result.portDiameter2;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("ConnDia2", strCont);
            // NTU is written per side from NTU1 and NTU2.
            AddContent("NumofHeatTransferUnitsCap", resHeat.GetString("NTU") + ":");
            // NTU is dimensionless and is formatted without unit conversion.
            valu = Result.NTU1;
            strCont = valu.ToString(FormUnits.FormatNTU);
            AddContent("NumofHTUnits1", strCont);
            valu = Result.NTU2;
            strCont = valu.ToString(FormUnits.FormatNTU);
            AddContent("NumofHTUnits2", strCont);
            AddContent("NumberofChannelsCap", resHeat.GetString("ChannelNum") + ":");
            strCont = "";
            // The pass loops are the same as in the two-phase reports.
            for (int i9 = 0; i9 < Result.Side1PassNumber; i9++)
            {
                if (i9 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side1Channels[i9].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans1", strCont);
            strCont = "";
            for (int i10 = 0; i10 < Result.Side2PassNumber; i10++)
            {
                if (i10 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side2Channels[i10].ToString() + Result.ChannelType;
            }
            AddContent("NoOfChans2", strCont);
            AddContent("TotalNumberofPlatesCap", resHeat.GetString("NumofPlates") + ":");
            int iVal = Result.PlateNumber + Result.PlateNumber2;
            strCont = iVal.ToString();
            AddContent("TotalPlates", strCont);
            AddContent("OversurfacingCap", resHeat.GetString("Margin") + ":");
            AddContent("OverSurfUnit", "%");
            strCont = Result.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
            AddContent("OverSurf", strCont);
            AddContent("FoulingFactorCap", resHeat.GetString("FoulingFactor") + ":");
            sUnits = FormUnits.UnitsSystemList["Foul"];
            AddContent("FoulFactorUnit", sUnits);
            valu = Result.FoulingFactor;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatFoul);
            AddContent("FoulFactor", strCont);

            //Drawing
            strCont = Result.HeatExchangerName;
            AddContent("DrawingCap", strCont);
            strCont = Result.HeatExchangerPicName;
            AddPic("Drawing", strCont);
            AddContent("DrawingPlateNumberCap", resHeat.GetString("NumofPlates") + ":");
            strCont = (Result.PlateNumber + Result.PlateNumber2).ToString();
            AddContent("DrawingPlateNumber", strCont);
            //1) Length of package.
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            // The single-phase templates put the colon inside the caption, e.g. "A: (mm)".
            strCont = "A: (" + sUnits + ")";
            AddContent("DrawingACap", strCont);
            valu = Result.LengthOfPackage;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingA", strCont);

            //2) Length of connection.
            strCont = "L: (" + sUnits + ")";
            AddContent("DrawingLCap", strCont);
            xval = FormUnits.ConvertFromBase(Result.connL, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingL", strCont);

            //Weight.
            sUnits = FormUnits.UnitsSystemList["Weight"];
            // The colon goes after the closing bracket, e.g. 'Weight (kg):'.
            strCont = resHeat.GetString("Weight") + " (" + sUnits + "):";
            AddContent("DrawingWeightCap", strCont);
            valu = Result.HeatExchangerWeight;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatWeight);
            AddContent("DrawingWeight", strCont);
            //Channel volume.
            sUnits = FormUnits.UnitsSystemList["Volume"];
            strCont = resHeat.GetString("ChVolume") + " (" + sUnits + "):";
            AddContent("DrawingChannelVolumeCap", strCont);

            strCont = Result.ChannelVolume1Cap + " / " + Result.ChannelVolume2Cap;
            AddContent("DrawingChannelVolume", strCont);

            //Test Maximum operation pressure.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            strCont = resHeat.GetString("DesignPressure") + " (" + sUnits + "):";
            AddContent("DesignPressureCap", strCont);
            valu = strHelp.stringConverttoDouble(Result.maxOpress);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe);
            AddContent("DesignPressure", strCont);
            //Test Max operation temperature.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            strCont = resHeat.GetString("DesignTemp") + " (" + sUnits + "):";
            AddContent("DesignTempCap", strCont);
            valu = -196;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe) + " / ";
            valu = 200;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + "+" + xval.ToString(FormUnits.FormatRe);
            AddContent("DesignTemp", strCont);

            //Connections
            if (!Result.HeatExchangerName.Contains("B3"))
            {
                if ((Result.stockConn).Length > 1)
                {
                    strCont = resHeat.GetString("Connections") + ":";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.stockConn;
                    AddContent("SolderConn", strCont);
                }
                else
                {
                    strCont = resHeat.GetString("SolderCon") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.connSolder;
                    AddContent("SolderConn", strCont);

                    strCont = resHeat.GetString("exThreaded") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("ExternalThreadedCap", strCont);
                    strCont = Result.connThread;
                    AddContent("ExternalThreaded", strCont);
                }
            }

            GoToBookMark("VerName");
            wApp.Visible = true;
            wApp.WindowState = WdWindowState.wdWindowStateMaximize;
            wApp.Activate();//Activate the wApp
        }

        /// <summary>
        /// Single
        /// </summary>
        public void GenerateSingleReport(SinglePhaseHeatExchangerInputs Inputs, SinglePhaseHeatExchangerResults Result, DataGridView resultsDataView)
        {
            // Fills Single.dot for a single-phase duty, copying most captions, units and values as
            // already-formatted text from the results grid, so the report matches the screen in
            // language and units. Rows are read at fixed indexes from 3 to 36, so the grid must
            // keep that row layout. Channel counts, plate total, margin, fouling factor and every
            // drawing field still come from Result and the resources. A missing row throws
            // ArgumentOutOfRangeException from Rows.
            string TemplatePath = System.Environment.CurrentDirectory + "\\Template\\Single.dot";
            object oTemplatePath = TemplatePath;

            //Use the template to create a new file: has placeholders
            wDoc = wApp.Documents.Add(ref oTemplatePath,
                ref oMissing, ref oMissing, ref oMissing);

            string sUnits;
            double valu;
            double xval;

            //Add content; Title  

            string strCont = "Dorrevia Hexact(v3.4.1)";
            AddContent("VerName", strCont);

            string str = resHeat.GetString(Inputs.AppType);
            str = str + " - " + resHeat.GetString(Inputs.ProfileType);
            strCont = str;
            // The title is joined into Heading only, as in the two-phase reports.
            string strTop = strCont;

            str = resHeat.GetString(Result.UnitConnection.ToString());

            if (Result.HeatExchangerName.Contains("B3"))
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("BPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            else
            {
                if (Result.UnitNumber == 1)
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName; }
                else
                { strCont = resHeat.GetString("MPHE") + ": " + Result.HeatExchangerName + " (" + Result.UnitNumber + " " + str + ")"; }
            }
            if ((Result.DENTypeCode).Length > 1)
                strCont = strCont + "(" + Result.DENTypeCode + ")";
            string strSub = strCont;
            strCont = strTop + " - " + strSub;
            AddContent("Heading", strCont);

            //Content
            //Customer
            strCont = resHeat.GetString("Customer") + ": " + Inputs.UserCustomer;
            AddContent("Customer", strCont);
            //Date
            strCont = resHeat.GetString("Date") + ": " + DateTime.Now.Date.ToString("MM-dd-yyyy");
            AddContent("Date", strCont);
            //Reference
            strCont = resHeat.GetString("Reference") + ": " + Inputs.UserReference;
            AddContent("Reference", strCont);
            //Dorrevia Reference
            strCont = resHeat.GetString("DorreviaRef") + ": " + Inputs.UserDorreviaRef;
            AddContent("DorreviaRef", strCont);

            //Acquire this value from the stored value for the displayed results, so that they are filtered precisely (user setting language).

            int iRow = 3;
            // Fixed grid layout: column 0 caption, 1 unit, 2 side 1 value, 3 single shared value,
            // 4 side 2 value.
            int iCol1 = 0;
            // Grid rows are copied as they are shown, so no unit lookup or conversion happens for
            // them; the unit text comes from column 1.
            int iCol2 = 1;
            int iCol3 = 2;
            int iCol4 = 3;
            int iCol5 = 4;

            // Taking captions and values from the grid keeps the report identical to what the user
            // saw, in the chosen language and units. A cell whose Value is null throws here.
            AddContent("DesignDutyCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString());
            // Row 3 supplies the section caption from column 0 and the two side headers from
            // columns 2 and 4.
            AddContent("Side1Cap", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("Side2Cap", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            // Each increment moves to the next grid row, so adding or removing a grid row shifts
            // every bookmark read after it.
            iRow++;

            // Row 4 gives the flow type caption, with ':' appended.
            AddContent("FlowDirection", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            // The flow direction text sits in the single shared column, not in a per-side column.
            AddContent("CoCurrent", resultsDataView.Rows[iRow].Cells[iCol4].Value.ToString());
            iRow++;

            // Row 5 holds the inlet temperatures; a ':' is appended to the grid caption before it
            // is written.
            AddContent("InletTemperatureCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("InTempUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("InTemp1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("InTemp2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 6 holds the outlet temperatures.
            AddContent("OutletTemperatureCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("OutTempUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("OutTemp1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("OutTemp2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 7 holds the mass flows.
            AddContent("MassFlowRateCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("MFRTotalUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("MFRate1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("MFRate2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 8 fills the MFRInletVapor bookmarks, which GenerateSingleReportOld fills with
            // volumetric flow.
            AddContent("MFRInletvaporCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("MFRInletVaporUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("MFRInletVapor1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("MFRInletVapor2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 9 holds the maximum pressure drops as the grid shows them.
            AddContent("MaxPressureDropCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("MaxPressureDropUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("MaxPressureDrop1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("MaxPressureDrop2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 10 holds the operating pressures.
            AddContent("OperatingPressureOutletCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("OperPDropUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("OperPDrop1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("OperPDrop2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            // After this increment iRow is 11, and the next one makes it 12 for the exchanger
            // caption.
            iRow++;
            // The second increment skips a grid row that has no bookmark, between the duty rows
            // and the exchanger rows.
            iRow++;

            // Row 12 has only a caption, which heads the design section.
            AddContent("DesignedPlateHeatExchangerCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString());
            iRow++;

            // Rows 13 to 17 are the exchanger totals: load, area, mean temperature difference, HTC
            // and heat flux.
            AddContent("HeatLoadCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("HeatLoadUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            // Exchanger totals have one value for both sides, so they come from the shared column
            // 3.
            AddContent("HeatLoad", resultsDataView.Rows[iRow].Cells[iCol4].Value.ToString());
            iRow++;

            AddContent("TotalHeatTransferAreaCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("HTAUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("HeatTransArea", resultsDataView.Rows[iRow].Cells[iCol4].Value.ToString());
            iRow++;

            AddContent("MeanTemperatureDifferenceCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("LMTDUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("LMTD", resultsDataView.Rows[iRow].Cells[iCol4].Value.ToString());
            iRow++;

            AddContent("OverallHTCCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("HTCUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("HTC", resultsDataView.Rows[iRow].Cells[iCol4].Value.ToString());
            iRow++;

            AddContent("HeatFluxCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("HeatFluxUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("HeatFlux", resultsDataView.Rows[iRow].Cells[iCol4].Value.ToString());
            iRow++;

            // The pressure drop captions are built from resources rather than from the grid, but
            // the units and values still follow the grid rows.
            AddContent("PressureDropCap", resHeat.GetString("PressureDrop"));
            AddContent("PDropTotalCap", "- " + resHeat.GetString("Total") + ":");
            // Row 18 is the total drop; its caption cell is not read, only its unit and side
            // values.
            AddContent("PDropTotalUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("PDroptotal1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("PDroptotal2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("channePDCap", "- " + resHeat.GetString("Channel") + ":");
            // Rows 19 and 20 hold the channel and port drops.
            AddContent("channePDUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("channePD1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("channePD2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("portPDCap", "- " + resHeat.GetString("Port") + ":");
            AddContent("portPDUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("portPD1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("portPD2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 21 holds the port diameters.
            AddContent("ConnectionDiameterCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("ConnDiaUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("ConnDia1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("ConnDia2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Port velocity is read before channel velocity, matching the grid's row order.
            AddContent("PortVelocityCap", resHeat.GetString("PortVel") + ":");
            // Rows 22 and 23 hold port velocity and then channel velocity.
            AddContent("PortVelocityUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("PortVelocity1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("PortVelocity2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("ChannelVelocityCap", resHeat.GetString("ChannelVel") + ":");
            AddContent("ChannelVelocityUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("ChannelVelocity1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("ChannelVelocity2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 24 holds the film coefficients.
            AddContent("FilmCoefficientCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("FilmCoefficientUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("FilmCoefficient1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("FilmCoefficient2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // Row 25 holds NTU; no unit cell is read for it.
            AddContent("NumofHeatTransferUnitsCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("NumofHTUnits1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            // The row counter is not advanced here. The channel, plate, margin and fouling fields
            // that follow come from Result, not the grid.
            AddContent("NumofHTUnits2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());

            // From here to the fouling factor the values come from Result and the resources while
            // iRow stays at 25.
            AddContent("NumberofChannelsCap", resHeat.GetString("ChannelNum") + ":");
            strCont = "";
            for (int i9 = 0; i9 < Result.Side1PassNumber; i9++)
            {
                if (i9 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side1Channels[i9].ToString() + Result.ChannelType;

            }
            AddContent("NoOfChans1", strCont);
            strCont = "";
            for (int i10 = 0; i10 < Result.Side2PassNumber; i10++)
            {
                if (i10 > 0)
                    strCont = strCont + "+";

                strCont = strCont + Result.Side2Channels[i10].ToString() + Result.ChannelType;

            }
            AddContent("NoOfChans2", strCont);

            //Total plates number.
            AddContent("TotalNumberofPlatesCap", resHeat.GetString("NumofPlates") + ":");
            int iVal = Result.PlateNumber + Result.PlateNumber2;
            strCont = iVal.ToString();
            AddContent("TotalPlates", strCont);

            AddContent("OversurfacingCap", resHeat.GetString("Margin") + ":");
            AddContent("OverSurfUnit", "%");
            strCont = Result.HeatExchangerMargin.ToString(FormUnits.FormatMargin);
            AddContent("OverSurf", strCont);

            AddContent("FoulingFactorCap", resHeat.GetString("FoulingFactor") + ":");
            sUnits = FormUnits.UnitsSystemList["Foul"];
            // The fouling factor comes from Result, not the grid, and is converted to the current
            // Foul unit.
            AddContent("FoulFactorUnit", sUnits);
            valu = Result.FoulingFactor;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatFoul);
            AddContent("FoulFactor", strCont);
            // Two increments step past the NTU row and the row between it and the property
            // section.
            iRow++;
            // 25 + 2 = 27, the physical properties caption row.
            iRow++;

            AddContent("PhysicalPropertiesCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString());
            iRow++;

            AddContent("FluidNameCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            // Row 28 holds the fluid names as the grid shows them, so no list lookup, translation
            // or concentration formatting happens here.
            AddContent("FluidName1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("FluidName2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            // No colon is appended here, unlike the neighbouring captions.
            AddContent("ReNumCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString());
            // Row 29 holds the Reynolds numbers as displayed.
            AddContent("ReNum1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("ReNum2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("ReferenceTemperatureCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("RefTempUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            // Row 30 holds the reference temperatures.
            AddContent("RefTemp1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("RefTemp2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("WallReferenceTemperatureCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("WallReferenceTemperatureUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            // Row 31 holds the average wall temperatures.
            AddContent("WallReferenceTemperature1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("WallReferenceTemperature2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("LiqViscosityCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("LiqViscUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            // Rows 32 to 36 are viscosity, wall viscosity, density, heat capacity and thermal
            // conductivity.
            AddContent("LiqVisc1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("LiqVisc2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("LiqViscosityWallCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("LiqViscWallUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("LiqViscWall1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("LiqViscWall2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("LiquidDensityCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("LiqDensityUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("LiqDensity1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("LiqDensity2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("LiqHeatCapacityCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("LiqHeatCapUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("LiqHeatCap1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            AddContent("LiqHeatCap2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());
            iRow++;

            AddContent("LiqThermalConductivityCap", resultsDataView.Rows[iRow].Cells[iCol1].Value.ToString() + ":");
            AddContent("LiqThermCondUnit", resultsDataView.Rows[iRow].Cells[iCol2].Value.ToString());
            AddContent("LiqThermCond1", resultsDataView.Rows[iRow].Cells[iCol3].Value.ToString());
            // Row 36 is the last grid row read, so the grid needs at least 37 rows for this method
            // to finish.
            AddContent("LiqThermCond2", resultsDataView.Rows[iRow].Cells[iCol5].Value.ToString());

            //Drawing
            strCont = Result.HeatExchangerName;
            // The drawing section reads Result directly, as GenerateSingleReportOld does.
            AddContent("DrawingCap", strCont);
            strCont = Result.HeatExchangerPicName;
            AddPic("Drawing", strCont);

            AddContent("DrawingPlateNumberCap", resHeat.GetString("NumofPlates") + ":");
            strCont = (Result.PlateNumber + Result.PlateNumber2).ToString();
            AddContent("DrawingPlateNumber", strCont);
            //1) Length of package.
            sUnits = FormUnits.UnitsSystemList["Lengthmm"];
            strCont = "A: (" + sUnits + ")";
            AddContent("DrawingACap", strCont);
            valu = Result.LengthOfPackage;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingA", strCont);

            //2) Length of connection.
            strCont = "L: (" + sUnits + ")";
            AddContent("DrawingLCap", strCont);
            xval = FormUnits.ConvertFromBase(Result.connL, sUnits);
            strCont = xval.ToString(FormUnits.FormatLengthmm);
            AddContent("DrawingL", strCont);

            //Weight.
            sUnits = FormUnits.UnitsSystemList["Weight"];
            strCont = resHeat.GetString("Weight") + " (" + sUnits + "):";
            AddContent("DrawingWeightCap", strCont);
            valu = Result.HeatExchangerWeight;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatWeight);
            AddContent("DrawingWeight", strCont);
            //Channel volume.
            sUnits = FormUnits.UnitsSystemList["Volume"];
            strCont = resHeat.GetString("ChVolume") + " (" + sUnits + "):";
            AddContent("DrawingChannelVolumeCap", strCont);

            strCont = Result.ChannelVolume1Cap + " / " + Result.ChannelVolume2Cap;
            AddContent("DrawingChannelVolume", strCont);

            //Test Maximum operation pressure.
            sUnits = FormUnits.UnitsSystemList["Pressure"];
            strCont = resHeat.GetString("DesignPressure") + " (" + sUnits + "):";
            AddContent("DesignPressureCap", strCont);
            valu = strHelp.stringConverttoDouble(Result.maxOpress);
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe);
            AddContent("DesignPressure", strCont);
            //Test Max operation temperature.
            sUnits = FormUnits.UnitsSystemList["Temp"];
            strCont = resHeat.GetString("DesignTemp") + " (" + sUnits + "):";
            AddContent("DesignTempCap", strCont);
            valu = -196;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = xval.ToString(FormUnits.FormatRe) + " / ";
            valu = 200;
            xval = FormUnits.ConvertFromBase(valu, sUnits);
            strCont = strCont + "+" + xval.ToString(FormUnits.FormatRe);
            AddContent("DesignTemp", strCont);

            //Connections
            if (!Result.HeatExchangerName.Contains("B3"))
            {
                if ((Result.stockConn).Length > 1)
                {
                    strCont = resHeat.GetString("Connections") + ":";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.stockConn;
                    AddContent("SolderConn", strCont);
                }
                else
                {
                    strCont = resHeat.GetString("SolderCon") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("SolderConnCap", strCont);
                    strCont = Result.connSolder;
                    AddContent("SolderConn", strCont);

                    strCont = resHeat.GetString("exThreaded") + "(" + resHeat.GetString("Max") + "):";
                    AddContent("ExternalThreadedCap", strCont);
                    strCont = Result.connThread;
                    AddContent("ExternalThreaded", strCont);
                }
            }





            GoToBookMark("VerName");
            wApp.Visible = true;
            wApp.WindowState = WdWindowState.wdWindowStateMaximize;
            wApp.Activate();//Activate the wApp
        }
        #endregion--SingleReport;

        #region Added: Localization.  

        /// <summary>
        /// Move cursor to an pecific bookmark.
        /// </summary>
        /// <param name="strBookMarkName"></param>
        private void GoToBookMark(string strBookMarkName)
        {
            // -1 is Word's wdGoToBookmark item, so GoTo jumps to the bookmark named in the fourth
            // argument instead of to a page or line.
            object oBookmark = -1;
            // Selection.GoTo takes its arguments by ref as object, so the bookmark name is boxed
            // as well.
            object oBookmarkName = strBookMarkName;

            // The named bookmark must exist in the template, or Word raises an error and the
            // report stops half filled.
            wApp.Selection.GoTo(ref oBookmark, ref oMissing, ref oMissing, ref oBookmarkName);
        }
        /// <summary>
        /// Add content, Replace bookmark to a certain string.
        /// </summary>
        /// <param name="strBookMarkName"></param>
        /// <param name="strContent"></param>
        private void AddContent(string strBookMarkName, string strContent)
        {
            // The template bookmarks are empty points, so typing at the selection inserts the text
            // where the bookmark sits. Each bookmark name is meant to be filled once per document.
            GoToBookMark(strBookMarkName);
            // Text goes in as typed, with no conversion; numbers must already be in the user's
            // units and format.
            wApp.Selection.TypeText(strContent);
        }

        /// <summary>
        /// Add picture.
        /// </summary>
        /// <param name="strBookMarkName"></param>
        /// <param name="strPicName"></param>
        private void AddPic(string strBookMarkName, string strPicName)
        {
            // The selection is moved first because the picture is added through the selection's
            // InlineShapes, at wherever the cursor sits.
            GoToBookMark(strBookMarkName);
            // The picture is inserted inline at the bookmark from the file path in strPicName, so
            // the drawing file must exist when the report runs.
            wApp.Selection.InlineShapes.AddPicture(strPicName, ref oMissing, ref oMissing, ref oMissing);
        }

        /// <summary>
        /// for the refrigerants whose names are made up of greek ,
        /// this method is used to return the current Greek Fluid Name.
        /// 
        /// </summary>
        /// <param name="fluidName"></param>
        /// <param name="currentCulture"></param>
        /// <returns></returns>
        private string getFluidLanguage(string fluidName, System.Globalization.CultureInfo currentCulture)
        {
            // Falls back to the name it was given when no translation applies.
            string strReturn = fluidName;

            // Names starting with "R" are refrigerant codes and are never translated; an empty
            // name is returned as is.
            if (fluidName != "" && fluidName.Substring(0, 1) != "R")
            {
                // Looks up the fluid name as a resource key in the given culture.
                string strTemp = resHeat.GetString(fluidName, currentCulture);
                // A missing or empty translation keeps the original name, so an untranslated fluid
                // still prints.
                if (strTemp != null && strTemp != "")
                {
                    strReturn = strTemp;
                }
            }
            // The returned name may still contain a '.', which each caller then cuts off.
            return strReturn;
        }

        #endregion//Added: Localization.	
    }
}
