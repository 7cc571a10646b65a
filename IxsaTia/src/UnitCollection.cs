/*
 * Holds one unit label per quantity as plain public string fields, which start null until a caller
 * assigns them.
 */
namespace IxsaTia
{
    /// <summary>
    /// Nothing here converts values or checks a label, so any string, including null, is accepted.
    /// </summary>
    public class UnitCollection
    {
        // General
        public string Area;
        public string Density;
        public string FoulingFactor;
        public string HeatExchangerCoefficient;
        public string HeatFlux;
        public string Length;
        public string Load;
        public string MassFlowRate;
        public string Pressure;
        public string PressureDrop;
        public string SpecificEnergy;
        public string SpecificHeatCapacity;
        public string Temperature;
        public string TemperatureDifference;
        public string ThermalConcuctivity;
        public string Velocity;
        public string Viscocity;
        public string Volume;
        public string VolumetricFlowRate;
        public string Weight;
    }
}
