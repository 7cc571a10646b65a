namespace IxsaTia.UserActivitiesWebservice {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UserActivitiesSoapClient : System.ServiceModel.ClientBase<IxsaTia.UserActivitiesWebservice.UserActivitiesSoap>, IxsaTia.UserActivitiesWebservice.UserActivitiesSoap {
        
        public UserActivitiesSoapClient() {
        }
        
        public UserActivitiesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserActivitiesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserActivitiesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserActivitiesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int InsertMySql(string savingdata) {
            return base.Channel.InsertMySql(savingdata);
        }
        
        public string[] GetUserActivitiesData(string Surname, string GivenName, string Country, string City, string Company, string Email, string Application, string MachineCode, string OperationType, string CalcMode, string ProductRange, string TransferDate, string SaveDate, string Unit, string HeatExchanger, string ChannelType, string CoCurrent, string FluidSide1, string Gas1, string Concentration1, string Pressure1, string SaturationTemp1, string FluidSide2, string Gas2, string Concentration2, string Pressure2, string SaturationTemp2, string HeatLoad, string SurfaceMargin, string InletTemperature1, string OutletTemperature1, string MassFlowSide1, string VolumetricFlowSide1, string MaxPressureDrop1, string PassNumber1, string InletTemperature2, string OutletTemperature2, string MassFlowSide2, string VolumetricFlowSide2, string MaxPressureDrop2, string PassNumber2, string Parallel, string Units, string NumberOfPlates, string TotalArea, string HTCAvailable, string HTCRequired, string HeatFlux, string TotalPressureDrop1, string TotalPressureDrop2, string ReynoldsNumber1, string ReynoldsNumber2, string DesignPressureSide1, string DesignPressureSide2, string DesignTemperatureMax, string DesignTemperatureMin, string PlateThickness, string GasketMaterial, string LMTD, string NTU1, string NTU2, string DPport1, string DPport2, string VelocityPort1, string VelocityPort2, string Certification, string Grouping, string GPL, string ConnectionType, string ConnectionSize) {
            return base.Channel.GetUserActivitiesData(Surname, GivenName, Country, City, Company, Email, Application, MachineCode, OperationType, CalcMode, ProductRange, TransferDate, SaveDate, Unit, HeatExchanger, ChannelType, CoCurrent, FluidSide1, Gas1, Concentration1, Pressure1, SaturationTemp1, FluidSide2, Gas2, Concentration2, Pressure2, SaturationTemp2, HeatLoad, SurfaceMargin, InletTemperature1, OutletTemperature1, MassFlowSide1, VolumetricFlowSide1, MaxPressureDrop1, PassNumber1, InletTemperature2, OutletTemperature2, MassFlowSide2, VolumetricFlowSide2, MaxPressureDrop2, PassNumber2, Parallel, Units, NumberOfPlates, TotalArea, HTCAvailable, HTCRequired, HeatFlux, TotalPressureDrop1, TotalPressureDrop2, ReynoldsNumber1, ReynoldsNumber2, DesignPressureSide1, DesignPressureSide2, DesignTemperatureMax, DesignTemperatureMin, PlateThickness, GasketMaterial, LMTD, NTU1, NTU2, DPport1, DPport2, VelocityPort1, VelocityPort2, Certification, Grouping, GPL, ConnectionType, ConnectionSize);
        }
        
        public string GetData() {
            return base.Channel.GetData();
        }
        
        public void GetUserActivitiesXls() {
            base.Channel.GetUserActivitiesXls();
        }
    }
}
