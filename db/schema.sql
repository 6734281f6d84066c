-- P040 purchasing module: database schema for PostgreSQL 15.
-- Stands in for the SQL Server database behind the application server: the tables and views the forms
-- name, the stored procedures as PL/pgSQL functions, the posting triggers, and the few T-SQL features
-- the forms' SQL needs that PostgreSQL can define itself (isnull, + on text, boolean = integer).
-- Loaded into the local database (p040) and the head-office database (p040top) by db/pg-start.sh,
-- then db/data.sql. Rerunnable: it rebuilds schema public from scratch.
-- Identifiers are unquoted (PostgreSQL folds them to lower case, as the forms' SQL is unquoted too) and
-- spelled everywhere as src spells them, because the server restores result column names from them.

SET client_min_messages = warning;
DROP SCHEMA IF EXISTS public CASCADE;
CREATE SCHEMA public;

-- =====================================================================================================
-- 1. T-SQL helpers
-- =====================================================================================================

-- ISNULL(a, b)
CREATE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible
    AS 'select coalesce($1, $2)' LANGUAGE sql IMMUTABLE;

-- '; ' + Name (string concatenation with +)
CREATE FUNCTION SYS_TextAdd(text, text) RETURNS text
    AS 'select $1 || $2' LANGUAGE sql IMMUTABLE STRICT;
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = SYS_TextAdd);

-- bit columns compared with 1/0 (IsDefault=1)
CREATE FUNCTION SYS_BoolEqInt(boolean, integer) RETURNS boolean AS 'select $1 = ($2 <> 0)' LANGUAGE sql IMMUTABLE;
CREATE FUNCTION SYS_IntEqBool(integer, boolean) RETURNS boolean AS 'select ($1 <> 0) = $2' LANGUAGE sql IMMUTABLE;
CREATE FUNCTION SYS_BoolNeInt(boolean, integer) RETURNS boolean AS 'select $1 <> ($2 <> 0)' LANGUAGE sql IMMUTABLE;
CREATE FUNCTION SYS_IntNeBool(integer, boolean) RETURNS boolean AS 'select ($1 <> 0) <> $2' LANGUAGE sql IMMUTABLE;
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = SYS_BoolEqInt, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = SYS_IntEqBool, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = SYS_BoolNeInt, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = SYS_IntNeBool, COMMUTATOR = <>, NEGATOR = =);

-- Message ids are compared with text that may be empty (where ID=''), so they are text columns;
-- this collation orders digit strings by their number, so "order by ID desc" gives the newest.
CREATE COLLATION SYS_Numeric (provider = icu, locale = 'und-u-kn-true');

-- =====================================================================================================
-- 2. System tables: locations, users, rights, options, sheet types, numbering, events, templates
-- =====================================================================================================

CREATE TABLE FOT_Location (
    LocID integer PRIMARY KEY,
    LocCode varchar(32),
    LocName varchar(64)
);

CREATE TABLE FOT_User (
    UserID integer PRIMARY KEY,
    UserCode varchar(32),
    UserName varchar(64),
    Password varchar(64),
    LocID integer,
    StoID integer
);

-- a row = the user holds the right (sheet type + 3-digit operation, e.g. 40010001)
CREATE TABLE SYS_UserRight (
    UserID integer NOT NULL,
    RightCode varchar(16) NOT NULL,
    PRIMARY KEY (UserID, RightCode)
);

-- system options (1007, 1013, 1014, 1022, 1026, 1027) and decimal places (1001-1004)
CREATE TABLE SYS_Option (
    OptionCode varchar(16) PRIMARY KEY,
    OptionName varchar(64),
    OptionValue varchar(64)
);

-- sheet types: the menu of the start, and the tables behind each type (used by posting and tracking)
CREATE TABLE SYS_SheetType (
    SheetTypeID integer PRIMARY KEY,
    SheetTypeName varchar(64),
    MainTableName varchar(64),
    DetailTableName varchar(64),
    LineKind integer NOT NULL DEFAULT 1,        -- 1 one line per goods code, 2 size lines (F1-F20), 3 price difference
    StockSign integer NOT NULL DEFAULT 0        -- posting adds (1) or removes (-1) stock, or leaves it (0)
);

-- the sheet types: the menu of the start, and the tables posting and tracking work on
INSERT INTO SYS_SheetType (SheetTypeID, SheetTypeName, MainTableName, DetailTableName, LineKind, StockSign) VALUES
    (40010, '采购订单', 'SYSAFEN_BuyOrderSheet', 'SYSAFEN_BuyOrderDetail', 1, 0),
    (40110, '采购订单(尺码)', 'SYSAFEN_BuyOrderSizeSheet', 'SYSAFEN_BuyOrderSizeDetail', 2, 0),
    (40020, '采购入库单', 'SYSAFEN_BuyReceiveSheet', 'SYSAFEN_BuyReceiveDetail', 1, 1),
    (40120, '采购入库单(尺码)', 'SYSAFEN_BuyReceiveSizeSheet', 'SYSAFEN_BuyReceiveSizeDetail', 2, 1),
    (40122, '批量入库单', 'SYSAFEN_BuyReceiveBatchSheet', 'SYSAFEN_BuyReceiveBatchDetail', 2, 1),
    (40030, '采购退货申请单', 'SYSAFEN_BuyApplySheet', 'SYSAFEN_BuyApplyDetail', 1, 0),
    (40040, '采购退货单', 'SYSAFEN_BuyReturnSheet', 'SYSAFEN_BuyReturnDetail', 1, -1),
    (40140, '采购退货单(尺码)', 'SYSAFEN_BuyReturnSizeSheet', 'SYSAFEN_BuyReturnSizeDetail', 2, -1),
    (40142, '批量退货单', 'SYSAFEN_BuyReturnBatchSheet', 'SYSAFEN_BuyReturnBatchDetail', 2, -1),
    (40145, '采购入库差价单', 'SYSAFEN_EntryPriceDiffAllSheet', 'SYSAFEN_EntryPriceDiffAllDetail', 3, 0);

-- sheet numbering: row (table, -1) = last SheetID of the table, row (table, LocID) = last code number
CREATE TABLE SYS_SerialNumber (
    TableName varchar(64) NOT NULL,
    LocID integer NOT NULL,
    LastNo integer NOT NULL DEFAULT 0,
    PRIMARY KEY (TableName, LocID)
);

-- key table of __proc_generateid
CREATE TABLE SYS_GenerateID (
    TableName varchar(64) NOT NULL,
    ColumnName varchar(64) NOT NULL,
    LastID integer NOT NULL DEFAULT 0,
    PRIMARY KEY (TableName, ColumnName)
);

-- report templates (User.DSReportTemplate.Tables[0])
CREATE TABLE SYS_ReportTemplate (
    ReportName varchar(64) PRIMARY KEY,
    ReportNumber varchar(16),
    SheetTypeID varchar(16),
    CHName varchar(64)
);

-- Excel import captions (User.DSReportTemplate.Tables[1]: ID = sheet type, ENName = column, CHName = caption)
CREATE TABLE SYS_ImportField (
    ID varchar(16) NOT NULL,
    ENName varchar(64) NOT NULL,
    CHName varchar(64),
    ShowOrder integer,
    PRIMARY KEY (ID, ENName)
);

-- sheet event log (FormBase.AddEvent; EventTypeID 0 create, 1 save, 2 post, 3 undo post, 4 cancel,
-- 5 undo cancel, 6 posting failed (written by the posting trigger), 7 error review, 8 complete)
CREATE TABLE BP_SheetEvent (
    EventID integer GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    SheetTypeID varchar(16),
    SheetTypeName varchar(64),
    SheetID integer,
    SheetCode varchar(64),
    EventTypeID integer,
    Remark varchar(255),
    UserID integer,
    EventTime timestamp DEFAULT localtimestamp(3)
);

-- this branch as known at head office
CREATE TABLE Version (
    TopSelfRelID integer
);

-- =====================================================================================================
-- 3. Base data: units, storages, sale types, months, sheet properties
-- =====================================================================================================

-- related units: suppliers (and customers)
CREATE TABLE FOT_RelatedUnit (
    RelID integer PRIMARY KEY,
    RelCode varchar(32),
    RelName varchar(64),
    HelpCode varchar(32),
    IsSupplier boolean DEFAULT true,
    IsCustomer boolean DEFAULT false
);

CREATE TABLE FOT_RelatedUnitContact (
    RelID integer NOT NULL,
    ContactCode varchar(32) NOT NULL,
    ContactName varchar(64),
    Tel varchar(32),
    PhoneNumber varchar(32),
    IsDefault boolean DEFAULT false,
    PRIMARY KEY (RelID, ContactCode)
);

CREATE TABLE FOT_RelatedUnitAddress (
    RelID integer NOT NULL,
    AddressCode varchar(32) NOT NULL,
    AddressName varchar(255),
    IsDefault boolean DEFAULT false,
    PRIMARY KEY (RelID, AddressCode)
);

CREATE TABLE FOT_Storage (
    StoID integer PRIMARY KEY,
    StoCode varchar(32),
    StoName varchar(64),
    LocID integer,
    is3pl boolean DEFAULT false
);

-- warehouse locations inside a storage
CREATE TABLE FOD_Warehouse (
    ID integer PRIMARY KEY,
    Code varchar(32),
    Name varchar(64),
    StoID integer
);

-- goods locations
CREATE TABLE FOT_Domain (
    ID integer PRIMARY KEY,
    Code varchar(32),
    Name varchar(64)
);

-- partner type of a size-matrix sheet (RelTypeID)
CREATE TABLE FOD_UnitType (
    ID integer PRIMARY KEY,
    Code varchar(32),
    Name varchar(64),
    CSTypeID integer,
    UnitTypeID integer
);

-- settlement type
CREATE TABLE FAT_RelAccountType (
    ID integer PRIMARY KEY,
    HelpCode varchar(32),
    Name varchar(64)
);

CREATE TABLE BD_SaleType (
    ID integer PRIMARY KEY,
    Code varchar(32),
    Name varchar(64)
);

CREATE TABLE BD_SheetProperty (
    ID integer PRIMARY KEY,
    Code varchar(32),
    Name varchar(64),
    IsDefault boolean DEFAULT false
);

CREATE TABLE BCT_ContractMonth (
    MonthID integer PRIMARY KEY,
    MonthCode varchar(32),
    MonthName varchar(64)
);

-- =====================================================================================================
-- 4. Goods
-- =====================================================================================================

