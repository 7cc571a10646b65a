-- SavingUserDataDatabase: local usage log of X-range calculations (FormTMDutyScreen.SaveUserData inserts,
-- TransferUserData uploads rows with ST = 0 and marks them ST = 1). Starts empty.
-- Build: sqlite3 SavingUserDataDatabase.db < SavingUserDataDatabase.sql
-- Column 0 must be Sysno and column 1 MachineCode (read by position); int properties of SavingDataEntity are INTEGER.
CREATE TABLE SavingData (Sysno INTEGER PRIMARY KEY AUTOINCREMENT, MachineCode TEXT, OperationType TEXT, CalcMode TEXT,
 ProductRange TEXT, Operations INTEGER, ST INTEGER, SaveDate TEXT, Unit TEXT, HeatExchanger TEXT, ChannelType TEXT,
 CoCurrent TEXT, FluidSide1 TEXT, Gas1 TEXT, Concentration1 TEXT, Pressure1 TEXT, SaturationTemp1 TEXT, FluidSide2 TEXT,
 Gas2 TEXT, Concentration2 TEXT, Pressure2 TEXT, SaturationTemp2 TEXT, HeatLoad TEXT, SurfaceMargin TEXT,
 InletTemperature1 TEXT, OutletTemperature1 TEXT, MassFlowSide1 TEXT, VolumetricFlowSide1 TEXT, MaxPressureDrop1 TEXT,
 PassNumber1 INTEGER, InletTemperature2 TEXT, OutletTemperature2 TEXT, MassFlowSide2 TEXT, VolumetricFlowSide2 TEXT,
 MaxPressureDrop2 TEXT, PassNumber2 INTEGER, Parallel TEXT, Units INTEGER, NumberOfPlates INTEGER, TotalArea TEXT,
 HTCAvailable TEXT, HTCRequired TEXT, HeatFlux TEXT, TotalPressureDrop1 TEXT, TotalPressureDrop2 TEXT,
 ReynoldsNumber1 INTEGER, ReynoldsNumber2 INTEGER, DesignPressureSide1 TEXT, DesignPressureSide2 TEXT,
 DesignTemperatureMax TEXT, DesignTemperatureMin TEXT, PlateThickness TEXT, GasketMaterial TEXT, LMTD TEXT, NTU1 TEXT,
 NTU2 TEXT, DPport1 TEXT, DPport2 TEXT, VelocityPort1 TEXT, VelocityPort2 TEXT, Certification TEXT, Grouping TEXT,
 GPL TEXT, ConnectionType TEXT, ConnectionSize TEXT, QuoteNumber TEXT);
