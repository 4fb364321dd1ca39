-- FGWS database: schema and a small sample.
-- Build: sqlite3 FGWS.db < data/FGWS.sql   (on an empty file)
-- Jet types map to declared SQLite types: Long Integer INT, Single REAL, Date/Time DATETIME,
-- Yes/No BIT, Text TEXT; AutoNumber keys are INTEGER PRIMARY KEY. Dates are 'yyyy-MM-dd' text
-- (only month and day of crop dates, App_date and First_Irri are used), booleans 1/0.

BEGIN TRANSACTION;

-- ---------------------------------------------------------------- crops
CREATE TABLE tblCrops (
    CID INT, Crop_engl TEXT, PrlFileName TEXT,
    HLim1 REAL, HLim2 REAL, HLim3U REAL, HLim3L REAL, HLim4 REAL,
    RstEvpCrp REAL, CofExtDif REAL, CofExtDir REAL, ZTensiometer REAL, PreHeaIrrSta REAL, CofIntCrp REAL,
    Tsum_1 REAL, Tsum_2 REAL, Tlb REAL, Tub REAL,
    flagDaylength INT, DLC REAL, DLO REAL,
    flagVernalization INT, Rv_max REAL, Tv_min REAL, Tv_op1 REAL, Tv_op2 REAL, Tv_max REAL,
    GSCONVID INT
);
CREATE TABLE tblCropRotation (AUID INT, CID_main INT, CID_rot INT, Pos INT);
CREATE TABLE tblCropDates (AUID INT, CID INT, Emergence DATETIME, Harvest DATETIME);
CREATE TABLE tblCroppar (CID INT, DVD REAL, LAI REAL, FacCrp REAL, ZRoot REAL, HeightCrp REAL);
CREATE TABLE tblDVStoBBCH (GSCONVID INT, DVS REAL, BBCH REAL);

-- ---------------------------------------------------------------- agricultural units
CREATE TABLE tblAgriculturalUnit (AUID INT, Name TEXT, Lat REAL);
CREATE TABLE tblAU_soil_crop_area_ha (AUID INT, SID INT, CID INT, [Area (ha)] REAL);
CREATE TABLE tblAUSoilCropMeteoCombination (AUID INT, SID INT, CID INT, MeteoStation TEXT);

-- ---------------------------------------------------------------- soils (columns = properties of Soil)
CREATE TABLE tblSoils (
    SID INT, Name TEXT, Target_depth REAL, OptRho TEXT,
    OptHysteresis TEXT, PreHeatWetDryMin REAL,
    ZPndMax REAL, ThiAirBouLay REAL,
    OptSolEvp TEXT, FacEvpSol REAL, CofRedEvp REAL, PrcMinEvp REAL,
    OptCofDifRel TEXT,
    ExpDifLiqMilNom REAL, ExpDifLiqMilDen REAL, ExpDifGasMilNom REAL, ExpDifGasMilDen REAL,
    CofDifLiqTro REAL, ExpDifLiqTro REAL, CofDifGasTro REAL, ExpDifGasTro REAL,
    CofDifLiqCur REAL, ExpDifLiqCur REAL, CofDifGasCur REAL, ExpDifGasCur REAL
);
-- columns = AUID + properties of Horizon; Horizon's constructor throws on NULL
CREATE TABLE tblHorizons (
    AUID INT NOT NULL, SID INT NOT NULL, HID INT NOT NULL, NumLay INT NOT NULL,
    ThiHor REAL NOT NULL, FraSand REAL NOT NULL, FraSilt REAL NOT NULL, FraClay REAL NOT NULL,
    CntOm REAL NOT NULL, pH REAL NOT NULL,
    ThetaSat REAL NOT NULL, ThetaRes REAL NOT NULL, AlphaDry REAL NOT NULL, AlphaWet REAL NOT NULL,
    n REAL NOT NULL, KSat REAL NOT NULL, L REAL NOT NULL, Rho REAL NOT NULL,
    LenDisLiq REAL NOT NULL, FacZTra REAL NOT NULL, FacZSor REAL NOT NULL
);

-- ---------------------------------------------------------------- irrigation
CREATE TABLE tblIrrigation (
    AUID INT, CID INT, First_Irri DATETIME, N_irri_events INT, Interval INT,
    duration_event INT, mm_per_event REAL
);