-- lookup lists joined from FGT_GoodsGroup
CREATE TABLE FGD_Brand (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_BrandBigType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_BrandMidType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_BrandSmallType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_SeriesType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_PostSeasonType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_DecadeType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_SeasonType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_GenderType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_DivisionType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_ChannelType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_StoryType (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_GoodsProperty1 (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_GoodsProperty2 (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGD_GoodsProperty3 (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));
CREATE TABLE FGT_Fabric (ID integer PRIMARY KEY, Code varchar(32), Name varchar(64));

-- size groups and their sizes (ShowOrder 1-20 is the size column F1-F20)
CREATE TABLE FGD_GoodsSizeGroup (
    ID integer PRIMARY KEY,
    Code varchar(32),
    Name varchar(64)
);

CREATE TABLE FGR_GoodsGroupSize (
    GroupID integer NOT NULL,
    SizeID integer NOT NULL UNIQUE,
    SizeCode varchar(32),
    SizeName varchar(64),
    ShowOrder integer,
    PRIMARY KEY (GroupID, SizeID)
);

-- colours and colour groups (ShowOrder lives in the map only)
CREATE TABLE FGD_GoodsColor (
    ID integer PRIMARY KEY,
    Code varchar(32),
    HelpCode varchar(32),
    Name varchar(64)
);

CREATE TABLE FGD_GoodsColorGroup (
    ColorGroupID integer PRIMARY KEY,
    ColorGroupName varchar(64)
);

CREATE TABLE FGD_GoodsColorGroupMap (
    ColorGroupID integer NOT NULL,
    ColorID integer NOT NULL,
    ShowOrder integer,
    PRIMARY KEY (ColorGroupID, ColorID)
);

-- style
CREATE TABLE FGT_GoodsGroup (
    GoodsGroupID integer PRIMARY KEY,
    GoodsGroupCode varchar(32),
    GoodsGroupName varchar(64),
    HelpCode varchar(32),
    FactoryCode varchar(32),
    Unit varchar(16),
    OnLineDate timestamp,
    AddDate timestamp,
    ImportDate timestamp,
    Remark1 varchar(255),
    Remark2 varchar(255),
    Remark3 varchar(255),
    BrandID integer,
    BBTypeID integer,
    BMTypeID integer,
    BSTypeID integer,
    GSizeGID integer,
    SeriesID integer,
    PostSeasonID integer,
    DecadeID integer,
    SeasonID integer,
    GenderID integer,
    DivisionID integer,
    ChannelID integer,
    StoryID integer,
    GoodsProperty1 integer,
    GoodsProperty2 integer,
    GoodsProperty3 integer,
    FabricID integer,
    ColorGroupID integer,
    RelID integer,
    OperateType integer DEFAULT 0,
    CostType integer DEFAULT 0,
    BackCycle integer DEFAULT 0,
    IsNoGoods boolean DEFAULT false,
    IsDeleted boolean DEFAULT false,
    IsUse smallint DEFAULT 0,
    BuyPrice numeric(18,2) DEFAULT 0
);

-- style + colour
CREATE TABLE FGT_Goods (
    GoodsID integer PRIMARY KEY,
    GoodsGroupID integer,
    ColorID integer,
    GoodsCode varchar(32),
    GoodsName varchar(64),
    Unit varchar(16),
    OnLineDate timestamp,
    Color varchar(64)
);

-- goods code (style + colour + size): the SKU
CREATE TABLE FGT_GoodsCode (
    GCodeID integer PRIMARY KEY,
    GCodeCode varchar(64) UNIQUE,
    GoodsID integer,
    GSizeID integer,
    BarCode varchar(64),
    Price numeric(18,2) DEFAULT 0,
    Discount numeric(18,2) DEFAULT 100,
    CostPrice numeric(18,2) DEFAULT 0
);

-- retail price per storage
CREATE TABLE FGT_GoodsCode_StoPrice (
    GCodeID integer NOT NULL,
    StoID integer NOT NULL,
    Price numeric(18,2),
    PRIMARY KEY (GCodeID, StoID)
);

-- stock balance per storage and goods code (changed by posting)
CREATE TABLE BST_GoodsStock (
    StoID integer NOT NULL,
    GCodeID integer NOT NULL,
    BalQuantity numeric(18,2) NOT NULL DEFAULT 0,
    PRIMARY KEY (StoID, GCodeID)
);

-- =====================================================================================================
-- 5. Sheets with one line per goods code (FormBase sheets)
-- =====================================================================================================

-- 40010 purchase order
CREATE TABLE SYSAFEN_BuyOrderSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    FlagTypeID integer DEFAULT 0,
    SaleTypeID integer DEFAULT -1,
    MonthID integer DEFAULT -1,
    RelID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    ContactPerson varchar(64),
    Address varchar(255),
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0
);

CREATE TABLE SYSAFEN_BuyOrderDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GCodeID integer,
    StoID integer,
    Quantity numeric(18,2) DEFAULT 0,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    Discount numeric(18,2) DEFAULT 100,
    ShowOrder integer,
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount integer DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40020 purchase receipt
CREATE TABLE SYSAFEN_BuyReceiveSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    LogisticsStatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT -1,
    MonthID integer DEFAULT -1,
    RelID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    ContactPerson varchar(64),
    Address varchar(255),
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    ConfirmRemark varchar(255),
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    InvAmount numeric(18,2) DEFAULT 0,
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0
);

CREATE TABLE SYSAFEN_BuyReceiveDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GCodeID integer,
    StoID integer,
    Quantity numeric(18,2) DEFAULT 0,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    FlatPrice numeric(18,2) DEFAULT 0,
    Discount numeric(18,2) DEFAULT 100,
    InvQuantity numeric(18,2) DEFAULT 0,
    ShowOrder integer,
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount integer DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40030 purchase return application
CREATE TABLE SYSAFEN_BuyApplySheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT -1,
    MonthID integer DEFAULT -1,
    RelID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    ContactPerson varchar(64),
    Address varchar(255),
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    InvAmount numeric(18,2) DEFAULT 0,
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0
);

CREATE TABLE SYSAFEN_BuyApplyDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GCodeID integer,
    StoID integer,
    Quantity numeric(18,2) DEFAULT 0,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    FlatPrice numeric(18,2) DEFAULT 0,
    Discount numeric(18,2) DEFAULT 100,
    ShowOrder integer,
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount integer DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40040 purchase return
CREATE TABLE SYSAFEN_BuyReturnSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    LogisticsStatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT -1,
    MonthID integer DEFAULT -1,
    RelID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    ContactPerson varchar(64),
    Address varchar(255),
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    ConfirmRemark varchar(255),
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    InvAmount numeric(18,2) DEFAULT 0,
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0
);

CREATE TABLE SYSAFEN_BuyReturnDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GCodeID integer,
    StoID integer,
    Quantity numeric(18,2) DEFAULT 0,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    FlatPrice numeric(18,2) DEFAULT 0,
    Discount numeric(18,2) DEFAULT 100,
    BalCostPrice numeric(18,2) DEFAULT 0,
    InvQuantity numeric(18,2) DEFAULT 0,
    ShowOrder integer,
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount integer DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- =====================================================================================================
-- 6. Size-matrix sheets (FormBillEdit sheets: one line per style and colour, sizes in F1-F20)
-- =====================================================================================================

-- 40110 purchase order (sizes)
CREATE TABLE SYSAFEN_BuyOrderSizeSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    LogisticsStatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT 0,
    MonthID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    RelID integer DEFAULT 0,
    StoID integer DEFAULT 0,
    RelTypeID integer DEFAULT 4,
    RelAccTypeID integer,
    RelContactName varchar(64),
    RelAddressName varchar(255),
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    RemoveCoin numeric(18,2) DEFAULT 0,
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    PrintCount integer DEFAULT 0
);

CREATE TABLE SYSAFEN_BuyOrderSizeDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GoodsGroupID integer DEFAULT 0,
    ColorID integer DEFAULT 0,
    SizeGroupID integer,
    F1 numeric(18,2), F2 numeric(18,2), F3 numeric(18,2), F4 numeric(18,2), F5 numeric(18,2),
    F6 numeric(18,2), F7 numeric(18,2), F8 numeric(18,2), F9 numeric(18,2), F10 numeric(18,2),
    F11 numeric(18,2), F12 numeric(18,2), F13 numeric(18,2), F14 numeric(18,2), F15 numeric(18,2),
    F16 numeric(18,2), F17 numeric(18,2), F18 numeric(18,2), F19 numeric(18,2), F20 numeric(18,2),
    Quantity numeric(18,2) DEFAULT 0,
    BuyPrice numeric(18,2) DEFAULT 0,
    BuyDiscount numeric(18,2) DEFAULT 100,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    ShowOrder smallint,
    RelID integer,
    Remark varchar(255),
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount smallint DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    InvQuantity numeric(18,2) DEFAULT 0,
    BalQuantity numeric(18,2) DEFAULT 0,
    BalCostPrice numeric(18,2) DEFAULT 0,
    BalCostQuantity numeric(18,2) DEFAULT 0,
    BalCostAmount numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40120 purchase receipt (sizes); FromTop* link a receipt of goods sent by head office
CREATE TABLE SYSAFEN_BuyReceiveSizeSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    LogisticsStatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT 0,
    MonthID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    RelID integer DEFAULT 0,
    StoID integer DEFAULT 0,
    RelTypeID integer DEFAULT 4,
    RelAccTypeID integer,
    RelContactName varchar(64),
    RelAddressName varchar(255),
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    RemoveCoin numeric(18,2) DEFAULT 0,
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    ConfirmRemark varchar(255),
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    InvAmount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0,
    FromTopTriggerMsgID varchar(32) COLLATE SYS_Numeric,
    FromTopSheetID varchar(32) COLLATE SYS_Numeric
);

CREATE TABLE SYSAFEN_BuyReceiveSizeDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GoodsGroupID integer DEFAULT 0,
    ColorID integer DEFAULT 0,
    SizeGroupID integer,
    F1 numeric(18,2), F2 numeric(18,2), F3 numeric(18,2), F4 numeric(18,2), F5 numeric(18,2),
    F6 numeric(18,2), F7 numeric(18,2), F8 numeric(18,2), F9 numeric(18,2), F10 numeric(18,2),
    F11 numeric(18,2), F12 numeric(18,2), F13 numeric(18,2), F14 numeric(18,2), F15 numeric(18,2),
    F16 numeric(18,2), F17 numeric(18,2), F18 numeric(18,2), F19 numeric(18,2), F20 numeric(18,2),
    Quantity numeric(18,2) NOT NULL DEFAULT 0,
    BuyPrice numeric(18,2) NOT NULL DEFAULT 0,
    BuyDiscount numeric(18,2) NOT NULL DEFAULT 100,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    OldPrice numeric(18,2),
    ShowOrder smallint,
    RelID integer,
    Remark varchar(255),
    DomainID integer,
    OldStoID integer,
    WarehouseID integer DEFAULT 0,
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount smallint DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    InvQuantity numeric(18,2) DEFAULT 0,
    BalQuantity numeric(18,2) DEFAULT 0,
    BalCostPrice numeric(18,2) DEFAULT 0,
    BalCostQuantity numeric(18,2) DEFAULT 0,
    BalCostAmount numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40122 batch receipt
CREATE TABLE SYSAFEN_BuyReceiveBatchSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64) NOT NULL,
    SAPSheetCode varchar(64),
    SheetDate timestamp NOT NULL,
    AccDate timestamp,
    PeriodDate timestamp NOT NULL,
    MakerID integer NOT NULL,
    AuditorID integer,
    SheetLocID integer NOT NULL,
    StatusID integer NOT NULL DEFAULT 0,
    LogisticsStatusID integer NOT NULL DEFAULT 0,
    SaleTypeID integer NOT NULL DEFAULT 0,
    MonthID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    IsConfirm boolean NOT NULL DEFAULT false,
    IsComplete boolean NOT NULL DEFAULT false,
    RelID integer NOT NULL DEFAULT 0,
    StoID integer DEFAULT 0,
    RelTypeID integer DEFAULT 4,
    RelAccTypeID integer,
    RelContactName varchar(64),
    RelAddressName varchar(255),
    Quantity numeric(18,2) NOT NULL DEFAULT 0,
    Amount numeric(18,2) NOT NULL DEFAULT 0,
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    ConfirmRemark varchar(126),
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    InvAmount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0,
    CerID integer,
    ConcelAmount numeric(18,2) DEFAULT 0
);

