-- P040 purchasing module: base data for PostgreSQL 15, loaded after db/schema.sql (into p040 and p040top).
-- The plainest data every job needs: one location, one user holding every right the forms check,
-- storages, suppliers with contacts and addresses, sale types, contract months, sheet properties,
-- goods (styles, colours, sizes, goods codes) with some stock, system options, import captions,
-- report templates. (The sheet types are in schema.sql: posting depends on them.)

-- location, user, rights
INSERT INTO FOT_Location (LocID, LocCode, LocName) VALUES (1, '001', '总店');

INSERT INTO FOT_User (UserID, UserCode, UserName, Password, LocID, StoID) VALUES (1, 'admin', '管理员', '', 1, 1);

-- every operation code 001-023 and 999 of every sheet type
INSERT INTO SYS_UserRight (UserID, RightCode)
SELECT 1, t.SheetTypeID || c.Code
  FROM (VALUES ('40010'), ('40020'), ('40030'), ('40040'), ('40110'), ('40120'), ('40122'), ('40140'), ('40142'), ('40145')) t (SheetTypeID)
 CROSS JOIN (SELECT lpad(n::text, 3, '0') AS Code FROM generate_series(1, 23) n UNION ALL SELECT '999') c;

-- system options and decimal places
INSERT INTO SYS_Option (OptionCode, OptionName, OptionValue) VALUES
    ('1001', '数量小数位', '0'),
    ('1002', '单价小数位', '2'),
    ('1003', '金额小数位', '2'),
    ('1004', '折扣小数位', '2'),
    ('1007', '3PL仓库须物流确认后过账', 'n'),
    ('1013', '复制单据可选单笔明细', 'y'),
    ('1014', '已引用单据只在活动时可修改', 'n'),
    ('1022', '启用总部连锁', 'n'),
    ('1026', '显示货位', 'y'),
    ('1027', '显示库位', 'n');

-- report templates
INSERT INTO SYS_ReportTemplate (ReportName, ReportNumber, SheetTypeID, CHName) VALUES
    ('R040.R40010', '40010', '40010', '采购订单'),
    ('R040.M020.R40020', '40020', '40020', '采购入库单'),
    ('R040.M020.R40020_H', '40020', '40020', '采购入库单(横向)'),
    ('R040.M030.R40030', '40030', '40030', '采购退货申请单'),
    ('R040.M040.R40040', '40040', '40040', '采购退货单'),
    ('R005.M080.R5080', '5080', '', '条码标签'),
    ('R005.M080.R5081', '5081', '', '款式价格牌'),
    ('R005.M080.R5082', '5082', '', '款色价格牌');

-- Excel import captions (column name handed back by the import window -> Excel caption)
INSERT INTO SYS_ImportField (ID, ENName, CHName, ShowOrder) VALUES
    ('40010', 'GoodsCode', '款号', 1), ('40010', 'SizeName', '尺码', 2), ('40010', 'Quantity', '数量', 3),
    ('40010', 'Discount', '折扣', 4), ('40010', 'DiscPrice', '净价格', 5), ('40010', 'StoName', '仓库', 6),
    ('40020', 'GoodsCode', '款号', 1), ('40020', 'SizeName', '尺码', 2), ('40020', 'Quantity', '数量', 3),
    ('40020', 'Discount', '折扣', 4), ('40020', 'StoName', '仓库', 5),
    ('40030', 'GoodsCode', '款号', 1), ('40030', 'SizeName', '尺码', 2), ('40030', 'Quantity', '数量', 3),
    ('40030', 'Discount', '折扣', 4), ('40030', 'DiscPrice', '净价格', 5), ('40030', 'StoName', '仓库', 6),
    ('40040', 'GoodsCode', '款号', 1), ('40040', 'SizeName', '尺码', 2), ('40040', 'Quantity', '数量', 3),
    ('40040', 'Discount', '折扣', 4), ('40040', 'DiscPrice', '净价格', 5), ('40040', 'StoName', '仓库', 6);

-- this branch as known at head office (related unit 4, 分店一)
INSERT INTO Version (TopSelfRelID) VALUES (4);