-- ---------------------------------------------------------------- substances
-- Every column but the key has a default, so a row inserted with Code and SubstanceName alone
-- loads in the substance editor and writes out.
CREATE TABLE tblSubstance (
    SUBID INTEGER PRIMARY KEY,
    Code TEXT DEFAULT '',
    SubstanceName TEXT DEFAULT '',
    MolMas_ REAL DEFAULT 0,
    OptDT50_ TEXT DEFAULT 'Input',
    DT50Ref_ REAL DEFAULT 0,
    TemRefTra_ REAL DEFAULT 0,
    ExpLiqTra_ REAL DEFAULT 0,
    OptCntLiqTraRef_ TEXT DEFAULT 'OptimumConditions',
    CntLiqTraRef_ REAL DEFAULT 0,
    MolEntTra_ REAL DEFAULT 0,
    OptCofFre_ TEXT DEFAULT 'pH-independent',
    ConLiqRef_ REAL DEFAULT 0,
    ExpFre_ REAL DEFAULT 0,
    KomEql_ REAL DEFAULT 0,
    KomEqlAcid_ REAL DEFAULT 0,
    KomEqlBase_ REAL DEFAULT 0,
    pKa_ REAL DEFAULT 0,
    pHCorrection REAL DEFAULT 0,
    KSorEql_ REAL DEFAULT 0,
    MolEntSor_ REAL DEFAULT 0,
    TemRefSor_ REAL DEFAULT 0,
    PreVapRef_ REAL DEFAULT 0,
    TemRefVap_ REAL DEFAULT 0,
    MolEntVap_ REAL DEFAULT 0,
    SlbWatRef_ REAL DEFAULT 0,
    TemRefSlb_ REAL DEFAULT 0,
    MolEntSlb_ REAL DEFAULT 0,
    CofDesRat_ REAL DEFAULT 0,
    FacSorNeqEql_ REAL DEFAULT 0,
    FacUpt_ REAL DEFAULT 0,
    OptDspCrp_ TEXT DEFAULT 'Lumped',
    DT50DspCrp_ REAL DEFAULT 0,
    DT50PenCrp_ REAL DEFAULT 0,
    DT50VolCrp_ REAL DEFAULT 0,
    DT50TraCrp_ REAL DEFAULT 0,
    FacWasCrp_ REAL DEFAULT 0,
    CofDifWatRef_ REAL DEFAULT 0,
    CofDifAirRef_ REAL DEFAULT 0,
    TemRefDif_ REAL DEFAULT 0
);
-- column order matters: the program inserts with INSERT INTO tblMetabolism VALUES (?, ?, ?)
CREATE TABLE tblMetabolism (ParentID INT, MetaboliteID INT, FormationFraction REAL);

-- ---------------------------------------------------------------- application schemes
CREATE TABLE tblApplicationScheme (
    APPSCHEMEID INTEGER PRIMARY KEY,
    ApplicationScheme TEXT DEFAULT '',
    CID_main INT DEFAULT 0
);
CREATE TABLE tblApplications (
    APPID INTEGER PRIMARY KEY,
    APPSCHEMEID INT DEFAULT 0,
    CID INT DEFAULT 0,
    App_type TEXT DEFAULT 'AppSolSur',
    Dosage REAL DEFAULT 0,
    AppTimingType TEXT DEFAULT 'absolute',       -- 'absolute', 'relative' or 'BBCH'
    App_date DATETIME DEFAULT '2008-01-01',
    IsFirstYearApp BIT DEFAULT 1,
    CropEvent TEXT DEFAULT 'Emergence',          -- 'Emergence' or 'Harvest'
    RelativeDays INT DEFAULT 0,
    BBCH INT DEFAULT 0,
    RelativeDaysBBCH INT DEFAULT 0,
    FallSpring TEXT DEFAULT '-'                  -- '-', 'fall' or 'spring'
);
CREATE TABLE tblApp_type (App_type TEXT);
CREATE TABLE tblCropEvent (CropEvent TEXT);

-- ---------------------------------------------------------------- views
-- Direct column references only, so SQLite reports the declared types of the base columns.
CREATE VIEW qtblCrops_only_CID_main AS
    SELECT * FROM tblCrops
    WHERE CID IN (SELECT CID_main FROM tblCropRotation)
    ORDER BY CID;

CREATE VIEW q_Unique_CID_rot_per_CID_main AS
    SELECT DISTINCT r.CID_main AS CID_main, r.CID_rot AS CID_rot,
                    c.Crop_engl AS Crop_engl, c.PrlFileName AS PrlFileName
    FROM tblCropRotation AS r
    INNER JOIN tblCrops AS c ON c.CID = r.CID_rot
    ORDER BY r.CID_main, r.CID_rot;