CREATE TABLE SYSAFEN_BuyReceiveBatchDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GoodsGroupID integer DEFAULT 0,
    ColorID integer DEFAULT 0,
    SizeGroupID integer,
    F1 numeric(18,2), F2 numeric(18,2), F3 numeric(18,2), F4 numeric(18,2), F5 numeric(18,2),
    F6 numeric(18,2), F7 numeric(18,2), F8 numeric(18,2), F9 numeric(18,2), F10 numeric(18,2),
    F11 numeric(18,2), F12 numeric(18,2), F13 numeric(18,2), F14 numeric(18,2), F15 numeric(18,2),
    F16 numeric(18,2), F17 numeric(18,2), F18 numeric(18,2), F19 numeric(18,2), F20 numeric(18,2),
    Quantity numeric(18,2) NOT NULL DEFAULT 0,
    BuyPrice numeric(18,2) NOT NULL DEFAULT 0,
    BuyDiscount numeric(18,2) NOT NULL DEFAULT 100,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    ShowOrder smallint,
    RelID integer,
    Remark varchar(255),
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount smallint DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    InvQuantity numeric(18,2) DEFAULT 0,
    BalQuantity numeric(18,2) DEFAULT 0,
    BalCostPrice numeric(18,2) DEFAULT 0,
    BalCostQuantity numeric(18,2) DEFAULT 0,
    BalCostAmount numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40140 purchase return (sizes); FromPart* link a return that head office asked for.
-- Contact, telephone and address come from the supplier's default contact and address (joined).
CREATE TABLE SYSAFEN_BuyReturnSizeSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    LogisticsStatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT 0,
    MonthID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    RelID integer DEFAULT 0,
    StoID integer DEFAULT 0,
    RelTypeID integer DEFAULT 4,
    RelAccTypeID integer,
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    ConfirmRemark varchar(255),
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    InvAmount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0,
    FromPartTriggerMsgID varchar(32) COLLATE SYS_Numeric,
    FromPartSheetID varchar(32) COLLATE SYS_Numeric
);

CREATE TABLE SYSAFEN_BuyReturnSizeDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GoodsGroupID integer DEFAULT 0,
    ColorID integer DEFAULT 0,
    SizeGroupID integer,
    F1 numeric(18,2), F2 numeric(18,2), F3 numeric(18,2), F4 numeric(18,2), F5 numeric(18,2),
    F6 numeric(18,2), F7 numeric(18,2), F8 numeric(18,2), F9 numeric(18,2), F10 numeric(18,2),
    F11 numeric(18,2), F12 numeric(18,2), F13 numeric(18,2), F14 numeric(18,2), F15 numeric(18,2),
    F16 numeric(18,2), F17 numeric(18,2), F18 numeric(18,2), F19 numeric(18,2), F20 numeric(18,2),
    Quantity numeric(18,2) DEFAULT 0,
    BuyPrice numeric(18,2) DEFAULT 0,
    BuyDiscount numeric(18,2) DEFAULT 100,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    ShowOrder smallint,
    RelID integer,
    Remark varchar(255),
    WarehouseID integer DEFAULT 0,
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount smallint DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    InvQuantity numeric(18,2) DEFAULT 0,
    BalQuantity numeric(18,2) DEFAULT 0,
    BalCostPrice numeric(18,2) DEFAULT 0,
    BalCostQuantity numeric(18,2) DEFAULT 0,
    BalCostAmount numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40142 batch return
CREATE TABLE SYSAFEN_BuyReturnBatchSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SAPSheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    LogisticsStatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT 0,
    MonthID integer DEFAULT -1,
    SheetPropertyID integer DEFAULT -1,
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    RelID integer DEFAULT 0,
    StoID integer DEFAULT 0,
    RelTypeID integer DEFAULT 4,
    RelAccTypeID integer,
    RelContactName varchar(64),
    RelAddressName varchar(255),
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    Description varchar(255),
    Remark varchar(255),
    YourRef varchar(255),
    MyRef varchar(255),
    ConfirmRemark varchar(255),
    TransLocID integer DEFAULT -1,
    TransSheetTypeID integer DEFAULT -1,
    TransSheetID integer DEFAULT -1,
    InvAmount numeric(18,2) DEFAULT 0,
    PrintCount integer DEFAULT 0
);

CREATE TABLE SYSAFEN_BuyReturnBatchDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GoodsGroupID integer DEFAULT 0,
    ColorID integer DEFAULT 0,
    SizeGroupID integer,
    F1 numeric(18,2), F2 numeric(18,2), F3 numeric(18,2), F4 numeric(18,2), F5 numeric(18,2),
    F6 numeric(18,2), F7 numeric(18,2), F8 numeric(18,2), F9 numeric(18,2), F10 numeric(18,2),
    F11 numeric(18,2), F12 numeric(18,2), F13 numeric(18,2), F14 numeric(18,2), F15 numeric(18,2),
    F16 numeric(18,2), F17 numeric(18,2), F18 numeric(18,2), F19 numeric(18,2), F20 numeric(18,2),
    Quantity numeric(18,2) DEFAULT 0,
    BuyPrice numeric(18,2) DEFAULT 0,
    BuyDiscount numeric(18,2) DEFAULT 100,
    Price numeric(18,2) DEFAULT 0,
    CostPrice numeric(18,2) DEFAULT 0,
    ShowOrder smallint,
    RelID integer,
    Remark varchar(255),
    RefSheetID integer DEFAULT -1,
    RefDetailID integer DEFAULT -1,
    RefSheetTypeID integer DEFAULT -1,
    RefSheetCode varchar(64),
    RefCount smallint DEFAULT 0,
    RefQuantity numeric(18,2) DEFAULT 0,
    InvQuantity numeric(18,2) DEFAULT 0,
    BalQuantity numeric(18,2) DEFAULT 0,
    BalCostPrice numeric(18,2) DEFAULT 0,
    BalCostQuantity numeric(18,2) DEFAULT 0,
    BalCostAmount numeric(18,2) DEFAULT 0,
    PRIMARY KEY (SheetID, DetailID)
);

-- 40145 receipt price difference (new buy price per style and colour for the stock in one storage)
CREATE TABLE SYSAFEN_EntryPriceDiffAllSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    PeriodDate timestamp,
    MakerID integer,
    AuditorID integer,
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    LogisticsStatusID integer DEFAULT 0,
    SaleTypeID integer DEFAULT 0,
    IsConfirm boolean DEFAULT false,
    IsComplete boolean DEFAULT false,
    RelID integer DEFAULT 0,
    StoID integer DEFAULT 0,
    RelTypeID integer DEFAULT 4,
    RelAccTypeID integer,
    RelContactName varchar(64),
    RelAddressName varchar(255),
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    AdjBalQuantity numeric(18,2) DEFAULT 0,
    Remark varchar(255),
    PrintCount integer DEFAULT 0
);

CREATE TABLE SYSAFEN_EntryPriceDiffAllDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GoodsGroupID integer DEFAULT 0,
    ColorID integer DEFAULT 0,
    RelID integer,
    ShowOrder smallint,
    BalQuantity numeric(18,2) DEFAULT 0,
    AdjBalQuantity numeric(18,2) DEFAULT 0,
    BuyPrice numeric(18,2) DEFAULT 0,
    BuyDiscount numeric(18,2) DEFAULT 100,
    NewBuyPrice numeric(18,2) DEFAULT 0,
    NewBuyDiscount numeric(18,2) DEFAULT 100,
    Amount numeric(18,2) DEFAULT 0,
    Remark varchar(255),
    PRIMARY KEY (SheetID, DetailID)
);

-- new buy prices per goods code and storage, written when a 40145 sheet is posted (read by the
-- last-price look-up of the sheet forms)
CREATE TABLE SYSAFEN_EntryPriceDiffSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SheetLocID integer,
    StatusID integer DEFAULT 0,
    AccDate timestamp
);

CREATE TABLE SYSAFEN_EntryPriceDiffDetail (
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    GCodeID integer,
    StoID integer,
    OldPrice numeric(18,2),
    NewPrice numeric(18,2),
    PRIMARY KEY (SheetID, DetailID)
);