-- storages, warehouse and goods locations
INSERT INTO FOT_Storage (StoID, StoCode, StoName, LocID, is3pl) VALUES
    (1, 'S01', '总仓', 1, false),
    (2, 'S02', '门店仓', 1, false),
    (3, 'S03', '物流仓', 1, true);

INSERT INTO FOD_Warehouse (ID, Code, Name, StoID) VALUES
    (1, 'W01', 'A区', 1),
    (2, 'W02', 'B区', 1),
    (3, 'W03', 'A区', 2);

INSERT INTO FOT_Domain (ID, Code, Name) VALUES
    (1, 'D01', '一号货架'),
    (2, 'D02', '二号货架');

-- suppliers with their contacts and addresses
INSERT INTO FOT_RelatedUnit (RelID, RelCode, RelName, HelpCode, IsSupplier, IsCustomer) VALUES
    (1, 'G001', '广州华服制衣厂', 'GZHF', true, false),
    (2, 'G002', '深圳美织服饰有限公司', 'SZMZ', true, false),
    (3, 'HQ', '总部', 'ZB', true, true),
    (4, 'FD01', '分店一', 'FDY', false, true);

INSERT INTO FOT_RelatedUnitContact (RelID, ContactCode, ContactName, Tel, PhoneNumber, IsDefault) VALUES
    (1, 'C01', '张伟', '020-86001234', '13800000001', true),
    (2, 'C01', '李娜', '0755-28001234', '', true),
    (3, 'C01', '王强', '020-86009999', '13800000003', true),
    (4, 'C01', '赵敏', '020-86005555', '13800000004', true);

INSERT INTO FOT_RelatedUnitAddress (RelID, AddressCode, AddressName, IsDefault) VALUES
    (1, 'A01', '广州市白云区工业大道100号', true),
    (2, 'A01', '深圳市龙岗区布吉街道200号', true),
    (3, 'A01', '广州市天河区总部大厦', true),
    (4, 'A01', '广州市越秀区北京路1号', true);

-- partner types and settlement types of the size-matrix sheets
INSERT INTO FOD_UnitType (ID, Code, Name, CSTypeID, UnitTypeID) VALUES
    (1, 'KH', '客户', 1, 1),
    (4, 'GYS', '供应商', 2, 1);

INSERT INTO FAT_RelAccountType (ID, HelpCode, Name) VALUES
    (1, 'XJ', '现结'),
    (2, 'YJ', '月结');

-- sale types (1 needs a contract month), contract months, sheet properties
INSERT INTO BD_SaleType (ID, Code, Name) VALUES
    (1, 'QH', '期货'),
    (2, 'XH', '现货');

INSERT INTO BCT_ContractMonth (MonthID, MonthCode, MonthName) VALUES
    (1, '202601', '2026年1月'),
    (2, '202602', '2026年2月'),
    (3, '202603', '2026年3月');

INSERT INTO BD_SheetProperty (ID, Code, Name, IsDefault) VALUES
    (1, 'PT', '普通', true),
    (2, 'JJ', '加急', false);

-- goods attributes
INSERT INTO FGD_Brand (ID, Code, Name) VALUES (1, 'HX', '华绣');
INSERT INTO FGD_BrandBigType (ID, Code, Name) VALUES (1, 'SY', '上衣');
INSERT INTO FGD_BrandMidType (ID, Code, Name) VALUES (1, 'ZZ', '针织');
INSERT INTO FGD_BrandSmallType (ID, Code, Name) VALUES (1, 'DX', '短袖');
INSERT INTO FGD_SeriesType (ID, Code, Name) VALUES (1, 'JD', '经典');
INSERT INTO FGD_PostSeasonType (ID, Code, Name) VALUES (1, 'XJ', '夏季');
INSERT INTO FGD_DecadeType (ID, Code, Name) VALUES (1, '2026', '2026年');
INSERT INTO FGD_SeasonType (ID, Code, Name) VALUES (1, 'X', '夏');
INSERT INTO FGD_GenderType (ID, Code, Name) VALUES (1, 'N', '男'), (2, 'W', '女');
INSERT INTO FGD_DivisionType (ID, Code, Name) VALUES (1, 'FZ', '服装');
INSERT INTO FGD_ChannelType (ID, Code, Name) VALUES (1, 'ZY', '直营');
INSERT INTO FGD_StoryType (ID, Code, Name) VALUES (1, 'CS', '城市');
INSERT INTO FGD_GoodsProperty1 (ID, Code, Name) VALUES (1, 'P1', '常规');
INSERT INTO FGD_GoodsProperty2 (ID, Code, Name) VALUES (1, 'P2', '基本款');
INSERT INTO FGD_GoodsProperty3 (ID, Code, Name) VALUES (1, 'P3', '国产');
INSERT INTO FGT_Fabric (ID, Code, Name) VALUES (1, 'MB', '棉布');

