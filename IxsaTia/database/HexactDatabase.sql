-- HexactDatabase: products, plates, costing, fluids and units read through Helper.GetConnection().
-- Build: sqlite3 HexactDatabase.db < HexactDatabase.sql
-- Lengths in mm, areas in m2, channel volumes in L, weights in kg, prices in EUR, pressures in bar(g).
PRAGMA foreign_keys=OFF;
BEGIN;

-- ---------------------------------------------------------------- applications
-- AppName = what DENListQuery.getAppType returns; AppID 5 also lists the DCS plates of MPHEList/BPHEList.
CREATE TABLE DENApp (AppID INTEGER, AppName TEXT);
INSERT INTO DENApp VALUES (1,'X External'),(2,'X China'),(3,'X OEM'),(4,'X Russia'),(5,'X Dorrevia'),
 (6,'X Traco'),(6,'X Lorvelio'),(7,'X XB'),(8,'X ExtendedEx'),(9,'Pre Released');

-- ---------------------------------------------------------------- product filter tables
CREATE TABLE STXBFilter (ProductName TEXT, PlateType TEXT, DorreviaCode TEXT, PNPass1 INTEGER, PNPass2 INTEGER,
 LPN INTEGER, HPN INTEGER, MaxOpress INTEGER, MaxOpress2 INTEGER, HexMaxOpress INTEGER, MaxOtemp REAL, MinOtemp REAL,
 ConType TEXT, ConSize TEXT, ConLength REAL, PlateMaterial TEXT, PlateThickness REAL, GasketMaterial TEXT,
 GasketAttachment TEXT, ApproveType TEXT, DEConcept TEXT, Cost REAL, iseQProduct INTEGER, isHexProduct INTEGER,
 AppID TEXT, SequenceNo INTEGER, ProducingArea TEXT, FrameMaterial TEXT, PackingType TEXT, wPrice INTEGER,
 wBOM INTEGER, InsulationCode TEXT, InsulationG REAL, InsulationH REAL, InsulationI TEXT, InsulationJ REAL, Weight REAL);
CREATE TABLE STXGFilter AS SELECT * FROM STXBFilter WHERE 0;
CREATE TABLE STXGCFilter AS SELECT * FROM STXBFilter WHERE 0;
CREATE TABLE STXGSFilter AS SELECT * FROM STXBFilter WHERE 0;
CREATE TABLE STTRFilter AS SELECT * FROM STXBFilter WHERE 0;
CREATE TABLE KamnikXGFilter AS SELECT * FROM STXBFilter WHERE 0;
CREATE TABLE KamnikXGSFilter AS SELECT * FROM STXBFilter WHERE 0;
CREATE TABLE AnshanXGFilter AS SELECT * FROM STXBFilter WHERE 0;
CREATE TABLE AnshanXGSFilter AS SELECT * FROM STXBFilter WHERE 0;

-- Standard brazed XB: one row per plate pack (name, plates pass 1/2, LH plates L/H, code, connection).
WITH p(n,t,p1,p2,l,h,code,cs,cl,seq,c0,c1) AS (VALUES
 ('XB51H-1','XB51',10,0,0,0,'004B1101','G 1 1/4',25,1,120,5.5),('XB51H-1','XB51',20,0,0,0,'004B1102','G 1 1/4',25,1,120,5.5),
 ('XB51H-1','XB51',30,0,0,0,'004B1103','G 1 1/4',25,1,120,5.5),('XB51H-1','XB51',40,0,0,0,'004B1104','G 1 1/4',25,1,120,5.5),
 ('XB51H-1','XB51',60,0,0,0,'004B1105','G 1 1/4',25,1,120,5.5),('XB51H-1','XB51',80,0,0,0,'004B1106','G 1 1/4',25,1,120,5.5),
 ('XB51H-2','XB51',10,10,0,0,'004B1201','G 1 1/4',25,1,135,5.5),('XB51H-2','XB51',20,20,0,0,'004B1202','G 1 1/4',25,1,135,5.5),
 ('XB51H-2','XB51',30,30,0,0,'004B1203','G 1 1/4',25,1,135,5.5),
 ('XB51L-1','XB51',20,0,0,0,'004B1301','G 1 1/4',25,1,120,5.5),('XB51L-1','XB51',40,0,0,0,'004B1302','G 1 1/4',25,1,120,5.5),
 ('XB51L-1','XB51',60,0,0,0,'004B1303','G 1 1/4',25,1,120,5.5),
 ('XB51LH-1','XB51',20,0,10,10,'004B1401','G 1 1/4',25,1,125,5.5),('XB51LH-1','XB51',40,0,20,20,'004B1402','G 1 1/4',25,1,125,5.5),
 ('XB51LH-1','XB51',60,0,30,30,'004B1403','G 1 1/4',25,1,125,5.5),
 ('XB37H-1','XB37',10,0,0,0,'004B0701','G 1',20,1,70,3.2),('XB37H-1','XB37',20,0,0,0,'004B0702','G 1',20,1,70,3.2),
 ('XB37H-1','XB37',30,0,0,0,'004B0703','G 1',20,1,70,3.2),('XB37H-1','XB37',20,0,0,0,'004B0712','G 1 1/4',25,2,76,3.2),
 ('XB37H-1','XB37',30,0,0,0,'004B0713','G 1 1/4',25,2,76,3.2),('XB37H-1','XB37',10,0,0,0,'004B0721','G 1',50,3,78,3.2),
 ('XB37H-1','XB37',20,0,0,0,'004B0722','G 1',50,3,78,3.2),('XB37H-1','XB37',30,0,0,0,'004B0723','G 1',50,3,78,3.2))
INSERT INTO STXBFilter SELECT n,t,code,p1,p2,l,h,30,30,30,180,-10,'Thread',cs,cl,'EN1.4401(AISI316)',0.4,'','','PED','A',
 round(c0+c1*(p1+p2),2),1,1,';1;2;3;4;5;6;7;8;9;',seq,'','','',1,0,'004B0500',60,30,'40',20,NULL FROM p;
-- Pre-released XB51 with X channels (the gap of one side can be made bigger), 20 and 40 plates.
INSERT INTO STXBFilter SELECT 'XB51X-1',PlateType,replace(DorreviaCode,'004B11','004B15'),PNPass1,PNPass2,LPN,HPN,MaxOpress,
 MaxOpress2,HexMaxOpress,MaxOtemp,MinOtemp,ConType,ConSize,ConLength,PlateMaterial,PlateThickness,GasketMaterial,GasketAttachment,
 ApproveType,DEConcept,Cost,iseQProduct,isHexProduct,';9;',SequenceNo,ProducingArea,FrameMaterial,PackingType,wPrice,wBOM,
 InsulationCode,InsulationG,InsulationH,InsulationI,InsulationJ,Weight FROM STXBFilter WHERE ProductName='XB51H-1' AND PNPass1 IN (20,40);

-- Standard gasketed XG, TR (same plates, TR names) and XGS; XGC is always standard (Weight read from STXGCFilter).
WITH p(n,t,p1,p2,code,cs,c0,c1) AS (VALUES
 ('XG10H-1','XG10',20,0,'004L1101','DN 50',900,14),('XG10H-1','XG10',40,0,'004L1102','DN 50',900,14),
 ('XG10H-1','XG10',60,0,'004L1103','DN 50',900,14),('XG10H-2','XG10',20,20,'004L1201','DN 50',980,14),
 ('XG10H-2','XG10',30,30,'004L1202','DN 50',980,14),('XG10L-1','XG10',20,0,'004L1301','DN 50',900,14),
 ('XG10L-1','XG10',40,0,'004L1302','DN 50',900,14))
