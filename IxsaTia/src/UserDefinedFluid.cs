using System.Collections.Generic;

namespace IxsaTia
{
    /// <summary>
    /// A single-phase fluid the user defines by its properties at one to three temperatures (SI
    /// units). FormNewFluid edits one; FormUserDefinedFluidEditor keeps the list.
    /// </summary>
    public class UserDefinedFluid
    {
        public string Name { get; set; }
        public FluidState State { get; set; }
        public List<UserDefinedFluidPoint> FluidPoints { get; set; } = new List<UserDefinedFluidPoint>();

        public int NumberOfPoints
        {
            get { return FluidPoints.Count; }
        }
    }

    /// <summary>The properties of a user-defined fluid at one temperature.</summary>
    public class UserDefinedFluidPoint
    {
        public double ReferenceTemperature { get; set; }
        public double Viscosity { get; set; }
        public double Density { get; set; }
        public double HeatCapacity { get; set; }
        public double ThermalConductivity { get; set; }

        public UserDefinedFluidPoint ShallowCopy()
        {
            return (UserDefinedFluidPoint)MemberwiseClone();
        }
    }
}
