using System.Runtime.InteropServices;
namespace CalculationLibrary
{
    /// <summary>
    /// P/Invoke wrappers over the native brine property library (BrineProp.dll, initialised by
    /// HeatExchangerSolver.InitializeBrineProp); every entry point is stdcall. SpecificVolume takes
    /// (conc, t, p), the other brine calls take (conc, p, t).
    /// </summary>
    public static class PropertiesBrine
    {
        /*----------------比容 m3/kg------------------*/
        [DllImport("BrineProp.dll", EntryPoint = "SpecificVolumeDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double SpecificVolume(string name, ref double conc, ref double tC, ref double pKPa, int ln);

        /*----------------比热 J/(kg K)------------------*/
        [DllImport("BrineProp.dll", EntryPoint = "SpecificHeatDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double SpecificHeat(string name, ref double conc, ref double pKPa, ref double tC, int ln);

        /*----------------导热系数 W/(m K)------------------*/
        [DllImport("BrineProp.dll", EntryPoint = "BrineConductivityDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double BrineConductivity(string name, ref double conc, ref double pKPa, ref double tC, int ln);

        /*----------------动力粘度 uPa s------------------*/
        [DllImport("BrineProp.dll", EntryPoint = "BrineViscosityDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double BrineViscosity(string name, ref double conc, ref double pKPa, ref double tC, int ln);

        /*----------------水蒸气汽化潜热 J/kg------------------*/
        [DllImport("BrineProp.dll", EntryPoint = "SteamLatentHeatDll", CallingConvention = CallingConvention.StdCall)]
        public static extern double SteamLatentHeat(double tC);
    }
}