INSERT INTO STXGFilter SELECT n,t,code,p1,p2,0,0,16,16,16,110,-10,'Flange unlined',cs,0,'EN1.4401(AISI316)',0.5,'NBR','Clip',
 'PED','A',round(c0+c1*(p1+p2),2),1,1,';1;2;3;4;5;6;7;8;9;',1,'','ST','Pallet',1,1,'004L0500',80,40,'60',30,NULL FROM p;
INSERT INTO STTRFilter SELECT replace(ProductName,'XG','TR'),replace(PlateType,'XG','TR'),replace(DorreviaCode,'004L','004T'),
 PNPass1,PNPass2,LPN,HPN,MaxOpress,MaxOpress2,HexMaxOpress,MaxOtemp,MinOtemp,ConType,ConSize,ConLength,PlateMaterial,
 PlateThickness,GasketMaterial,GasketAttachment,ApproveType,DEConcept,Cost,iseQProduct,isHexProduct,AppID,SequenceNo,
 ProducingArea,FrameMaterial,PackingType,wPrice,wBOM,InsulationCode,InsulationG,InsulationH,InsulationI,InsulationJ,Weight
 FROM STXGFilter;
WITH p(p1,code) AS (VALUES (10,'004C1101'),(20,'004C1102'),(30,'004C1103'),(40,'004C1104'),(60,'004C1105'))
INSERT INTO STXGCFilter SELECT 'XGC10H-1','XGC10',code,p1,0,0,0,25,25,25,150,-25,'Flange unlined','DN 50',0,
 'EN1.4401(AISI316)',0.5,'EPDM','Clip','PED','A',round(850+16*p1,2),1,1,';1;2;3;4;5;6;7;8;9;',1,'','','',1,0,
 '004C0500',70,35,'50',25,round(95+2.1*p1,1) FROM p;
WITH p(n,p1,p2,code) AS (VALUES ('XGS90H-1',50,0,'004S1101'),('XGS90H-1',100,0,'004S1102'),('XGS90H-2',50,50,'004S1201'))
INSERT INTO STXGSFilter SELECT n,'XGS90',code,p1,p2,0,0,16,16,16,150,-25,'Flange unlined','DN 200',0,'EN1.4401(AISI316)',0.5,
 'EPDM','Glue','PED','A',round(6800+95*(p1+p2),2),1,1,';2;5;9;',1,'Anshan','ST','Box',1,1,'004S0500',200,100,'150',80,NULL FROM p;

-- Plant (tailor-made) gasketed products: one row per option combination, no plate count.
WITH n(n,t,seq) AS (VALUES ('XG10H-1','XG10',1),('XG10H-2','XG10',1),('XG10L-1','XG10',1),('XG10L-2','XG10',1),
  ('XGM032H-1','XGM032',1),('XGM032H-2','XGM032',1)),
 o(pr,pm,gm,tmax,tmin) AS (VALUES (10,'EN1.4401(AISI316)','NBR',110,-10),(16,'EN1.4401(AISI316)','NBR',110,-10),
  (16,'EN1.4401(AISI316)','EPDM',150,-25),(16,'EN1.4301(AISI304)','EPDM',150,-25))
INSERT INTO KamnikXGFilter (ProductName,PlateType,MaxOpress,MaxOpress2,HexMaxOpress,MaxOtemp,MinOtemp,ConType,ConSize,
 PlateMaterial,PlateThickness,GasketMaterial,GasketAttachment,ApproveType,DEConcept,AppID,SequenceNo,ProducingArea,
 FrameMaterial,PackingType,wPrice,wBOM)
 SELECT n,t,pr,pr,pr,tmax,tmin,'Flange unlined',CASE WHEN t='XGM032' THEN 'DN 32' ELSE 'DN 50' END,pm,0.5,gm,'Clip','PED','A',
 ';1;3;4;5;6;8;9;',seq,'','ST','Pallet',1,1 FROM n,o;
INSERT INTO AnshanXGFilter SELECT * FROM KamnikXGFilter WHERE PlateType='XG10';
UPDATE AnshanXGFilter SET ProducingArea='Anshan', AppID=';2;5;9;';
WITH n(n) AS (VALUES ('XGS90H-1'),('XGS90H-2')), o(pr,gm,tmax,tmin) AS (VALUES (10,'NBR',110,-10),(16,'EPDM',150,-25))
INSERT INTO AnshanXGSFilter (ProductName,PlateType,MaxOpress,MaxOpress2,HexMaxOpress,MaxOtemp,MinOtemp,ConType,ConSize,
 PlateMaterial,PlateThickness,GasketMaterial,GasketAttachment,ApproveType,DEConcept,AppID,SequenceNo,ProducingArea,
 FrameMaterial,PackingType,wPrice,wBOM)
 SELECT n,'XGS90',pr,pr,pr,tmax,tmin,'Flange unlined','DN 200','EN1.4401(AISI316)',0.5,gm,'Glue','PED','A',';2;5;9;',1,
 'Anshan','ST','Box',1,1 FROM n,o;
INSERT INTO KamnikXGSFilter SELECT * FROM AnshanXGSFilter;
UPDATE KamnikXGSFilter SET AppID=';1;3;4;5;8;';

-- Standard products per application (all applications see all standard products).
CREATE TABLE HEXRangeCodeNumber (AppID INTEGER, DorreviaCode TEXT, ProductName TEXT);
INSERT INTO HEXRangeCodeNumber SELECT DISTINCT a.AppID, f.DorreviaCode, f.ProductName FROM DENApp a,
 (SELECT DorreviaCode, ProductName FROM STXBFilter UNION SELECT DorreviaCode, ProductName FROM STXGFilter
  UNION SELECT DorreviaCode, ProductName FROM STXGCFilter UNION SELECT DorreviaCode, ProductName FROM STTRFilter
  UNION SELECT DorreviaCode, ProductName FROM STXGSFilter) f;

-- Allowed pressure / frame / thickness per product, plant and plate range Minpn..Maxpn (checkResultsinPNrange,
-- getPlateNumberMaxMin).
CREATE TABLE tmMaxMin (ProductName TEXT, Minpn INTEGER, Maxpn INTEGER, Plant TEXT, MaxOpress INTEGER, FrameMaterial TEXT,
 PlateThickness REAL);
INSERT INTO tmMaxMin SELECT DISTINCT ProductName, 4, 150, 'Kamnik', MaxOpress, '', PlateThickness FROM STXBFilter;
INSERT INTO tmMaxMin SELECT DISTINCT ProductName, 3, 300, 'Kamnik', MaxOpress, FrameMaterial, PlateThickness FROM
 (SELECT * FROM STXGFilter UNION ALL SELECT * FROM STXGCFilter UNION ALL SELECT * FROM KamnikXGFilter UNION ALL SELECT * FROM KamnikXGSFilter);
INSERT INTO tmMaxMin SELECT DISTINCT ProductName, 3, 400, 'Anshan', MaxOpress, FrameMaterial, PlateThickness FROM
 (SELECT * FROM AnshanXGFilter UNION ALL SELECT * FROM AnshanXGSFilter UNION ALL SELECT * FROM STXGSFilter);