-- ================================================================ sample

INSERT INTO tblApp_type (App_type) VALUES ('AppSolSur'), ('AppSolInj'), ('AppSolTil'), ('AppCrpUsr'), ('AppCrpLAI');
INSERT INTO tblCropEvent (CropEvent) VALUES ('Emergence'), ('Harvest');

-- Phenology (Phenology.cs): Tsum_1/Tsum_2 in degree-days above Tlb (capped at Tub). With the
-- Sample station, maize (01-May..30-Sep) reaches BBCH 30 in early/mid June and ends the season
-- at DVS ~1.8-1.95; winter wheat (15-Oct..20-Jul, day length on) reaches BBCH 30 late April and
-- BBCH 65 mid June. Vernalization is off: with these Rv_max and Tv_* values, Phenology's rate
-- (Rv_max x 0.15 a day at most) would keep wheat below DVS 0.7 for the whole season.
INSERT INTO tblCrops (CID, Crop_engl, PrlFileName,
    HLim1, HLim2, HLim3U, HLim3L, HLim4, RstEvpCrp, CofExtDif, CofExtDir, ZTensiometer, PreHeaIrrSta, CofIntCrp,
    Tsum_1, Tsum_2, Tlb, Tub, flagDaylength, DLC, DLO,
    flagVernalization, Rv_max, Tv_min, Tv_op1, Tv_op2, Tv_max, GSCONVID) VALUES
 (1, 'winter wheat', 'wwheat',
    0, -1, -500, -900, -16000, 70, 0.6, 0.75, 0.3, -500, 0.025,
    1000, 800, 1, 25, 1, 8, 16,
    0, 0.014553, -3.7, 0.7, 5.4, 17.2, 1),
 (2, 'maize', 'maize',
    -15, -30, -325, -600, -8000, 70, 0.6, 0.75, 0.3, -400, 0.025,
    1050, 800, 6, 30, 0, 8, 16,
    0, 0.014553, -3.7, 0.7, 5.4, 17.2, 1);

INSERT INTO tblDVStoBBCH (GSCONVID, DVS, BBCH) VALUES
 (1, 0.0, 9), (1, 0.4, 30), (1, 1.0, 65), (1, 1.5, 80), (1, 2.0, 90);

-- Crop parameters against development stage; ZRoot above 1.0 is capped at the soil's Target_depth.
INSERT INTO tblCroppar (CID, DVD, LAI, FacCrp, ZRoot, HeightCrp) VALUES
 (1, 0.0, 0.0, 1.0,  0.05,  5),
 (1, 0.5, 2.0, 1.05, 0.6,  40),
 (1, 1.0, 5.0, 1.1,  1.1,  90),
 (1, 1.5, 4.0, 1.05, 1.1,  90),
 (1, 2.0, 1.5, 0.9,  1.1,  90),
 (2, 0.0, 0.0, 1.0,  0.05,  5),
 (2, 0.5, 1.5, 1.05, 0.5,  80),
 (2, 1.0, 4.0, 1.2,  1.2, 250),
 (2, 1.5, 3.5, 1.15, 1.2, 250),
 (2, 2.0, 2.0, 1.0,  1.2, 250);

INSERT INTO tblAgriculturalUnit (AUID, Name, Lat) VALUES
 (1, 'AU North', 48.0),
 (2, 'AU South', 44.0);

-- Main crop maize (CID_main 2): AU 1 maize then winter wheat, AU 2 maize alone.
-- Main crop winter wheat (CID_main 1): AU 2 wheat alone.
INSERT INTO tblCropRotation (AUID, CID_main, CID_rot, Pos) VALUES
 (1, 2, 2, 1),
 (1, 2, 1, 2),
 (2, 2, 2, 1),
 (2, 1, 1, 1);

INSERT INTO tblCropDates (AUID, CID, Emergence, Harvest) VALUES
 (1, 2, '1900-05-01', '1900-09-30'),
 (1, 1, '1900-10-15', '1900-07-20'),
 (2, 2, '1900-04-25', '1900-09-25'),
 (2, 1, '1900-10-20', '1900-07-10');

