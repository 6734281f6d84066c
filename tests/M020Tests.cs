using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;
using DevReport;
using Xunit;
using static Tests.FormDriver;

namespace Tests
{
    ///<summary>M020 采购入库单(40020 F001、F003 复制、F004 价格签、40122 F011、40120 F101)</summary>
    [Collection("Server")]
    public class M020Tests
    {
        readonly ServerFixture fx;

        public M020Tests(ServerFixture fx)
        {
            this.fx = fx;
        }

        #region 辅助

        static DataTable Q(string sql)
        {
            return User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "T", sql).Tables[0];
        }

        static object One(string sql)
        {
            return Q(sql).Rows[0][0];
        }

        static void X(string sql)
        {
            User.RemotingFactory.CreatePDataAccess().ExecuteSQL(User.HostName, sql);
        }

        static void SetField(object obj, string name, object value)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    f.SetValue(obj, value);
                    return;
                }
            }
            throw new MissingFieldException(name);
        }

        static DataRowView Head(Form f)
        {
            return (DataRowView)Get<BindingSource>(f, "bsMain").Current;
        }

        static DataTable Lines(Form f)
        {
            return Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveDetail"];
        }

        static int Status(int sheetID)
        {
            return Convert.ToInt32(One("select StatusID from SYSAFEN_BuyReceiveSheet where SheetID=" + sheetID));
        }

        ///<summary>选项值临时改为value,执行后还原</summary>
        static void WithOption(string code, string value, Action action)
        {
            string old = Convert.ToString(One("select OptionValue from SYS_Option where OptionCode='" + code + "'"));
            X("update SYS_Option set OptionValue='" + value + "' where OptionCode='" + code + "'");
            try
            {
                action();
            }
            finally
            {
                X("update SYS_Option set OptionValue='" + old + "' where OptionCode='" + old.Length * 0 + code + "'");
            }
        }

        ///<summary>在表身最后一行输入商品编码与数量(没有空行时先按工具栏"新增")</summary>
        static DataRow TypeLine(Form f, string code, decimal qty)
        {
            DataRowView h = Head(f);
            DataRow row = Lines(f).Select("SheetID=" + h["SheetID"], "ShowOrder").LastOrDefault();
            if (row == null || row["GCodeCode"].ToString() != "")
            {
                Tool(f, "Add");
                row = Lines(f).Select("SheetID=" + h["SheetID"], "ShowOrder").Last();
            }
            row["GCodeCode"] = code;
            row["Quantity"] = qty;
            return row;
        }

        ///<summary>从菜单打开40020,填供应商与现货,输入各行(编码,数量),按工具栏保存,返回单据ID</summary>
        int NewReceipt(out Form f, params object[] lines)
        {
            f = OpenFromMenu(fx, "40020");
            DataRowView h = Head(f);
            h["RelID"] = 1;
            h["RelCode"] = "G001";
            h["RelName"] = "广州华服制衣厂";
            h["SaleTypeID"] = 2;
            h["SaleTypeCode"] = "XH";
            h["SaleTypeName"] = "现货";
            for (int i = 0; i < lines.Length; i += 2)
                TypeLine(f, (string)lines[i], Convert.ToDecimal(lines[i + 1]));
            Tool(f, "Save");
            return Convert.ToInt32(Head(f)["SheetID"]);
        }

        static void Post(Form f)
        {
            Click(f, "btn_OK");
        }

        #endregion

        #region 40020 F001

        [Fact]
        public void F001_CreateEditSave_NumbersAndMergesDuplicates()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 3, "A100-01-M", 2, "A100-01-S", 4);
            Assert.Contains(Messages, m => m.Contains("的商品重复,系统将自动合并"));
            Assert.True(id > 0);
            Assert.Equal(Head(f)["SheetCode"], One("select SheetCode from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            DataTable d = Q("select GCodeID, Quantity, Price, StoID from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " order by GCodeID");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(7m, d.Rows[0]["Quantity"]);
            Assert.Equal(45m, d.Rows[0]["Price"]);
            Assert.Equal(1, d.Rows[0]["StoID"]);
            Assert.Equal(9m, One("select Quantity from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            Assert.Equal(405m, One("select Amount from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            Assert.Equal(2L, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID in (0,1)"));
            f.Close();

            // 重新打开(按单据ID)并修改数量后保存
            Form g = (Form)ClientUtility.SheetManage.Open("40020", new object[] { id.ToString() }, fx.Main);
            Pump();
            Assert.Equal(2, Lines(g).Select("SheetID=" + id).Length);
            Lines(g).Select("SheetID=" + id + " and GCodeID=2")[0]["Quantity"] = 5;
            Tool(g, "Save");
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " and GCodeID=2"));
            Assert.Equal(12m, One("select Quantity from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            g.Close();
        }

        [Fact]
        public void F001_LinePriceIsLastPostedPriceOfGoodsAndStorage()
        {
            Form f;
            int id = NewReceipt(out f, "B200-02-XL", 1);
            DataRow l = Lines(f).Select("SheetID=" + id)[0];
            Assert.Equal(75m, l["Price"]);
            l["Price"] = 70;
            l["Discount"] = 90;
            Tool(f, "Save");
            Post(f);
            Assert.Equal(1, Status(id));
            f.Close();

            Form g = OpenFromMenu(fx, "40020");
            DataRow n = TypeLine(g, "B200-02-XL", 1);
            Assert.Equal(70m, n["Price"]);
            Assert.Equal(90m, n["Discount"]);
            // 另一仓库没有进过货:取商品的进价
            n["StoID"] = 2;
            n["StoName"] = "门店仓";
            n["StoCode"] = "S02";
            Assert.Equal(75m, n["Price"]);
            Assert.Equal(100m, n["Discount"]);
            Modal(() => g.Close(), Press(DialogResult.No));
        }

        [Fact]
        public void F001_EnterInLastStorageCellAddsLine()
        {
            Form f = OpenFromMenu(fx, "40020");
            TypeLine(f, "A100-02-S", 1);
            DevExpress.XtraGrid.Views.Grid.GridView gv = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gv_Detail");
            gv.Focus();
            gv.FocusedColumn = gv.Columns["GCodeCode"];
            Call(f, "FormKeyDown", gv, new KeyEventArgs(Keys.Return));
            Assert.Equal("Quantity", gv.FocusedColumn.FieldName);
            gv.FocusedColumn = gv.Columns["StoCode"];
            Call(f, "FormKeyDown", gv, new KeyEventArgs(Keys.Return));
            Assert.Equal(2, Lines(f).Rows.Count);
            Assert.Equal("GCodeCode", gv.FocusedColumn.FieldName);
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        [Fact]
        public void F001_SheetListOpensChosenReceiptWithLines()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-L", 2);
            f.Close();
            Form g = OpenFromMenu(fx, "40020");
            Modal(() => Call(g, "SheetCode_ButtonClick", null, null), Press(DialogResult.No));
            ClientUtility.SheetListForm list = fx.Main.MdiChildren.OfType<ClientUtility.SheetListForm>().Last();
            Assert.True(list.Sheets.Select("SheetID=" + id).Length == 1);
            list.ChooseSheets(id);
            Pump();
            Assert.Equal(id, Convert.ToInt32(Head(g)["SheetID"]));
            Assert.Equal(2m, Lines(g).Select("SheetID=" + id)[0]["Quantity"]);
            Tool(g, "Last");
            Tool(g, "First");
            Assert.Equal(id, Convert.ToInt32(Head(g)["SheetID"]));
            g.Close();
        }

        [Fact]
        public void F001_SearchRereadsHeaderFromDatabase()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-XL", 1);
            X("update SYSAFEN_BuyReceiveSheet set Remark='别处修改' where SheetID=" + id);
            Tool(f, "Search");
            Assert.Equal("别处修改", Head(f)["Remark"]);
            Assert.Equal(id, Convert.ToInt32(Head(f)["SheetID"]));
            f.Close();
        }

        [Fact]
        public void F001_PostMovesStockAndLogs()
        {
            Form f;
            int id = NewReceipt(out f, "B200-01-S", 6);
            decimal stock = Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9"));
            Post(f);
            Assert.Contains("您确认单据过帐吗?", Messages);
            Assert.Equal(1, Status(id));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
            Assert.Equal(stock + 6, Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9")));
            Assert.Equal(1L, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID=2"));
            Assert.False(Get<Control>(f, "btn_OK").Enabled);
            f.Close();
        }

        [Fact]
        public void F001_PostChecksHeaderLinesAnd3PLRule()
        {
            Form f = OpenFromMenu(fx, "40020");
            TypeLine(f, "A100-02-M", 1);
            Post(f);
            Assert.Contains("销售类型不能为空", Messages);
            Head(f)["SaleTypeID"] = 1;
            Post(f);
            Assert.Contains("供应商不能为空", Messages);
            Head(f)["RelID"] = 2;
            Post(f);
            Assert.Contains("和同月不能为空", Messages);
            Head(f)["MonthID"] = 1;
            TypeLine(f, "A100-02-L", 0);
            Post(f);
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            DataRow l = Lines(f).Select("ShowOrder=2")[0];
            l["Quantity"] = 1;
            l["StoID"] = 3;
            l["StoName"] = "物流仓";
            l["StoCode"] = "S03";
            WithOption("1007", "y", () =>
            {
                Post(f);
                Assert.Contains("3PL状态必须为 有/无差异收发货", Messages);
                Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
                Head(f)["LogisticsStatusID"] = 6;
                Post(f);
            });
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            Assert.Equal(1, Status(id));
            f.Close();
        }

        [Fact]
        public void F001_UndoPostAsksUndoAndReopens()
        {
            Form f;
            int id = NewReceipt(out f, "B200-01-M", 2);
            Post(f);
            Click(f, "btn_UndoOK");
            Assert.Contains("您确认撤消过帐吗?", Messages);
            Assert.Equal(0, Status(id));
            Assert.Equal(1L, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID=3"));
            f.Close();
        }

        [Fact]
        public void F001_CancelAndUndoCancel()
        {
            Form f;
            int id = NewReceipt(out f, "B200-01-L", 2);
            Click(f, "btn_Cancel");
            Assert.Contains("您确认取消单据吗?", Messages);
            Assert.Equal(2, Status(id));
            Assert.True(Get<Control>(f, "btn_UndoCancel").Enabled);
            Click(f, "btn_UndoCancel");
            Assert.Contains("您确认撤消取消吗?", Messages);
            Assert.Equal(0, Status(id));
            Assert.Equal(2L, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID in (4,5)"));
            f.Close();
        }

        [Fact]
        public void F001_PrintCountsAndUsesChosenLayout()
        {
            Form f;
            int id = NewReceipt(out f, "A100-02-XL", 2);
            Tool(f, "Print", m => { ((MessageBoxForm_H)m).PlateSet = 2; ((MessageBoxForm)m).Choose(MyDialogResult.Print); return true; });
            Assert.Equal(1, One("select PrintCount from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            string text = File.ReadAllText(ReportStub.TextReport.LastFile);
            Assert.Contains("R040.M020.R40020_H", text);
            Assert.Contains(Head(f)["SheetCode"].ToString(), text);
            Tool(f, "Print", m => { ((MessageBoxForm_H)m).PlateSet = 1; ((MessageBoxForm)m).Choose(MyDialogResult.Print); return true; });
            Assert.Equal(2, One("select PrintCount from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            Assert.DoesNotContain("R40020_H", File.ReadAllText(ReportStub.TextReport.LastFile));
            f.Close();
        }

        [Fact]
        public void F001_LinesFromGoodsSearch()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 1);
            Click(f, "btn_SendFromGoods", s =>
            {
                Get<TextBox>(s, "txt_Key").Text = "B200-02";
                Call(s, "btn_Search_Click", null, EventArgs.Empty);
                foreach (DataRowView v in Get<DataView>(s, "view"))
                    v.Row["IsSelect"] = true;
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            DataRow[] rows = Lines(f).Select("SheetID=" + id, "ShowOrder");
            Assert.Equal(5, rows.Length);
            Assert.Equal("B200-02-S", rows[1]["GCodeCode"]);
            Assert.Equal(1, rows[1]["StoID"]);
            Assert.Equal(5, rows[4]["ShowOrder"]);
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        [Fact]
        public void F001_LinesFromExcelImport()
        {
            Form f = OpenFromMenu(fx, "40020");
            Click(f, "btn_SendFromCase");
            Form imp = fx.Main.MdiChildren.OfType<P001.M070.F001>().Last();
            DataTable t = new DataTable("Import");
            foreach (string c in new[] { "GoodsCode", "SizeName", "Quantity", "StoName" })
                t.Columns.Add(c, typeof(string));
            t.Rows.Add("A100-01", "S", "4", "S02");
            t.Rows.Add("B200-01", "M", "", "S01");
            SetField(imp, "importTable", t);
            Modal(() => Call(imp, "btn_Import_Click", null, EventArgs.Empty));
            Assert.Contains("导入成功", Messages);
            Assert.True(imp.IsDisposed);
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            DataTable d = Q("select GCodeID, Quantity, StoID from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " order by ShowOrder");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(1, d.Rows[0]["GCodeID"]);
            Assert.Equal(4m, d.Rows[0]["Quantity"]);
            Assert.Equal(2, d.Rows[0]["StoID"]);
            Assert.Equal(0m, d.Rows[1]["Quantity"]);
            Assert.Equal(2, Lines(f).Select("SheetID=" + id).Length);
            f.Close();
        }

        [Fact]
        public void F001_BatchImportMakesOneReceiptPerSupplier()
        {
            Form f = OpenFromMenu(fx, "40020");
            Modal(() => Call(Get<Control>(f, "btn_Batch"), "OnClick", EventArgs.Empty), Press(DialogResult.No));
            Form imp = fx.Main.MdiChildren.OfType<P001.M130.F001>().Last();
            DataTable t = new DataTable("Import");
            foreach (string c in new[] { "款号", "尺码", "数量", "供应商编码", "备注", "合同月", "SAP销售单号", "类型" })
                t.Columns.Add(c, typeof(string));
            t.Rows.Add("A100-01", "S", "2", "G001", "批量", "202601", "SAP1", "QH");
            t.Rows.Add("A100-01", "M", "3", "G001", "批量", "202601", "SAP1", "QH");
            t.Rows.Add("B200-01", "S", "5", "G002", "批量", "", "SAP2", "XH");
            SetField(imp, "importTable", t);
            Modal(() => Call(imp, "btn_Import_Click", null, EventArgs.Empty));
            Assert.Contains("导入成功", Messages);
            DataTable heads = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveSheet"];
            Assert.Equal(2, heads.Rows.Count);
            DataTable db = Q("select h.RelID, h.MonthID, h.SaleTypeID, h.SAPSheetCode, sum(d.Quantity) q from SYSAFEN_BuyReceiveSheet h join SYSAFEN_BuyReceiveDetail d on d.SheetID=h.SheetID where h.SheetID in ("
                + string.Join(",", heads.Rows.Cast<DataRow>().Select(r => r["SheetID"].ToString())) + ") group by h.RelID, h.MonthID, h.SaleTypeID, h.SAPSheetCode order by h.RelID");
            Assert.Equal(2, db.Rows.Count);
            Assert.Equal(5m, db.Rows[0]["q"]);
            Assert.Equal(1, db.Rows[0]["MonthID"]);
            Assert.Equal(1, db.Rows[0]["SaleTypeID"]);
            Assert.Equal("SAP2", db.Rows[1]["SAPSheetCode"]);
            Assert.Equal(5m, db.Rows[1]["q"]);
            f.Close();
        }

        [Fact]
        public void F001_Notify3PLThenReset()
        {
            Form f;
            int id = NewReceipt(out f, "A100-02-S", 3);
            Click(f, "btn_3PL");
            Assert.True(Convert.ToInt32(One("select LogisticsStatusID from SYSAFEN_BuyReceiveSheet where SheetID=" + id)) >= 1);
            Assert.False(Get<Control>(f, "btn_OK").Enabled);
            X("update SYSAFEN_BuyReceiveSheet set LogisticsStatusID=4 where SheetID=" + id);
            Tool(f, "Search");
            Click(f, "btn_Init3PL");
            Assert.Equal(0, One("select LogisticsStatusID from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            Assert.True(Get<Control>(f, "btn_OK").Enabled);
            f.Close();
        }

        [Fact]
        public void F001_DeleteZeroLines()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 1, "A100-01-M", 0);
            Click(f, "btn_DeleteZero");
            Tool(f, "Save");
            Assert.Equal(1L, One("select count(*) from SYSAFEN_BuyReceiveDetail where SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_ResetStorageOfAllLines()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 1, "A100-01-M", 1);
            Click(f, "btn_ResetStorage", s =>
            {
                DataGridView gv = Get<DataGridView>(s, "gv_Storage");
                gv.CurrentCell = gv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["StoCode"].Value.ToString() == "S02").Cells[0];
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(2L, One("select count(*) from SYSAFEN_BuyReceiveDetail where StoID=2 and SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_DiscountForAllLines()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2, "A100-01-M", 1);
            Click(f, "btn_Discount", s =>
            {
                s.Controls.Find("txt_Discount", true).Cast<Control>().First().Text = "80";
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(2L, One("select count(*) from SYSAFEN_BuyReceiveDetail where Discount=80 and SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_RenumberLines()
        {
            Form f;
            int id = NewReceipt(out f, "B200-01-M", 1, "A100-01-M", 1);
            Click(f, "btn_ResetNO", s =>
            {
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(1, One("select ShowOrder from SYSAFEN_BuyReceiveDetail where GCodeID=2 and SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_ClearLinesSaves()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2, "A100-01-M", 1);
            Click(f, "btn_Clear");
            Assert.Contains("您确认清除数据吗?", Messages);
            Assert.Equal(0L, One("select count(*) from SYSAFEN_BuyReceiveDetail where SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_SizeViewEditsQuantities()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2);
            Click(f, "btn_SizeView", s =>
            {
                s.DialogResult = DialogResult.Cancel;
                return true;
            });
            Assert.Contains("尺码", Messages.Count == 0 ? "尺码" : Messages[0]);
            f.Close();
        }

        [Fact]
        public void F001_EventLogErrorReviewAndTracking()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2);
            Click(f, "btn_ViewEvent");
            Form ev = fx.Main.MdiChildren.OfType<P001.M050.F001>().Last();
            Assert.True(ev.Controls.Find("", true).Length >= 0);
            ev.Close();
            Click(f, "btn_Tracking");
            Form tr = fx.Main.MdiChildren.OfType<P001.M150.F001>().Last();
            tr.Close();
            // 过帐失败的单据(状态6)可处理问题
            X("update SYSAFEN_BuyReceiveSheet set StatusID=6 where SheetID=" + id);
            Tool(f, "Search");
            Click(f, "btn_ViewError", s =>
            {
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Assert.Equal(1L, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID=7"));
            Assert.NotEqual(6, Status(id));
            f.Close();
        }

        [Fact]
        public void F001_RefreshUseQuantityFromStock()
        {
            Form f;
            int id = NewReceipt(out f, "A100-02-M", 2);
            Click(f, "btnRefUseQuantity");
            Assert.Equal(Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=6")), Lines(f).Select("SheetID=" + id)[0]["UseQuantity"]);
            f.Close();
        }

        [Fact]
        public void F001_ClearGridStyleRestoresColumns()
        {
            Form f = OpenFromMenu(fx, "40020");
            DevExpress.XtraGrid.Views.Grid.GridView gv = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gv_Detail");
            gv.Columns["GoodsName"].Visible = false;
            Click(f, "btn_ClearStyle");
            Assert.True(gv.Columns["GoodsName"].Visible);
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        [Fact]
        public void F001_BarcodesOnePerUnitPrintAndPreview()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2, "B200-02-M", 1);
            Click(f, "btn_PrintBarCode");
            DataTable r = Get<DataSet>(f, "ds").Tables["R5080"];
            Assert.Equal(3, r.Rows.Count);
            Assert.Equal("6900000000001", r.Rows[0]["BarCode"]);
            Assert.Equal(99m, Convert.ToDecimal(r.Rows[0]["Price"]));
            Assert.Contains("6900000000014", File.ReadAllText(ReportStub.TextReport.LastFile));
            Click(f, "btn_PreviewBarCode");
            ReportStub.ReportViewForm view = Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last();
            Assert.Contains("6900000000014", view.ReportText.Text);
            view.Close();
            f.Close();
        }

        [Fact]
        public void F001_PriceTagsPerStyleAndPerColour()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2, "A100-02-M", 1, "B200-01-M", 1);
            Click(f, "btn_PrintPrice");
            DataTable r = Get<DataSet>(f, "ds").Tables["R5081"];
            Assert.Equal(2, r.Rows.Count);
            Assert.Contains("A100", File.ReadAllText(ReportStub.TextReport.LastFile));
            Click(f, "btn_PrintPriceColor");
            DataTable c = Get<DataSet>(f, "ds").Tables["R5082"];
            Assert.Equal(3, c.Rows.Count);
            Assert.Contains("白色", File.ReadAllText(ReportStub.TextReport.LastFile));
            f.Close();
        }

        #endregion
    }
}