-- =====================================================================================================
-- 7. Import staging (rows of the base form's dsImport, moved into sheets by the *_Import procedures)
-- =====================================================================================================

CREATE TABLE ImportMainTable (
    SheetTypeID integer NOT NULL,
    LocID integer NOT NULL,
    UserID integer NOT NULL,
    SheetID integer NOT NULL,
    SheetCode varchar(64),
    RelCode varchar(32),
    Remark varchar(255),
    MonthCode varchar(32),
    SAPCode varchar(64),
    SaleType varchar(64),
    YourRef varchar(255),
    MyRef varchar(255),
    PRIMARY KEY (SheetTypeID, LocID, UserID, SheetID)
);

CREATE TABLE ImportTable (
    SheetTypeID integer NOT NULL,
    LocID integer NOT NULL,
    UserID integer NOT NULL,
    SheetID integer NOT NULL,
    DetailID integer NOT NULL,
    ShowOrder integer,
    GCodeCode varchar(64),
    Discount numeric(18,2),
    Quantity numeric(18,2),
    DiscPrice numeric(18,2),
    StoCode varchar(64),
    StoID integer,
    StoName varchar(64),
    PRIMARY KEY (SheetTypeID, LocID, UserID, SheetID, DetailID)
);

-- =====================================================================================================
-- 8. Chain messages between a branch and head office (both databases)
-- =====================================================================================================

CREATE TABLE BDT_MessageBox (
    ID varchar(32) COLLATE SYS_Numeric PRIMARY KEY,
    MessageType varchar(64),
    FromRelID integer,
    FromSheetId varchar(32) COLLATE SYS_Numeric,
    FromSheetCode varchar(64),
    CreateTime timestamp,
    Remark varchar(255),
    FinishTime timestamp,
    FinishUserID integer
);

CREATE TABLE BDT_MessageBox_Out (
    ID varchar(32) COLLATE SYS_Numeric PRIMARY KEY,
    SheetID varchar(32) COLLATE SYS_Numeric,
    SheetCode varchar(64),
    RelID integer,
    CreateUserID integer,
    CreateTime timestamp,
    MessageType varchar(64),
    MessageState varchar(64),
    MessageStateTime timestamp,
    FinishTime timestamp,
    Remark varchar(255)
);

-- head office: sale-return sheet made from a branch's return notice
CREATE TABLE BDT_SaleReturnSizeSheet (
    SheetID integer PRIMARY KEY,
    SheetCode varchar(64),
    SheetDate timestamp,
    AccDate timestamp,
    StatusID integer DEFAULT 0,
    RelID integer,
    Quantity numeric(18,2) DEFAULT 0,
    Amount numeric(18,2) DEFAULT 0,
    Remark varchar(255),
    FromPartSheetID varchar(32) COLLATE SYS_Numeric,
    FromPartTriggerMsgID varchar(32) COLLATE SYS_Numeric
);

-- =====================================================================================================
-- 9. Views
-- =====================================================================================================

-- goods code with its goods and size
CREATE VIEW View_GoodsCode AS
SELECT c.GCodeID, c.GCodeCode, c.GoodsID, c.GSizeID, c.BarCode, c.Price, c.Discount, c.CostPrice,
       g.GoodsCode, g.GoodsName, g.GoodsGroupID, g.ColorID, g.Unit,
       s.SizeCode AS GSizeCode, s.SizeName AS GSName
  FROM FGT_GoodsCode c
  LEFT JOIN FGT_Goods g ON g.GoodsID = c.GoodsID
  LEFT JOIN FGR_GoodsGroupSize s ON s.SizeID = c.GSizeID;

-- goods archive: style + colour with the style's attributes
CREATE VIEW View_ArchiveGoods AS
SELECT g.GoodsID, g.GoodsGroupID, g.ColorID, gg.GSizeGID AS SizeGroupID, g.GoodsCode, g.GoodsName,
       col.Name AS ColorName, col.Code AS ColorCode, col.HelpCode AS ColorHelpCode,
       gg.GoodsGroupCode, gg.GoodsGroupName, gg.FactoryCode, gg.Unit, gg.CostType, gg.OnLineDate,
       gg.IsNoGoods, gg.IsDeleted,
       p1.Name AS GoodsProperty1, p2.Name AS GoodsProperty2, p3.Name AS GoodsProperty3,
       gg.Remark1, gg.Remark2, gg.Remark3, gg.AddDate, gg.ImportDate, gg.HelpCode, gg.BackCycle,
       br.Name AS BrandName, br.Code AS BrandCode,
       bb.Code AS BBTypeCode, bb.Name AS BBTypeName,
       bm.Code AS BMTypeCOde, bm.Name AS BMTypeName,
       bs.Code AS BSTypeCode, bs.Name AS BSTypeName,
       se.Code AS SeriesCode, se.Name AS SeriesName,
       ps.Code AS PosSeasonCode, ps.Name AS PosSeasonName,
       de.Code AS DecadeCode, de.Name AS DecadeName,
       sa.Code AS SeasonCode, sa.Name AS SeasonName,
       ge.Code AS GenderCode, ge.Name AS GenderName,
       gg.RelID, ru.RelCode, ru.RelName
  FROM FGT_Goods g
  JOIN FGT_GoodsGroup gg ON gg.GoodsGroupID = g.GoodsGroupID
  LEFT JOIN FGD_GoodsColor col ON col.ID = g.ColorID
  LEFT JOIN FGD_GoodsProperty1 p1 ON p1.ID = gg.GoodsProperty1
  LEFT JOIN FGD_GoodsProperty2 p2 ON p2.ID = gg.GoodsProperty2
  LEFT JOIN FGD_GoodsProperty3 p3 ON p3.ID = gg.GoodsProperty3
  LEFT JOIN FGD_Brand br ON br.ID = gg.BrandID
  LEFT JOIN FGD_BrandBigType bb ON bb.ID = gg.BBTypeID
  LEFT JOIN FGD_BrandMidType bm ON bm.ID = gg.BMTypeID
  LEFT JOIN FGD_BrandSmallType bs ON bs.ID = gg.BSTypeID
  LEFT JOIN FGD_SeriesType se ON se.ID = gg.SeriesID
  LEFT JOIN FGD_PostSeasonType ps ON ps.ID = gg.PostSeasonID
  LEFT JOIN FGD_DecadeType de ON de.ID = gg.DecadeID
  LEFT JOIN FGD_SeasonType sa ON sa.ID = gg.SeasonID
  LEFT JOIN FGD_GenderType ge ON ge.ID = gg.GenderID
  LEFT JOIN FOT_RelatedUnit ru ON ru.RelID = gg.RelID;

-- size captions of a size group by column (N1 = the size shown in F1, ...)
CREATE VIEW View_ArchiveGoodsSizeGroup AS
SELECT sg.ID AS GroupID,
       max(CASE WHEN s.ShowOrder = 1 THEN s.SizeName END) AS N1,
       max(CASE WHEN s.ShowOrder = 2 THEN s.SizeName END) AS N2,
       max(CASE WHEN s.ShowOrder = 3 THEN s.SizeName END) AS N3,
       max(CASE WHEN s.ShowOrder = 4 THEN s.SizeName END) AS N4,
       max(CASE WHEN s.ShowOrder = 5 THEN s.SizeName END) AS N5,
       max(CASE WHEN s.ShowOrder = 6 THEN s.SizeName END) AS N6,
       max(CASE WHEN s.ShowOrder = 7 THEN s.SizeName END) AS N7,
       max(CASE WHEN s.ShowOrder = 8 THEN s.SizeName END) AS N8,
       max(CASE WHEN s.ShowOrder = 9 THEN s.SizeName END) AS N9,
       max(CASE WHEN s.ShowOrder = 10 THEN s.SizeName END) AS N10,
       max(CASE WHEN s.ShowOrder = 11 THEN s.SizeName END) AS N11,
       max(CASE WHEN s.ShowOrder = 12 THEN s.SizeName END) AS N12,
       max(CASE WHEN s.ShowOrder = 13 THEN s.SizeName END) AS N13,
       max(CASE WHEN s.ShowOrder = 14 THEN s.SizeName END) AS N14,
       max(CASE WHEN s.ShowOrder = 15 THEN s.SizeName END) AS N15,
       max(CASE WHEN s.ShowOrder = 16 THEN s.SizeName END) AS N16,
       max(CASE WHEN s.ShowOrder = 17 THEN s.SizeName END) AS N17,
       max(CASE WHEN s.ShowOrder = 18 THEN s.SizeName END) AS N18,
       max(CASE WHEN s.ShowOrder = 19 THEN s.SizeName END) AS N19,
       max(CASE WHEN s.ShowOrder = 20 THEN s.SizeName END) AS N20
  FROM FGD_GoodsSizeGroup sg
  LEFT JOIN FGR_GoodsGroupSize s ON s.GroupID = sg.ID
 GROUP BY sg.ID;

-- posted purchase receipts per sheet, storage and goods (style + colour)
CREATE VIEW View_BuyReceiveHistory AS
SELECT h.SheetID, h.AccDate, d.StoID, c.GoodsID, sum(d.Quantity) AS Quantity,
       max(d.Price) AS BuyPrice, max(d.Discount) AS BuyDiscount
  FROM SYSAFEN_BuyReceiveDetail d
  JOIN SYSAFEN_BuyReceiveSheet h ON h.SheetID = d.SheetID
  JOIN FGT_GoodsCode c ON c.GCodeID = d.GCodeID
 WHERE h.StatusID IN (1, 3)
 GROUP BY h.SheetID, h.AccDate, d.StoID, c.GoodsID
UNION ALL
SELECT h.SheetID, h.AccDate, h.StoID, g.GoodsID, sum(d.Quantity), max(d.BuyPrice), max(d.BuyDiscount)
  FROM SYSAFEN_BuyReceiveSizeDetail d
  JOIN SYSAFEN_BuyReceiveSizeSheet h ON h.SheetID = d.SheetID
  JOIN FGT_Goods g ON g.GoodsGroupID = d.GoodsGroupID AND g.ColorID = d.ColorID
 WHERE h.StatusID IN (1, 3)
 GROUP BY h.SheetID, h.AccDate, h.StoID, g.GoodsID
UNION ALL
SELECT h.SheetID, h.AccDate, h.StoID, g.GoodsID, sum(d.Quantity), max(d.BuyPrice), max(d.BuyDiscount)
  FROM SYSAFEN_BuyReceiveBatchDetail d
  JOIN SYSAFEN_BuyReceiveBatchSheet h ON h.SheetID = d.SheetID
  JOIN FGT_Goods g ON g.GoodsGroupID = d.GoodsGroupID AND g.ColorID = d.ColorID
 WHERE h.StatusID IN (1, 3)
 GROUP BY h.SheetID, h.AccDate, h.StoID, g.GoodsID;

-- stock, prices and purchase history per storage and style + colour
CREATE VIEW View_GoodsColorInfo AS
SELECT s.StoID, g.GoodsGroupID, g.ColorID, g.GoodsID,
       cs.BarCode1,
       coalesce(st.BalQuantity, 0) AS BalQuantity,
       coalesce(st.BalQuantity, 0) AS AdjBalQuantity,
       coalesce(cs.CostPrice, 0) AS BalPrice,
       coalesce(lb.BuyPrice, gg.BuyPrice, 0) AS BuyPrice,
       coalesce(lb.BuyDiscount, 100) AS BuyDiscount,
       coalesce(sp.Price, cs.Price, 0) AS Price,
       fb.AccDate AS FristBuyDate, fb.Quantity AS FristBuyQuantity, fb.BuyPrice AS FristBuyPrice,
       lb.AccDate AS LastBuyDate, lb.Quantity AS LastBuyQuantity, lb.BuyPrice AS LastBuyPrice,
       coalesce(bc.BuyCount, 0) AS BuyCount
  FROM FOT_Storage s
 CROSS JOIN FGT_Goods g
  JOIN FGT_GoodsGroup gg ON gg.GoodsGroupID = g.GoodsGroupID
  LEFT JOIN LATERAL (SELECT min(c.BarCode) AS BarCode1, max(c.CostPrice) AS CostPrice,
                            max(round(c.Price * c.Discount / 100, 2)) AS Price
                       FROM FGT_GoodsCode c WHERE c.GoodsID = g.GoodsID) cs ON true
  LEFT JOIN LATERAL (SELECT max(p.Price) AS Price
                       FROM FGT_GoodsCode c JOIN FGT_GoodsCode_StoPrice p ON p.GCodeID = c.GCodeID
                      WHERE c.GoodsID = g.GoodsID AND p.StoID = s.StoID) sp ON true
  LEFT JOIN LATERAL (SELECT sum(k.BalQuantity) AS BalQuantity
                       FROM FGT_GoodsCode c JOIN BST_GoodsStock k ON k.GCodeID = c.GCodeID
                      WHERE c.GoodsID = g.GoodsID AND k.StoID = s.StoID) st ON true
  LEFT JOIN LATERAL (SELECT h.AccDate, h.Quantity, h.BuyPrice FROM View_BuyReceiveHistory h
                      WHERE h.GoodsID = g.GoodsID AND h.StoID = s.StoID
                      ORDER BY h.AccDate, h.SheetID LIMIT 1) fb ON true
  LEFT JOIN LATERAL (SELECT h.AccDate, h.Quantity, h.BuyPrice, h.BuyDiscount FROM View_BuyReceiveHistory h
                      WHERE h.GoodsID = g.GoodsID AND h.StoID = s.StoID
                      ORDER BY h.AccDate DESC, h.SheetID DESC LIMIT 1) lb ON true
  LEFT JOIN LATERAL (SELECT count(*)::integer AS BuyCount FROM View_BuyReceiveHistory h
                      WHERE h.GoodsID = g.GoodsID AND h.StoID = s.StoID) bc ON true;

-- =====================================================================================================
-- 10. Numbering
-- =====================================================================================================

-- Next "SheetID,SheetCode" of a sheet table, by the rule of the server's GetSerialNumber:
-- SYS_SerialNumber is keyed by the table name in lower case; row (table, -1) holds the last SheetID
-- (never below the table's own maximum),
-- row (table, LocID) the last code number of the location; the code is the location followed by that
-- number in at least 6 digits (location 1: 1000001, 1000002, ...).
CREATE FUNCTION SYS_NewSheetNumber(p_LocID integer, p_TableName varchar) RETURNS varchar AS $$
DECLARE
    v_Key varchar := lower(p_TableName);
    v_MaxID integer;
    v_SheetID integer;
    v_No integer;
BEGIN
    EXECUTE format('SELECT coalesce(max(SheetID), 0) FROM %s', v_Key) INTO v_MaxID;
    INSERT INTO SYS_SerialNumber (TableName, LocID, LastNo) VALUES (v_Key, -1, v_MaxID + 1)
        ON CONFLICT (TableName, LocID)
        DO UPDATE SET LastNo = greatest(SYS_SerialNumber.LastNo, v_MaxID) + 1
        RETURNING LastNo INTO v_SheetID;
    INSERT INTO SYS_SerialNumber (TableName, LocID, LastNo) VALUES (v_Key, p_LocID, 1)
        ON CONFLICT (TableName, LocID)
        DO UPDATE SET LastNo = SYS_SerialNumber.LastNo + 1
        RETURNING LastNo INTO v_No;
    RETURN v_SheetID::text || ',' || p_LocID::text
        || right('000000' || v_No::text, greatest(6, length(v_No::text)));
END
$$ LANGUAGE plpgsql;

-- exec __proc_generateid "BDT_MessageBox","ID": the next id of that column (key table, never below the
-- largest numeric value already in the column)
CREATE FUNCTION __proc_generateid(p_TableName varchar, p_ColumnName varchar) RETURNS integer AS $$
DECLARE
    v_Max bigint;
    v_ID integer;
BEGIN
    EXECUTE format('SELECT coalesce(max(CAST(%1$I AS bigint)), 0) FROM %2$I WHERE CAST(%1$I AS text) ~ ''^[0-9]+$''',
                   lower(p_ColumnName), lower(p_TableName)) INTO v_Max;
    INSERT INTO SYS_GenerateID (TableName, ColumnName, LastID) VALUES (lower(p_TableName), lower(p_ColumnName), v_Max + 1)
        ON CONFLICT (TableName, ColumnName)
        DO UPDATE SET LastID = greatest(SYS_GenerateID.LastID, v_Max) + 1
        RETURNING LastID INTO v_ID;
    RETURN v_ID;
END
$$ LANGUAGE plpgsql;

-- =====================================================================================================
-- 11. Size lines: Quantity is the sum of the size quantities F1-F20
-- =====================================================================================================

CREATE FUNCTION SYS_SizeQuantity() RETURNS trigger AS $$
BEGIN
    NEW.Quantity := coalesce(NEW.F1, 0) + coalesce(NEW.F2, 0) + coalesce(NEW.F3, 0) + coalesce(NEW.F4, 0)
                  + coalesce(NEW.F5, 0) + coalesce(NEW.F6, 0) + coalesce(NEW.F7, 0) + coalesce(NEW.F8, 0)
                  + coalesce(NEW.F9, 0) + coalesce(NEW.F10, 0) + coalesce(NEW.F11, 0) + coalesce(NEW.F12, 0)
                  + coalesce(NEW.F13, 0) + coalesce(NEW.F14, 0) + coalesce(NEW.F15, 0) + coalesce(NEW.F16, 0)
                  + coalesce(NEW.F17, 0) + coalesce(NEW.F18, 0) + coalesce(NEW.F19, 0) + coalesce(NEW.F20, 0);
    RETURN NEW;
END
$$ LANGUAGE plpgsql;

CREATE TRIGGER SYSAFEN_BuyOrderSizeDetail_Quantity BEFORE INSERT OR UPDATE ON SYSAFEN_BuyOrderSizeDetail
    FOR EACH ROW EXECUTE FUNCTION SYS_SizeQuantity();
CREATE TRIGGER SYSAFEN_BuyReceiveSizeDetail_Quantity BEFORE INSERT OR UPDATE ON SYSAFEN_BuyReceiveSizeDetail
    FOR EACH ROW EXECUTE FUNCTION SYS_SizeQuantity();
CREATE TRIGGER SYSAFEN_BuyReceiveBatchDetail_Quantity BEFORE INSERT OR UPDATE ON SYSAFEN_BuyReceiveBatchDetail
    FOR EACH ROW EXECUTE FUNCTION SYS_SizeQuantity();
CREATE TRIGGER SYSAFEN_BuyReturnSizeDetail_Quantity BEFORE INSERT OR UPDATE ON SYSAFEN_BuyReturnSizeDetail
    FOR EACH ROW EXECUTE FUNCTION SYS_SizeQuantity();
CREATE TRIGGER SYSAFEN_BuyReturnBatchDetail_Quantity BEFORE INSERT OR UPDATE ON SYSAFEN_BuyReturnBatchDetail
    FOR EACH ROW EXECUTE FUNCTION SYS_SizeQuantity();

-- =====================================================================================================
-- 12. Posting
-- =====================================================================================================

-- The lines of a sheet as goods codes: one row per line (goods-code sheets; blank lines without goods and
-- quantity are left out) or per size with a quantity (size sheets; the storage is the header's).
-- GCodeID is null where a line has no goods code or no goods code exists for a size.
CREATE FUNCTION SYS_SheetGoodsLines(p_SheetTypeID integer, p_SheetID integer)
    RETURNS TABLE (DetailID integer, StoID integer, GCodeID integer, Quantity numeric) AS $$
DECLARE
    t record;
    v_Case text := 'CASE z.ShowOrder';
    i integer;
BEGIN
    SELECT * INTO t FROM SYS_SheetType WHERE SYS_SheetType.SheetTypeID = p_SheetTypeID;
    IF t.LineKind = 1 THEN
        RETURN QUERY EXECUTE format(
            'SELECT d.DetailID, d.StoID, CASE WHEN d.GCodeID > 0 THEN d.GCodeID END, coalesce(d.Quantity, 0)::numeric'
            || ' FROM %s d WHERE d.SheetID = $1 AND (d.GCodeID > 0 OR coalesce(d.Quantity, 0) <> 0)',
            t.DetailTableName) USING p_SheetID;
    ELSIF t.LineKind = 2 THEN
        FOR i IN 1..20 LOOP
            v_Case := v_Case || format(' WHEN %s THEN d.F%s', i, i);
        END LOOP;
        v_Case := v_Case || ' END';
        RETURN QUERY EXECUTE format(
            'SELECT q.DetailID, q.StoID, c.GCodeID, q.Qty FROM ('
            || ' SELECT d.DetailID, h.StoID, d.GoodsGroupID, d.ColorID, z.SizeID, (%s)::numeric AS Qty'
            || ' FROM %s d JOIN %s h ON h.SheetID = d.SheetID'
            || ' JOIN FGR_GoodsGroupSize z ON z.GroupID = d.SizeGroupID'
            || ' WHERE d.SheetID = $1) q'
            || ' LEFT JOIN FGT_Goods g ON g.GoodsGroupID = q.GoodsGroupID AND g.ColorID = q.ColorID'
            || ' LEFT JOIN FGT_GoodsCode c ON c.GoodsID = g.GoodsID AND c.GSizeID = q.SizeID'
            || ' WHERE coalesce(q.Qty, 0) <> 0',
            v_Case, t.DetailTableName, t.MainTableName) USING p_SheetID;
    END IF;
END
$$ LANGUAGE plpgsql;

-- Carries out (p_Undo false) or takes back (p_Undo true) what posting a sheet does:
-- stock (SYS_SheetType.StockSign: receipts add, returns remove), the referenced lines' RefQuantity and
-- RefCount, and for the price-difference sheet the new buy prices. Raises an error when it cannot.
CREATE FUNCTION SYS_PostSheet(p_SheetTypeID integer, p_SheetID integer, p_Undo boolean, p_AccDate timestamp)
    RETURNS void AS $$
DECLARE
    t record;
    r record;
    v_Sign integer := CASE WHEN p_Undo THEN -1 ELSE 1 END;
    v_Count integer;
    v_RefTable varchar;
BEGIN
    SELECT * INTO t FROM SYS_SheetType WHERE SheetTypeID = p_SheetTypeID;
    IF NOT FOUND THEN
        RAISE EXCEPTION '未知的单据类型 %', p_SheetTypeID;
    END IF;

    IF NOT p_Undo THEN
        EXECUTE format('SELECT count(*) FROM %s WHERE SheetID = $1', t.DetailTableName) INTO v_Count USING p_SheetID;
        IF v_Count = 0 THEN
            RAISE EXCEPTION '单据没有明细,不能过账!';
        END IF;
    END IF;

    -- the price-difference sheet: new buy price per goods code of each style and colour, in the sheet's storage
    IF t.LineKind = 3 THEN
        DELETE FROM SYSAFEN_EntryPriceDiffDetail WHERE SheetID = p_SheetID;
        DELETE FROM SYSAFEN_EntryPriceDiffSheet WHERE SheetID = p_SheetID;
        IF NOT p_Undo THEN
            IF EXISTS (SELECT 1 FROM SYSAFEN_EntryPriceDiffAllSheet WHERE SheetID = p_SheetID AND coalesce(StoID, 0) <= 0) THEN
                RAISE EXCEPTION '请选择仓库!';
            END IF;
            INSERT INTO SYSAFEN_EntryPriceDiffSheet (SheetID, SheetCode, SheetLocID, StatusID, AccDate)
                SELECT SheetID, SheetCode, SheetLocID, 1, p_AccDate FROM SYSAFEN_EntryPriceDiffAllSheet WHERE SheetID = p_SheetID;
            INSERT INTO SYSAFEN_EntryPriceDiffDetail (SheetID, DetailID, GCodeID, StoID, OldPrice, NewPrice)
                SELECT d.SheetID, (row_number() OVER (ORDER BY d.DetailID, c.GCodeID))::integer, c.GCodeID, h.StoID,
                       d.BuyPrice * d.BuyDiscount / 100, d.NewBuyPrice * d.NewBuyDiscount / 100
                  FROM SYSAFEN_EntryPriceDiffAllDetail d
                  JOIN SYSAFEN_EntryPriceDiffAllSheet h ON h.SheetID = d.SheetID
                  JOIN FGT_Goods g ON g.GoodsGroupID = d.GoodsGroupID AND g.ColorID = d.ColorID
                  JOIN FGT_GoodsCode c ON c.GoodsID = g.GoodsID
                 WHERE d.SheetID = p_SheetID;
        END IF;
        RETURN;
    END IF;

    -- a posted sheet whose lines other posted sheets refer to cannot be taken back
    IF p_Undo THEN
        EXECUTE format('SELECT count(*) FROM %s WHERE SheetID = $1 AND coalesce(RefCount, 0) > 0', t.DetailTableName)
            INTO v_Count USING p_SheetID;
        IF v_Count > 0 THEN
            RAISE EXCEPTION '单据已被其他单据引用,不能撤销过账!';
        END IF;
    END IF;

    -- stock
    IF t.StockSign <> 0 THEN
        IF NOT p_Undo THEN
            SELECT * INTO r FROM SYS_SheetGoodsLines(p_SheetTypeID, p_SheetID) l
             WHERE l.GCodeID IS NULL OR l.StoID IS NULL OR l.StoID <= 0 ORDER BY l.DetailID LIMIT 1;
            IF FOUND THEN
                IF r.StoID IS NULL OR r.StoID <= 0 THEN
                    RAISE EXCEPTION '明细 % 没有仓库,不能过账!', r.DetailID;
                END IF;
                RAISE EXCEPTION '明细 % 没有对应的商品编码,不能过账!', r.DetailID;
            END IF;
        END IF;
        INSERT INTO BST_GoodsStock (StoID, GCodeID, BalQuantity)
            SELECT l.StoID, l.GCodeID, t.StockSign * v_Sign * sum(l.Quantity)
              FROM SYS_SheetGoodsLines(p_SheetTypeID, p_SheetID) l
             WHERE l.GCodeID IS NOT NULL AND l.StoID > 0
             GROUP BY l.StoID, l.GCodeID
            ON CONFLICT (StoID, GCodeID)
            DO UPDATE SET BalQuantity = BST_GoodsStock.BalQuantity + EXCLUDED.BalQuantity;
        IF t.StockSign * v_Sign < 0 THEN
            SELECT s.StoName, c.GCodeCode, k.BalQuantity INTO r
              FROM BST_GoodsStock k
              JOIN FGT_GoodsCode c ON c.GCodeID = k.GCodeID
              LEFT JOIN FOT_Storage s ON s.StoID = k.StoID
             WHERE k.BalQuantity < 0
               AND (k.StoID, k.GCodeID) IN (SELECT l.StoID, l.GCodeID FROM SYS_SheetGoodsLines(p_SheetTypeID, p_SheetID) l)
             ORDER BY c.GCodeCode LIMIT 1;
            IF FOUND THEN
                RAISE EXCEPTION '库存不足: 仓库 % 商品 % 将结存 %', r.StoName, r.GCodeCode, r.BalQuantity;
            END IF;
        END IF;
    END IF;

    -- referenced lines: RefQuantity and RefCount of the lines this sheet was copied from
    FOR r IN EXECUTE format('SELECT DISTINCT RefSheetTypeID FROM %s WHERE SheetID = $1 AND RefSheetTypeID > 0 AND RefSheetID > 0',
                            t.DetailTableName) USING p_SheetID LOOP
        SELECT DetailTableName INTO v_RefTable FROM SYS_SheetType WHERE SheetTypeID = r.RefSheetTypeID;
        IF v_RefTable IS NOT NULL THEN
            EXECUTE format('UPDATE %s x SET RefQuantity = coalesce(x.RefQuantity, 0) + $2 * s.Quantity,'
                           || ' RefCount = coalesce(x.RefCount, 0) + $2 * s.LineCount'
                           || ' FROM (SELECT RefSheetID, RefDetailID, sum(coalesce(Quantity, 0)) AS Quantity, count(*) AS LineCount'
                           || ' FROM %s WHERE SheetID = $1 AND RefSheetTypeID = $3 GROUP BY RefSheetID, RefDetailID) s'
                           || ' WHERE x.SheetID = s.RefSheetID AND x.DetailID = s.RefDetailID',
                           v_RefTable, t.DetailTableName) USING p_SheetID, v_Sign, r.RefSheetTypeID;
        END IF;
    END LOOP;
END
$$ LANGUAGE plpgsql;

-- Posting trigger of the sheet tables (deferred to the end of the saving transaction, so the lines saved
-- with the header are there): StatusID 4 (post requested) becomes 1 with AccDate set, or 6 when posting
-- fails; StatusID 5 (undo requested) becomes 0 with AccDate cleared, or 1 again when it fails.
-- A failure is written to BP_SheetEvent (EventTypeID 6) with the reason.
CREATE FUNCTION SYS_SheetStatusTrigger() RETURNS trigger AS $$
DECLARE
    v_SheetTypeID integer := TG_ARGV[0]::integer;
    v_Status integer;
    v_Msg text;
    v_Now timestamp := localtimestamp(0);
BEGIN
    IF NEW.StatusID IS NULL OR NEW.StatusID NOT IN (4, 5) THEN
        RETURN NULL;
    END IF;
    EXECUTE format('SELECT StatusID FROM %s WHERE SheetID = $1', TG_TABLE_NAME) INTO v_Status USING NEW.SheetID;
    IF v_Status IS DISTINCT FROM NEW.StatusID THEN
        RETURN NULL;
    END IF;
    BEGIN
        IF v_Status = 4 THEN
            PERFORM SYS_PostSheet(v_SheetTypeID, NEW.SheetID, false, v_Now);
            EXECUTE format('UPDATE %s SET StatusID = 1, AccDate = $2 WHERE SheetID = $1', TG_TABLE_NAME)
                USING NEW.SheetID, v_Now;
        ELSE
            PERFORM SYS_PostSheet(v_SheetTypeID, NEW.SheetID, true, NULL);
            EXECUTE format('UPDATE %s SET StatusID = 0, AccDate = NULL WHERE SheetID = $1', TG_TABLE_NAME)
                USING NEW.SheetID;
        END IF;
    EXCEPTION WHEN OTHERS THEN
        GET STACKED DIAGNOSTICS v_Msg = MESSAGE_TEXT;
        EXECUTE format('UPDATE %s SET StatusID = $2 WHERE SheetID = $1', TG_TABLE_NAME)
            USING NEW.SheetID, CASE WHEN v_Status = 4 THEN 6 ELSE 1 END;
        INSERT INTO BP_SheetEvent (SheetTypeID, SheetTypeName, SheetID, SheetCode, EventTypeID, Remark, UserID)
            SELECT v_SheetTypeID::text, st.SheetTypeName, NEW.SheetID, NEW.SheetCode, 6,
                   left(CASE WHEN v_Status = 4 THEN '过账失败: ' ELSE '撤销过账失败: ' END || v_Msg, 255),
                   NEW.AuditorID
              FROM (SELECT 1) one LEFT JOIN SYS_SheetType st ON st.SheetTypeID = v_SheetTypeID;
    END;
    RETURN NULL;
END
$$ LANGUAGE plpgsql;

CREATE CONSTRAINT TRIGGER SYSAFEN_BuyOrderSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyOrderSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40010');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyReceiveSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyReceiveSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40020');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyApplySheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyApplySheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40030');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyReturnSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyReturnSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40040');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyOrderSizeSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyOrderSizeSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40110');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyReceiveSizeSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyReceiveSizeSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40120');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyReceiveBatchSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyReceiveBatchSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40122');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyReturnSizeSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyReturnSizeSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40140');
CREATE CONSTRAINT TRIGGER SYSAFEN_BuyReturnBatchSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_BuyReturnBatchSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40142');
CREATE CONSTRAINT TRIGGER SYSAFEN_EntryPriceDiffAllSheet_Post AFTER INSERT OR UPDATE ON SYSAFEN_EntryPriceDiffAllSheet
    DEFERRABLE INITIALLY DEFERRED FOR EACH ROW EXECUTE FUNCTION SYS_SheetStatusTrigger('40145');

