-- UsersDatabase: remembered inputs of the X-range screen and personal data (Helper.GetUsersConnection()).
-- Build: sqlite3 UsersDatabase.db < UsersDatabase.sql
-- Save{group}{type}{slot} (SavingInputsValue.saveTableName): group from AppType ('' , ExtendedEx, External, Lorvelio,
-- Pre, Russia, OEM, Dorrevia, China, XB), type XB/XBXG/XG/XGC/XGS/TR, slot 1 duty, 2 options, 3 configuration, 4 2AC.
-- Values are only updated, so every item row exists with an empty value.
BEGIN;
CREATE TEMP TABLE k1 (Items TEXT);
INSERT INTO k1 VALUES ('Concentration1'),('Concentration2'),('FlowRate1'),('FlowRate2'),('FlowRateAC'),('Fluid1'),('Fluid2'),('HeatExchanger'),('HeatExchanger2'),('InletTemp1'),
 ('InletTemp2'),('IsMassFlowAC'),('isMassFlowAC'),('IsMassFlowRate1'),('IsMassFlowRate2'),('Language'),('Load'),('Margin'),('MaxDP1'),('MaxDP2'),
 ('MaxDPAC'),('Mode'),('OutletTemp1'),('OutletTemp2'),('PassNumber1'),('PassNumber2'),('PerformanceMode'),('Phase1'),('Phase2'),('PlateNumber'),
 ('PlateNumber2'),('Pressure1'),('Pressure2'),('Unit');
CREATE TEMP TABLE k2 (Items TEXT);
INSERT INTO k2 VALUES ('ApproveType'),('ConnectionSize'),('ConnectionType'),('DeliveryConcept'),('Fouling'),('GasketMaterial'),('IsCocurrent'),('IsParallel'),('MaxDesignPressure'),('MaxDesignPressure2'),
 ('MaxDesignTemp'),('MaxPortVelocity'),('MaxUnits'),('MinDesignTemp'),('PlateMaterial'),('PlateThickness'),('Pricelist'),('heightLimitation'),('isPlateThickness'),('isSizeLimitation'),
 ('widthLimitation');
CREATE TEMP TABLE k3 (Items TEXT);
INSERT INTO k3 VALUES ('CalcChType'),('HEX1Side1Ch1'),('HEX1Side1Ch2'),('HEX1Side1Pass1'),('HEX1Side1Pass2'),('HEX1Side1Type1'),('HEX1Side1Type2'),('HEX1Side2Ch1'),('HEX1Side2Ch2'),('HEX1Side2Pass1'),
 ('HEX1Side2Pass2'),('HEX1Side2Type1'),('HEX1Side2Type2'),('HEX2Side1Ch1'),('HEX2Side1Ch2'),('HEX2Side1Pass1'),('HEX2Side1Pass2'),('HEX2Side1Type1'),('HEX2Side1Type2'),('HEX2Side2Ch1'),
 ('HEX2Side2Ch2'),('HEX2Side2Pass1'),('HEX2Side2Pass2'),('HEX2Side2Type1'),('HEX2Side2Type2'),('HEX1Side2ype2'),('HEX2Side2ype2'),('HasBiggestConn'),('HasBiggestGap'),('One2passHEX'),
 ('OneChannelMore'),('Separated1passHex'),('isHasBiggestConn'),('isHasBiggestGap'),('isMixedAllowed'),('isNormalor2AC'),('isOneChannelMore'),('isStandard');
CREATE TEMP TABLE k4 (Items TEXT);
INSERT INTO k4 VALUES ('ACcalcMode'),('IsMassFlowRateCent'),('IsMassFlowRateCirc'),('Unit'),('centGin'),('centTin'),('circGin'),('circTin'),('hex1CmaxDP'),('hex1HmaxDP'),
 ('hex1SepMargin'),('hex2CmaxDP'),('hex2HmaxDP'),('hex2LoadPer'),('hex2SepMargin'),('isSeparatedDP'),('isSeparatedMargin');
