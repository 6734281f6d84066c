/*
 * Prints labels and price reports for the receive sheet currently selected in bsMain, and releases
 * the form's components on dispose. Each print handler first calls Save(true) when the sheet's
 * StatusID is 0, fills one named table in the shared DataSet ds, and passes the whole ds to a
 * report template for printing. The barcode handler builds rows in code, one per unit of quantity
 * on the sheet's detail lines, and takes price, barcode and on-line date from a database query.
 * The two price handlers load their tables straight from SQL, with one row per goods group or one
 * row per goods, each carrying the highest price found on the sheet.
 */
using ClientSys;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HX.PublicModule;


namespace P040.M020
{
    public partial class F001 : FormBase
    {
        /// <summary>
        /// Builds one R5080 row per unit of quantity on each detail line of the current sheet,
        /// numbered across the whole sheet, and prints them with template 5080.
        /// </summary>
        private void btn_PrintBarCode_Click(object sender, EventArgs e)
        {
            // The handler needs bsMain to have a current row, because every value below is read
            // from it.
            DataRowView dr = (DataRowView)bsMain.Current;

            // StatusID is read as text and parsed; only status 0 triggers a save before the
            // sheet's details are queried.
            if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                this.Save(true);

            // The R5080 table is created and merged into ds only once; later clicks reuse it and
            // only clear its rows.
            if (!ds.Tables.Contains("R5080"))
            {
                DataTable bb = new DataTable();
                //注明每个字段的类型
                bb.Columns.Add(new DataColumn("GCodeID", typeof(int)));
                // Apart from Index, these column names must also exist in the detail table,
                // because rows are filled by copying matching names.
                bb.Columns.Add(new DataColumn("BarCode", typeof(string)));
                bb.Columns.Add(new DataColumn("Price", typeof(Decimal)));
                bb.Columns.Add(new DataColumn("GoodsName", typeof(string)));
                bb.Columns.Add(new DataColumn("OnLineDate", typeof(DateTime)));
                bb.Columns.Add(new DataColumn("SizeName", typeof(string)));
                // Index is not copied from the detail row; it holds the running label number set
                // below.
                bb.Columns.Add(new DataColumn("Index", typeof(int)));
                bb.TableName = "R5080";
                ds.Merge(bb);
            }
            //先将信息查询出来
            ds.Tables["R5080"].Rows.Clear();

            //构建查询语句
            string sqlStr = string.Format("select SYSAFEN_BuyReceiveDetail.GCodeID, FGT_GoodsCode.BarCode, FGT_Goods.OnLineDate, \n" +
                "  ISNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price * FGT_GoodsCode.Discount / 100.0) Price \n" +
                "  from SYSAFEN_BuyReceiveDetail \n" +
                "  left join FGT_GoodsCode_StoPrice \n" +
                "  on FGT_GoodsCode_StoPrice.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID and FGT_GoodsCode_StoPrice.StoID=SYSAFEN_BuyReceiveDetail.StoID\n" +
                "  left join FGT_GoodsCode on FGT_GoodsCode.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID\n" +
                "  left join FGT_Goods on FGT_Goods.GoodsID=FGT_GoodsCode.GoodsID\n" +
                "  where SYSAFEN_BuyReceiveDetail.SheetID={0}", Convert.ToInt64(dr["SheetID"]));

            // Returns one row per detail line of the sheet in table NewPrice. Price is the
            // store-specific price when one exists for the line's store, otherwise list price
            // times Discount / 100; for example, Price 200 with Discount 80 gives 160.
            DataSet ds1 = da.DataSetLoad(ClientSys.User.HostName, "NewPrice", sqlStr);

            // The counter starts at 1 and is not reset per detail line, so labels are numbered
            // 1..N over the whole sheet.
            int Idx = 1;
            // Only detail rows of the current sheet are used. A Quantity of 3 gives three labels,
            // 2.5 gives three (i = 0, 1, 2), and 0 or a negative value gives none.
            foreach (DataRow ar in ds.Tables[DetailTableName].Select("SheetID=" + dr["SheetID"]))
            {
                //根据不同的数量进行条码数量的处理
                for (int i = 0; i < (decimal)ar["Quantity"]; i++) //处理多次的数量
                {
                    // Quantity is unboxed as decimal, so the detail column must hold decimal
                    // values for the loop above to run.
                    DataRow RowI = ds.Tables["R5080"].NewRow();
                    foreach (DataColumn dc in ds.Tables["R5080"].Columns)
                    {
                        // Every column except Index is copied by name from the detail row, so a
                        // missing column in the detail table raises an error here.
                        if (dc.ColumnName != "Index")
                            RowI[dc] = ar[dc.ColumnName];
                    }
                    //在报表里面的出售价格会有问题，需要进行处理
                    DataRow[] dr1 = ds1.Tables["NewPrice"].Select("GCodeID=" + ar["GCodeID"]);
                    // When the query returned a row for this GCodeID, the first match overrides
                    // the copied price, barcode and on-line date; otherwise the detail row's own
                    // values stay.
                    if (dr1.Length > 0)
                    {
                        RowI["Price"] = dr1[0]["Price"];
                        RowI["BarCode"] = dr1[0]["BarCode"];
                        RowI["OnLineDate"] = dr1[0]["OnLineDate"];
                    }
                    // Post-increment: this row gets the current number and the next row gets one
                    // more.
                    RowI["Index"] = Idx++;
                    ds.Tables["R5080"].Rows.Add(RowI);
                }
            }

            //显示打印预览
            DevReport.DevPrint.PrintDevReport_Tempalte(DevReport.PrintOperateType.Print, "5080", "R005.M080.R5080", ds);
        }