-- Asymmetric XG10 (H channels in the first group, L in the second): rated and built as the two-pass XG10.
INSERT INTO tmMaxMin SELECT 'XG10HL-2',Minpn,Maxpn,Plant,MaxOpress,FrameMaterial,PlateThickness FROM tmMaxMin WHERE ProductName='XG10H-2';

-- ---------------------------------------------------------------- characteristics (PlateCode = rating-engine plate id)
CREATE TABLE XBCharacteristicsInfo (ProductName TEXT, PlateType TEXT, PlateCode TEXT, PicName TEXT, PlateThickness REAL,
 PNMinRef INTEGER, PNMaxRef INTEGER, isFishBone INTEGER, Area REAL, Height REAL, Width REAL, ProfileHeight REAL,
 ConnerRadius REAL, portDia1 REAL, portDia2 REAL, Vol1 REAL, Vol2 REAL, W0 REAL, W1 REAL, DimensionA REAL, DimensionB REAL,
 DimensionC TEXT, DimensionD REAL, DimensionE REAL, DimensionE0 REAL, DimensionE1 REAL, DimensionF REAL, DimensionG REAL,
 DimensionH REAL, DimensionH0 REAL, DimensionH1 REAL, DimensionLmax TEXT, ProductType TEXT);
CREATE TABLE XGCCharacteristicsInfo AS SELECT * FROM XBCharacteristicsInfo WHERE 0;
CREATE TABLE TRCharacteristicsInfo AS SELECT * FROM XBCharacteristicsInfo WHERE 0;
CREATE TABLE XGCharacteristicsInfo AS SELECT * FROM XBCharacteristicsInfo WHERE 0;
CREATE TABLE KamnikXGCharacteristicsInfo AS SELECT * FROM XBCharacteristicsInfo WHERE 0;
CREATE TABLE AnshanXGCharacteristicsInfo AS SELECT * FROM XBCharacteristicsInfo WHERE 0;
INSERT INTO XBCharacteristicsInfo VALUES
 ('XB51H-1','XB51','XB51','XB51',NULL,4,150,0,0.05,526,119,2.0,10,33,33,0.09,0.09,1.3,0.11,470,119,'76',63,0,10,2.4,25,0,0,0,0,'380','XB51-1'),
 ('XB51H-2','XB51','XB51','XB51',NULL,4,150,0,0.05,526,119,2.0,10,33,33,0.09,0.09,1.4,0.11,470,119,'76',63,0,12,2.4,25,0,0,0,0,'380','XB51-2'),
 ('XB51L-1','XB51','XB51','XB51',NULL,4,150,0,0.05,526,119,2.0,10,33,33,0.09,0.09,1.3,0.11,470,119,'76',63,0,10,2.4,25,0,0,0,0,'380','XB51-1'),
 ('XB51LH-1','XB51','XB51','XB51',NULL,4,150,0,0.05,526,119,2.0,10,33,33,0.09,0.09,1.3,0.11,470,119,'76',63,0,10,2.4,25,0,0,0,0,'380','XB51-1'),
 ('XB51X-1','XB51','XB51','XB51',NULL,4,150,0,0.05,526,119,2.0,10,33,33,0.09,0.09,1.3,0.11,470,119,'76',63,0,10,2.4,25,0,0,0,0,'380','XB51-1'),
 ('XB37H-1','XB37','XB37','XB37',NULL,4,100,0,0.037,377,119,2.0,10,27,27,0.06,0.06,0.9,0.08,320,119,'76',63,0,9,2.4,20,0,0,0,0,'260','XB37-1');
INSERT INTO KamnikXGCharacteristicsInfo VALUES
 ('XG10H-1','XG10','XG10','XG10',NULL,3,300,0,0.10,720,240,2.6,0,52,52,0.25,0.25,95,1.1,3.1,240,'140',480,120,60,3.1,90,55,480,450,3.1,'1200','XG10-F1'),
 ('XG10H-2','XG10','XG10','XG10',NULL,4,300,0,0.10,720,240,2.6,0,52,52,0.25,0.25,105,1.1,3.1,240,'140',480,120,60,3.1,90,55,480,450,3.1,'1200','XG10-F2'),
 ('XG10L-1','XG10','XG10','XG10',NULL,3,300,0,0.10,720,240,2.6,0,52,52,0.25,0.25,95,1.1,3.1,240,'140',480,120,60,3.1,90,55,480,450,3.1,'1200','XG10-F1'),
 ('XG10L-2','XG10','XG10','XG10',NULL,4,300,0,0.10,720,240,2.6,0,52,52,0.25,0.25,105,1.1,3.1,240,'140',480,120,60,3.1,90,55,480,450,3.1,'1200','XG10-F2'),
 ('XG10HL-2','XG10','XG10','XG10',NULL,4,300,0,0.10,720,240,2.6,0,52,52,0.25,0.25,105,1.1,3.1,240,'140',480,120,60,3.1,90,55,480,450,3.1,'1200','XG10-F2'),
 ('XGM032H-1','XGM032','XGM032','XGM032',NULL,3,120,0,0.032,380,140,2.3,0,32,32,0.07,0.07,28,0.4,2.8,140,'90',260,70,45,2.8,60,35,260,300,2.8,'600','XGM032-F1'),
 ('XGM032H-2','XGM032','XGM032','XGM032',NULL,4,120,0,0.032,380,140,2.3,0,32,32,0.07,0.07,32,0.4,2.8,140,'90',260,70,45,2.8,60,35,260,300,2.8,'600','XGM032-F2'),
 ('XGS90H-1','XGS90','XGS90','XGS90',NULL,3,400,0,0.90,2050,780,3.5,0,200,200,2.6,2.6,1450,9.5,4.0,780,'420',1650,480,150,4.2,250,180,1650,1200,4.0,'3500','XGS90-F1'),
 ('XGS90H-2','XGS90','XGS90','XGS90',NULL,4,400,0,0.90,2050,780,3.5,0,200,200,2.6,2.6,1550,9.5,4.0,780,'420',1650,480,150,4.2,250,180,1650,1200,4.0,'3500','XGS90-F2');
-- TR products are the XG10 plates under TR names; both spellings are looked up.
INSERT INTO TRCharacteristicsInfo SELECT * FROM KamnikXGCharacteristicsInfo WHERE PlateType='XG10';
UPDATE TRCharacteristicsInfo SET ProductName=replace(ProductName,'XG','TR'),PlateType=replace(PlateType,'XG','TR'),
 ProductType=replace(ProductType,'XG','TR');
INSERT INTO KamnikXGCharacteristicsInfo SELECT * FROM TRCharacteristicsInfo;
INSERT INTO TRCharacteristicsInfo SELECT * FROM KamnikXGCharacteristicsInfo WHERE PlateType='XG10';
INSERT INTO AnshanXGCharacteristicsInfo SELECT * FROM KamnikXGCharacteristicsInfo;
INSERT INTO XGCharacteristicsInfo SELECT * FROM KamnikXGCharacteristicsInfo;
INSERT INTO XGCCharacteristicsInfo VALUES
 ('XGC10H-1','XGC10','XGC10','XGC10',NULL,4,100,0,0.10,690,250,2.4,0,50,50,0.22,0.22,80,1.0,2.9,250,'120',470,110,55,3.0,85,50,470,400,2.9,'900','XGC10-A');
