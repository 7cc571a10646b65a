-- BPHERatingDatabase: the tables HeatExchangerSolver.PrepareBPHERating dumps for the rating
-- engine stand-in (stubs/native/bphe_rating.c reads them in this column order).
-- Plate: geometry per plate code as the engine receives it. Area = heat-transfer area per plate
-- [m2], Width = channel width [m], Length = port-to-port length [m], Depth = pressing depth
-- (channel gap) [mm], PortDia [mm], Thickness [mm], Enlargement = developed/projected area,
-- Material keys kapcurve.
CREATE TABLE Plate (PlateCode TEXT, Area REAL, Width REAL, Length REAL, Depth REAL, PortDia REAL,
    Thickness REAL, Enlargement REAL, Material TEXT);
INSERT INTO Plate VALUES ('B3-027', 0.027, 0.090, 0.250, 2.0, 25, 0.3, 1.2, 'AISI316');
INSERT INTO Plate VALUES ('B3-052', 0.052, 0.096, 0.450, 2.0, 30, 0.3, 1.2, 'AISI316');
INSERT INTO Plate VALUES ('B3-113', 0.113, 0.180, 0.520, 2.2, 50, 0.35, 1.2, 'AISI316');
INSERT INTO Plate VALUES ('M-062', 0.62, 0.490, 1.050, 3.0, 100, 0.5, 1.2, 'AISI316');
INSERT INTO Plate VALUES ('XB06', 0.015, 0.077, 0.170, 1.8, 20, 0.3, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XB06+', 0.015, 0.077, 0.170, 1.8, 20, 0.3, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XB06H', 0.015, 0.077, 0.170, 1.8, 20, 0.3, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XB37', 0.037, 0.107, 0.300, 2.0, 32, 0.4, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XB51', 0.050, 0.097, 0.450, 2.0, 32, 0.4, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XG10', 0.100, 0.145, 0.600, 2.5, 50, 0.5, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XG30', 0.300, 0.275, 0.950, 3.0, 100, 0.5, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XGC10', 0.100, 0.150, 0.580, 2.4, 50, 0.5, 1.15, 'AISI316');
INSERT INTO Plate VALUES ('XGS90', 0.900, 0.540, 1.450, 3.5, 200, 0.6, 1.15, 'AISI316');

-- Channel: chevron angle to the flow direction [deg] per plate code and channel letter;
-- PlateCode '*' applies to every plate without its own row. Mixed channels (HL, MH, ...) take
-- the mean of their letters. An MPHE plate (one channel, given by no letter) has a row of its own.
CREATE TABLE Channel (PlateCode TEXT, Channel TEXT, Angle REAL);
INSERT INTO Channel VALUES ('*', 'H', 65);
INSERT INTO Channel VALUES ('*', 'M', 45);
INSERT INTO Channel VALUES ('*', 'L', 30);
INSERT INTO Channel VALUES ('XB51', 'X', 45);
INSERT INTO Channel VALUES ('M-062', '', 45);

-- Correlation constants per channel letter ('*' = all):
-- Evap: Cooper pool boiling h = C pr^0.12 (-log10 pr)^-0.55 M^-0.5 q^n (C, n);
-- Cond: Shah h = h_lo [(1-x)^0.8 + C x^0.76 (1-x)^0.04 / pr^e] (C, e);
-- EvapCond: Chisholm C of the Lockhart-Martinelli two-phase friction multiplier.
CREATE TABLE Evap (Channel TEXT, C REAL, n REAL);
INSERT INTO Evap VALUES ('*', 55, 0.67);
CREATE TABLE Cond (Channel TEXT, C REAL, e REAL);
INSERT INTO Cond VALUES ('*', 3.8, 0.38);
CREATE TABLE EvapCond (Channel TEXT, C REAL);
INSERT INTO EvapCond VALUES ('*', 20);

-- PlateWithDist: plates with a refrigerant distributor; loss coefficient in velocity heads at
-- the inlet port, added to the evaporating side.
CREATE TABLE PlateWithDist (PlateCode TEXT, Zeta REAL);
INSERT INTO PlateWithDist VALUES ('M-062', 2.0);

-- Pri: price per QuotationName = Base + PerPlate x plates; high-pressure price = that x
-- HighPressFactor. '*' prices names not listed.
CREATE TABLE Pri (QuotationName TEXT, Base REAL, PerPlate REAL, HighPressFactor REAL);
INSERT INTO Pri VALUES ('B3-027', 120, 4, 1.15);
INSERT INTO Pri VALUES ('B3-052', 150, 6, 1.15);
INSERT INTO Pri VALUES ('B3-113', 300, 12, 1.15);
INSERT INTO Pri VALUES ('D062', 1500, 40, 1.2);
INSERT INTO Pri VALUES ('*', 200, 10, 1.15);

-- kapcurve: plate material conductivity [mW/(m K)] against temperature [degC]; Meb: flow
-- maldistribution efficiency [per mille] of the clean U against the plate count. Whole
-- numbers, because these two files are written in the machine culture.
CREATE TABLE kapcurve (Material TEXT, Temp INTEGER, Conductivity INTEGER);
INSERT INTO kapcurve VALUES ('AISI316', -50, 13000);
INSERT INTO kapcurve VALUES ('AISI316', 20, 14600);
INSERT INTO kapcurve VALUES ('AISI316', 100, 16200);
INSERT INTO kapcurve VALUES ('AISI316', 200, 17600);
CREATE TABLE Meb (Plates INTEGER, Efficiency INTEGER);
INSERT INTO Meb VALUES (10, 1000);
INSERT INTO Meb VALUES (100, 1000);
INSERT INTO Meb VALUES (200, 970);
INSERT INTO Meb VALUES (400, 930);
