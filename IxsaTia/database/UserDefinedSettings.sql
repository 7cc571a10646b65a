-- UserDefinedSettings: user unit set, currency rates and batch-result column choices (Helper.GetUserDefinedConnection()).
-- Build: sqlite3 UserDefinedSettings.db < UserDefinedSettings.sql
BEGIN;
-- Unit chosen per quantity for the "user defined" unit system (labels as in HexactDatabase.UnitsConvert).
CREATE TABLE UnitUserDefined (Items TEXT, UDefined TEXT);
INSERT INTO UnitUserDefined VALUES ('Temp','°C'),('TempDiff','K'),('Pressure','bar'),('PressureDrop','kPa'),
 ('MassFlowRate','kg/h'),('VolumetricFlowRate','m^3/h'),('Load','kW'),('HTC','W/m^2-K'),('Velocity','m/s'),
 ('Viscosity','mPa-s'),('Area','m^2'),('ThermalConductivity','W/m-K'),('SpecificHeatCapacity','kJ/kg-K'),
 ('Density','kg/m^3'),('HeatFlux','kW/m^2'),('Lengthmm','mm'),('Length','mm'),('SpecificEnergy','kJ/kg'),
 ('Foul','m^2-K/kW'),('Volume','L'),('Weight','kg');
-- Exchange rates: EUR for 100 of the currency (QuotationRate.getCurrencyRateData: EUR -> RMB is 100 / C1).
CREATE TABLE UnitsConvert (Units TEXT, C1 REAL);
INSERT INTO UnitsConvert VALUES ('RMB',12.82),('USD',92.59),('GBP',116.28);
-- Batch-calculation result columns, one row per column in the order of the screen's unit list:
-- ItemsNo = row index, Items = column key, Value = shown (1/0), State = side (1 side 1, 2 shared, 3 side 2, 4 both),
-- Defaults = shown by default.
CREATE TABLE MultiSettingTMDutyScreen (ItemsNo TEXT, Items TEXT, Value TEXT, State TEXT, Defaults TEXT);
CREATE TABLE MultiSettingSingle AS SELECT * FROM MultiSettingTMDutyScreen WHERE 0;
CREATE TABLE MultiSettingCondenser AS SELECT * FROM MultiSettingTMDutyScreen WHERE 0;
CREATE TABLE MultiSettingEvaporator AS SELECT * FROM MultiSettingTMDutyScreen WHERE 0;
CREATE TABLE MultiSettingCascadeCondenser AS SELECT * FROM MultiSettingTMDutyScreen WHERE 0;
INSERT INTO MultiSettingTMDutyScreen VALUES
 ('0','HeatExchanger','1','2','1'),('1','DorreviaCode','1','2','1'),('2','Grouping','1','2','1'),('3','GPL','1','2','1'),('4','DEConcept','0','2','0'),
 ('5','PED','0','2','0'),('6','Margin','1','2','1'),('7','TotalArea','1','2','1'),('8','HTC(A/R)','1','2','1'),('9','HeatLoad','1','2','1'),
 ('10','InletTemp','1','4','1'),('11','OutletTemp','1','4','1'),('12','MassFlowRate','1','4','1'),('13','VolumetricFlowRate','0','4','0'),('14','LMTD','0','2','0'),
 ('15','NTU','0','4','0'),('16','TotalDP','1','4','1'),('17','PortDP','0','4','0'),('18','PortVel','0','4','0'),('19','ChannelDP','0','4','0'),
 ('20','ChannelVel','0','4','0'),('21','ReyNumber','0','4','0'),('22','FilmCoeff','0','4','0'),('23','RefTemp','0','4','0'),('24','AveWallTemp','0','4','0'),
 ('25','Viscosity','0','4','0'),('26','ViscosityWall','0','4','0'),('27','Density','0','4','0'),('28','HeatCp','0','4','0'),('29','ThermCond','0','4','0');
INSERT INTO MultiSettingSingle VALUES
 ('0','HeatExchanger','1','2','1'),('1','Channel','1','2','1'),('2','Margin','1','2','1'),('3','TotalArea','1','2','1'),('4','HTC(A/R)','1','2','1'),
 ('5','HeatLoad','1','2','1'),('6','InletTemp','1','4','1'),('7','OutletTemp','1','4','1'),('8','MassFlowRate','1','4','1'),('9','VolumetricFlowRate','0','4','0'),
 ('10','LMTD','0','2','0'),('11','NTU','0','4','0'),('12','TotalDP','1','4','1'),('13','PortDP','0','4','0'),('14','PortVel','0','4','0'),
 ('15','ChannelDP','0','4','0'),('16','ChannelVel','0','4','0'),('17','ReyNumber','0','4','0'),('18','FilmCoeff','0','4','0'),('19','RefTemp','0','4','0'),
 ('20','AveWallTemp','0','4','0'),('21','Viscosity','0','4','0'),('22','ViscosityWall','0','4','0'),('23','Density','0','4','0'),('24','HeatCp','0','4','0'),
 ('25','ThermCond','0','4','0'),('26','HeatFlux','0','2','0');