-- Plate length (Height) and Width in m, as the technical data show them and the size limits compare them.
UPDATE XBCharacteristicsInfo SET Height=Height/1000.0,Width=Width/1000.0; UPDATE XGCCharacteristicsInfo SET Height=Height/1000.0,Width=Width/1000.0;
UPDATE TRCharacteristicsInfo SET Height=Height/1000.0,Width=Width/1000.0; UPDATE XGCharacteristicsInfo SET Height=Height/1000.0,Width=Width/1000.0;
UPDATE KamnikXGCharacteristicsInfo SET Height=Height/1000.0,Width=Width/1000.0; UPDATE AnshanXGCharacteristicsInfo SET Height=Height/1000.0,Width=Width/1000.0;

-- ---------------------------------------------------------------- accessories
CREATE TABLE XBAccessoriesList (ProductName TEXT, PNMin INTEGER, PNMax INTEGER, PNPass1 INTEGER, PNPass2 INTEGER,
 ProductType TEXT, Accessories TEXT, GPL REAL, ConnSize TEXT, MaxOpress TEXT, English TEXT, Chinese TEXT, Russian TEXT,
 Polish TEXT, Hungarian TEXT, German TEXT, French TEXT, Italian TEXT, Spanish TEXT, Portuguese TEXT, Korean TEXT,
 Japanese TEXT, Lithuanian TEXT, Ukrainian TEXT, Serbian TEXT);
CREATE TABLE XGAccessoriesList AS SELECT * FROM XBAccessoriesList WHERE 0;
CREATE TABLE XGCAccessoriesList AS SELECT * FROM XBAccessoriesList WHERE 0;
CREATE TABLE XGSAccessoriesList AS SELECT * FROM XBAccessoriesList WHERE 0;
WITH a(code,gpl,txt) AS (VALUES ('004B0501',38,'Insulation PU foam'),('004B0502',12,'Mounting bracket')),
 p(n,ty) AS (SELECT DISTINCT ProductName, substr(ProductName,1,4)||'-'||substr(ProductName,length(ProductName)) FROM STXBFilter)
INSERT INTO XBAccessoriesList (ProductName,PNMin,PNMax,ProductType,Accessories,GPL,ConnSize,MaxOpress,English)
 SELECT n,4,150,ty,code,gpl,'G 1;G 1 1/4','30/30',txt||' '||substr(n,1,4) FROM p,a;
INSERT INTO XGAccessoriesList (ProductName,PNMin,PNMax,PNPass1,PNPass2,ProductType,Accessories,GPL,English)
 SELECT ProductName,PNPass1+PNPass2,PNPass1+PNPass2,PNPass1,PNPass2,replace(ProductName,'-','-F'),'004L0501',140,
 'Insulation cover '||PlateType FROM STXGFilter;
INSERT INTO XGAccessoriesList (ProductName,PNMin,PNMax,PNPass1,PNPass2,ProductType,Accessories,GPL,English)
 SELECT DISTINCT ProductName,3,300,0,0,'','004L0502',95,'Foundation bracket '||PlateType FROM KamnikXGFilter;
INSERT INTO XGCAccessoriesList (ProductName,PNMin,PNMax,ProductType,Accessories,GPL,English)
 VALUES ('XGC10H-1',4,100,'XGC10-A','004C0501',120,'Insulation cover XGC10');
INSERT INTO XGSAccessoriesList (ProductName,PNMin,PNMax,ProductType,Accessories,GPL,English)
 VALUES ('XGS90H-1',3,400,'XGS90-F1','004S0501',650,'Insulation cover XGS90'),('XGS90H-2',4,400,'XGS90-F2','004S0501',650,'Insulation cover XGS90');
UPDATE XBAccessoriesList SET Chinese=English,Russian=English,Polish=English,Hungarian=English,German=English,French=English,
 Italian=English,Spanish=English,Portuguese=English,Korean=English,Japanese=English,Lithuanian=English,Ukrainian=English,Serbian=English;
UPDATE XGAccessoriesList SET Chinese=English,Russian=English,Polish=English,Hungarian=English,German=English,French=English,
 Italian=English,Spanish=English,Portuguese=English,Korean=English,Japanese=English,Lithuanian=English,Ukrainian=English,Serbian=English;
UPDATE XGCAccessoriesList SET Chinese=English,Russian=English,Polish=English,Hungarian=English,German=English,French=English,
 Italian=English,Spanish=English,Portuguese=English,Korean=English,Japanese=English,Lithuanian=English,Ukrainian=English,Serbian=English;
UPDATE XGSAccessoriesList SET Chinese=English,Russian=English,Polish=English,Hungarian=English,German=English,French=English,
 Italian=English,Spanish=English,Portuguese=English,Korean=English,Japanese=English,Lithuanian=English,Ukrainian=English,Serbian=English;

-- ---------------------------------------------------------------- components, BOM, factors, routing (tailor-made costing)
-- Row order matters: the plate-cost queries read GPLs in insert order (4-hole, [plate+gasket], blind/2-hole, frame, gasket).
CREATE TABLE KamnikComponentInfo (CodeNumber TEXT, Category TEXT, ProductType TEXT, English TEXT, Channel TEXT,
 PlateMaterial TEXT, PlateThickness REAL, GasketMaterial TEXT, GasketAttachment TEXT, FrameMaterial TEXT,
 DesignPressure TEXT, PassNum TEXT, ConType TEXT, ConSize TEXT, FrameMinPN INTEGER, FrameMaxPN INTEGER,
 FrameMinPN2 INTEGER, FrameMaxPN2 INTEGER, GPL REAL, PalletPrice REAL, BoxPrice REAL, DimensionA REAL, DimensionL REAL,
 Weigth REAL, DEConcept TEXT, Chinese TEXT, Russian TEXT, Polish TEXT, Hungarian TEXT, German TEXT, French TEXT,
 Italian TEXT, Spanish TEXT, Portuguese TEXT, Korean TEXT, Japanese TEXT, Lithuanian TEXT, Ukrainian TEXT, Serbian TEXT);
CREATE TABLE AnshanComponentInfo AS SELECT * FROM KamnikComponentInfo WHERE 0;
-- plates: type x channel x material x punch
WITH t(t,ch,code) AS (VALUES ('XG10','H','10H'),('XG10','L','10L'),('XGM032','H','32H')),
 m(pm,mc,f) AS (VALUES ('EN1.4401(AISI316)','6',1.0),('EN1.4301(AISI304)','4',0.85)),
 k(k,e,g,ord) AS (VALUES ('1','PLATE 4HOLE',1.0,1),('2','Plate+Gasket',1.12,2),('3','PLATE BLIND',0.9,3),
  ('4','PLATE 2HOLE1',0.95,4),('5','PLATE 2HOLE2',0.95,5))
INSERT INTO KamnikComponentInfo (CodeNumber,Category,ProductType,English,Channel,PlateMaterial,PlateThickness,GasketMaterial,
 GasketAttachment,FrameMaterial,DesignPressure,PassNum,ConType,ConSize,FrameMinPN,FrameMaxPN,FrameMinPN2,FrameMaxPN2,GPL,
 DimensionA,Weigth,DEConcept)
 SELECT '004P'||code||mc||k,'Plate',t||ch,t||ch||' '||e,ch,pm,0.5,'','','','','','','',0,0,0,0,
 round(CASE t WHEN 'XG10' THEN 21 ELSE 9 END*f*g,2),CASE t WHEN 'XG10' THEN 3.1 ELSE 2.8 END,CASE t WHEN 'XG10' THEN 1.1 ELSE 0.4 END,'A'
 FROM t,m,k WHERE NOT (t='XG10' AND k='2') ORDER BY t,ch,pm,ord;