-- sizes (ShowOrder = size column F1-F4)
INSERT INTO FGD_GoodsSizeGroup (ID, Code, Name) VALUES (1, 'CG', '常规尺码');

INSERT INTO FGR_GoodsGroupSize (GroupID, SizeID, SizeCode, SizeName, ShowOrder) VALUES
    (1, 1, 'S', 'S', 1),
    (1, 2, 'M', 'M', 2),
    (1, 3, 'L', 'L', 3),
    (1, 4, 'XL', 'XL', 4);

-- colours
INSERT INTO FGD_GoodsColor (ID, Code, HelpCode, Name) VALUES
    (1, '01', 'HS', '黑色'),
    (2, '02', 'BS', '白色');

INSERT INTO FGD_GoodsColorGroup (ColorGroupID, ColorGroupName) VALUES (1, '黑白');

INSERT INTO FGD_GoodsColorGroupMap (ColorGroupID, ColorID, ShowOrder) VALUES
    (1, 1, 1),
    (1, 2, 2);

-- styles, style + colour, goods codes (style-colour-size)
INSERT INTO FGT_GoodsGroup (GoodsGroupID, GoodsGroupCode, GoodsGroupName, HelpCode, FactoryCode, Unit, OnLineDate, AddDate,
                            ImportDate, Remark1, Remark2, Remark3, BrandID, BBTypeID, BMTypeID, BSTypeID, GSizeGID, SeriesID,
                            PostSeasonID, DecadeID, SeasonID, GenderID, DivisionID, ChannelID, StoryID, GoodsProperty1,
                            GoodsProperty2, GoodsProperty3, FabricID, ColorGroupID, RelID, OperateType, BuyPrice) VALUES
    (1, 'A100', '短袖T恤', 'A100', 'F-A100', '件', '2026-01-01', '2025-12-01', '2025-12-01', '', '', '',
     1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 50),
    (2, 'B200', '休闲衬衫', 'B200', 'F-B200', '件', '2026-01-01', '2025-12-01', '2025-12-01', '', '', '',
     1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 1, 1, 1, 1, 1, 1, 1, 1, 2, 0, 80);

INSERT INTO FGT_Goods (GoodsID, GoodsGroupID, ColorID, GoodsCode, GoodsName, Unit, OnLineDate, Color) VALUES
    (1, 1, 1, 'A100-01', '短袖T恤 黑色', '件', '2026-01-01', '黑色'),
    (2, 1, 2, 'A100-02', '短袖T恤 白色', '件', '2026-01-01', '白色'),
    (3, 2, 1, 'B200-01', '休闲衬衫 黑色', '件', '2026-01-01', '黑色'),
    (4, 2, 2, 'B200-02', '休闲衬衫 白色', '件', '2026-01-01', '白色');

INSERT INTO FGT_GoodsCode (GCodeID, GCodeCode, GoodsID, GSizeID, BarCode, Price, Discount, CostPrice)
SELECT (g.GoodsID - 1) * 4 + z.SizeID, g.GoodsCode || '-' || z.SizeCode, g.GoodsID, z.SizeID,
       '69000' || lpad(((g.GoodsID - 1) * 4 + z.SizeID)::text, 8, '0'),
       CASE WHEN g.GoodsGroupID = 1 THEN 99 ELSE 159 END, 100,
       CASE WHEN g.GoodsGroupID = 1 THEN 45 ELSE 75 END
  FROM FGT_Goods g CROSS JOIN FGR_GoodsGroupSize z
 WHERE z.GroupID = 1;

-- opening stock: 20 of every goods code in the main storage
INSERT INTO BST_GoodsStock (StoID, GCodeID, BalQuantity)
SELECT 1, GCodeID, 20 FROM FGT_GoodsCode;