INSERT INTO MultiSettingCondenser VALUES
 ('0','HeatExchanger','1','2','1'),('1','Channel','1','2','1'),('2','Margin','1','2','1'),('3','TotalArea','1','2','1'),('4','HTC(A/R)','1','2','1'),
 ('5','HeatLoad','1','2','1'),('6','InletTemp','1','4','1'),('7','CondTemp','1','2','1'),('8','Subcooling','1','2','1'),('9','OutletTemp','1','4','1'),
 ('10','MassFlowRate','1','4','1'),('11','LMTD','0','2','0'),('12','HeatFlux','0','2','0'),('13','CondPressure','0','2','0'),('14','TotalDP','1','4','1'),
 ('15','PortDP','0','4','0'),('16','PortVel','0','4','0'),('17','ChannelDP','0','4','0'),('18','ChannelVel','0','4','0'),('19','DistributorDP','0','2','0'),
 ('20','ReyNumber','0','2','0'),('21','FilmCoeff','0','4','0'),('22','RefTemp','0','4','0'),('23','AveWallTemp','0','4','0'),('24','LiqViscosity','0','4','0'),
 ('25','VapViscosity','0','1','0'),('26','LiqDensity','0','4','0'),('27','VapDensity','0','1','0'),('28','LiqCp','0','4','0'),('29','VapCp','0','1','0'),
 ('30','LiqThermCond','0','4','0'),('31','VapThermCond','0','1','0'),('32','LatentHeat','0','1','0');
INSERT INTO MultiSettingEvaporator VALUES
 ('0','HeatExchanger','1','2','1'),('1','Channel','1','2','1'),('2','Margin','1','2','1'),('3','TotalArea','1','2','1'),('4','HTC(A/R)','1','2','1'),
 ('5','HeatLoad','1','2','1'),('6','InletTemp','1','4','1'),('7','EvapTemp','1','2','1'),('8','SuperHeating','1','2','1'),('9','OutletTemp','1','4','1'),
 ('10','MassFlowRate','1','4','1'),('11','LMTD','0','2','0'),('12','HeatFlux','0','2','0'),('13','EvapPressure','0','2','0'),('14','TotalDP','1','4','1'),
 ('15','PortDP','0','4','0'),('16','PortVel','0','4','0'),('17','ChannelDP','0','4','0'),('18','ChannelVel','0','4','0'),('19','DistributorDP','0','2','0'),
 ('20','ReyNumber','0','4','0'),('21','FilmCoeff','0','4','0'),('22','RefTemp','0','4','0'),('23','AveWallTemp','0','4','0'),('24','LiqViscosity','0','4','0'),
 ('25','VapViscosity','0','1','0'),('26','LiqDensity','0','4','0'),('27','VapDensity','0','1','0'),('28','LiqCp','0','4','0'),('29','VapCp','0','1','0'),
 ('30','LiqThermCond','0','4','0'),('31','VapThermCond','0','1','0'),('32','LatentHeat','0','1','0');
INSERT INTO MultiSettingCascadeCondenser VALUES
 ('0','HeatExchanger','1','2','1'),('1','Channel','1','2','1'),('2','Margin','1','2','1'),('3','TotalArea','1','2','1'),('4','HTC(A/R)','1','2','1'),
 ('5','HeatLoad','1','2','1'),('6','InletTemp','1','4','1'),('7','DewTemp','1','4','1'),('8','SuperHeating','0','2','0'),('9','Subcooling','0','2','0'),
 ('10','OutletTemp','1','4','1'),('11','MassFlowRate','1','4','1'),('12','LMTD','0','2','0'),('13','HeatFlux','0','2','0'),('14','SatPressure','0','4','0'),
 ('15','TotalDP','1','4','1'),('16','PortDP','0','4','0'),('17','PortVel','0','4','0'),('18','ChannelDP','0','4','0'),('19','ChannelVel','0','4','0'),
 ('20','FilmCoeff','0','4','0'),('21','RefTemp','0','4','0'),('22','AveWallTemp','0','4','0'),('23','LiqViscosity','0','4','0'),('24','VapViscosity','0','4','0'),
 ('25','LiqDensity','0','4','0'),('26','VapDensity','0','4','0'),('27','LiqCp','0','4','0'),('28','VapCp','0','4','0'),('29','LiqThermCond','0','4','0'),
 ('30','VapThermCond','0','4','0'),('31','LatentHeat','0','4','0');
COMMIT;
