/*
 * Exposes native rating, pressure-drop and pricing routines through P/Invoke and prepares the data
 * those libraries are started with. PrepareBPHERating reads a fixed set of database tables and
 * writes them as Base64-encoded text lines into bpherating.txt, kapcurve.csv and Meb.csv in the
 * current directory. Only after that does it initialize both native libraries with that same
 * directory path. The one-argument Initialize wrappers supply the string length that the native
 * entry points take beside each string. GetStockPlateNumber does not call native code; it maps a
 * requested plate count to a model in a caller's list and falls back to the next larger listed
 * count when the exact model is missing.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace CalculationLibrary
{
    /// <summary>
    /// Every member is static and the class keeps no fields. Each ref argument of the imports is
    /// passed by address, so the native routine can read it and write a result back into the
    /// caller's variable. The trailing Int32 arguments of each import match its string arguments in
    /// number.
    /// </summary>
    public class HeatExchangerSolver
    {
        #region DLL imports

        /// <summary>
        /// Both native initializers take the directory path together with its length as a separate
        /// Int32; the one-argument overloads further down fill that length from the string.
        /// </summary>
        [DllImport("BrineProp.dll", EntryPoint = "InitializeBrinePropDll", CallingConvention = CallingConvention.StdCall)]
        public extern static void InitializeBrineProp(string locTxt, Int32 ln);
        [DllImport("BPHE_Rating.dll", EntryPoint = "InitializeDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void Initialize(string locTxt, Int32 ln);

        #region Rating Standard

        //Fluid to Fluid rating

        //1.Single phase - single phase rating
        [DllImport("BPHE_Rating.dll", EntryPoint = "FluidToFluidRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void FluidToFluidRatingCalc(ref Int32 fldApri, string fldAID, ref Double concA, string fldBID, ref Double concB, ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2, string ptype, string chtype, ref Double tinfldA, ref Double toutfldA, ref Double pfldA, ref Double tinfldB, ref Double toutfldB, ref Double pfldB, ref Double heatload, ref Int32 iflow, ref Double foulingfactor, ref Int32 nplat1, ref Int32 nplat2, ref Double mflowfldA, ref Double mflowfldB, ref Double dpfldA, ref Double dpfldB, ref Double area, ref Double oversurf, ref Double LMTD, ref Double Userv, ref Double Uclean, ref Double dpfldAconn, ref Double dpfldBconn, ref Double velportA, ref Double velportB, ref Double velchA, ref Double velchB, ref Double ReA, ref Double ReB, ref Double alfaA, ref Double alfaB, ref Double twaveA, ref Double twaveB, ref Double tavefldA, ref Double tavefldB, ref Double rhofldA, ref Double rhofldB, ref Double etafldA, ref Double etafldB, ref Double etatwA, ref Double etatwB, ref Double confldA, ref Double confldB, ref Double cpfldA, ref Double cpfldB, ref Double xNTUA, ref Double xNTUB, Int32 ln1, Int32 ln2, Int32 ln3, Int32 ln4);

        //2.Two phase - single phase rating
        [DllImport("BPHE_Rating.dll", EntryPoint = "RefToFluidRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void RefToFluidRatingCalc(ref Int32 fldApri, string refAID, string fldAID, ref Double concA, ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2, string ptype, string chtype, ref Double pin, ref Double tin, ref Double tout, ref Double tinfld, ref Double toutfld, ref Double pfld, ref Double heatload, ref Int32 iflow, ref Int32 nplat1, ref Int32 nplat2, ref Double mflowRef, ref Double mflowFld, ref Double dpRef, ref Double dpFld, ref Double area, ref Double oversurf, ref Double LMTD, ref Double Userv, ref Double Uclean, ref Double dpRefConn, ref Double dpFldConn, ref Double velPortRef, ref Double velPortFld, ref Double velchRef, ref Double velchFld, ref Double ReRef, ref Double ReFld, ref Double alfaR, ref Double alfaW, ref Double twaveRef, ref Double twaveFld, ref Double taveRef, ref Double taveFld, ref Double rhoRef, ref Double rhoFld, ref Double etaRef, ref Double etaFld, ref Double etaTwRef, ref Double etaTwFld, ref Double conRef, ref Double conFld, ref Double cpRef, ref Double cpFld, ref Double xNTURef, ref Double xNTUFld, Int32 ln1, Int32 ln2, Int32 ln3, Int32 ln4);

        //3.Two phase - two phase rating
        [DllImport("BPHE_Rating.dll", EntryPoint = "RefToRefRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void RefToRefRatingCalc(ref Int32 fldApri, string refAID, string refBID, ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2, string ptype, string chtype, ref Double pin1, ref Double tin1, ref Double tout1, ref Double pin2, ref Double tin2, ref Double tout2, ref Double heatload, ref Int32 iflow, ref Int32 nplat1, ref Int32 nplat2, ref Double mflow1, ref Double mflow2, ref Double dpRef1, ref Double dpRef2d, ref Double area, ref Double oversurf, ref Double LMTD, ref Double Userv, ref Double Uclean, ref Double dp1Conn, ref Double dp2Conn, ref Double velPort1, ref Double velPort2, ref Double velch1, ref Double velch2, ref Double Re1, ref Double Re2, ref Double alfa1, ref Double alfa2, ref Double twAve1, ref Double twAve2, ref Double tAve1, ref Double tAve2, ref Double rho1, ref Double rho2, ref Double eta1, ref Double eta2, ref Double etaTw1, ref Double etaTw2, ref Double con1, ref Double con2, ref Double cp1, ref Double cp2, ref Double xNTU1, ref Double xNTU2, Int32 ln1, Int32 ln2, Int32 ln3, Int32 ln4);

        //Special cases (Evaporator, Economizer, Gas Cooler, Condenser, Desuperheater, Cascade type condenser)
        [DllImport("BPHE_Rating.dll", EntryPoint = "EvaporatorRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void EvaporatorRatingCalc(string refAID, string fldAID, ref Double concA, ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2, string ptype, string chtype, ref Double tliq, ref Double qin, ref Double tdew, ref Double qout, ref Double dtsh, ref Double heatload, ref Double tinfld, ref Double toutfld, ref Int32 iflow, ref Int32 nplat, ref Double mflowRef, ref Double mflowFld, ref Double tin, ref Double dpref, ref Double dpfld, ref Double area, ref Double oversurf, ref Double LMTD, ref Double Userv, ref Double Uclean, ref Double dpRefconn, ref Double dpFldconn, ref Double velportinRef, ref Double velportRef, ref Double velportFld, ref Double velchRef, ref Double velchFld, ref Double ReFld, ref Double alfaR, ref Double alfaW, ref Double twaveRef, ref Double twaveFld, ref Double taveRef, ref Double tavefld, ref Double Dl, ref Double Dv, ref Double rhoFld, ref Double etal, ref Double etav, ref Double etaFld, ref Double conl, ref Double conv, ref Double confld, ref Double cpl, ref Double cpv, ref Double cpfld, ref Double hfg, ref Double dpRefdis, Int32 ln1, Int32 ln2, Int32 ln3, Int32 ln4);

        /// <summary>
        /// Same argument list as EvaporatorRatingCalc except that it has no concA, so no
        /// concentration is passed for fldAID.
        /// </summary>
        [DllImport("BPHE_Rating.dll", EntryPoint = "EconomizerRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void EconomizerRatingCalc(string refAID, string fldAID, ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2, string ptype, string chtype, ref Double tliq, ref Double qin, ref Double tdew, ref Double qout, ref Double dtsh, ref Double heatload, ref Double tinfld, ref Double toutfld, ref Int32 iflow, ref Int32 nplat, ref Double mflowRef, ref Double mflowFld, ref Double tin, ref Double dpref, ref Double dpfld, ref Double area, ref Double oversurf, ref Double LMTD, ref Double Userv, ref Double Uclean, ref Double dpRefconn, ref Double dpFldconn, ref Double velportinRef, ref Double velportRef, ref Double velportFld, ref Double velchRef, ref Double velchFld, ref Double ReFld, ref Double alfaR, ref Double alfaW, ref Double twaveRef, ref Double twaveFld, ref Double taveRef, ref Double tavefld, ref Double Dl, ref Double Dv, ref Double rhoFld, ref Double etal, ref Double etav, ref Double etaFld, ref Double conl, ref Double conv, ref Double confld, ref Double cpl, ref Double cpv, ref Double cpfld, ref Double hfg, ref Double dpRefdis, Int32 ln1, Int32 ln2, Int32 ln3, Int32 ln4);

        /// <summary>
        /// The refrigerant-state group runs qin, qout, tin, tdew, dtsc, in a different order from
        /// EvaporatorRatingCalc, so arguments must be matched by name rather than copied position
        /// by position from an evaporator call.
        /// </summary>
        [DllImport("BPHE_Rating.dll", EntryPoint = "CondenserRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void CondenserRatingCalc(string refAID, string fldAID, ref Double concA, ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2, string ptype, string chtype, ref Double qin, ref Double qout, ref Double tin, ref Double tdew, ref Double dtsc, ref Double heatload, ref Double tinfld, ref Double toutfld, ref Int32 iflow, ref Int32 nplat, ref Double mflowRef, ref Double mflowFld, ref Double tbub, ref Double dpref, ref Double dpfld, ref Double area, ref Double oversurf, ref Double LMTD, ref Double Userv, ref Double Uclean, ref Double dpRefconn, ref Double dpFldconn, ref Double velportinRef, ref Double velportRef, ref Double velportFld, ref Double velchRef, ref Double velchFld, ref Double ReFld, ref Double alfaR, ref Double alfaW, ref Double twaveRef, ref Double twaveFld, ref Double taveRef, ref Double tavefld, ref Double Dl, ref Double Dv, ref Double rhoFld, ref Double etal, ref Double etav, ref Double etaFld, ref Double conl, ref Double conv, ref Double confld, ref Double cpl, ref Double cpv, ref Double cpfld, ref Double hfg, ref Double dpRefdis, Int32 ln1, Int32 ln2, Int32 ln3, Int32 ln4);

        /// <summary>
        /// Takes two refrigerant IDs and no concentration; each side has its own state group (tin1,
        /// qin1, qout1, tdew1, dtsc1 and tliq2, qin2, qout2, tdew2, dtsh2), with heatload between
        /// them.
        /// </summary>
        [DllImport("BPHE_Rating.dll", EntryPoint = "CasCondRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void CasCondRatingCalc(string refAID, string refBID, ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2, string ptype, string chtype, ref Double tin1, ref Double qin1, ref Double qout1, ref Double tdew1, ref Double dtsc1, ref Double heatload, ref Double tliq2, ref Double qin2, ref Double qout2, ref Double tdew2, ref Double dtsh2, ref Int32 iflow, ref Int32 nplat, ref Double mflow1, ref Double mflow2, ref Double tbub1, ref Double tout1, ref Double tin2, ref Double dp1, ref Double dp2, ref Double area, ref Double oversurf, ref Double LMTD, ref Double Userv, ref Double Uclean, ref Double dpConn1, ref Double dpConn2, ref Double dpref2dis, ref Double velPort1, ref Double velPort2, ref Double velCh1, ref Double velCh2, ref Double alfa1, ref Double alfa2, ref Double twave1, ref Double twave2, ref Double tave1, ref Double tave2, ref Double Dl1, ref Double Dv1, ref Double etal1, ref Double etav1, ref Double conl1, ref Double conv1, ref Double cpl1, ref Double cpv1, ref Double hfg1, ref Double Dl2, ref Double Dv2, ref Double etal2, ref Double etav2, ref Double conl2, ref Double conv2, ref Double cpl2, ref Double cpv2, ref Double hfg2, Int32 ln1, Int32 ln2, Int32 ln3, Int32 ln4);

        //Pressure drop calculation w/o temperature-pressure relation
        [DllImport("BPHE_Rating.dll", EntryPoint = "FluidDPPlateNumEstimateDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void FluidDPPlateNumEstimate(ref Int32 xplateRC, string fldID, ref Double conc, string ptype, string chtype, ref Int32 npsfld, ref Double temp, ref Double pfld, ref Double mflow, ref Double dp, ref Int32 nplat, Int32 ln1, Int32 ln2, Int32 ln3);
        /// <summary>
        /// FluidDPFlowRateCalc and RefDPFlowRateCalc share one argument layout, except that the
        /// refrigerant form drops conc and names its pressure pref.
        /// </summary>
        [DllImport("BPHE_Rating.dll", EntryPoint = "FluidDPFlowRateCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void FluidDPFlowRateCalc(ref Int32 xplateRC, string fldID, ref Double conc, string ptype, string chtype, ref Int32 npsfld, ref Int32 nChannel, ref Double temp, ref Double pfld, ref Double dp, ref Double mflow, ref Double dpch, ref Double dpconn, Int32 ln1, Int32 ln2, Int32 ln3);
        [DllImport("BPHE_Rating.dll", EntryPoint = "RefDPFlowRateCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void RefDPFlowRateCalc(ref Int32 xplateRC, string refID, string ptype, string chtype, ref Int32 npsfld, ref Int32 nChannel, ref Double temp, ref Double pref, ref Double dp, ref Double mflow, ref Double dpch, ref Double dpconn, Int32 ln1, Int32 ln2, Int32 ln3);
        
        /// <summary>
        /// Mirrors FluidDPPlateNumEstimate without the conc argument.
        /// </summary>
        [DllImport("BPHE_Rating.dll", EntryPoint = "RefDPPlateNumEstimateDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void RefDPPlateNumEstimate(ref Int32 xplateRC, string fldID, string ptype, string chtype, ref Int32 npsfld, ref Double temp, ref Double pfld, ref Double mflow, ref Double dp, ref Int32 nplat, Int32 ln1, Int32 ln2, Int32 ln3);
        /// <summary>
        /// EvapDPPlateNumEstimate and CondDPPlateNumEstimate share one layout and differ only in
        /// tevap versus tcond; unlike the other estimates they take neither npsfld nor a fluid
        /// pressure.
        /// </summary>
        [DllImport("BPHE_Rating.dll", EntryPoint = "EvapDPPlateNumEstimateDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void EvapDPPlateNumEstimate(ref Int32 xplateRC, string refID, string ptype, string chtype, ref Double tevap, ref Double mflow, ref Double dp, ref Int32 nplat, Int32 ln1, Int32 ln2, Int32 ln3);
        [DllImport("BPHE_Rating.dll", EntryPoint = "CondDPPlateNumEstimateDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void CondDPPlateNumEstimate(ref Int32 xplateRC, string refID, string ptype, string chtype, ref Double tcond, ref Double mflow, ref Double dp, ref Int32 nplat, Int32 ln1, Int32 ln2, Int32 ln3);

        /// <summary>
        /// Lives in QuotationRC.dll rather than BPHE_Rating.dll, so that library must also load
        /// when pricing is called. Its option flags are Int32 values passed by reference, not
        /// bools.
        /// </summary>
        [DllImport("QuotationRC.dll", EntryPoint = "getPriceRCDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void getPriceRC(string priceVersion, string quotationName, string connType,
            ref Int32 isMat304, ref Int32 isHighPress, ref Int32 isDorreviaTot,
            ref Int32 isWithDist, ref Int32 plateNumber, ref Int32 connNumber,
            ref Double totalWeight, ref Double totalFlexPrice, ref Double totalFixedPrice, ref Double totalPrice,
            Int32 ln1, Int32 ln2, Int32 ln3);

        /// <summary>
        /// Takes one string, so it has a single trailing length argument.
        /// </summary>
        [DllImport("BPHE_Rating.dll", EntryPoint = "rcPriceCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void rcPriceCalc(string pricetype, ref Int32 plateNumber, ref Double totalPriceL, ref Double totalPriceH, Int32 ln1);

        #endregion Rating Standard

        #region TM Series
        //Fluid to Fluid rating
        [DllImport("BPHE_Rating.dll", EntryPoint = "FldToFldTMRatingCalcDLL", CallingConvention = CallingConvention.StdCall)]
        public extern static void FldToFldTMRatingCalc(ref Int32 fldABigConn,
           ref Int32 fldABigGap, string fldAID, ref Double concA, string fldBID, ref Double concB,
           ref Int32 nseries, ref Int32 nparall, ref Int32 npsfld1, ref Int32 npsfld2,
           string ptype, string chtype, string chtype2,
           ref Double tinfldA, ref Double toutfldA, ref Double pfldA,
           ref Double tinfldB, ref Double toutfldB, ref Double pfldB, ref Double heatload,
           ref Int32 iflow, ref Double foulingfactor, ref Int32 nchP1S1, ref Int32 nchP1S2, ref Int32 nchP2S1, ref Int32 nchP2S2,
           ref Double flowAC, ref Int32 ismflowAC, ref Double pthickness, ref Double pconductivity,
           ref Double mflowfldA, ref Double mflowfldB,
           ref Double dpfldA, ref Double dpfldB, ref Double area, ref Double oversurf,
           ref Double LMTD, ref Double Userv, ref Double Uclean,
           ref Double dpfldAconn, ref Double dpfldBconn, ref Double velportA, ref Double velportB,
           ref Double velchA, ref Double velchB, ref Double ReA, ref Double ReB,
           ref Double alfaA, ref Double alfaB, ref Double twaveA, ref Double twaveB,
           ref Double tavefldA, ref Double tavefldB, ref Double rhofldA, ref Double rhofldB,
           ref Double etafldA, ref Double etafldB, ref Double etatwA, ref Double etatwB,
           ref Double confldA, ref Double confldB, ref Double cpfldA, ref Double cpfldB, ref Double xNTUA, ref Double xNTUB,
           ref Double dpfldAC, Int32 lnfldA, Int32 lnfldB, Int32 lnptype, Int32 lnchtype, Int32 lnchtype2);
        #endregion

        #endregion DLL imports

        #region Dll declarations
        /// <summary>
        /// Runs its steps in a fixed order: write bpherating.txt, write the two .csv files, close
        /// the connection, then call Initialize and InitializeBrineProp. This way the files are
        /// complete on disk before either native library is initialized. Each run replaces the
        /// files from scratch.
        /// </summary>
        public static void PrepareBPHERating()
        {
            // The working directory is both the path passed to the native initializers and the
            // base that the relative file names below resolve against, so the files land in that
            // same directory.
            string locTxt = System.Environment.CurrentDirectory;

            string temp, codedTemp;
            StreamWriter sw;
            IDbConnection con = Helper.GetBPHERating();
            // Only a Closed connection is opened here; any other state is used as Helper returned
            // it.
            if (con.State == ConnectionState.Closed)
                con.Open();
            IDbCommand cmd = con.CreateCommand();
            // The seven tables are written to one file in this order, each introduced by a marker
            // line holding "#," and the table name.
            List<string> list = new List<string>() {"Channel", "Cond", "Evap", "EvapCond", "Plate", "PlateWithDist", "Pri"};
            List<string> rows;
            // Fixes the decimal separator to '.' so numbers in bpherating.txt do not depend on the
            // machine's culture; for example 1234.5 is written as "1234.5" even under a culture
            // that would print "1234,5".
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";
            provider.NumberGroupSeparator = "";
            // A StreamWriter built from a path alone replaces any existing bpherating.txt rather
            // than appending to it.
            sw = new StreamWriter(@"bpherating.txt");

            foreach (string item in list)
            {
                temp = "#,"+item;
                // Each line holds the Base64 of the record's UTF-8 bytes, so no value can break a
                // record across lines; for instance the bare "#" written after the tables becomes
                // "Iw==".
                codedTemp = Convert.ToBase64String(Encoding.UTF8.GetBytes(temp.ToCharArray()));
                sw.Write(codedTemp + Environment.NewLine);

                // The table name comes from the fixed list, so the query is, for example, select *
                // from Channel.
                cmd.CommandText = "select * from " + item;
                IDataReader reader = cmd.ExecuteReader();
                while(reader.Read())
                {
                    rows = new List<string>();
                    // Columns are taken in reader order and formatted with provider; a row of 1,
                    // 2.5 and a database null becomes "1,2.5," because a null field formats as an
                    // empty string.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        rows.Add(string.Format(provider, "{0}",reader[i]));
                    }
                    temp = String.Join(",", rows.ToArray());
                    codedTemp = Convert.ToBase64String(Encoding.UTF8.GetBytes(temp.ToCharArray()));
                    sw.Write(codedTemp + Environment.NewLine);
                }
                // Closing the reader before the next table's query keeps only one reader open on
                // the connection at a time.
                reader.Close();
            }
            // After the last table come a bare "#" marker and an "!end" line, both encoded the
            // same way as data rows.
            temp = "#";
            codedTemp = Convert.ToBase64String(Encoding.UTF8.GetBytes(temp.ToCharArray()));
            sw.Write(codedTemp + Environment.NewLine);
            temp = "!end";
            codedTemp = Convert.ToBase64String(Encoding.UTF8.GetBytes(temp.ToCharArray()));
            sw.Write(codedTemp + Environment.NewLine);
            sw.Close();

            // kapcurve and Meb each get their own .csv file with the same Base64 line encoding but
            // no marker or end lines.
            list = new List<string>() { "kapcurve", "Meb" };
            foreach (string item in list)
            {
                sw = new StreamWriter(item + ".csv");

                cmd.CommandText = "select * from " + item;
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    rows = new List<string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // reader[i].ToString() uses the current culture rather than provider, so
                        // unlike bpherating.txt a value such as 2.5 can come out as "2,5" on a
                        // machine whose decimal separator is a comma.
                        rows.Add(reader[i].ToString());
                    }
                    temp = String.Join(",", rows.ToArray());
                    codedTemp = Convert.ToBase64String(Encoding.UTF8.GetBytes(temp.ToCharArray()));
                    sw.Write(codedTemp + Environment.NewLine);
                }
                reader.Close();
                sw.Close();
            }

            // The connection is closed only after every table has been read, since all queries
            // reuse cmd.
            con.Close();
            Initialize(locTxt);
            InitializeBrineProp(locTxt);
        }

        /// <summary>
        /// Passes the path length the native entry point needs; locTxt must not be null because its
        /// Length is read before the call.
        /// </summary>
        public static void InitializeBrineProp(string locTxt)
        {
            InitializeBrineProp(locTxt, locTxt.Length);
        }

        /// <summary>
        /// Same pattern as InitializeBrineProp: supplies locTxt.Length as the native length
        /// argument.
        /// </summary>
        public static void Initialize(string locTxt)
        {
            Initialize(locTxt, locTxt.Length);
        }

        /// <summary>
        /// Returns plateNumber when the exact model is in modelList. Otherwise it returns the count
        /// of the first matching entry with a larger count, or 0 when there is none. Example:
        /// plateType "X", plateNumber 30 and list X-10, X-20, X-40 build "X-30", which is missing.
        /// X-10 and X-20 are not larger, X-40 is, so 40 is returned. With plateNumber 50 nothing is
        /// larger and the result is 0.
        /// </summary>
        public static int GetStockPlateNumber(string plateType, int plateNumber, List<string> modelList, bool isHighPress)
        {
            // With isHighPress the first dash-separated part of plateType gets an "L" appended;
            // for example plateType "X-30" with 20 plates gives "X-30-20" normally and "XL-30-20"
            // for high pressure.
            string _model = plateType + "-" + plateNumber.ToString();
            string[] sPlateFlow;
            if (isHighPress)
            {
                sPlateFlow = plateType.Split('-');
                _model = sPlateFlow[0] + "L";
                for (int i = 1; i < sPlateFlow.Length; i++)
                {
                    _model = _model + "-" + sPlateFlow[i];
                }
                _model = _model + "-" + plateNumber.ToString();
            }
            // The lookup is an exact, case-sensitive string match.
            int cusModelIndex = modelList.IndexOf(_model);
            int j=0;
            int k=0;
            if (cusModelIndex <0) //지정하는 모델이 없으면 
			{
				string _comparison;
                string[] _modelArray = _model.Split('-');
                int _changed;
                int _inited;
                // The requested count is re-read from the last part of the built name; TryParse
                // leaves 0 if that part is not a number.
                int.TryParse(_modelArray[_modelArray.Length - 1], out _inited);
                // _startChange marks that the scan has reached entries of the requested type. The
                // first later same-length entry outside that type ends the scan, so the fallback
                // relies on one type's entries being adjacent in modelList.
                bool _startChange = false;
                for (j = 0; j < modelList.Count; j++)
                {
                    _comparison = modelList[j];
                    //같은 타입의 HEX를 찾으면
                    string[] tempModelArray = _comparison.Split('-');
                    // Only entries with the same number of dash-separated parts are compared. With
                    // three parts the first two must match, and with two parts the first must
                    // match. Names with more parts never match, so the result stays 0.
                    if (tempModelArray.Length == _modelArray.Length)
                    {
                        if ((_modelArray[0] == tempModelArray[0] && _modelArray[1] == tempModelArray[1] && tempModelArray.Length == 3) || (_modelArray[0] == tempModelArray[0] && tempModelArray.Length == 2))
                        {
                            // An entry whose last part is not a number counts as 0.
                            int.TryParse(tempModelArray[tempModelArray.Length - 1], out _changed);
                            // The first matching entry with a larger count wins, so the result is
                            // the next size up only when each type's entries are listed in
                            // ascending order.
                            if (_changed > _inited)
                            {
                                k = _changed;
                                break;
                            }
                            else
                                _startChange = true;
                        }
                        else if (_startChange)
                            break;
                    }
                }
            }
            else
                k = plateNumber;
            return k;

        }
        #endregion Dll declarations
    }
}