INSERT INTO KamnikComponentInfo (CodeNumber,Category,ProductType,English,Channel,PlateMaterial,PlateThickness,GasketMaterial,
 GasketAttachment,FrameMaterial,DesignPressure,PassNum,ConType,ConSize,FrameMinPN,FrameMaxPN,FrameMinPN2,FrameMaxPN2,GPL,
 PalletPrice,BoxPrice,DimensionA,DimensionL,Weigth,DEConcept) VALUES
 ('004F1010','Frame','XG10','FRAME XG10 PN10','Auto','','Auto','','','ST','10','Auto','Auto','Auto',3,300,0,0,980,60,45,0,1250,190,'A'),
 ('004F1016','Frame','XG10','FRAME XG10 PN16','Auto','','Auto','','','ST','16','Auto','Auto','Auto',3,300,0,0,1150,60,45,0,1250,220,'A'),
 ('004F3210','Frame','XGM032','FRAME XGM032 PN10','Auto','','Auto','','','ST','10','Auto','Auto','Auto',3,120,0,0,420,35,25,0,650,55,'A'),
 ('004F3216','Frame','XGM032','FRAME XGM032 PN16','Auto','','Auto','','','ST','16','Auto','Auto','Auto',3,120,0,0,480,35,25,0,650,62,'A'),
 ('004G1001','Gasket','XG10','GASKET XG10 NBR CLIP','Auto','','','NBR','Clip','','','','','',0,0,0,0,4.6,0,0,0.5,0,0.12,'A'),
 ('004G1002','Gasket','XG10','GASKET XG10 EPDM CLIP','Auto','','','EPDM','Clip','','','','','',0,0,0,0,5.2,0,0,0.5,0,0.12,'A'),
 ('004G3201','Gasket','XGM032','GASKET XGM032 NBR CLIP','Auto','','','NBR','Clip','','','','','',0,0,0,0,2.1,0,0,0.5,0,0.05,'A'),
 ('004G3202','Gasket','XGM032','GASKET XGM032 EPDM CLIP','Auto','','','EPDM','Clip','','','','','',0,0,0,0,2.4,0,0,0.5,0,0.05,'A'),
 ('004K1001','Connection','XG10','CONNECTION DN50 FLANGE 1PASS','','','','','','','Auto','1pass','Flange unlined','DN 50',0,0,0,0,38,0,0,0,0,2.5,'A'),
 ('004K1002','Connection','XG10','CONNECTION DN50 FLANGE 2PASS','','','','','','','Auto','2pass','Flange unlined','DN 50',0,0,0,0,38,0,0,0,0,2.5,'A'),
 ('004K3201','Connection','XGM032','CONNECTION DN32 FLANGE 1PASS','','','','','','','Auto','1pass','Flange unlined','DN 32',0,0,0,0,22,0,0,0,0,1.4,'A'),
 ('004K3202','Connection','XGM032','CONNECTION DN32 FLANGE 2PASS','','','','','','','Auto','2pass','Flange unlined','DN 32',0,0,0,0,22,0,0,0,0,1.4,'A'),
 ('004L0101','Label','','COVER PLUG','','','','','','','','','','',0,0,0,0,1.2,0,0,0,0,0.02,'A'),
 ('004L0102','Label','','PAPER LABEL','','','','','','','','','','',0,0,0,0,0.3,0,0,0,0,0,'A'),
 ('004L0103','Label','','TEST LABEL','','','','','','','','','','',0,0,0,0,0.3,0,0,0,0,0,'A'),
 ('004L0104','Label','','NAME PLATE HE DATA','','','','','','','','','','',0,0,0,0,2.5,0,0,0,0,0.05,'A'),
 ('004L0105','Label','','MANUAL','','','','','','','','','','',0,0,0,0,1.8,0,0,0,0,0.1,'A'),
 ('004L0106','Label','','PALLET','','','','','','','','','','',0,0,0,0,18,0,0,0,0,15,'A');
UPDATE KamnikComponentInfo SET Chinese=English,Russian=English,Polish=English,Hungarian=English,German=English,French=English,
 Italian=English,Spanish=English,Portuguese=English,Korean=English,Japanese=English,Lithuanian=English,Ukrainian=English,Serbian=English;
-- Anshan builds XG10 (X China) and XGS90.
INSERT INTO AnshanComponentInfo SELECT * FROM KamnikComponentInfo WHERE ProductType LIKE 'XG10%';
WITH c(ch) AS (VALUES ('H'),('L')),
 k(k,e,g) AS (VALUES ('1','PLATE 4HOLE',1.0),('3','PLATE BLIND',0.9),('4','PLATE 2HOLE1',0.95),('5','PLATE 2HOLE2',0.95))
INSERT INTO AnshanComponentInfo (CodeNumber,Category,ProductType,English,Channel,PlateMaterial,PlateThickness,GasketMaterial,
 GasketAttachment,FrameMaterial,DesignPressure,PassNum,ConType,ConSize,FrameMinPN,FrameMaxPN,FrameMinPN2,FrameMaxPN2,GPL,
 DimensionA,Weigth,DEConcept)
 SELECT '004P90'||ch||'6'||k,'Plate','XGS90'||ch,'XGS90'||ch||' '||e,ch,'EN1.4401(AISI316)',0.5,'','','','','','','',0,0,0,0,round(145*g,2),4.2,9.5,'A' FROM c,k;
INSERT INTO AnshanComponentInfo (CodeNumber,Category,ProductType,English,Channel,PlateMaterial,PlateThickness,GasketMaterial,
 GasketAttachment,FrameMaterial,DesignPressure,PassNum,ConType,ConSize,FrameMinPN,FrameMaxPN,FrameMinPN2,FrameMaxPN2,GPL,
 PalletPrice,BoxPrice,DimensionA,DimensionL,Weigth,DEConcept) VALUES
 ('004F9010','Frame','XGS90','FRAME XGS90 PN10','Auto','','Auto','','','ST','10','Auto','Auto','Auto',3,400,0,0,8800,0,420,0,3600,2600,'A'),
 ('004F9016','Frame','XGS90','FRAME XGS90 PN16','Auto','','Auto','','','ST','16','Auto','Auto','Auto',3,400,0,0,10400,0,420,0,3600,3100,'A'),
 ('004G9001','Gasket','XGS90','GASKET XGS90 NBR GLUE','Auto','','','NBR','Glue','','','','','',0,0,0,0,38,0,0,0.6,0,1.1,'A'),
 ('004G9002','Gasket','XGS90','GASKET XGS90 EPDM GLUE','Auto','','','EPDM','Glue','','','','','',0,0,0,0,44,0,0,0.6,0,1.1,'A'),
 ('004K9001','Connection','XGS90','CONNECTION DN200 FLANGE 1PASS','','','','','','','Auto','1pass','Flange unlined','DN 200',0,0,0,0,320,0,0,0,0,28,'A'),
 ('004K9002','Connection','XGS90','CONNECTION DN200 FLANGE 2PASS','','','','','','','Auto','2pass','Flange unlined','DN 200',0,0,0,0,320,0,0,0,0,28,'A'),
 ('004S0201','Packing','','WOODEN PACKING','','','','','','','','','','',0,0,0,0,160,0,0,0,0,80,'A');