CREATE TABLE SaveXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExtendedExXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExtendedExXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExtendedExXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExtendedExXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExtendedExXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExtendedExXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExtendedExXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExtendedExXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExtendedExXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExtendedExXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExtendedExXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExtendedExXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExtendedExXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExtendedExXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExtendedExXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExtendedExXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExtendedExXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExtendedExXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExtendedExXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExtendedExXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExtendedExTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExtendedExTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExtendedExTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExtendedExTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExternalXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExternalXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExternalXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExternalXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExternalXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExternalXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExternalXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExternalXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExternalXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExternalXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExternalXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExternalXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExternalXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExternalXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExternalXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExternalXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExternalXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExternalXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExternalXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExternalXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveExternalTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveExternalTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveExternalTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveExternalTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveLorvelioXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveLorvelioXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveLorvelioXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveLorvelioXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveLorvelioXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveLorvelioXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveLorvelioXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveLorvelioXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveLorvelioXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveLorvelioXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveLorvelioXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveLorvelioXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveLorvelioXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveLorvelioXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveLorvelioXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveLorvelioXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveLorvelioXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveLorvelioXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveLorvelioXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveLorvelioXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveLorvelioTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveLorvelioTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveLorvelioTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveLorvelioTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SavePreXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SavePreXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SavePreXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SavePreXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SavePreXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SavePreXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SavePreXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SavePreXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SavePreXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SavePreXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SavePreXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SavePreXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SavePreXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SavePreXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SavePreXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SavePreXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SavePreXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SavePreXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SavePreXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SavePreXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SavePreTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SavePreTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SavePreTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SavePreTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveRussiaXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveRussiaXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveRussiaXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveRussiaXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveRussiaXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveRussiaXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveRussiaXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveRussiaXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveRussiaXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveRussiaXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveRussiaXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveRussiaXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveRussiaXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveRussiaXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveRussiaXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveRussiaXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveRussiaXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveRussiaXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveRussiaXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveRussiaXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveRussiaTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveRussiaTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveRussiaTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveRussiaTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveOEMXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveOEMXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveOEMXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveOEMXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveOEMXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveOEMXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveOEMXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveOEMXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveOEMXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveOEMXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveOEMXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveOEMXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveOEMXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveOEMXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveOEMXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveOEMXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveOEMXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveOEMXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveOEMXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveOEMXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveOEMTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveOEMTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveOEMTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveOEMTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveDorreviaXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveDorreviaXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveDorreviaXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveDorreviaXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveDorreviaXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveDorreviaXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveDorreviaXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveDorreviaXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveDorreviaXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveDorreviaXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveDorreviaXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveDorreviaXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveDorreviaXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveDorreviaXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveDorreviaXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveDorreviaXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveDorreviaXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveDorreviaXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveDorreviaXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveDorreviaXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveDorreviaTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveDorreviaTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveDorreviaTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveDorreviaTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveChinaXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveChinaXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveChinaXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveChinaXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveChinaXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveChinaXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveChinaXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveChinaXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveChinaXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveChinaXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveChinaXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveChinaXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveChinaXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveChinaXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveChinaXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveChinaXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveChinaXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveChinaXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveChinaXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveChinaXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveChinaTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveChinaTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveChinaTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveChinaTR4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXBXB1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXBXB2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXBXB3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXBXB4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXBXBXG1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXBXBXG2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXBXBXG3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXBXBXG4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXBXGC1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXBXGC2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXBXGC3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXBXGC4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXBXGS1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXBXGS2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXBXGS3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXBXGS4 AS SELECT Items, '' AS Value FROM k4;
CREATE TABLE SaveXBTR1 AS SELECT Items, '' AS Value FROM k1; CREATE TABLE SaveXBTR2 AS SELECT Items, '' AS Value FROM k2;
CREATE TABLE SaveXBTR3 AS SELECT Items, '' AS Value FROM k3; CREATE TABLE SaveXBTR4 AS SELECT Items, '' AS Value FROM k4;
-- Seeds PersonalSettings.xml on first use (read with select *: column 0 name, column 1 value).
CREATE TABLE PersonalSettings (Name TEXT, Value TEXT);
INSERT INTO PersonalSettings VALUES ('GivenName',''),('Surname',''),('Initial',''),('Title',''),('CompanyName',''),
 ('Department',''),('Address',''),('AddressOpt',''),('VisitAdd',''),('ZipCode',''),('City',''),('Country',''),('Region',''),
 ('Phone',''),('Fax',''),('Email',''),('Language','');
COMMIT;