        /// <summary>
        /// Prints report 5081 with one row per goods group on the sheet, carrying the group's
        /// highest price and its descriptive codes and names.
        /// </summary>
        private void btn_PrintPrice_Click(object sender, EventArgs e)
        {
            // As in the barcode handler, an unsaved sheet (StatusID 0) is saved before its details
            // are read from the database.
            DataRowView dr = (DataRowView)bsMain.Current;
            //打印报表
            if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                this.Save(true);

            //增加条件捡出订单的最高价格
            string sqlStr =string.Format(@"
select br.*, FGT_GoodsGroup.GoodsGroupCode, FGT_GoodsGroup.GoodsGroupName, FGT_GoodsGroup.FactoryCode, 
	FGT_GoodsGroup.Unit, FGT_GoodsGroup.OnLineDate, FGT_GoodsGroup.Remark1, FGT_GoodsGroup.Remark2,
	FGT_GoodsGroup.Remark3, FGT_GoodsGroup.AddDate, FGT_GoodsGroup.ImportDate, FGT_GoodsGroup.HelpCode,
	FGD_GoodsProperty1.Code GoodsProperty1Code,FGD_GoodsProperty1.Name GoodsProperty1Name, 
	FGD_GoodsProperty2.Code GoodsProperty2Code,FGD_GoodsProperty2.Name GoodsProperty2Name,
	FGD_GoodsProperty3.Code GoodsProperty3Code,FGD_GoodsProperty3.Name GoodsProperty3Name,
	FGD_Brand.Name AS BrandName,FGD_Brand.Code AS BrandCode,FGD_BrandBigType.Name AS BBTypeName,
	FGD_BrandBigType.Code AS BBTypeCode,FGD_BrandSmallType.Name AS BSTypeName,FGD_BrandSmallType.Code AS BSTypeCode,
	FGD_BrandMidType.Name AS BMTypeName,FGD_BrandMidType.Code AS BMTypeCode, 
	FGD_GoodsSizeGroup.Name AS GSizeGName,FGD_GoodsSizeGroup.Code AS GSizeGCode,FGD_SeriesType.Name AS SeriesName,FGD_SeriesType.Code AS SeriesCode,FGD_PostSeasonType.Name AS PostSeasonName,FGD_PostSeasonType.Code AS PostSeasonCode, FGD_DecadeType.Name AS DecadeName,FGD_DecadeType.Code AS DecadeCode, 
	FGD_SeasonType.Name AS SeasonName,FGD_SeasonType.Code AS SeasonCode, 
	FGD_GenderType.Name AS GenderName,FGD_GenderType.Code AS GenderCode,FGD_DivisionType.Name AS DivisionName,
	FGD_DivisionType.Code AS DivisionCode, FGD_ChannelType.Name AS ChannelName,FGD_ChannelType.Code AS ChannelCode, 
	FGD_StoryType.Name AS StoryName,FGD_StoryType.Code AS StoryCode,FGT_Fabric.Code FabricCode,
	FGT_Fabric.Name FabricName, FGD_GoodsColorGroup.ColorGroupName, Colors.Name ColorsName, FOT_RelatedUnit.RelCode, FOT_RelatedUnit.RelName 
	from 
	(
		select GoodsGroupID, 
		max(ISNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price * FGT_GoodsCode.Discount / 100.0)) Price 
		from SYSAFEN_BuyReceiveDetail 
		left join FGT_GoodsCode_StoPrice on FGT_GoodsCode_StoPrice.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID and FGT_GoodsCode_StoPrice.StoID=SYSAFEN_BuyReceiveDetail.StoID
		left join FGT_GoodsCode on FGT_GoodsCode.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID
		left join FGT_Goods on FGT_GoodsCode.GoodsID=FGT_Goods.GoodsID
        where SYSAFEN_BuyReceiveDetail.SheetID={0}
		group by GoodsGroupID
	) br 
	left join FGT_GoodsGroup on br.GoodsGroupID=FGT_GoodsGroup.GoodsGroupID
	Left Join FGD_Brand On FGD_Brand.ID = FGT_GoodsGroup.BrandID 
	Left Join FGD_BrandBigType On FGD_BrandBigType.ID = FGT_GoodsGroup.BBTypeID  
	Left Join FGD_BrandMidType On FGD_BrandMidType.ID = FGT_GoodsGroup.BMTypeID  
	Left Join FGD_BrandSmallType On FGD_BrandSmallType.ID = FGT_GoodsGroup.BSTypeID  
	Left Join FGD_GoodsSizeGroup On FGD_GoodsSizeGroup.ID = FGT_GoodsGroup.GSizeGID  
	Left Join FGD_SeriesType On FGD_SeriesType.ID = FGT_GoodsGroup.SeriesID  
	Left Join FGD_PostSeasonType On FGD_PostSeasonType.ID = FGT_GoodsGroup.PostSeasonID  
	Left Join FGD_DecadeType On FGD_DecadeType.ID = FGT_GoodsGroup.DecadeID  
	Left Join FGD_SeasonType On FGD_SeasonType.ID = FGT_GoodsGroup.SeasonID  
	Left Join FGD_GenderType On FGD_GenderType.ID = FGT_GoodsGroup.GenderID  
	Left Join FGD_DivisionType On FGD_DivisionType.ID = FGT_GoodsGroup.DivisionID  
	Left Join FGD_ChannelType On FGD_ChannelType.ID = FGT_GoodsGroup.ChannelID  
	Left Join FGD_StoryType On FGD_StoryType.ID = FGT_GoodsGroup.StoryID  
	Left Join FGD_GoodsProperty1 on FGD_GoodsProperty1.ID=FGT_GoodsGroup.GoodsProperty1  
	Left Join FGD_GoodsProperty2 on FGD_GoodsProperty2.ID=FGT_GoodsGroup.GoodsProperty2  
	Left Join FGD_GoodsProperty3 on FGD_GoodsProperty3.ID=FGT_GoodsGroup.GoodsProperty3
	Left Join FGT_Fabric on FGT_Fabric.ID=FGT_GoodsGroup.FabricID  
	Left Join FGD_GoodsColorGroup on FGD_GoodsColorGroup.ColorGroupID=FGT_GoodsGroup.ColorGroupID 
	Left Join (SELECT ColorGroupID, Name=STUFF((SELECT '; '+Name FROM (select ColorGroupID, Name, ShowOrder from [FGD_GoodsColorGroupMap] M left join FGD_GoodsColor C on M.ColorID=C.ID ) t 
		WHERE ColorGroupID=tb.ColorGroupID order by ShowOrder FOR XML PATH('')), 1, 1, '')
		FROM (select ColorGroupID, Name, ShowOrder from [FGD_GoodsColorGroupMap] M left join FGD_GoodsColor C on M.ColorID=C.ID ) tb
		GROUP BY ColorGroupID) Colors on Colors.ColorGroupID=FGT_GoodsGroup.ColorGroupID 
	left join FOT_RelatedUnit on FOT_RelatedUnit.RelID=FGT_GoodsGroup.RelID", Convert.ToInt64(dr["SheetID"]));


            // Existing rows are cleared first so that the merge below does not add this print's
            // rows on top of an earlier print's rows.
            if (ds.Tables.Contains("R5081"))
                ds.Tables["R5081"].Rows.Clear();

            // The inner query groups the sheet's detail lines by GoodsGroupID and keeps the
            // maximum of the store price or the discounted list price. The outer joins add brand,
            // type, season, property, fabric and related-unit names, and a colour list joined into
            // one string ordered by ShowOrder.
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "R5081", sqlStr)); 