UPDATE AnshanComponentInfo SET Chinese=English,Russian=English,Polish=English,Hungarian=English,German=English,French=English,
 Italian=English,Spanish=English,Portuguese=English,Korean=English,Japanese=English,Lithuanian=English,Ukrainian=English,Serbian=English;
-- X External sells Anshan-built XGS90 with Kamnik costing.
INSERT INTO KamnikComponentInfo SELECT * FROM AnshanComponentInfo WHERE ProductType LIKE 'XGS90%' OR Category='Packing';

-- Label / packing BOM per product ('null' marks an unused slot).
CREATE TABLE BOMKamnik (ProductName TEXT, ProductType TEXT, PNMinRef INTEGER, PNMaxRef INTEGER, PlateMaterial TEXT,
 CoverPlug TEXT, QuantityCoverplug TEXT, PaperLabel TEXT, QuantityPaperLabel TEXT, LabelTest TEXT, QuantityLabelTest TEXT,
 LabelHEData TEXT, QuantityLabelHEData TEXT, Manual TEXT, QuantityManual TEXT, Nalepka TEXT, QuantityNalepka TEXT,
 Washer TEXT, QuantityWasher TEXT, HexFlanged1 TEXT, QuantityHexFlanged1 TEXT, HexFlanged2 TEXT, QuantityHexFlanged2 TEXT,
 Pallet TEXT, QuantityPallet TEXT, PlasticCover TEXT, QuantityPlasticCover TEXT, Protective TEXT, QuantityProtective TEXT,
 Board1800 TEXT, QuantityBoard1800 TEXT, Board1190 TEXT, QuantityBoard1190 TEXT, PlasticBag TEXT, QuantityPlasticBag TEXT,
 WoodenPacking TEXT, QuantityWoodenPacking TEXT);
CREATE TABLE BOMAnshan AS SELECT * FROM BOMKamnik WHERE 0;
INSERT INTO BOMKamnik SELECT DISTINCT ProductName,PlateType,1,300,'EN1.4401(AISI316);EN1.4301(AISI304)',
 '004L0101',CASE WHEN ProductName LIKE '%-2' THEN '8' ELSE '4' END,'004L0102','1','004L0103','1','004L0104','1','004L0105','1',
 'null','null','null','null','null','null','null','null','004L0106','1','null','null','null','null','null','null','null','null',
 'null','null','null','null' FROM (SELECT ProductName,PlateType FROM KamnikXGFilter UNION SELECT ProductName,PlateType FROM KamnikXGSFilter);
INSERT INTO BOMAnshan (ProductName,ProductType,PNMinRef,PNMaxRef,PlateMaterial,WoodenPacking,QuantityWoodenPacking)
 SELECT DISTINCT ProductName,PlateType,1,400,'EN1.4401(AISI316);EN1.4301(AISI304)','004S0201','1' FROM
 (SELECT ProductName,PlateType FROM AnshanXGFilter UNION SELECT ProductName,PlateType FROM AnshanXGSFilter);

-- Cost factor (A0*plates+B0)/1000, other factor OtherF; labour routing in minutes and EUR/h.
CREATE TABLE KamnikFactor (PlateType TEXT, PNMin INTEGER, PNMax INTEGER, PassNum TEXT, PlateMaterial TEXT,
 ChannelType TEXT, A0 REAL, B0 REAL, OtherF REAL);
CREATE TABLE AnshanFactor AS SELECT * FROM KamnikFactor WHERE 0;
INSERT INTO KamnikFactor VALUES ('XG10',1,300,'Auto','EN1.4401(AISI316);EN1.4301(AISI304)','H;M;L',0.6,1250,1.05);
INSERT INTO AnshanFactor VALUES ('XG10',1,400,'Auto','EN1.4401(AISI316);EN1.4301(AISI304)','H;M;L',0.5,1150,1.0),
 ('XGS90',1,400,'Auto','EN1.4401(AISI316)','H;M;L',0.3,1180,1.0);
INSERT INTO KamnikFactor SELECT * FROM AnshanFactor WHERE PlateType='XGS90';
CREATE TABLE NewFactor (PlateType TEXT, PNMin INTEGER, PNMax INTEGER, PlateThickness TEXT, PlateMaterial TEXT,
 ConnSize TEXT, A0 REAL, B0 REAL, FinalFactor2 REAL);
INSERT INTO NewFactor VALUES ('XGM032',1,120,'0.5','EN1.4401(AISI316)','',1.2,1200,1.0),
 ('XGM032',1,120,'0.5','EN1.4301(AISI304)','',1.2,1180,1.0);
CREATE TABLE KamnikRouting (PlateType TEXT, PNRefMin INTEGER, PNRefMax INTEGER, Additional_Fixed REAL,
 Additional_Variable REAL, FixedTime1 REAL, VariableTime1 REAL, TP_Hour1 REAL, FixedTime2 REAL, VariableTime2 REAL,
 TP_Hour2 REAL, MaterialFactor1 REAL, MaterialFactor2 REAL);
CREATE TABLE AnshanRouting AS SELECT * FROM KamnikRouting WHERE 0;
INSERT INTO KamnikRouting VALUES ('XG10',1,300,35,0.25,60,0.6,48,40,0.2,48,0.01,1.5);
INSERT INTO AnshanRouting VALUES ('XG10',1,400,20,0.15,60,0.6,22,40,0.2,22,0.01,1.5),('XGS90',1,400,60,0.6,180,1.5,22,120,0.5,22,0.01,1.5);
INSERT INTO KamnikRouting SELECT * FROM AnshanRouting WHERE PlateType='XGS90';
CREATE TABLE NewRouting (PlateType TEXT, PNMin INTEGER, PNMax INTEGER, PassNum TEXT, DesignPressure TEXT,
 PreparingScrewBars REAL, AssemblyPlateAndGasket REAL, AssemblyFrame REAL, AssemblyLinings REAL, AssemblyHEX REAL,
 TighteningHEX REAL, Packing REAL, TestingFactor1 REAL, TestingFactor2 REAL, TestingFactor3 REAL, RountingFactor REAL);
INSERT INTO NewRouting VALUES ('XGM032',1,120,'Auto','Auto',12,8,25,0,0.8,15,20,25,1,0.15,1.0);

-- ---------------------------------------------------------------- RC plates (refrigeration BPHE B3-..., MPHE D0..)
-- Flag columns: BPHE by duty; MPHE "{first letter of AppType}_{duty}" (R = "RC General", G = "General",
-- H = "Heat pump", C = "Chiller", P = "Pre Released"); DCS = plates added for AppID 5.
-- Height and Width in m, as the design size limit compares them.
-- An MPHE type holds one channel, named after a dash (D62-X) or M without one, as X-range results read it back;
-- MPHE rows with IsTransfer = 1 list the condensers an evaporator result is carried into.
CREATE TABLE BPHEList (PlateType TEXT, PlateCode TEXT, QuotationName TEXT, PicName TEXT, ConnPicName TEXT,
 MaxOpress INTEGER, MaxPlate INTEGER, Height REAL, Width REAL, Area REAL, portDia1 REAL, portDia2 REAL, A0 REAL, A1 REAL,
 W0 REAL, W1 REAL, C10 REAL, C20 REAL, C1 TEXT, C2 TEXT, threadConnMax TEXT, solderConnMax TEXT, H INTEGER, M INTEGER,
 L INTEGER, DCS INTEGER, Single INTEGER, Condenser INTEGER, Evaporator INTEGER, EvaporatorN INTEGER, Thermosyphon INTEGER, Cascadecondenser INTEGER);
