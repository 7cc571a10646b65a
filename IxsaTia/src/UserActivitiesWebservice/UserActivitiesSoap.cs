/*
 * Defines a SOAP service contract of four operations, each keyed by its own Action URI under the
 * contract namespace. Every operation uses XmlSerializerFormat with SupportFaults, so messages are
 * serialized by XmlSerializer and SOAP faults can come back from the service. Endpoint
 * configuration finds this contract by its ConfigurationName, so renaming that value detaches
 * existing configuration.
 */
namespace IxsaTia.UserActivitiesWebservice
{
	[global::System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[global::System.ServiceModel.ServiceContract(Namespace = "http://www.exchanger-tool.example/UserActivitiesWebservice", ConfigurationName = "UserActivitiesWebservice.UserActivitiesSoap")]
	public interface UserActivitiesSoap
	{
		/// <summary>
		/// Sends one string payload and returns an integer. Any structure inside the string is an
		/// agreement between caller and service that this contract does not enforce.
		/// </summary>
		[global::System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
		[global::System.ServiceModel.OperationContract(Action = "http://www.exchanger-tool.example/UserActivitiesWebservice/InsertMySql", ReplyAction = "*")]
		int InsertMySql(string savingdata);

		/// <summary>
		/// Every field is typed as string, including the numeric and date ones, so callers must
		/// format numbers and dates themselves. Parameter names become the request's element names,
		/// so renaming one changes the message the service receives.
		/// </summary>
		[global::System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
		[global::System.ServiceModel.OperationContract(Action = "http://www.exchanger-tool.example/UserActivitiesWebservice/GetUserActivitiesData", ReplyAction = "*")]
		string[] GetUserActivitiesData(string Surname, string GivenName, string Country, string City, string Company, string Email, string Application, string MachineCode, string OperationType, string CalcMode, string ProductRange, string TransferDate, string SaveDate, string Unit, string HeatExchanger, string ChannelType, string CoCurrent, string FluidSide1, string Gas1, string Concentration1, string Pressure1, string SaturationTemp1, string FluidSide2, string Gas2, string Concentration2, string Pressure2, string SaturationTemp2, string HeatLoad, string SurfaceMargin, string InletTemperature1, string OutletTemperature1, string MassFlowSide1, string VolumetricFlowSide1, string MaxPressureDrop1, string PassNumber1, string InletTemperature2, string OutletTemperature2, string MassFlowSide2, string VolumetricFlowSide2, string MaxPressureDrop2, string PassNumber2, string Parallel, string Units, string NumberOfPlates, string TotalArea, string HTCAvailable, string HTCRequired, string HeatFlux, string TotalPressureDrop1, string TotalPressureDrop2, string ReynoldsNumber1, string ReynoldsNumber2, string DesignPressureSide1, string DesignPressureSide2, string DesignTemperatureMax, string DesignTemperatureMin, string PlateThickness, string GasketMaterial, string LMTD, string NTU1, string NTU2, string DPport1, string DPport2, string VelocityPort1, string VelocityPort2, string Certification, string Grouping, string GPL, string ConnectionType, string ConnectionSize);

		/// <summary>
		/// Takes no arguments and returns a single string.
		/// </summary>
		[global::System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
		[global::System.ServiceModel.OperationContract(Action = "http://www.exchanger-tool.example/UserActivitiesWebservice/GetData", ReplyAction = "*")]
		string GetData();

		/// <summary>
		/// Returns no value, yet it is not marked one-way, so the caller still waits for a reply or
		/// fault.
		/// </summary>
		[global::System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
		[global::System.ServiceModel.OperationContract(Action = "http://www.exchanger-tool.example/UserActivitiesWebservice/GetUserActivitiesXls", ReplyAction = "*")]
		void GetUserActivitiesXls();
	}
}