-- =====================================================================================================
-- 13. Sheet read-outs shared by the procedures
-- =====================================================================================================

-- header rows of sheets ($1 = array of SheetID), in the shape of the forms' header query
CREATE FUNCTION SYS_HeaderQuery(p_SheetTypeID integer) RETURNS text AS $$
    SELECT format('SELECT h.*, Maker.UserName AS MakerName, Auditor.UserName AS AuditorName,'
               || ' BD_SaleType.Name AS SaleTypeName, BD_SaleType.Code AS SaleTypeCode,'
               || ' BCT_ContractMonth.MonthName, BCT_ContractMonth.MonthCode,'
               || ' FOT_RelatedUnit.RelCode, FOT_RelatedUnit.RelName,'
               || ' BD_SheetProperty.Code AS SheetPropertyCode, BD_SheetProperty.Name AS SheetPropertyName'
               || ' FROM %s h'
               || ' LEFT JOIN FOT_User AS Maker ON h.MakerID = Maker.UserID'
               || ' LEFT JOIN FOT_User AS Auditor ON h.AuditorID = Auditor.UserID'
               || ' LEFT JOIN BD_SaleType ON h.SaleTypeID = BD_SaleType.ID'
               || ' LEFT JOIN BCT_ContractMonth ON h.MonthID = BCT_ContractMonth.MonthID'
               || ' LEFT JOIN FOT_RelatedUnit ON h.RelID = FOT_RelatedUnit.RelID'
               || ' LEFT JOIN BD_SheetProperty ON BD_SheetProperty.ID = h.SheetPropertyID'
               || ' WHERE h.SheetID = ANY($1) ORDER BY h.SheetID', MainTableName)
      FROM SYS_SheetType WHERE SheetTypeID = p_SheetTypeID