INSERT INTO BPHEList VALUES
 ('B3-027','B3-027','B3-027','B3-027','B3-027C',30,100,0.310,0.111,0.027,24,24,9,2.3,0.7,0.06,0.05,0.05,'Inlet','Outlet','1"','7/8"',1,0,1,1,1,1,1,1,0,1),
 ('B3-052','B3-052','B3-052','B3-052','B3-052C',30,150,0.526,0.119,0.052,33,33,9,2.3,1.3,0.11,0.09,0.09,'Inlet','Outlet','1 1/4"','1 1/8"',1,0,1,1,1,1,1,1,0,1);
CREATE TABLE MPHEList (PlateType TEXT, PlateCode TEXT, QuotationName TEXT, PicName TEXT, ConnPicName TEXT,
 IsTransfer INTEGER, PhaseOut INTEGER, Thermosyphon INTEGER, Dist INTEGER, MaxOpress INTEGER, MaxPlate INTEGER,
 Height REAL, Width REAL, Area REAL, ConnL REAL, portDia1 REAL, portDia2 REAL, A0 REAL, A1 REAL, AL0 REAL, AL1 REAL,
 W0 REAL, W1 REAL, WL0 REAL, WL1 REAL, C10 REAL, C20 REAL, C1 TEXT, C2 TEXT, threadConnMax TEXT, solderConnMax TEXT,
 H INTEGER, M INTEGER, EM INTEGER, X INTEGER, P INTEGER, U INTEGER, Z INTEGER, ZB INTEGER, ZU INTEGER, DCS INTEGER,
 R_Single INTEGER, R_Cond INTEGER, R_Ccond INTEGER, R_Cas INTEGER, R_Evap INTEGER, R_Cevap INTEGER, R_Hevap INTEGER,
 G_Single INTEGER, G_Cond INTEGER, G_Ccond INTEGER, G_Cas INTEGER, G_Evap INTEGER, G_Cevap INTEGER, G_Hevap INTEGER,
 H_Single INTEGER, H_Cond INTEGER, H_Ccond INTEGER, H_Cas INTEGER, H_Evap INTEGER, H_Cevap INTEGER, H_Hevap INTEGER,
 C_Single INTEGER, C_Cond INTEGER, C_Ccond INTEGER, C_Cas INTEGER, C_Evap INTEGER, C_Cevap INTEGER, C_Hevap INTEGER,
 P_Single INTEGER, P_Cond INTEGER, P_Ccond INTEGER, P_Cas INTEGER, P_Evap INTEGER, P_Cevap INTEGER, P_Hevap INTEGER);
INSERT INTO MPHEList VALUES
 ('D062','M-062','D062','D062','D062C',0,0,1,1,45,250,1.090,0.390,0.62,120,100,100,10,3.5,20,3.5,180,2.9,220,3.4,0.95,0.95,
  'Inlet','Outlet','2"','2 1/8"',0,1,0,0,0,0,0,0,0,1, 1,1,1,1,1,1,1, 1,1,1,1,1,1,1, 1,1,1,1,1,1,1, 1,1,1,1,1,1,1, 1,1,1,1,1,1,1),
 ('D062','M-062','D062','D062','D062C',1,0,0,1,45,250,1.090,0.390,0.62,120,100,100,10,3.5,20,3.5,180,2.9,220,3.4,0.95,0.95,
  'Inlet','Outlet','2"','2 1/8"',0,1,0,0,0,0,0,0,0,0, 0,1,1,0,0,0,0, 0,1,1,0,0,0,0, 0,1,1,0,0,0,0, 0,1,1,0,0,0,0, 0,1,1,0,0,0,0);

-- Stock packs "{region}{application letter}"; Model = plate type [L = high pressure] - plates.
CREATE TABLE EuropeR (Model TEXT, CodeNumber TEXT, DrawingNo TEXT, Connections TEXT, PreReleased INTEGER);
INSERT INTO EuropeR VALUES ('B3-027-20','004B9027','DRW-B3027-20','1"',0),('B3-052-20','004B9052','DRW-B3052-20','1 1/4"',0),
 ('B3-052-40','004B9054','DRW-B3052-40','1 1/4"',0),('D062-40','004M9062','DRW-D062-40','DN 100',0),
 ('D062-60','004M9063','DRW-D062-60','DN 100',0),('D062L-40','004M9162','DRW-D062L-40','DN 100',0),
 ('B3-052-30','004B9153','DRW-B3052-30','1 1/4"',1),('D062-50','004M9263','DRW-D062-50','DN 100',1);
CREATE TABLE EuropeG AS SELECT * FROM EuropeR;
CREATE TABLE EuropeH AS SELECT * FROM EuropeR;
CREATE TABLE EuropeC AS SELECT * FROM EuropeR;
CREATE TABLE EuropeU AS SELECT * FROM EuropeR;
CREATE TABLE NAMR AS SELECT * FROM EuropeR;
CREATE TABLE NAMG AS SELECT * FROM EuropeR;
CREATE TABLE NAMH AS SELECT * FROM EuropeR;
CREATE TABLE NAMC AS SELECT * FROM EuropeR;
CREATE TABLE NAMU AS SELECT * FROM EuropeR;
UPDATE NAMR SET CodeNumber=replace(CodeNumber,'004','011'); UPDATE NAMG SET CodeNumber=replace(CodeNumber,'004','011');
UPDATE NAMH SET CodeNumber=replace(CodeNumber,'004','011'); UPDATE NAMC SET CodeNumber=replace(CodeNumber,'004','011');
UPDATE NAMU SET CodeNumber=replace(CodeNumber,'004','011');

-- ---------------------------------------------------------------- fluids
-- ID = name the property stand-ins accept; US = name shown. Lists are flag columns; the forms keep the
-- first 5 refrigerants / 4 brines of each list in table order, so those come first.
CREATE TABLE RefList (ID TEXT, US TEXT, IsLiquid INTEGER, IsGas INTEGER, NGRef INTEGER, GeneralRef INTEGER, PreReleasedCRef INTEGER);
INSERT INTO RefList VALUES ('R134a','R134a',1,1,1,1,1),('R410A.mix','R410A',1,1,1,1,1),('R32','R32',1,1,1,1,1),
 ('R407C.mix','R407C',1,1,1,1,1),('R404A.mix','R404A',1,1,1,1,1),('R507A.mix','R507A',1,1,1,1,0),('R22','R22',1,1,1,1,0),
 ('R23','R23',1,1,0,1,0),('R717','R717',1,1,1,1,0),('R290','R290',1,1,1,1,1),('R600a','R600a',1,1,1,1,0),
 ('R1234yf','R1234yf',1,1,1,1,1),('R1234ze','R1234ze',1,1,1,1,1),('CO2','R744',1,1,1,1,0),
 ('Air.mix','Air',0,1,0,0,0),('Nitrogen','Nitrogen',0,1,0,0,0);
CREATE TABLE BriList (ID TEXT, US TEXT, IsSolution INTEGER, ConcL REAL, ConcU REAL, IsLiquid INTEGER, IsGas INTEGER,
 GeneralLiqFld INTEGER, NGFld INTEGER, GeneralFld INTEGER, OilFld INTEGER, DEN INTEGER);
