/*
 * Carries one saved calculation record from the local SavingData table to the upload web service.
 * TransferData fills it by copying each SavingData column into the property of the same name. It
 * then adds the license holder's details and serializes the object with XmlSerializer, so the
 * property names also become the XML element names the service receives.
 */
namespace IxsaTia.UserActivities
{
    public class SavingDataEntity
    {

        /// <summary>
        /// Key of the row; the update that marks a row as sent matches on it, taking the value from
        /// column 0 of the table.
        /// </summary>
        public int Sysno { get; set; }
        public string MachineCode { get; set; }
        
        /// <summary>
        /// Surname through Application, and TransferDate, are not read from the table; TransferData
        /// sets them from the license and the clock for every row.
        /// </summary>
        public string Surname { get; set; }
        public string GivenName { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string Application { get; set; }

        public string OperationType { get; set; }
        public string CalcMode { get; set; }
        public string ProductRange { get; set; }
        public int Operations { get; set; }
        /// <summary>
        /// Transfer status: 0 means pending and 1 means the web service accepted the record; a
        /// record that fails stays at 0 and is retried on the next run.
        /// </summary>
        public int ST { get; set; }
        /// <summary>
        /// Set at upload time with the invariant culture, so its text does not depend on the
        /// sending machine's regional settings.
        /// </summary>
        public string TransferDate { get; set; }
        public string SaveDate { get; set; }
        public string Unit { get; set; }
        public string HeatExchanger { get; set; }
        public string ChannelType { get; set; }
        public string Cocurrent { get; set; }

        public string FluidSide1 { get; set; }
        public string Gas1 { get; set; }
        public string Concentration1 { get; set; }
        public string Pressure1 { get; set; }
        public string SaturationTemp1 { get; set; }

        public string FluidSide2 { get; set; }
        public string Gas2 { get; set; }
        public string Concentration2 { get; set; }
        public string Pressure2 { get; set; }
        public string SaturationTemp2 { get; set; }

        public string HeatLoad { get; set; }
        public string SurfaceMargin { get; set; }

        public string InletTemperature1 { get; set; }
        public string OutletTemperature1 { get; set; }
        public string MassFlowSide1 { get; set; }
        public string VolumetricFlowSide1 { get; set; }
        public string MaxPressureDrop1 { get; set; }
        public int PassNumber1 { get; set; }

        public string InletTemperature2 { get; set; }
        public string OutletTemperature2 { get; set; }
        public string MassFlowSide2 { get; set; }
        public string VolumetricFlowSide2 { get; set; }
        public string MaxPressureDrop2 { get; set; }
        public int PassNumber2 { get; set; }

        public string Parallel { get; set; }

        /// <summary>
        /// Integer properties receive SQLite Int64 values narrowed with Convert.ToInt32; a stored
        /// value beyond the int range throws OverflowException and stops the transfer.
        /// </summary>
        public int Units { get; set; }
        public int NumberOfPlates { get; set; }
        public string TotalArea { get; set; }
        public string HTCAvailable { get; set; }
        public string HTCRequired { get; set; }
        public string HeatFlux { get; set; }
        public string TotalPressureDrop1 { get; set; }
        public string TotalPressureDrop2 { get; set; }
        public int ReynoldsNumber1 { get; set; }
        public int ReynoldsNumber2 { get; set; }
        public string DesignPressureSide1 { get; set; }
        public string DesignPressureSide2 { get; set; }
        public string DesignTemperatureMax { get; set; }
        public string DesignTemperatureMin { get; set; }
        public string PlateThickness { get; set; }
        public string GasketMaterial { get; set; }
        public string LMTD { get; set; }
        public string NTU1 { get; set; }
        public string NTU2 { get; set; }
        public string DPport1 { get; set; }
        public string DPport2 { get; set; }
        public string VelocityPort1 { get; set; }
        public string VelocityPort2 { get; set; }
        public string Certification { get; set; }
        public string Grouping { get; set; }
        public string GPL { get; set; }

        public string ConnectionType { get; set; }
        public string ConnectionSize { get; set; }
        public string QuoteNumber { get; set; }
    }
}