$$ LANGUAGE sql STABLE;

-- lines of sheets ($1 = array of SheetID) with the columns the sheet forms show
CREATE FUNCTION SYS_DetailQuery(p_SheetTypeID integer) RETURNS text AS $$
    SELECT format('SELECT d.*, c.GCodeCode, g.GoodsCode, g.GoodsName, z.SizeName, g.Unit, s.StoCode, s.StoName%s'
               || ' FROM %s d'
               || ' LEFT JOIN FGT_GoodsCode c ON c.GCodeID = d.GCodeID'
               || ' LEFT JOIN FGT_Goods g ON g.GoodsID = c.GoodsID'
               || ' LEFT JOIN FGR_GoodsGroupSize z ON z.SizeID = c.GSizeID'
               || ' LEFT JOIN FOT_Storage s ON s.StoID = d.StoID'
               || ' WHERE d.SheetID = ANY($1) ORDER BY d.SheetID, d.ShowOrder, d.DetailID',
                  CASE p_SheetTypeID
                      WHEN 40010 THEN ', d.RefSheetCode AS RefSheetTypeCode'
                      WHEN 40020 THEN ', c.BarCode, g.OnLineDate'
                      WHEN 40030 THEN ', d.RefSheetCode AS SheetCode'
                      ELSE '' END,
                  DetailTableName)
      FROM SYS_SheetType WHERE SheetTypeID = p_SheetTypeID
$$ LANGUAGE sql STABLE;

-- two result sets: the sheets' headers, then their lines
CREATE FUNCTION SYS_OpenSheetCursors(p_SheetTypeID integer, p_SheetIDs integer[]) RETURNS SETOF refcursor AS $$
DECLARE
    c1 refcursor := 'c1';
    c2 refcursor := 'c2';
BEGIN
    OPEN c1 FOR EXECUTE SYS_HeaderQuery(p_SheetTypeID) USING p_SheetIDs;
    RETURN NEXT c1;
    OPEN c2 FOR EXECUTE SYS_DetailQuery(p_SheetTypeID) USING p_SheetIDs;
    RETURN NEXT c2;
END
$$ LANGUAGE plpgsql;

-- =====================================================================================================
-- 14. Procedures: lines of a sheet (Search_400x0), usable quantity, login, events, tracking
-- =====================================================================================================

CREATE FUNCTION SYS_SearchLines(p_SheetTypeID integer, p_SheetID integer) RETURNS SETOF refcursor AS $$
DECLARE
    c1 refcursor := 'c1';
BEGIN
    OPEN c1 FOR EXECUTE SYS_DetailQuery(p_SheetTypeID) USING ARRAY[p_SheetID];
    RETURN NEXT c1;
END
$$ LANGUAGE plpgsql;