INSERT INTO BriList VALUES ('Water','Water',0,0,0,1,0,1,1,1,0,1),
 ('Ethylene glycol','Ethylene glycol',1,10,60,1,0,1,1,1,0,1),('Propylene glycol','Propylene glycol',1,10,60,1,0,1,1,1,0,1),
 ('Ethanol','Ethanol',1,10,50,1,0,1,1,1,0,1),('Steam','Steam',0,0,0,0,1,0,0,1,0,1),
 ('HyOil ISO 32','HyOil ISO 32',0,0,0,1,0,0,0,1,1,0),('HyOil ISO 46','HyOil ISO 46',0,0,0,1,0,0,0,1,1,0),
 ('HyOil ISO 68','HyOil ISO 68',0,0,0,1,0,0,0,1,1,0),('Oil SAE 30','Oil SAE 30',0,0,0,1,0,0,0,1,1,1),
 ('Air.mix','Air',0,0,0,0,1,0,0,1,0,0);

-- ---------------------------------------------------------------- units
-- UnitsSystem: unit label per quantity and system (columns = UnitsSystem enum names; read with GetString).
-- UnitsConvert: value = base*C1 + C0; base units: degC, K, kPa, kg/s, m3/s, W, W/m2K, m/s, uPa-s, m2, W/mK,
-- J/kgK, kg/m3, W/m2, mm, J/kg, m2K/W, L, kg.
CREATE TABLE UnitsSystem (Items TEXT, Base TEXT, SI TEXT, British TEXT, US TEXT, Metric TEXT);
INSERT INTO UnitsSystem VALUES ('Temp','°C','°C','°C','°F','°C'),('TempDiff','K','K','K','R','K'),
 ('Pressure','kPa','kPa','bar','Psi','MPa'),('PressureDrop','kPa','kPa','kPa','Psi','kPa'),
 ('MassFlowRate','kg/s','kg/s','kg/h','lb/h','kg/h'),('VolumetricFlowRate','m^3/s','m^3/h','m^3/h','Ugpm','m^3/h'),
 ('Load','W','kW','kcal/h','Btu/h','kW'),('HTC','W/m^2-K','W/m^2-K','kcal/m^2-h-K','Btu/ft^2-h-R','W/m^2-K'),
 ('Velocity','m/s','m/s','m/s','ft/s','m/s'),('Viscosity','uPa-s','mPa-s','mPa-s','mPa-s','mPa-s'),
 ('Area','m^2','m^2','m^2','ft^2','m^2'),('ThermalConductivity','W/m-K','W/m-K','kcal/m-h-K','Btu/ft-h-R','W/m-K'),
 ('SpecificHeatCapacity','J/kg-K','kJ/kg-K','kcal/kg-K','Btu/lb-R','kJ/kg-K'),('Density','kg/m^3','kg/m^3','kg/m^3','lb/ft^3','kg/m^3'),
 ('HeatFlux','W/m^2','kW/m^2','kcal/m^2-h','Btu/ft^2-h','kW/m^2'),('Lengthmm','mm','mm','mm','in','mm'),
 ('Length','mm','mm','mm','in','mm'),('SpecificEnergy','J/kg','kJ/kg','kcal/kg','Btu/lb','kJ/kg'),
 ('Foul','m^2-K/W','m^2-K/kW','m^2-h-K/kcal','ft^2-h-R/Btu','m^2-K/kW'),('Volume','L','L','L','USgal','L'),
 ('Weight','kg','kg','kg','lb','kg');
CREATE TABLE UnitsConvert (Units TEXT, C1 REAL, C0 REAL);
INSERT INTO UnitsConvert VALUES ('°C',1,0),('°F',1.8,32),('K',1,0),('R',1.8,0),
 ('kPa',1,0),('Pa',1000,0),('MPa',0.001,0),('bar',0.01,0),('Psi',0.1450377,0),('mwc',0.1019716,0),('atm',0.00986923,0),
 ('mmHg',7.500617,0),('inHg',0.2953006,0),('N/m^2',1000,0),
 ('kg/s',1,0),('kg/h',3600,0),('kg/min',60,0),('g/s',1000,0),('g/min',60000,0),('g/h',3600000,0),('lb/s',2.204623,0),
 ('lb/min',132.2774,0),('lb/h',7936.641,0),
 ('m^3/s',1,0),('m^3/min',60,0),('m^3/h',3600,0),('L/min',60000,0),('L/h',3600000,0),('L/s',1000,0),('Ugpm',15850.32,0),
 ('W',1,0),('kW',0.001,0),('Btu/h',3.412142,0),('kcal/h',0.8598452,0),('Mcal/h',0.0008598452,0),('cal/s',0.2388459,0),
 ('W/m^2-K',1,0),('Btu/ft^2-h-R',0.1761102,0),('kcal/m^2-h-K',0.8598452,0),('Mcal/m^2-h-K',0.0008598452,0),
 ('m/s',1,0),('m/h',3600,0),('m/min',60,0),('ft/s',3.280840,0),('ft/h',11811.02,0),
 ('uPa-s',1,0),('mPa-s',0.001,0),('Pa-s',0.000001,0),('N-s/m^2',0.000001,0),('kgf-s/m^2',1.019716E-7,0),
 ('lbf-s/ft^2',2.088543E-8,0),('lbf-h/ft^2',5.801509E-12,0),
 ('m^2',1,0),('dm^2',100,0),('cm^2',10000,0),('mm^2',1000000,0),('km^2',0.000001,0),('ft^2',10.76391,0),('in^2',1550.003,0),
 ('W/m-K',1,0),('kW/m-K',0.001,0),('Btu/ft-h-R',0.5777893,0),('kcal/m-h-K',0.8598452,0),('cal/cm-s-K',0.002388459,0),
 ('J/kg-K',1,0),('kJ/kg-K',0.001,0),('Btu/lb-R',0.0002388459,0),('kcal/kg-K',0.0002388459,0),
 ('kg/m^3',1,0),('g/cm^3',0.001,0),('lb/ft^3',0.06242796,0),('lb/in^3',0.00003612729,0),('kgf-s^2/m^3',0.1019716,0),
 ('W/m^2',1,0),('kW/m^2',0.001,0),('Btu/ft^2-h',0.3169983,0),('kcal/m^2-h',0.8598452,0),('Mcal/m^2-h',0.0008598452,0),
 ('mm',1,0),('m',0.001,0),('dm',0.01,0),('cm',0.1,0),('km',0.000001,0),('in',0.03937008,0),('ft',0.003280840,0),
 ('J/kg',1,0),('kJ/kg',0.001,0),('Btu/lb',0.0004299226,0),('kcal/kg',0.0002388459,0),
 ('m^2-K/W',1,0),('m^2-K/kW',1000,0),('ft^2-h-R/Btu',5.678263,0),('m^2-h-K/Mcal',1163,0),('m^2-h-K/kcal',1.163,0),
 ('L',1,0),('m^3',0.001,0),('dm^3',1,0),('cm^3',1000,0),('mm^3',1000000,0),('km^3',1E-12,0),('ft^3',0.03531467,0),
 ('in^3',61.02374,0),('USgal',0.2641721,0),('UKgal',0.2199692,0),
 ('kg',1,0),('g',1000,0),('lb',2.204623,0);
COMMIT;