            // The report receives the whole ds, so template 5081 reads its data from the R5081
            // table merged above.
            DevReport.DevPrint.PrintDevReport_Tempalte(DevReport.PrintOperateType.Print, "5081", "R005.M080.R5081", ds);
        }


        /// <summary>
        /// Same flow as the price report, but grouped by GoodsID, so each goods gets its own row
        /// with its highest price and its Color value.
        /// </summary>
        private void btn_PrintPriceColor_Click(object sender, EventArgs e)
        {
            // An unsaved sheet (StatusID 0) is saved here as well before the query runs.
            DataRowView dr = (DataRowView)bsMain.Current;
            //打印报表
            if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                this.Save(true);

            //增加条件捡出订单的最高价格
            string sqlStr = string.Format(@"
select br.*, FGT_GoodsGroup.GoodsGroupCode, FGT_GoodsGroup.GoodsGroupName, FGT_GoodsGroup.FactoryCode, 
	FGT_GoodsGroup.Unit, FGT_GoodsGroup.OnLineDate, FGT_GoodsGroup.Remark1, FGT_GoodsGroup.Remark2,
	FGT_GoodsGroup.Remark3, FGT_GoodsGroup.AddDate, FGT_GoodsGroup.ImportDate, FGT_GoodsGroup.HelpCode,
	FGT_Goods.Color, FGD_GoodsProperty1.Code GoodsProperty1Code,FGD_GoodsProperty1.Name GoodsProperty1Name, 
	FGD_GoodsProperty2.Code GoodsProperty2Code,FGD_GoodsProperty2.Name GoodsProperty2Name,
	FGD_GoodsProperty3.Code GoodsProperty3Code,FGD_GoodsProperty3.Name GoodsProperty3Name,
	FGD_Brand.Name AS BrandName,FGD_Brand.Code AS BrandCode,FGD_BrandBigType.Name AS BBTypeName,
	FGD_BrandBigType.Code AS BBTypeCode,FGD_BrandSmallType.Name AS BSTypeName,FGD_BrandSmallType.Code AS BSTypeCode,
	FGD_BrandMidType.Name AS BMTypeName,FGD_BrandMidType.Code AS BMTypeCode, 
	FGD_GoodsSizeGroup.Name AS GSizeGName,FGD_GoodsSizeGroup.Code AS GSizeGCode,FGD_SeriesType.Name AS SeriesName,FGD_SeriesType.Code AS SeriesCode,FGD_PostSeasonType.Name AS PostSeasonName,FGD_PostSeasonType.Code AS PostSeasonCode, FGD_DecadeType.Name AS DecadeName,FGD_DecadeType.Code AS DecadeCode, 
	FGD_SeasonType.Name AS SeasonName,FGD_SeasonType.Code AS SeasonCode, 
	FGD_GenderType.Name AS GenderName,FGD_GenderType.Code AS GenderCode,FGD_DivisionType.Name AS DivisionName,
	FGD_DivisionType.Code AS DivisionCode, FGD_ChannelType.Name AS ChannelName,FGD_ChannelType.Code AS ChannelCode, 
	FGD_StoryType.Name AS StoryName,FGD_StoryType.Code AS StoryCode,FGT_Fabric.Code FabricCode,
	FGT_Fabric.Name FabricName, FGD_GoodsColorGroup.ColorGroupName, Colors.Name ColorsName, FOT_RelatedUnit.RelCode, FOT_RelatedUnit.RelName 
	from 
	(
		select GoodsID, 
		max(ISNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price * FGT_GoodsCode.Discount / 100.0)) Price 
		from SYSAFEN_BuyReceiveDetail 
		left join FGT_GoodsCode_StoPrice on FGT_GoodsCode_StoPrice.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID and FGT_GoodsCode_StoPrice.StoID=SYSAFEN_BuyReceiveDetail.StoID
		left join FGT_GoodsCode on FGT_GoodsCode.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID
        where SYSAFEN_BuyReceiveDetail.SheetID={0}
		group by GoodsID
	) br 
	left join FGT_Goods on br.GoodsID=FGT_Goods.GoodsID
	left join FGT_GoodsGroup on FGT_Goods.GoodsGroupID=FGT_GoodsGroup.GoodsGroupID
	Left Join FGD_Brand On FGD_Brand.ID = FGT_GoodsGroup.BrandID 
	Left Join FGD_BrandBigType On FGD_BrandBigType.ID = FGT_GoodsGroup.BBTypeID  
	Left Join FGD_BrandMidType On FGD_BrandMidType.ID = FGT_GoodsGroup.BMTypeID  
	Left Join FGD_BrandSmallType On FGD_BrandSmallType.ID = FGT_GoodsGroup.BSTypeID  
	Left Join FGD_GoodsSizeGroup On FGD_GoodsSizeGroup.ID = FGT_GoodsGroup.GSizeGID  
	Left Join FGD_SeriesType On FGD_SeriesType.ID = FGT_GoodsGroup.SeriesID  
	Left Join FGD_PostSeasonType On FGD_PostSeasonType.ID = FGT_GoodsGroup.PostSeasonID  
	Left Join FGD_DecadeType On FGD_DecadeType.ID = FGT_GoodsGroup.DecadeID  
	Left Join FGD_SeasonType On FGD_SeasonType.ID = FGT_GoodsGroup.SeasonID  
	Left Join FGD_GenderType On FGD_GenderType.ID = FGT_GoodsGroup.GenderID  
	Left Join FGD_DivisionType On FGD_DivisionType.ID = FGT_GoodsGroup.DivisionID  
	Left Join FGD_ChannelType On FGD_ChannelType.ID = FGT_GoodsGroup.ChannelID  
	Left Join FGD_StoryType On FGD_StoryType.ID = FGT_GoodsGroup.StoryID  
	Left Join FGD_GoodsProperty1 on FGD_GoodsProperty1.ID=FGT_GoodsGroup.GoodsProperty1  
	Left Join FGD_GoodsProperty2 on FGD_GoodsProperty2.ID=FGT_GoodsGroup.GoodsProperty2  
	Left Join FGD_GoodsProperty3 on FGD_GoodsProperty3.ID=FGT_GoodsGroup.GoodsProperty3
	Left Join FGT_Fabric on FGT_Fabric.ID=FGT_GoodsGroup.FabricID  
	Left Join FGD_GoodsColorGroup on FGD_GoodsColorGroup.ColorGroupID=FGT_GoodsGroup.ColorGroupID 
	Left Join (SELECT ColorGroupID, Name=STUFF((SELECT '; '+Name FROM (select ColorGroupID, Name, ShowOrder from [FGD_GoodsColorGroupMap] M left join FGD_GoodsColor C on M.ColorID=C.ID ) t 
		WHERE ColorGroupID=tb.ColorGroupID order by ShowOrder FOR XML PATH('')), 1, 1, '')
		FROM (select ColorGroupID, Name, ShowOrder from [FGD_GoodsColorGroupMap] M left join FGD_GoodsColor C on M.ColorID=C.ID ) tb
		GROUP BY ColorGroupID) Colors on Colors.ColorGroupID=FGT_GoodsGroup.ColorGroupID 
	left join FOT_RelatedUnit on FOT_RelatedUnit.RelID=FGT_GoodsGroup.RelID", Convert.ToInt64(dr["SheetID"]));

            // Rows from an earlier print are cleared so that they do not stay in R5082 alongside
            // the new result.
            if (ds.Tables.Contains("R5082"))
                ds.Tables["R5082"].Rows.Clear();

            // The inner query takes the maximum price per GoodsID on the sheet. FGT_Goods is
            // joined outside the grouping to reach the goods group and all of the group's lookup
            // names.
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "R5082", sqlStr)); 

            //显示基本的报表，使用检索模板完成数据的处理
            DevReport.DevPrint.PrintDevReport_Tempalte(DevReport.PrintOperateType.Print, "5082", "R005.M080.R5082", ds);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, and only when the designer
            // created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed in every case, whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