-- exec [Search_40010] @SheetID: the lines of a purchase order
CREATE FUNCTION Search_40010(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_SearchLines(40010, p_SheetID)
$$ LANGUAGE sql;

-- exec [Search_40020] @SheetID: the lines of a purchase receipt
CREATE FUNCTION Search_40020(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_SearchLines(40020, p_SheetID)
$$ LANGUAGE sql;

-- exec [Search_40030] @SheetID: the lines of a return application
CREATE FUNCTION Search_40030(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_SearchLines(40030, p_SheetID)
$$ LANGUAGE sql;

-- exec [Search_40040] @SheetID: the lines of a purchase return
CREATE FUNCTION Search_40040(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_SearchLines(40040, p_SheetID)
$$ LANGUAGE sql;

-- GetUseQuantity @SqlStrParam: runs the given query of (GCodeID, StoID) pairs and returns the stock
-- balance of each pair as BalQuantity
CREATE FUNCTION GetUseQuantity(p_SqlStrParam text) RETURNS TABLE (GCodeID integer, BalQuantity numeric) AS $$
BEGIN
    RETURN QUERY EXECUTE 'SELECT q.GCodeID::integer, coalesce(k.BalQuantity, 0)::numeric FROM (' || p_SqlStrParam || ') q'
                      || ' LEFT JOIN BST_GoodsStock k ON k.GCodeID = q.GCodeID AND k.StoID = q.StoID';
END
$$ LANGUAGE plpgsql;

-- App_UserLogin @UserID: the session of the start (user, location, default storage, working date)
CREATE FUNCTION App_UserLogin(p_UserID integer) RETURNS SETOF refcursor AS $$
DECLARE
    c1 refcursor := 'c1';
BEGIN
    OPEN c1 FOR
        SELECT u.UserID, u.UserName, u.LocID AS LocationID, l.LocName AS LocationName,
               u.StoID AS StorageID, s.StoName AS StorageName, s.StoCode AS StorageCode,
               CAST(current_date AS timestamp) AS DDate
          FROM FOT_User u
          LEFT JOIN FOT_Location l ON l.LocID = u.LocID
          LEFT JOIN FOT_Storage s ON s.StoID = u.StoID
         WHERE u.UserID = p_UserID;
    RETURN NEXT c1;
END
$$ LANGUAGE plpgsql;

-- P001_SheetEvent @SheetTypeID, @SheetID: the event log of a sheet
CREATE FUNCTION P001_SheetEvent(p_SheetTypeID varchar, p_SheetID integer)
    RETURNS TABLE (EventTime timestamp, EventTypeID integer, UserID integer, UserName varchar, Remark varchar, SheetCode varchar) AS $$
    SELECT e.EventTime, e.EventTypeID, e.UserID, u.UserName, e.Remark, e.SheetCode
      FROM BP_SheetEvent e
      LEFT JOIN FOT_User u ON u.UserID = e.UserID
     WHERE e.SheetTypeID = p_SheetTypeID AND e.SheetID = p_SheetID
     ORDER BY e.EventTime, e.EventID
$$ LANGUAGE sql;

-- The chain of purchase sheets linked with a sheet through the lines' RefSheetTypeID/RefSheetID
-- (orders -> receipts -> return applications -> returns), both ways, the sheet itself included.
CREATE FUNCTION SYS_TrackSheets(p_SheetTypeID integer, p_SheetID integer) RETURNS SETOF refcursor AS $$
DECLARE
    c1 refcursor := 'c1';
    v_Types integer[] := ARRAY[40010, 40020, 40030, 40040];
    v_Found text[] := ARRAY[p_SheetTypeID::text || ':' || p_SheetID::text];
    v_New text[] := v_Found;
    v_Next text[];
    v_Item text;
    v_Key text;
    v_Type integer;
    v_ID integer;
    v_IDs integer[];
    v_Sql text := '';
    t record;
    r record;
BEGIN
    WHILE coalesce(array_length(v_New, 1), 0) > 0 LOOP
        v_Next := '{}';
        FOREACH v_Item IN ARRAY v_New LOOP
            v_Type := split_part(v_Item, ':', 1)::integer;
            v_ID := split_part(v_Item, ':', 2)::integer;
            -- sheets this one was copied from
            FOR t IN SELECT * FROM SYS_SheetType WHERE SheetTypeID = v_Type AND SheetTypeID = ANY(v_Types) LOOP
                FOR r IN EXECUTE format('SELECT DISTINCT RefSheetTypeID AS TypeID, RefSheetID AS ID FROM %s'
                                        || ' WHERE SheetID = $1 AND RefSheetTypeID > 0 AND RefSheetID > 0',
                                        t.DetailTableName) USING v_ID LOOP
                    v_Key := r.TypeID::text || ':' || r.ID::text;
                    IF NOT v_Key = ANY(v_Found) THEN
                        v_Found := v_Found || v_Key;
                        v_Next := v_Next || v_Key;
                    END IF;
                END LOOP;
            END LOOP;
            -- sheets copied from this one
            FOR t IN SELECT * FROM SYS_SheetType WHERE SheetTypeID = ANY(v_Types) LOOP
                FOR r IN EXECUTE format('SELECT DISTINCT SheetID AS ID FROM %s WHERE RefSheetTypeID = $1 AND RefSheetID = $2',
                                        t.DetailTableName) USING v_Type, v_ID LOOP
                    v_Key := t.SheetTypeID::text || ':' || r.ID::text;
                    IF NOT v_Key = ANY(v_Found) THEN
                        v_Found := v_Found || v_Key;
                        v_Next := v_Next || v_Key;
                    END IF;
                END LOOP;
            END LOOP;
        END LOOP;
        v_New := v_Next;
    END LOOP;

    FOR t IN SELECT * FROM SYS_SheetType WHERE SheetTypeID = ANY(v_Types) ORDER BY SheetTypeID LOOP
        SELECT array_agg(split_part(f, ':', 2)::integer) INTO v_IDs
          FROM unnest(v_Found) f WHERE split_part(f, ':', 1) = t.SheetTypeID::text;
        IF v_IDs IS NOT NULL THEN
            IF v_Sql <> '' THEN
                v_Sql := v_Sql || ' UNION ALL ';
            END IF;
            v_Sql := v_Sql || format('SELECT %s AS SheetTypeID, CAST(%L AS varchar) AS SheetTypeName, h.SheetID, h.SheetCode,'
                                  || ' h.SheetDate, h.StatusID, u.RelCode, u.RelName, h.Quantity, h.Amount'
                                  || ' FROM %s h LEFT JOIN FOT_RelatedUnit u ON u.RelID = h.RelID'
                                  || ' WHERE h.SheetID = ANY(%L::integer[])',
                                     t.SheetTypeID, t.SheetTypeName, t.MainTableName, v_IDs);
        END IF;
    END LOOP;
    IF v_Sql = '' THEN
        v_Sql := 'SELECT 0 AS SheetTypeID, CAST(NULL AS varchar) AS SheetTypeName, 0 AS SheetID, CAST(NULL AS varchar) AS SheetCode,'
              || ' CAST(NULL AS timestamp) AS SheetDate, 0 AS StatusID, CAST(NULL AS varchar) AS RelCode,'
              || ' CAST(NULL AS varchar) AS RelName, CAST(0 AS numeric) AS Quantity, CAST(0 AS numeric) AS Amount WHERE false';
    END IF;
    OPEN c1 FOR EXECUTE v_Sql || ' ORDER BY 1, 5, 3';
    RETURN NEXT c1;
END
$$ LANGUAGE plpgsql;

-- document tracking of P001.M150 (key = procedure name)
CREATE FUNCTION Track_BuyOrder(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_TrackSheets(40010, p_SheetID)
$$ LANGUAGE sql;

CREATE FUNCTION Track_BuyReceive(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_TrackSheets(40020, p_SheetID)
$$ LANGUAGE sql;

CREATE FUNCTION Track_BuyApply(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_TrackSheets(40030, p_SheetID)
$$ LANGUAGE sql;

CREATE FUNCTION Track_BuyReturn(p_SheetID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_TrackSheets(40040, p_SheetID)
$$ LANGUAGE sql;

-- =====================================================================================================
-- 15. Procedures: imports from the staging tables into sheets
-- =====================================================================================================

-- the last buy price of a goods code in a storage (posted receipts and price differences), as the
-- sheet forms look it up; NULL when there is none
CREATE FUNCTION SYS_LastBuyPrice(p_GCodeID integer, p_StoID integer) RETURNS numeric AS $$
    SELECT T.Price FROM (
        SELECT d.Price, h.AccDate FROM SYSAFEN_BuyReceiveDetail d
          JOIN SYSAFEN_BuyReceiveSheet h ON h.SheetID = d.SheetID
         WHERE h.StatusID = 1 AND d.GCodeID = p_GCodeID AND d.StoID = p_StoID
        UNION
        SELECT d.NewPrice, h.AccDate FROM SYSAFEN_EntryPriceDiffDetail d
          JOIN SYSAFEN_EntryPriceDiffSheet h ON h.SheetID = d.SheetID
         WHERE h.StatusID = 1 AND d.GCodeID = p_GCodeID AND d.StoID = p_StoID
    ) T ORDER BY T.AccDate DESC NULLS LAST LIMIT 1
$$ LANGUAGE sql STABLE;

-- Moves the staged rows of one user (ImportTable, and for a batch import ImportMainTable) of a sheet type
-- into sheets and returns the SheetIDs of the sheets written.
-- Batch import: one new sheet per staged header, with the SheetID/SheetCode allocated beforehand by the
-- client, the supplier (RelCode), contract month (MonthCode), type (SaleType: name or code), SAP number,
-- remark and references; its lines get the default storage.
-- Line import: the lines go to the staged SheetID; a sheet that does not exist yet is created with a
-- new number, the given dates, maker and location.
-- A line's GCodeCode is a goods code (style-size) or a barcode; StoCode holds a storage name or code
-- (blank: the staged StoID, else the default storage, else the maker's storage). The price is the last buy
-- price of the goods in that storage, else the goods code's cost price, with the staged discount; a staged net
-- price (DiscPrice) other than 0 is taken as the price at discount 100.
CREATE FUNCTION SYS_ImportSheets(p_SheetTypeID integer, p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                 p_SheetLocID integer, p_DefaultStoID integer, p_Batch boolean) RETURNS integer[] AS $$
DECLARE
    t record;
    m record;
    r record;
    g record;
    v_From integer[] := '{}';
    v_To integer[] := '{}';
    v_IDs integer[];
    v_Number varchar;
    v_SheetID integer;
    v_DetailID integer;
    v_Count integer;
    v_RelID integer;
    v_MonthID integer;
    v_SaleTypeID integer;
    v_PropertyID integer;
    v_Contact varchar;
    v_Address varchar;
    v_StoID integer;
    v_UserStoID integer;
    v_Price numeric;
    v_Discount numeric;
    v_SheetDate timestamp := coalesce(p_SheetDate, CAST(current_date AS timestamp));
    v_PeriodDate timestamp := coalesce(p_PeriodDate, p_SheetDate, CAST(current_date AS timestamp));
BEGIN
    SELECT * INTO t FROM SYS_SheetType WHERE SheetTypeID = p_SheetTypeID;
    SELECT StoID INTO v_UserStoID FROM FOT_User WHERE UserID = p_MakerID;
    SELECT ID INTO v_PropertyID FROM BD_SheetProperty WHERE IsDefault ORDER BY ID LIMIT 1;
    v_PropertyID := coalesce(v_PropertyID, -1);

    IF p_Batch THEN
        FOR m IN SELECT * FROM ImportMainTable
                  WHERE SheetTypeID = p_SheetTypeID AND LocID = p_SheetLocID AND UserID = p_MakerID
                  ORDER BY SheetID LOOP
            v_RelID := NULL;
            SELECT RelID INTO v_RelID FROM FOT_RelatedUnit WHERE RelCode = trim(m.RelCode) ORDER BY RelID LIMIT 1;
            IF v_RelID IS NULL THEN
                RAISE EXCEPTION '供应商编码 % 不存在!', coalesce(m.RelCode, '');
            END IF;
            v_MonthID := -1;
            IF coalesce(trim(m.MonthCode), '') <> '' THEN
                v_MonthID := NULL;
                SELECT MonthID INTO v_MonthID FROM BCT_ContractMonth
                 WHERE MonthCode = trim(m.MonthCode) OR MonthName = trim(m.MonthCode) ORDER BY MonthID LIMIT 1;
                IF v_MonthID IS NULL THEN
                    RAISE EXCEPTION '合同月 % 不存在!', m.MonthCode;
                END IF;
            END IF;
            v_SaleTypeID := -1;
            IF coalesce(trim(m.SaleType), '') <> '' THEN
                v_SaleTypeID := NULL;
                SELECT ID INTO v_SaleTypeID FROM BD_SaleType
                 WHERE Name = trim(m.SaleType) OR Code = trim(m.SaleType) ORDER BY ID LIMIT 1;
                IF v_SaleTypeID IS NULL THEN
                    RAISE EXCEPTION '类型 % 不存在!', m.SaleType;
                END IF;
            END IF;
            v_Contact := NULL;
            SELECT ContactName INTO v_Contact FROM FOT_RelatedUnitContact WHERE RelID = v_RelID
             ORDER BY IsDefault DESC, ContactCode LIMIT 1;
            v_Address := NULL;
            SELECT AddressName INTO v_Address FROM FOT_RelatedUnitAddress WHERE RelID = v_RelID
             ORDER BY IsDefault DESC, AddressCode LIMIT 1;
            EXECUTE format('SELECT count(*) FROM %s WHERE SheetID = $1', t.MainTableName) INTO v_Count USING m.SheetID;
            IF v_Count > 0 THEN
                RAISE EXCEPTION '单据 % 已存在!', m.SheetCode;
            END IF;
            EXECUTE format('INSERT INTO %s (SheetID, SheetCode, SAPSheetCode, SheetDate, PeriodDate, MakerID, AuditorID,'
                           || ' SheetLocID, StatusID, SaleTypeID, MonthID, RelID, SheetPropertyID, ContactPerson, Address,'
                           || ' Remark, YourRef, MyRef)'
                           || ' VALUES ($1, $2, $3, $4, $5, $6, -1, $7, 0, $8, $9, $10, $11, $12, $13, $14, $15, $16)',
                           t.MainTableName)
                USING m.SheetID, m.SheetCode, nullif(m.SAPCode, ''), v_SheetDate, v_PeriodDate, p_MakerID, p_SheetLocID,
                      v_SaleTypeID, v_MonthID, v_RelID, v_PropertyID, v_Contact, v_Address, m.Remark, m.YourRef, m.MyRef;
            v_From := v_From || m.SheetID;
            v_To := v_To || m.SheetID;
        END LOOP;
    ELSE
        FOR r IN SELECT DISTINCT SheetID FROM ImportTable
                  WHERE SheetTypeID = p_SheetTypeID AND LocID = p_SheetLocID AND UserID = p_MakerID LOOP
            EXECUTE format('SELECT count(*) FROM %s WHERE SheetID = $1', t.MainTableName) INTO v_Count USING r.SheetID;
            IF r.SheetID > 0 AND v_Count > 0 THEN
                v_SheetID := r.SheetID;
            ELSE
                v_Number := SYS_NewSheetNumber(p_SheetLocID, t.MainTableName);
                v_SheetID := split_part(v_Number, ',', 1)::integer;
                EXECUTE format('INSERT INTO %s (SheetID, SheetCode, SheetDate, PeriodDate, MakerID, AuditorID, SheetLocID,'
                               || ' StatusID, SheetPropertyID) VALUES ($1, $2, $3, $4, $5, -1, $6, 0, $7)', t.MainTableName)
                    USING v_SheetID, split_part(v_Number, ',', 2), v_SheetDate, v_PeriodDate, p_MakerID, p_SheetLocID,
                          v_PropertyID;
            END IF;
            v_From := v_From || r.SheetID;
            v_To := v_To || v_SheetID;
        END LOOP;
    END IF;

    FOR r IN SELECT * FROM ImportTable
              WHERE SheetTypeID = p_SheetTypeID AND LocID = p_SheetLocID AND UserID = p_MakerID
              ORDER BY SheetID, ShowOrder, DetailID LOOP
        v_SheetID := v_To[array_position(v_From, r.SheetID)];
        IF v_SheetID IS NULL THEN
            RAISE EXCEPTION '导入的明细没有对应的单据 %!', r.SheetID;
        END IF;
        SELECT * INTO g FROM FGT_GoodsCode WHERE upper(GCodeCode) = upper(trim(r.GCodeCode)) ORDER BY GCodeID LIMIT 1;
        IF NOT FOUND THEN
            SELECT * INTO g FROM FGT_GoodsCode WHERE BarCode = trim(r.GCodeCode) ORDER BY GCodeID LIMIT 1;
            IF NOT FOUND THEN
                RAISE EXCEPTION '第 % 行: 商品编码 % 不存在!', coalesce(r.ShowOrder, r.DetailID), coalesce(r.GCodeCode, '');
            END IF;
        END IF;
        v_StoID := NULL;
        IF coalesce(trim(r.StoCode), '') <> '' THEN
            SELECT StoID INTO v_StoID FROM FOT_Storage WHERE StoName = trim(r.StoCode) OR StoCode = trim(r.StoCode)
             ORDER BY StoID LIMIT 1;
            IF v_StoID IS NULL THEN
                RAISE EXCEPTION '第 % 行: 仓库 % 不存在!', coalesce(r.ShowOrder, r.DetailID), r.StoCode;
            END IF;
        ELSIF coalesce(r.StoID, -1) > 0 THEN
            v_StoID := r.StoID;
        ELSIF coalesce(p_DefaultStoID, -1) > 0 THEN
            v_StoID := p_DefaultStoID;
        ELSE
            v_StoID := coalesce(v_UserStoID, -1);
        END IF;
        v_Price := coalesce(SYS_LastBuyPrice(g.GCodeID, v_StoID), g.CostPrice, 0);
        v_Discount := coalesce(r.Discount, 100);
        IF coalesce(r.DiscPrice, 0) <> 0 THEN
            v_Price := r.DiscPrice;
            v_Discount := 100;
        END IF;
        v_DetailID := r.DetailID;
        EXECUTE format('SELECT count(*) FROM %s WHERE SheetID = $1 AND DetailID = $2', t.DetailTableName)
            INTO v_Count USING v_SheetID, v_DetailID;
        IF v_DetailID IS NULL OR v_Count > 0 THEN
            EXECUTE format('SELECT coalesce(max(DetailID), 0) + 1 FROM %s WHERE SheetID = $1', t.DetailTableName)
                INTO v_DetailID USING v_SheetID;
        END IF;
        IF p_SheetTypeID = 40010 THEN
            INSERT INTO SYSAFEN_BuyOrderDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, Discount, ShowOrder)
            VALUES (v_SheetID, v_DetailID, g.GCodeID, v_StoID, coalesce(r.Quantity, 0), v_Price, g.CostPrice, v_Discount,
                    coalesce(r.ShowOrder, v_DetailID));
        ELSIF p_SheetTypeID = 40020 THEN
            INSERT INTO SYSAFEN_BuyReceiveDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, FlatPrice,
                                                  Discount, ShowOrder)
            VALUES (v_SheetID, v_DetailID, g.GCodeID, v_StoID, coalesce(r.Quantity, 0), v_Price, g.CostPrice, g.CostPrice,
                    v_Discount, coalesce(r.ShowOrder, v_DetailID));
        ELSIF p_SheetTypeID = 40030 THEN
            INSERT INTO SYSAFEN_BuyApplyDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, FlatPrice,
                                                Discount, ShowOrder)
            VALUES (v_SheetID, v_DetailID, g.GCodeID, v_StoID, coalesce(r.Quantity, 0), v_Price, g.CostPrice, g.CostPrice,
                    v_Discount, coalesce(r.ShowOrder, v_DetailID));
        ELSE
            INSERT INTO SYSAFEN_BuyReturnDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, FlatPrice,
                                                 Discount, BalCostPrice, ShowOrder)
            VALUES (v_SheetID, v_DetailID, g.GCodeID, v_StoID, coalesce(r.Quantity, 0), v_Price, g.CostPrice, g.CostPrice,
                    v_Discount, g.CostPrice, coalesce(r.ShowOrder, v_DetailID));
        END IF;
    END LOOP;

    v_IDs := ARRAY(SELECT DISTINCT unnest(v_To) ORDER BY 1);
    -- header totals, as the forms sum them from the lines
    EXECUTE format('UPDATE %1$s h SET Quantity = s.Quantity, Amount = s.Amount'
                   || ' FROM (SELECT SheetID, sum(coalesce(Quantity, 0)) AS Quantity,'
                   || ' sum(coalesce(Price, 0) * coalesce(Discount, 100) / 100 * coalesce(Quantity, 0)) AS Amount'
                   || ' FROM %2$s WHERE SheetID = ANY($1) GROUP BY SheetID) s'
                   || ' WHERE h.SheetID = s.SheetID', t.MainTableName, t.DetailTableName) USING v_IDs;

    DELETE FROM ImportTable WHERE SheetTypeID = p_SheetTypeID AND LocID = p_SheetLocID AND UserID = p_MakerID;
    IF p_Batch THEN
        DELETE FROM ImportMainTable WHERE SheetTypeID = p_SheetTypeID AND LocID = p_SheetLocID AND UserID = p_MakerID;
    END IF;
    RETURN v_IDs;
END
$$ LANGUAGE plpgsql;

-- SYSAFEN_BuyOrderDetail_Import @SheetDate,@PeriodDate,@MakerID,@SheetLocID: staged lines into purchase orders
CREATE FUNCTION SYSAFEN_BuyOrderDetail_Import(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                              p_SheetLocID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40010, SYS_ImportSheets(40010, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, NULL, false))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyOrderDetail_BatchImport] @SheetDate,@PeriodDate,@MakerID,@SheetLocID,@DefaultStoID: one order per supplier
CREATE FUNCTION SYSAFEN_BuyOrderDetail_BatchImport(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                                   p_SheetLocID integer, p_DefaultStoID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40010, SYS_ImportSheets(40010, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, p_DefaultStoID, true))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyReceiveDetail_Import]: staged lines into purchase receipts
CREATE FUNCTION SYSAFEN_BuyReceiveDetail_Import(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                                p_SheetLocID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40020, SYS_ImportSheets(40020, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, NULL, false))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyReceiveDetail_BatchImport]: one receipt per supplier
CREATE FUNCTION SYSAFEN_BuyReceiveDetail_BatchImport(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                                     p_SheetLocID integer, p_DefaultStoID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40020, SYS_ImportSheets(40020, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, p_DefaultStoID, true))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyApplyDetail_Import]: staged lines into return applications
CREATE FUNCTION SYSAFEN_BuyApplyDetail_Import(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                              p_SheetLocID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40030, SYS_ImportSheets(40030, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, NULL, false))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyApplyDetail_BatchImport]: one return application per supplier
CREATE FUNCTION SYSAFEN_BuyApplyDetail_BatchImport(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                                   p_SheetLocID integer, p_DefaultStoID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40030, SYS_ImportSheets(40030, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, p_DefaultStoID, true))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyReturnDetail_Import]: staged lines into purchase returns
CREATE FUNCTION SYSAFEN_BuyReturnDetail_Import(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                               p_SheetLocID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40040, SYS_ImportSheets(40040, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, NULL, false))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyReturnDetail_BatchImport]: one purchase return per supplier
CREATE FUNCTION SYSAFEN_BuyReturnDetail_BatchImport(p_SheetDate timestamp, p_PeriodDate timestamp, p_MakerID integer,
                                                    p_SheetLocID integer, p_DefaultStoID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40040, SYS_ImportSheets(40040, p_SheetDate, p_PeriodDate, p_MakerID, p_SheetLocID, p_DefaultStoID, true))