INSERT INTO tblSoils (SID, Name, Target_depth, OptRho, OptHysteresis, PreHeatWetDryMin,
    ZPndMax, ThiAirBouLay, OptSolEvp, FacEvpSol, CofRedEvp, PrcMinEvp, OptCofDifRel,
    ExpDifLiqMilNom, ExpDifLiqMilDen, ExpDifGasMilNom, ExpDifGasMilDen,
    CofDifLiqTro, ExpDifLiqTro, CofDifGasTro, ExpDifGasTro,
    CofDifLiqCur, ExpDifLiqCur, CofDifGasCur, ExpDifGasCur) VALUES
 (1, 'Silty loam', 1.0, 'Input', 'No', 0.2,
    0.001, 0.01, 'Boesten', 1.0, 0.79, 0.01, 'MillingtonQuirk',
    2.0, 0.67, 2.0, 0.67,
    0.05, 1.4, 0.05, 1.4,
    1.0, 2.0, 1.0, 2.0),
 (2, 'Sandy loam', 1.0, 'Calculate', 'No', 0.2,
    0.001, 0.01, 'Boesten', 1.0, 0.63, 0.01, 'Troeh',
    2.0, 0.67, 2.0, 0.67,
    0.05, 1.4, 0.05, 1.4,
    1.0, 2.0, 1.0, 2.0);

-- Three horizons (0.3 + 0.4 + 1.3 m = 2 m) for every (AUID, SID) pair that has an area.
-- Rho in kg.m-3, the unit of the model's Rho table.
INSERT INTO tblHorizons (AUID, SID, HID, NumLay, ThiHor, FraSand, FraSilt, FraClay, CntOm, pH,
    ThetaSat, ThetaRes, AlphaDry, AlphaWet, n, KSat, L, Rho, LenDisLiq, FacZTra, FacZSor) VALUES
 (1, 1, 1, 12, 0.3, 0.15, 0.65, 0.20, 0.025, 6.8, 0.44, 0.01, 0.012, 0.024, 1.25, 0.15, 0.5, 1350, 0.05, 1.0, 1.0),
 (1, 1, 2,  8, 0.4, 0.15, 0.63, 0.22, 0.012, 7.0, 0.42, 0.01, 0.010, 0.020, 1.22, 0.08, 0.5, 1450, 0.05, 0.5, 1.0),
 (1, 1, 3, 13, 1.3, 0.14, 0.62, 0.24, 0.004, 7.4, 0.40, 0.01, 0.008, 0.016, 1.20, 0.05, 0.5, 1550, 0.05, 0.3, 1.0),
 (1, 2, 1, 12, 0.3, 0.65, 0.22, 0.13, 0.015, 5.8, 0.38, 0.02, 0.030, 0.060, 1.45, 0.60, 0.5, 1500, 0.05, 1.0, 1.0),
 (1, 2, 2,  8, 0.4, 0.68, 0.20, 0.12, 0.006, 6.0, 0.36, 0.02, 0.032, 0.064, 1.50, 0.70, 0.5, 1580, 0.05, 0.5, 0.9),
 (1, 2, 3, 13, 1.3, 0.72, 0.18, 0.10, 0.002, 6.2, 0.34, 0.02, 0.035, 0.070, 1.55, 0.80, 0.5, 1620, 0.05, 0.3, 0.8),
 (2, 1, 1, 12, 0.3, 0.18, 0.62, 0.20, 0.020, 7.2, 0.43, 0.01, 0.013, 0.026, 1.26, 0.18, 0.5, 1380, 0.05, 1.0, 1.0),
 (2, 1, 2,  8, 0.4, 0.18, 0.60, 0.22, 0.010, 7.4, 0.41, 0.01, 0.011, 0.022, 1.23, 0.10, 0.5, 1470, 0.05, 0.5, 1.0),
 (2, 1, 3, 13, 1.3, 0.17, 0.59, 0.24, 0.003, 7.8, 0.39, 0.01, 0.009, 0.018, 1.21, 0.06, 0.5, 1560, 0.05, 0.3, 1.0),
 (2, 2, 1, 12, 0.3, 0.70, 0.18, 0.12, 0.012, 6.2, 0.37, 0.02, 0.034, 0.068, 1.48, 0.75, 0.5, 1520, 0.05, 1.0, 1.0),
 (2, 2, 2,  8, 0.4, 0.72, 0.17, 0.11, 0.005, 6.4, 0.35, 0.02, 0.036, 0.072, 1.52, 0.85, 0.5, 1600, 0.05, 0.5, 0.9),
 (2, 2, 3, 13, 1.3, 0.75, 0.15, 0.10, 0.002, 6.6, 0.33, 0.02, 0.038, 0.076, 1.58, 0.95, 0.5, 1640, 0.05, 0.3, 0.8);

