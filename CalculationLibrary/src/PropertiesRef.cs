/*
 * Declares static bindings into the native RefPropInterface.dll for fluid property calculations:
 * critical pressure, saturation pressure, temperature and enthalpy, enthalpy, density,
 * temperature, quality and heat capacity. Each entry point uses the stdcall convention. Each takes
 * a fluid name string first and a by-value int ln last. Callers pass the numeric state inputs in
 * between.
 */
using System.Runtime.InteropServices;
namespace CalculationLibrary
{
    /// <summary>
    /// Holds only extern declarations with no state, so each property call goes straight to the
    /// native library and returns a double.
    /// </summary>
    public class PropertiesRef
    {
        /*----------------计算临界压力------------------*/
        [DllImport("RefPropInterface.dll", EntryPoint = "CriticalPressureDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CriticalPressure(string RefName, int ln);

        /// <summary>
        /// Because temp and iflag are passed by ref, the native side can write back into the
        /// caller's variables. Pass copies if the original values must survive the call.
        /// </summary>
        [DllImport("RefPropInterface.dll", EntryPoint = "SaturationPressureTDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double SaturationPressureT(string RefName, ref double temp, ref int iflag, int ln);

        [DllImport("RefPropInterface.dll", EntryPoint = "SaturationTemperaturePDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double SaturationTemperatureP(string RefName, ref double p, ref int iflag, int ln);

        [DllImport("RefPropInterface.dll", EntryPoint = "SaturationEnthalpyTDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double SaturationEnthalpyT(string RefName, ref double temp, ref int iflag, int ln);

        /// <summary>
        /// Both inputs are passed by ref, so the caller's p and q variables may come back changed
        /// after the call.
        /// </summary>
        [DllImport("RefPropInterface.dll", EntryPoint = "EnthalpyPQDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double  EnthalpyPQ(string RefName, ref double p, ref double q, int ln);

        [DllImport("RefPropInterface.dll", EntryPoint = "EnthalpyTPDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double EnthalpyTP(string RefName, ref double t, ref double p, int ln);

        [DllImport("RefPropInterface.dll", EntryPoint = "DensityPHDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double  DensityPH(string RefName, ref double p, ref double h, int ln);

        [DllImport("RefPropInterface.dll", EntryPoint = "TemperaturePHDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double TemperaturePH(string RefName, ref double p, ref double h, int ln);

        [DllImport("RefPropInterface.dll", EntryPoint = "QualityPHDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double  QualityPH(string RefName, ref double p, ref double h, int ln);

        [DllImport("RefPropInterface.dll", EntryPoint = "HeatCapacityTPDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double  HeatCapacityTP(string RefNamne, ref double t, ref double p, int ln);
        
    }
}
