/*
 * Keeps the active units and currency systems as shared static state, along with display format
 * strings and linear conversions between base values and named units. SetUnitsSystem reads the
 * item-to-unit map for the chosen system from a database table. On its first run it also caches
 * the conversion coefficients, and it picks the flow-rate decimal places from the loaded units.
 * ConvertToBase and ConvertFromBase read the cached coefficients, so SetUnitsSystem has to run
 * before either of them. Two instance methods read and update single rows of the user-defined
 * units table by item name.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace IxsaTia
{
    //当前的单位系统
    public class FormUnits
    {
        /// <summary>
        /// Both current systems start at the enum default value until a setter runs;
        /// SetUnitsSystem skips a normal call for the current system only once its units are
        /// loaded by a normal call.
        /// </summary>
        private static CurrencySystem _CurrentCurrencySystem;
        private static UnitsSystem _CurrentUnitsSystem;
        /// <summary>
        /// True while the cached unit list came from a load with isDENSI set, so its mass-flow unit
        /// is forced to "kg/h". While it is true, SetUnitsSystem cannot take its early return, and
        /// the next normal call reloads the real units.
        /// </summary>
        private static bool _LastLoadDENSI = false;

        #region 转化的比率值
        /// <summary>
        /// Shared parser for the conversion coefficients read from the UnitsConvert table.
        /// </summary>
        private static CalculationLibrary.Helper strHelp = new CalculationLibrary.Helper();

        /// <summary>
        /// Each Format property holds a standard numeric format string such as "F2", meaning
        /// fixed-point with two decimals, so 3.14159 shows as "3.14".
        /// </summary>
        private static string _FormatMargin = "F1";
        public static string FormatMargin
        {
            get { return _FormatMargin; }
            set { _FormatMargin = value; }
        }

        private static string _FormatTemp = "F2";
        public static string FormatTemp
        {
            get { return _FormatTemp; }
            set { _FormatTemp = value; }
        }

        /// <summary>
        /// SetUnitsSystem overwrites this and the volumetric format below on every real change of
        /// units, so a value set here lasts only until the next switch.
        /// </summary>
        private static string _FormatMassFlowRate = "F1";
        public static string FormatMassFlowRate
        {
            get { return _FormatMassFlowRate; }
            set { _FormatMassFlowRate = value; }
        }

        private static string _FormatVolumetricFlowRate = "F1";
        public static string FormatVolumetricFlowRate
        {
            get { return _FormatVolumetricFlowRate; }
            set { _FormatVolumetricFlowRate = value; }
        }

        private static string _FormatPressure = "F2";
        public static string FormatPressure
        {
            get { return _FormatPressure; }
            set { _FormatPressure = value; }
        }

        private static string _FormatLoad = "F2";
        public static string FormatLoad
        {
            get { return _FormatLoad; }
            set { _FormatLoad = value; }
        }

        private static string _FormatHeatFlux = "F3";
        public static string FormatHeatFlux
        {
            get { return _FormatHeatFlux; }
            set { _FormatHeatFlux = value; }
        }

        /// <summary>
        /// Five decimals keep small values visible: 0.000176 formats as "0.00018", where "F2" would
        /// show "0.00".
        /// </summary>
        private static string _FormatFoul = "F5";
        public static string FormatFoul
        {
            get { return _FormatFoul; }
            set { _FormatFoul = value; }
        }

        private static string _FormatVelocity = "F2";
        public static string FormatVelocity
        {
            get { return _FormatVelocity; }
            set { _FormatVelocity = value; }
        }

        /// <summary>
        /// Zero decimals round to a whole number, so 12345.6 shows as "12346".
        /// </summary>
        private static string _FormatRe = "F0";
        public static string FormatRe
        {
            get { return _FormatRe; }
            set { _FormatRe = value; }
        }

        private static string _FormatHTC = "F1";
        public static string FormatHTC
        {
            get { return _FormatHTC; }
            set { _FormatHTC = value; }
        }

        private static string _FormatViscosity = "F4";
        public static string FormatViscosity
        {
            get { return _FormatViscosity; }
            set { _FormatViscosity = value; }
        }

        private static string _FormatDensity = "F1";
        public static string FormatDensity
        {
            get { return _FormatDensity; }
            set { _FormatDensity = value; }
        }

        private static string _FormatHeatCapacity = "F3";
        public static string FormatHeatCapacity
        {
            get { return _FormatHeatCapacity; }
            set { _FormatHeatCapacity = value; }
        }

        private static string _FormatThermalConductivity = "F3";
        public static string FormatThermalConductivity
        {
            get { return _FormatThermalConductivity; }
            set { _FormatThermalConductivity = value; }
        }

        private static string _FormatLatenHeat = "F2";
        public static string FormatLatenHeat
        {
            get { return _FormatLatenHeat; }
            set { _FormatLatenHeat = value; }
        }

        private static string _FormatQuality = "F3";
        public static string FormatQuality
        {
            get { return _FormatQuality; }
            set { _FormatQuality = value; }
        }

        private static string _FormatNTU = "F3";
        public static string FormatNTU
        {
            get { return _FormatNTU; }
            set { _FormatNTU = value; }
        }

        private static string _FormatLengthmm = "F1";
        public static string FormatLengthmm
        {
            get { return _FormatLengthmm; }
            set { _FormatLengthmm = value; }
        }

        private static string _FormatArea = "F2";
        public static string FormatArea
        {
            get { return _FormatArea; }
            set { _FormatArea = value; }
        }

        private static string _FormatWeight = "F2";
        public static string FormatWeight
        {
            get { return _FormatWeight; }
            set { _FormatWeight = value; }
        }

        private static string _FormatVolume = "F3";
        public static string FormatVolume
        {
            get { return _FormatVolume; }
            set { _FormatVolume = value; }
        }

        private static string _FormatCost = "F2";
        public static string FormatCost
        {
            get { return _FormatCost; }
            set { _FormatCost = value; }
        }

        private static string _FormatPersent = "F2";
        public static string FormatPersent
        {
            get { return _FormatPersent; }
            set { _FormatPersent = value; }
        }
        #endregion

        //货币单位选择
        private static StringCollection _CurrencySystemList = null;
        public static StringCollection CurrencySystemList
        {
            get { return FormUnits._CurrencySystemList; }
            set { FormUnits._CurrencySystemList = value; }
        }

        //设置当前的货币单位
        public static void SetCurrencySystem(CurrencySystem tmpCurrency)
        {
            // Only the stored enum changes here, and nothing else in this class depends on it.
            // Since the field starts at the enum default, passing that default first leaves
            // everything as it was.
            if (tmpCurrency == _CurrentCurrencySystem)
            {
                return;
            }
            _CurrentCurrencySystem = tmpCurrency;

        }

        /// <summary>
        /// 返回当前的币种设置
        /// </summary>
        public static CurrencySystem CurrentCurrencySystem
        {
            get
            {
                return _CurrentCurrencySystem;
            }
        }

        //单位选择
        private static StringCollection _UnitsSystemList = null;
        public static StringCollection UnitsSystemList
        {
            get { return FormUnits._UnitsSystemList; }
            set { FormUnits._UnitsSystemList = value; }
        }

        ////是否是质量流量
        private static bool _IsMassBasedLastTime = true;
        public static bool IsMassBasedLastTime
        {
            get { return FormUnits._IsMassBasedLastTime; }
            set { FormUnits._IsMassBasedLastTime = value; }
        }

        //质量流量的单位
        private static string[] MassFlowRateUnit = new string[] { "kg/h", "g/s", "g/mim", "g/h", "lb/h" };
        //体积流量的单位
        private static string[] VolemetricFlowRateUnit = new string[] { "L/h" };

        //根据单位类型返回单位组
        public static StringCollection getUnitsList(string units, bool isDENSI)
        {
            // Rows are keyed by Items; a duplicate item name keeps the last row read.
            StringCollection tmpUnitsList = new StringCollection();
            // The column name also chooses the table and connection. "UDefined" reads the
            // user-defined table; any other name is read as a column of UnitsSystem. For example,
            // a system named SI gives "select Items, SI from UnitsSystem".
            string tmpUnits = (units == "UDefined" ? "UnitUserDefined" : "UnitsSystem");
            // The column and table names are put into the SQL text rather than passed as
            // parameters, so units must name an existing column or the query fails.
            string sql = string.Format("select Items, {0} from {1}", units, tmpUnits);
            IDbConnection conn = (units == "UDefined" ? CalculationLibrary.Helper.GetUserDefinedConnection() : CalculationLibrary.Helper.GetConnection());
            // The connection is opened only when closed, and it is not closed here, so its
            // lifetime stays with whatever Helper hands back.
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            // Column 0 is the item name, such as "MassFlowRate", and column 1 is that item's unit
            // label in the chosen system.
            IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // When isDENSI is set, the mass-flow unit is forced to "kg/h" whatever the table
                // holds.
                if (!isDENSI || reader.GetString(0) != "MassFlowRate") //临时处理plate和并板时BUG
                    tmpUnitsList[reader.GetString(0)] = reader.GetString(1);
                else
                    tmpUnitsList[reader.GetString(0)] = "kg/h";
            }
            reader.Close();
            cmd.Dispose();
            // SetUnitsSystem later looks up the "MassFlowRate" and "VolumetricFlowRate" keys in
            // this map, so the table is expected to hold rows with those item names.
            return tmpUnitsList;
        }

        /// <summary>
        /// Loaded once on the first SetUnitsSystem and never reloaded; the two Convert methods fail
        /// until then.
        /// </summary>
        private static UnitsConvertSetCollection UnitsConvertList = null;

        //根据单位获取转化的系数
        private static UnitsConvertSetCollection getUnitsConvert()
        {
            // The map is keyed by unit label. Each entry holds C1 and C0 for the relation unit
            // value = base value × C1 + C0, which ConvertFromBase applies and ConvertToBase
            // inverts. For example, C1 = 1.8 and C0 = 32 turn a base value of 100 into 212.
            UnitsConvertSetCollection tmpUnitsConvertSetList = new UnitsConvertSetCollection();
            string sql = "select Units, C1, C0 from UnitsConvert";
            IDbConnection conn = CalculationLibrary.Helper.GetConnection();
            
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Values go through ToString and the helper, so numeric and text columns are both
                // accepted.
                double rC1 = strHelp.stringConverttoDouble(reader.GetValue(1).ToString());
                double rC0 = strHelp.stringConverttoDouble(reader.GetValue(2).ToString());
                // Column 0 must hold the exact unit label that callers later pass to the
                // conversion methods as Units.
                tmpUnitsConvertSetList[reader.GetString(0)] = new UnitsConvertSet(rC1,rC0);
            }
            reader.Close();
            cmd.Dispose();
            return tmpUnitsConvertSetList;
        }

        //设置当前的单位
        public static void SetUnitsSystem(UnitsSystem tmpUnits, bool isDENSI)
        {
            // The early return needs all of these: the same system as last time, neither this call
            // nor the last load using isDENSI, and both caches filled. For example, calling (X,
            // true) and then (X, false) reloads, because _LastLoadDENSI is still true. A second
            // (X, false) then returns at once.
            if (tmpUnits == _CurrentUnitsSystem && !isDENSI && !_LastLoadDENSI
                && UnitsSystemList != null && UnitsConvertList != null)
            {
                return;
            }

            // The enum name must match a column of UnitsSystem.
            UnitsSystemList = getUnitsList(tmpUnits.ToString(),isDENSI);
            // This is recorded straight after the list is replaced, so the next call knows whether
            // the cached list holds the forced "kg/h".
            _LastLoadDENSI = isDENSI;

            // The query has no system filter, so one load of coefficients serves every units
            // system.
            if (UnitsConvertList == null)
            {
                UnitsConvertList = getUnitsConvert();
            }
            //根据传入的流量单位，变化相应的小数位数
            if (MassFlowRateUnit.Contains(UnitsSystemList["MassFlowRate"]))
            {
                _FormatMassFlowRate = "F1";
            }
            else
            {
                _FormatMassFlowRate = "F3";
            }
            // Only "L/h" keeps one decimal, and every other volumetric label gets three. Like the
            // mass-flow format, this overwrites any value set earlier through the property.
            if (VolemetricFlowRateUnit.Contains(UnitsSystemList["VolumetricFlowRate"]))
            {
                _FormatVolumetricFlowRate = "F1";
            }
            else
            {
                _FormatVolumetricFlowRate = "F3";
            }         
            
            // Set last, so if the lookups above throw, the old system stays current and the next
            // call retries.
            _CurrentUnitsSystem = tmpUnits;
        }

        #region 单位系数转化
        /// <summary>
        /// 把指定单位的值转化为基础单位值返回
        /// </summary>
        /// <param name="inVar"></param>
        /// <param name="Units"></param>
        /// <returns></returns>
        public static double ConvertToBase(double inVar, string Units)
        {
            double re = 0.0;
            double C1 = 1.0, C0 = 0.0;
            //和kernel中一样的判断，无单位的量不需转换
            if (Units.Length > 0)
            {
                C1 = UnitsConvertList[Units].C1;
                C0 = UnitsConvertList[Units].C0;
            }
            // This inverts ConvertFromBase: base = (value − C0) / C1. With C1 = 1.8 and C0 = 32,
            // an input of 212 gives (212 − 32) / 1.8 = 100. A C1 of zero gives infinity or NaN
            // rather than an exception.
            re = (inVar - C0) / C1;
            return re;
        }
        /// <summary>
        /// 把基础单位的值转化为当前单位值返回
        /// </summary>
        /// <param name="inVar"></param>
        /// <param name="Units"></param>
        /// <returns></returns>
        public static double ConvertFromBase(double inVar, string Units)
        {
            double re = 0.0;
            double C1 = 1.0, C0 = 0.0;
            if (Units.Length > 0)
            {
                C1 = UnitsConvertList[Units].C1;
                C0 = UnitsConvertList[Units].C0;
            }
            // With C1 = 1.8 and C0 = 32, a base value of 100 gives 100 × 1.8 + 32 = 212. A round
            // trip through ConvertToBase returns the starting value, up to floating-point
            // rounding.
            re = inVar * C1 + C0;
            return re;
        }
        #endregion
        //返回当前的单位
        public static UnitsSystem CurrentUnitsSystem
        {
            get
            {
                return _CurrentUnitsSystem;
            } 
            // This setter changes only the stored enum; it does not load units or update formats.
            // If it sets a new system while both caches are filled, a following SetUnitsSystem
            // with that same system and no isDENSI returns early, and the old units list stays in
            // use.
            set
            {
                _CurrentUnitsSystem = value;
            }
        }

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// 返回当前单位中具体项的单位
        /// </summary>
        /// <param name="unitsItem"></param>
        /// <returns></returns>
        public string getUnitsName(string unitsItem)
        {
            // The method returns an empty string when no row matches the item.
            string unitsName = "";
            string sql = "select UDefined from UnitUserDefined where Items=@Items";
            IDbConnection conn = CalculationLibrary.Helper.GetUserDefinedConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            // A null item is sent as an empty string, so it matches only a row whose Items value
            // is empty.
            AddParameter(cmd, "@Items", unitsItem ?? string.Empty);
            IDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // Only the first matching row is read. Because reader[0] goes through ToString, a
                // DBNull cell comes back as an empty string.
                unitsName = reader[0].ToString();
            }
            reader.Close();
            cmd.Dispose();

            return unitsName;
        }

        /// <summary>
        /// 把制定单位项的值保存到用户自定义单位中
        /// </summary>
        /// <param name="unitsItem"></param>
        /// <param name="unitsName"></param>
        /// <returns></returns>
        public bool setUnitsValue(string unitsItem, string unitsName)
        {
            // This statement only updates existing rows; an item missing from UnitUserDefined is
            // never inserted.
            string sql = "update UnitUserDefined set UDefined=@UDefined where Items=@Items";
            IDbConnection conn = CalculationLibrary.Helper.GetUserDefinedConnection();
            if (conn.State == ConnectionState.Closed) conn.Open();
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            AddParameter(cmd, "@UDefined", unitsName ?? string.Empty);
            AddParameter(cmd, "@Items", unitsItem ?? string.Empty);
            int rNum = cmd.ExecuteNonQuery();
            // The result is true only when exactly one row changed. An unknown item changes zero
            // rows, and a repeated item name changes several. Both return false, although in the
            // repeated case every matching row has already been written.
            return (1 == rNum);
        }
    }
}