$$ LANGUAGE sql;

-- [SYSAFEN_BuyReturnDetail_TxtImport] @SheetLocID,@MakerID: barcodes read from a text file into a purchase return
CREATE FUNCTION SYSAFEN_BuyReturnDetail_TxtImport(p_SheetLocID integer, p_MakerID integer) RETURNS SETOF refcursor AS $$
    SELECT SYS_OpenSheetCursors(40040, SYS_ImportSheets(40040, NULL, NULL, p_MakerID, p_SheetLocID, NULL, false))
$$ LANGUAGE sql;

-- =====================================================================================================
-- 16. Head office: a branch's return notice opens a sale-return sheet
-- =====================================================================================================

-- When a branch posts a purchase return it started itself, it writes a '退货通知' message into the head-office
-- database; head office then has an active (StatusID 0) sale-return sheet for it, linked by FromPartSheetID
-- (the branch's SheetID) and FromPartTriggerMsgID (the message). The branch may undo its posting only while
-- that sheet is still active and not posted.
CREATE FUNCTION SYS_ReturnNoticeTrigger() RETURNS trigger AS $$
DECLARE
    v_Number varchar;
BEGIN
    IF NEW.MessageType = '退货通知' THEN
        v_Number := SYS_NewSheetNumber(coalesce((SELECT min(LocID) FROM FOT_Location), 1), 'BDT_SaleReturnSizeSheet');
        INSERT INTO BDT_SaleReturnSizeSheet (SheetID, SheetCode, SheetDate, StatusID, RelID, Remark, FromPartSheetID, FromPartTriggerMsgID)
        VALUES (split_part(v_Number, ',', 1)::integer, split_part(v_Number, ',', 2), coalesce(NEW.CreateTime, localtimestamp(0)), 0,
                NEW.FromRelID, NEW.Remark, NEW.FromSheetId, NEW.ID);
    END IF;
    RETURN NULL;
END
$$ LANGUAGE plpgsql;

CREATE TRIGGER BDT_MessageBox_ReturnNotice AFTER INSERT ON BDT_MessageBox
    FOR EACH ROW EXECUTE FUNCTION SYS_ReturnNoticeTrigger();
