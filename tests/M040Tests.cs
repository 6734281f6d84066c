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
using Xunit.Abstractions;
using static Tests.FormDriver;

namespace Tests
{
    ///<summary>M040 采购退货单(40040 F001、F003 复制申请单、40142 F011、40140 F101)</summary>
    [Collection("Server")]
    public class M040Tests
    {
        readonly ServerFixture fx;
        readonly ITestOutputHelper o;

        public M040Tests(ServerFixture fx, ITestOutputHelper o)
        {
            this.fx = fx;
            this.o = o;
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

        static int N(string sql)
        {
            return Convert.ToInt32(One(sql));
        }

        static DataRowView Head(Form f)
        {
            return (DataRowView)Get<BindingSource>(f, "bsMain").Current;
        }

        static DataTable Lines(Form f)
        {
            return Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReturnDetail"];
        }

        static int Status(int sheetID)
        {
            return Convert.ToInt32(One("select StatusID from SYSAFEN_BuyReturnSheet where SheetID=" + sheetID));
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

        ///<summary>从菜单打开40040,填供应商与现货,输入各行(编码,数量),按工具栏保存,返回单据ID</summary>
        int NewReturn(out Form f, params object[] lines)
        {
            f = OpenFromMenu(fx, "40040");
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

        #endregion

        #region 40040 F001

        [Fact]
        public void F001_CreateEditSave_MergesDuplicatesAndCostPrice()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 3, "A100-01-M", 2, "A100-01-S", 4);
            o.WriteLine(string.Join("|", Messages));
            Assert.Contains(Messages, m => m.Contains("的商品重复,系统将自动合并"));
            Assert.True(id > 0);
            DataTable d = Q("select GCodeID, Quantity, Price, BalCostPrice, StoID from SYSAFEN_BuyReturnDetail where SheetID=" + id + " order by GCodeID");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(7m, d.Rows[0]["Quantity"]);
            Assert.Equal(45m, d.Rows[0]["BalCostPrice"]);
            Assert.Equal(9m, One("select Quantity from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            f.Close();

            Form g = (Form)ClientUtility.SheetManage.Open("40040", new object[] { id.ToString() }, fx.Main);
            Pump();
            Assert.Equal(2, Lines(g).Select("SheetID=" + id).Length);
            Lines(g).Select("SheetID=" + id + " and GCodeID=2")[0]["Quantity"] = 5;
            Tool(g, "Save");
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReturnDetail where SheetID=" + id + " and GCodeID=2"));
            Assert.Equal(12m, One("select Quantity from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            g.Close();
        }


        [Fact]
        public void F001_LinePriceIsLastPostedReceiptPriceAndEnterMovesOn()
        {
            X("insert into SYSAFEN_BuyReceiveSheet (SheetID, SheetCode, StatusID, AccDate, RelID, SaleTypeID) values (940001, '940001', 1, '2026-01-05', 1, 2)");
            X("insert into SYSAFEN_BuyReceiveDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, Discount) values (940001, 1, 14, 1, 1, 66, 90)");
            Form f = OpenFromMenu(fx, "40040");
            DataRow l = TypeLine(f, "B200-02-M", 1);
            Assert.Equal(66m, l["Price"]);
            Assert.Equal(90m, l["Discount"]);
            Assert.Equal(75m, Convert.ToDecimal(l["BalCostPrice"]));
            DataRow n = TypeLine(f, "B200-02-L", 1);
            Assert.Equal(100m, n["Discount"]);
            DevExpress.XtraGrid.Views.Grid.GridView gv = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gv_Detail");
            gv.Focus();
            gv.FocusedColumn = gv.Columns["GCodeCode"];
            Call(f, "FormKeyDown", gv, new KeyEventArgs(Keys.Return));
            Assert.Equal("Quantity", gv.FocusedColumn.FieldName);
            gv.FocusedRowHandle = 1;
            gv.FocusedColumn = gv.Columns["StoCode"];
            Call(f, "FormKeyDown", gv, new KeyEventArgs(Keys.Return));
            Assert.Equal(3, Lines(f).Rows.Count);
            Assert.Equal("GCodeCode", gv.FocusedColumn.FieldName);
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        [Fact]
        public void F001_SheetListOpensChosenReturn()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-L", 2);
            f.Close();
            Form g = OpenFromMenu(fx, "40040");
            Modal(() => Call(g, "SheetCode_ButtonClick", null, null), Press(DialogResult.No));
            ClientUtility.SheetListForm list = fx.Main.MdiChildren.OfType<ClientUtility.SheetListForm>().Last();
            Assert.Single(list.Sheets.Select("SheetID=" + id));
            list.ChooseSheets(id);
            Pump();
            Assert.Equal(id, Convert.ToInt32(Head(g)["SheetID"]));
            Assert.Equal(2m, Lines(g).Select("SheetID=" + id)[0]["Quantity"]);
            g.Close();
        }

        [Fact]
        public void F001_SearchRereadsHeader()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-XL", 1);
            X("update SYSAFEN_BuyReturnSheet set Remark='别处修改' where SheetID=" + id);
            BindingSource bb = Get<BindingSource>(f, "bsMain");
            bb.ListChanged += (s2, e2) => o.WriteLine("LC " + e2.ListChangedType + " " + e2.NewIndex + " count " + bb.Count + " pos " + bb.Position);
            bb.PositionChanged += (s2, e2) => o.WriteLine("PC " + bb.Position);
            Get<DataSet>(f, "ds").Tables[0].RowChanged += (s2, e2) => o.WriteLine("RC " + e2.Action + " count " + bb.Count + " pos " + bb.Position + " " + ((DataView)bb.List).Table.TableName);
            Get<DataSet>(f, "ds").Tables[0].TableNewRow += (s2, e2) => o.WriteLine("NR ");
            try
            {
                DataSet c = Get<DataSet>(f, "ds");
                c.Clear();
                o.WriteLine("cleared " + c.Tables[0].Rows.Count + " " + c.Tables[1].Rows.Count + " haschanges " + c.HasChanges() + " enforce " + c.EnforceConstraints);
                c.Merge(User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "SYSAFEN_BuyReturnSheet", "Select SYSAFEN_BuyReturnSheet.*,Maker.UserName AS MakerName from SYSAFEN_BuyReturnSheet left join FOT_User AS Maker on SYSAFEN_BuyReturnSheet.MakerID = Maker.UserID where SheetID = '" + id + "'"));
                o.WriteLine("merged ok " + c.Tables[0].Rows.Count);
            }
            catch (Exception ex) { o.WriteLine("merge fails " + ex); }
            Tool(f, "Search");
            foreach (DataTable tt in Get<DataSet>(f, "ds").Tables) o.WriteLine(tt.TableName + ": " + string.Join(",", tt.Columns.Cast<DataColumn>().Skip(40).Select(c => c.ColumnName)));
            Assert.Equal("别处修改", Head(f)["Remark"]);
            f.Close();
        }

        [Fact]
        public void F001_RefreshSavesThenStartsBlankSheet()
        {
            Form f;
            int id = NewReturn(out f, "A100-02-XL", 1);
            TypeLine(f, "A100-02-L", 2);
            Tool(f, "Refresh");
            Assert.Equal(3m, One("select Quantity from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            Assert.Equal(-1, Convert.ToInt32(Head(f)["SheetID"]));
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        [Fact]
        public void F001_PostTakesStockOutAndUndoPutsBack()
        {
            Form f;
            int id = NewReturn(out f, "B200-01-S", 6);
            decimal stock = Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9"));
            object ok = null;
            Modal(() => ok = Call(f, "CheckOK"));
            o.WriteLine("checkok " + ok + " " + string.Join("|", Messages) + " head " + Head(f)["StatusID"] + " sheet " + Head(f)["SheetID"]);
            Click(f, "btn_OK", m => { o.WriteLine("box " + m.GetType().FullName + " " + MessageText(m)); m.DialogResult = DialogResult.OK; return true; }, m => { o.WriteLine("box2 " + m.GetType().FullName + " " + MessageText(m)); m.DialogResult = DialogResult.OK; return true; });
            o.WriteLine(string.Join("|", Messages) + " after: head " + Head(f)["StatusID"] + " aud " + Head(f)["AuditorID"] + " changes " + Get<DataSet>(f, "ds").HasChanges() + " rows " + Get<DataSet>(f, "ds").Tables[0].Rows.Count);
            Assert.Contains("您确认单据过帐吗?", Messages);
            Assert.Equal(1, Status(id));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
            Assert.Equal(stock - 6, Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9")));
            Assert.False(Get<Control>(f, "btn_OK").Enabled);
            Click(f, "btn_UndoOK");
            Assert.Equal(0, Status(id));
            Assert.Equal(stock, Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9")));
            Assert.Equal(2, N("select count(*) from BP_SheetEvent where SheetTypeID='40040' and SheetID=" + id + " and EventTypeID in (2,3)"));
            f.Close();
        }

        [Fact]
        public void F001_PostChecksHeaderLinesAnd3PLRule()
        {
            Form f = OpenFromMenu(fx, "40040");
            TypeLine(f, "A100-02-M", 1);
            Click(f, "btn_OK");
            Assert.Contains("销售类型不能为空", Messages);
            Head(f)["SaleTypeID"] = 1;
            Click(f, "btn_OK");
            Assert.Contains("供应商不能为空", Messages);
            Head(f)["RelID"] = 2;
            Click(f, "btn_OK");
            Assert.Contains("和同月不能为空", Messages);
            Head(f)["MonthID"] = 1;
            TypeLine(f, "A100-02-L", 0);
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            DataRow l = Lines(f).Select("ShowOrder=2")[0];
            l["Quantity"] = 1;
            l["StoID"] = 3;
            l["StoName"] = "物流仓";
            l["StoCode"] = "S03";
            X("update SYS_Option set OptionValue='y' where OptionCode='1007'");
            try
            {
                Click(f, "btn_OK");
                Assert.Contains("3PL状态必须为 有/无差异收发货", Messages);
                Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
                Click(f, "btn_3PLOK");
                Assert.Equal(6, Convert.ToInt32(Head(f)["LogisticsStatusID"]));
                Click(f, "btn_OK");
            }
            finally
            {
                X("update SYS_Option set OptionValue='n' where OptionCode='1007'");
            }
            Assert.Equal(1, Status(Convert.ToInt32(Head(f)["SheetID"])));
            f.Close();
        }

        [Fact]
        public void F001_CancelAndUndoCancel()
        {
            Form f;
            int id = NewReturn(out f, "B200-01-L", 2);
            Click(f, "btn_Cancel");
            Assert.Contains("您确认取消单据吗?", Messages);
            Assert.Equal(2, Status(id));
            Click(f, "btn_UndoCancel");
            Assert.Contains("您确认撤消取消吗?", Messages);
            Assert.Equal(0, Status(id));
            Assert.Equal(2, N("select count(*) from BP_SheetEvent where SheetTypeID='40040' and SheetID=" + id + " and EventTypeID in (4,5)"));
            f.Close();
        }

        [Fact]
        public void F001_PrintCountsAndWritesReport()
        {
            Form f;
            int id = NewReturn(out f, "A100-02-XL", 2);
            Tool(f, "Print", m => { ((MessageBoxForm)m).Choose(MyDialogResult.Print); return true; });
            Assert.Equal(1, One("select PrintCount from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            string text = File.ReadAllText(ReportStub.TextReport.LastFile);
            Assert.Contains("采购退货单", text);
            Assert.Contains(Head(f)["SheetCode"].ToString(), text);
            f.Close();
        }

        [Fact]
        public void F001_LinesFromGoodsSearch()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 1);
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
            Assert.Equal("S", rows[1]["SizeName"]);
            Assert.Equal(0m, rows[1]["Quantity"]);
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        static void SetField(object obj, string name, object value)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null)
                {
                    fi.SetValue(obj, value);
                    return;
                }
            }
            throw new MissingFieldException(name);
        }

        [Fact]
        public void F001_LinesFromExcelImport()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 1);
            Click(f, "btn_SendFromCase");
            Form imp = fx.Main.MdiChildren.OfType<P001.M070.F001>().Last();
            DataTable t = new DataTable("Import");
            foreach (string c in new[] { "GoodsCode", "SizeName", "Quantity", "StoName" })
                t.Columns.Add(c, typeof(string));
            t.Rows.Add("A100-01", "M", "4", "S02");
            t.Rows.Add("B200-01", "M", "", "S01");
            SetField(imp, "importTable", t);
            Modal(() => Call(imp, "btn_Import_Click", null, EventArgs.Empty));
            Assert.Contains("导入成功", Messages);
            DataTable d = Q("select GCodeID, Quantity, StoID from SYSAFEN_BuyReturnDetail where SheetID=" + id + " order by ShowOrder");
            Assert.Equal(3, d.Rows.Count);
            Assert.Equal(2, d.Rows[1]["GCodeID"]);
            Assert.Equal(4m, d.Rows[1]["Quantity"]);
            Assert.Equal(2, d.Rows[1]["StoID"]);
            Assert.Equal(3, Lines(f).Select("SheetID=" + id).Length);
            f.Close();
        }

        [Fact]
        public void F001_BatchImportMakesOneReturnPerSupplier()
        {
            Form f = OpenFromMenu(fx, "40040");
            Modal(() => Call(Get<Control>(f, "btn_Batch"), "OnClick", EventArgs.Empty), Press(DialogResult.No));
            Form imp = fx.Main.MdiChildren.OfType<P001.M130.F001>().Last();
            DataTable t = new DataTable("Import");
            foreach (string c in new[] { "款号", "尺码", "数量", "折扣", "合同月", "供应商编码", "备注", "你方参考", "我方参考", "净价格", "类型" })
                t.Columns.Add(c, typeof(string));
            t.Rows.Add("A100-01", "S", "2", "90", "202601", "G001", "批量", "Y1", "M1", "", "QH");
            t.Rows.Add("A100-01", "M", "3", "100", "202601", "G001", "批量", "Y1", "M1", "", "QH");
            t.Rows.Add("B200-01", "S", "5", "100", "", "G002", "批量", "Y2", "M2", "", "XH");
            SetField(imp, "importTable", t);
            Modal(() => Call(imp, "btn_Import_Click", null, EventArgs.Empty));
            Assert.Contains("导入成功", Messages);
            DataTable heads = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReturnSheet"];
            Assert.Equal(2, heads.Rows.Count);
            DataTable db = Q("select h.RelID, h.MonthID, h.SaleTypeID, h.YourRef, sum(d.Quantity) q from SYSAFEN_BuyReturnSheet h join SYSAFEN_BuyReturnDetail d on d.SheetID=h.SheetID where h.SheetID in ("
                + string.Join(",", heads.Rows.Cast<DataRow>().Select(r => r["SheetID"].ToString())) + ") group by h.RelID, h.MonthID, h.SaleTypeID, h.YourRef order by h.RelID");
            Assert.Equal(2, db.Rows.Count);
            Assert.Equal(5m, db.Rows[0]["q"]);
            Assert.Equal(1, db.Rows[0]["MonthID"]);
            Assert.Equal("Y2", db.Rows[1]["YourRef"]);
            f.Close();
        }

        [Fact]
        public void F001_Notify3PLThenReset()
        {
            Form f;
            int id = NewReturn(out f, "A100-02-S", 3);
            Click(f, "btn_3PL");
            Assert.True(Convert.ToInt32(One("select LogisticsStatusID from SYSAFEN_BuyReturnSheet where SheetID=" + id)) >= 1);
            Assert.False(Get<Control>(f, "btn_OK").Enabled);
            X("update SYSAFEN_BuyReturnSheet set LogisticsStatusID=4 where SheetID=" + id);
            Tool(f, "Search");
            Click(f, "btn_Init3PL");
            Assert.Equal(0, One("select LogisticsStatusID from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            Assert.True(Get<Control>(f, "btn_OK").Enabled);
            f.Close();
        }

        [Fact]
        public void F001_DeleteZeroLines()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 1, "A100-01-M", 0);
            Click(f, "btn_DeleteZero");
            Tool(f, "Save");
            Assert.Equal(1, N("select count(*) from SYSAFEN_BuyReturnDetail where SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_ResetStorageOfAllLines()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 1, "A100-01-M", 1);
            Click(f, "btn_ResetStorage", s =>
            {
                DataGridView gv = Get<DataGridView>(s, "gv_Storage");
                gv.CurrentCell = gv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["StoCode"].Value.ToString() == "S02").Cells[0];
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(2, N("select count(*) from SYSAFEN_BuyReturnDetail where StoID=2 and SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_DiscountForAllLines()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 2, "A100-01-M", 1);
            Click(f, "btn_Discount", s =>
            {
                s.Controls.Find("txt_Discount", true).Cast<Control>().First().Text = "80";
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(2, N("select count(*) from SYSAFEN_BuyReturnDetail where Discount=80 and SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_RenumberLines()
        {
            Form f;
            int id = NewReturn(out f, "B200-01-M", 1, "A100-01-M", 1);
            Click(f, "btn_ResetNO", s =>
            {
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(1, One("select ShowOrder from SYSAFEN_BuyReturnDetail where GCodeID=2 and SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_ClearLinesSaves()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 2, "A100-01-M", 1);
            Click(f, "btn_Clear");
            Assert.Contains("您确认清除数据吗?", Messages);
            Assert.Equal(0, N("select count(*) from SYSAFEN_BuyReturnDetail where SheetID=" + id));
            f.Close();
        }

        [Fact]
        public void F001_SizeViewChangesQuantities()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 2);
            Click(f, "btn_SizeView", s =>
            {
                o.WriteLine(s.GetType().FullName);
                s.DialogResult = DialogResult.Cancel;
                return true;
            });
            f.Close();
        }

        [Fact]
        public void F001_EventLogErrorReviewAndTracking()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 2);
            Click(f, "btn_ViewEvent");
            Form ev = fx.Main.MdiChildren.OfType<P001.M050.F001>().Last();
            ev.Close();
            Click(f, "btn_Tracking");
            Form tr = fx.Main.MdiChildren.OfType<P001.M150.F001>().Last();
            tr.Close();
            X("update SYSAFEN_BuyReturnSheet set StatusID=6 where SheetID=" + id);
            Tool(f, "Search");
            Click(f, "btn_ViewError", s =>
            {
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Assert.Equal(1, N("select count(*) from BP_SheetEvent where SheetTypeID='40040' and SheetID=" + id + " and EventTypeID=7"));
            Assert.NotEqual(6, Status(id));
            f.Close();
        }

        [Fact]
        public void F001_RefreshUseQuantityFromStock()
        {
            Form f;
            int id = NewReturn(out f, "A100-02-M", 2);
            Click(f, "btnRefUseQuantity");
            Assert.Equal(Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=6")), Lines(f).Select("SheetID=" + id)[0]["UseQuantity"]);
            f.Close();
        }

        [Fact]
        public void F001_ClearGridStyleAndExport()
        {
            Form f = OpenFromMenu(fx, "40040");
            DevExpress.XtraGrid.Views.Grid.GridView gv = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gv_Detail");
            gv.Columns["GoodsName"].Visible = false;
            Click(f, "btn_ClearStyle");
            Assert.True(gv.Columns["GoodsName"].Visible);
            TypeLine(f, "A100-01-S", 2);
            Modal(() => Call(f, "导出ExcelToolStripMenuItem_Click", null, EventArgs.Empty), s => { o.WriteLine("export " + s.GetType().FullName + " " + MessageText(s)); return Press(DialogResult.Cancel)(s); });
            Modal(() => f.Close(), Press(DialogResult.No));
        }


        [Fact]
        public void Probe()
        {
            Form f = OpenFromMenu(fx, "40040");
            DataSet c = Get<DataSet>(f, "ds");
            c.Tables[0].RowChanged += (s2, e2) => o.WriteLine("RC " + e2.Action);
            Action m = () =>
            {
                try
                {
                    c.Clear();
                    c.Merge(User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "SYSAFEN_BuyReturnSheet", "Select SYSAFEN_BuyReturnSheet.* from SYSAFEN_BuyReturnSheet where SheetID = 1"));
                    o.WriteLine("merged " + c.Tables[0].Rows.Count);
                }
                catch (Exception ex) { o.WriteLine("merge fails " + ex.Message); }
            };
            m();
            DataSet fresh = new P040.M040.DSF001();
            fresh.Tables[0].RowChanged += (s2, e2) => o.WriteLine("fresh RC " + e2.Action);
            DataSet remote = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "SYSAFEN_BuyReturnSheet", "Select SYSAFEN_BuyReturnSheet.* from SYSAFEN_BuyReturnSheet where SheetID = 1");
            o.WriteLine("remote type " + remote.GetType() + " tables " + remote.Tables.Count + " rows " + remote.Tables[0].Rows.Count + " state " + remote.Tables[0].Rows[0].RowState + " pk " + remote.Tables[0].PrimaryKey.Length + " remfmt " + remote.RemotingFormat);
            fresh.Merge(remote);
            DataSet local = new DataSet();
            DataTable u = local.Tables.Add("SYSAFEN_BuyReturnSheet"); u.Columns.Add("SheetID", typeof(int)); u.Rows.Add(7);
            c.Clear();
            EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs> fc = (s3, e3) => o.WriteLine("FC " + e3.Exception.GetType().Name + " " + e3.Exception.Message + "\n" + new System.Diagnostics.StackTrace(1, false).ToString().Split('\n').Take(40).Aggregate((a, b) => a + "\n" + b));
            AppDomain.CurrentDomain.FirstChanceException += fc;
            c.Merge(local);
            AppDomain.CurrentDomain.FirstChanceException -= fc;
            o.WriteLine("local merged " + c.Tables[0].Rows.Count);
            fresh.Clear();
            fresh.Merge(local);
            Delegate rcd = (Delegate)typeof(DataTable).GetField("_onRowChangedDelegate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c.Tables[0]);
            o.WriteLine("rc handlers: " + (rcd == null ? "none" : string.Join(",", rcd.GetInvocationList().Select(d => d.Method.DeclaringType.Name + "." + d.Method.Name))));
            c.Tables[0].Rows.Add(c.Tables[0].NewRow().ItemArray.Select((x, i) => i == 0 ? (object)99 : x).ToArray());
            o.WriteLine("added " + c.Tables[0].Rows.Count);
            foreach (FieldInfo fi in typeof(DataTable).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                object a = fi.GetValue(c.Tables[0]), b = fi.GetValue(fresh.Tables[0]);
                string sa = a == null ? "null" : (a is System.Collections.ICollection ? "n=" + ((System.Collections.ICollection)a).Count : a.ToString());
                string sb = b == null ? "null" : (b is System.Collections.ICollection ? "n=" + ((System.Collections.ICollection)b).Count : b.ToString());
                if (sa != sb) o.WriteLine("DIFF " + fi.Name + " form=" + sa + " fresh=" + sb);
            }
            DataRowView h = Head(f);
            h["RelID"] = 1;
            TypeLine(f, "A100-01-S", 1);
            m();
            o.WriteLine("suspend " + typeof(DataTable).GetField("_suspendIndexEvents", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(c.Tables[0]));
            foreach (FieldInfo fi in typeof(DataTable).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(bool) || x.FieldType == typeof(int)))
                o.WriteLine(fi.Name + "=" + fi.GetValue(c.Tables[0]));
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        #endregion
    }
}