INSERT INTO tblAU_soil_crop_area_ha (AUID, SID, CID, [Area (ha)]) VALUES
 (1, 1, 2, 1200),
 (1, 2, 2,  800),
 (2, 1, 2, 1500),
 (2, 2, 2,  500),
 (2, 1, 1, 2000);

INSERT INTO tblAUSoilCropMeteoCombination (AUID, SID, CID, MeteoStation) VALUES
 (1, 1, 2, 'Sample'),
 (1, 2, 2, 'Sample'),
 (2, 1, 2, 'Sample'),
 (2, 2, 2, 'Sample'),
 (2, 1, 1, 'Sample');

-- AU 1 irrigates maize: 3 events from 15-Jun, every 10 days, 30 mm spread over 2 days each.
INSERT INTO tblIrrigation (AUID, CID, First_Irri, N_irri_events, Interval, duration_event, mm_per_event) VALUES
 (1, 2, '1900-06-15', 3, 10, 2, 30);

INSERT INTO tblSubstance (SUBID, Code, SubstanceName,
    MolMas_, OptDT50_, DT50Ref_, TemRefTra_, ExpLiqTra_, OptCntLiqTraRef_, CntLiqTraRef_, MolEntTra_,
    OptCofFre_, ConLiqRef_, ExpFre_, KomEql_, KomEqlAcid_, KomEqlBase_, pKa_, pHCorrection,
    KSorEql_, MolEntSor_, TemRefSor_,
    PreVapRef_, TemRefVap_, MolEntVap_, SlbWatRef_, TemRefSlb_, MolEntSlb_,
    CofDesRat_, FacSorNeqEql_, FacUpt_,
    OptDspCrp_, DT50DspCrp_, DT50PenCrp_, DT50VolCrp_, DT50TraCrp_, FacWasCrp_,
    CofDifWatRef_, CofDifAirRef_, TemRefDif_) VALUES
 (1, 'PAR', 'Parent compound',
    300, 'Input', 20, 20, 0.7, 'OptimumConditions', 0, 65.4,
    'pH-independent', 1, 0.9, 60, 0, 0, 0, 0,
    0, 0, 20,
    0.00001, 20, 95, 100, 20, 27,
    0.01, 0.3, 0.5,
    'Lumped', 10, 1000000, 1000000, 1000000, 0.0001,
    0.000043, 0.43, 20),
 (2, 'MET', 'Metabolite of PAR',
    250, 'Input', 50, 20, 0.7, 'OptimumConditions', 0, 65.4,
    'pH-dependent', 1, 0.9, 20, 10, 40, 4.5, 0,
    0, 0, 20,
    0.000001, 20, 95, 1000, 20, 27,
    0, 0, 0,
    'Lumped', 10, 1000000, 1000000, 1000000, 0.0001,
    0.000043, 0.43, 20),
 (3, 'OTH', 'Other compound',
    400, 'Input', 35, 20, 0.7, 'NonOptimumConditions', 0.25, 54,
    'pH-independent', 1, 0.85, 150, 0, 0, 0, 0,
    0, 0, 20,
    0.0001, 20, 95, 20, 20, 27,
    0, 0, 0.3,
    'Specified', 10, 5, 20, 8, 0.0001,
    0.00004, 0.4, 20);

INSERT INTO tblMetabolism (ParentID, MetaboliteID, FormationFraction) VALUES (1, 2, 0.5);

INSERT INTO tblApplicationScheme (APPSCHEMEID, ApplicationScheme, CID_main) VALUES
 (1, 'Maize scheme', 2),
 (2, 'Wheat scheme', 1);

INSERT INTO tblApplications (APPID, APPSCHEMEID, CID, App_type, Dosage, AppTimingType, App_date,
    IsFirstYearApp, CropEvent, RelativeDays, BBCH, RelativeDaysBBCH, FallSpring) VALUES
 (1, 1, 2, 'AppSolSur', 1.0,  'absolute', '2008-05-10', 1, 'Emergence',  0,  0, 0, '-'),
 (2, 1, 1, 'AppCrpLAI', 0.5,  'relative', '2008-01-01', 1, 'Emergence', 20,  0, 0, '-'),
 (3, 1, 2, 'AppCrpLAI', 0.75, 'BBCH',     '2008-01-01', 1, 'Emergence',  0, 30, 2, 'spring'),
 (4, 2, 1, 'AppCrpLAI', 0.8,  'absolute', '2008-03-15', 0, 'Emergence',  0,  0, 0, '-');

COMMIT;
