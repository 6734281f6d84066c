/*
 * Drives the purchase-receipt forms 40020, 40122 and 40120, plus the order-copy and price-tag
 * windows, through the shared server fixture, then checks the results in the database and the
 * forms' datasets. Each test opens a form from the menu or a helper, fills head and line rows, and
 * fires toolbar or button handlers. It then compares row counts, quantities, statuses and
 * event-log entries with values traced from its own input. The private helpers build receipts,
 * purchase orders and size-matrix lines, and they temporarily switch option values. Most tests end
 * by closing their form, so later tests in the collection start without it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// The fixture is handed over by xUnit for the "Server" collection, so every class in that
        /// collection uses the same instance, and their tests do not run in parallel with one
        /// another.
        /// </summary>
        readonly ServerFixture fx;

        public M020Tests(ServerFixture fx)
        {
            this.fx = fx;
        }

        #region 辅助

        ///<summary>第一行第一栏;整数一律为int</summary>
        static object One(string sql)
        {
            // Takes the first column of the first row, so the query must return at least one row;
            // an empty result throws on Rows[0].
            object v = Q(sql).Rows[0][0];
            // Narrows long and short to int so assertions such as Assert.Equal(2, One("select
            // count(*) ...")) compare an int with an int; a count of 2 that comes back as long
            // becomes int 2. Decimal, string and DBNull values pass through unchanged.
            return v is long || v is short ? Convert.ToInt32(v) : v;
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each parent before its own children, so
        /// that controls nested inside panels of a dialog can be found as well.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                    yield return y;
            }
        }

        static DataTable Lines(Form f)
        {
            // The line table is read from the form's "ds" dataset, so it may also hold lines of
            // other loaded sheets; callers filter it by SheetID.
            return Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveDetail"];
        }

        static int Status(int sheetID)
        {
            // Goes through Convert.ToInt32 rather than One's cast, so any numeric column type
            // becomes int before the status is compared.
            return Convert.ToInt32(One("select StatusID from SYSAFEN_BuyReceiveSheet where SheetID=" + sheetID));
        }

        ///<summary>选项值临时改为value,执行后还原</summary>
        static void WithOption(string code, string value, Action action)
        {
            // Captures the current value first so that the finally block can write it back; the
            // option row must exist, or One throws before anything changes.
            string old = Convert.ToString(One("select OptionValue from SYS_Option where OptionCode='" + code + "'"));
            X("update SYS_Option set OptionValue='" + value + "' where OptionCode='" + code + "'");
            // The restore sits in finally, so a failed assertion inside action still sets the
            // option back and does not leak the temporary value into later tests.
            try
            {
                action();
            }
            finally
            {
                X("update SYS_Option set OptionValue='" + old + "' where OptionCode='" + code + "'");
            }
        }

        ///<summary>在表身最后一行输入商品编码与数量(没有空行时先按工具栏"新增")</summary>
        static DataRow TypeLine(Form f, string code, decimal qty)
        {
            // Works on the sheet currently shown in the head, so lines of other sheets in the same
            // table are never picked.
            DataRowView h = Head(f);
            // Takes the highest ShowOrder line of the current sheet; if that line is still blank
            // it is reused, so a freshly opened form's empty row gets the first code.
            DataRow row = Lines(f).Select("SheetID=" + h["SheetID"], "ShowOrder").LastOrDefault();
            // A missing line or a line that already has a goods code triggers the toolbar Add. For
            // example, a second call after "A100-01-S" finds a filled last line and adds a new
            // row.
            if (row == null || row["GCodeCode"].ToString() != "")
            {
                Tool(f, "Add");
                // Re-selects after Add and takes the new last row; Last() throws if Add produced
                // no line for this sheet.
                row = Lines(f).Select("SheetID=" + h["SheetID"], "ShowOrder").Last();
            }
            // Code is set before quantity, so whatever the form does when a code is entered has
            // already run when the quantity is written.
            row["GCodeCode"] = code;
            row["Quantity"] = qty;
            return row;
        }

        ///<summary>从菜单打开40020,填供应商与现货,输入各行(编码,数量),按工具栏保存,返回单据ID</summary>
        int NewReceipt(out Form f, params object[] lines)
        {
            // Lines come in (code, quantity) pairs; an odd count makes lines[i + 1] go out of
            // range. For example, ("A100-01-S", 3, "A100-01-M", 2) types two lines.
            f = OpenFromMenu(fx, "40020");
            DataRowView h = Head(f);
            // Supplier and sale type are filled in ID, code and name together, so the head passes
            // the supplier and sale-type checks that F001_PostChecksHeaderLinesAnd3PLRule shows
            // firing when they are empty.
            h["RelID"] = 1;
            h["RelCode"] = "G001";
            h["RelName"] = "广州华服制衣厂";
            h["SaleTypeID"] = 2;
            h["SaleTypeCode"] = "XH";
            h["SaleTypeName"] = "现货";
            for (int i = 0; i < lines.Length; i += 2)
                TypeLine(f, (string)lines[i], Convert.ToDecimal(lines[i + 1]));
            // The ID is read from the head after Save, so it is the value the form holds once the
            // save has run, and tests compare it with database rows.
            Tool(f, "Save");
            return Convert.ToInt32(Head(f)["SheetID"]);
        }

        ///<summary>新的采购订单(已过帐),各行(编码ID,数量),返回单据ID与编号</summary>
        static int NewOrder(out string code, params int[] lines)
        {
            // The serial-number result is split at the comma: the part before it is used as the
            // SheetID and the part after it as the sheet code.
            string[] idCode = User.RemotingFactory.CreatePDataAccess().GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), "SYSAFEN_BuyOrderSheet").Split(',');
            code = idCode[1];
            // The header is written with StatusID 1, the value tests read back after posting, and
            // with RelID 2. The F003 tests rely on that RelID to find the copied receipt with
            // "RelID=2".
            X("insert into SYSAFEN_BuyOrderSheet (SheetID, SheetCode, SheetDate, AccDate, PeriodDate, MakerID, AuditorID, SheetLocID, StatusID, SaleTypeID, MonthID, RelID, SheetPropertyID, Remark, Quantity, Amount) values ("
                + idCode[0] + ",'" + code + "', current_date, current_date, current_date, 1, 1, " + User.LocationID + ", 1, 1, 2, 2, 1, '订单', 0, 0)");
            // Pairs are (GCodeID, quantity), with DetailID and ShowOrder counted from 1. For
            // example, (5, 4, 6, 2) writes DetailID 1 = GCodeID 5 with quantity 4 and DetailID 2 =
            // GCodeID 6 with quantity 2, both at price 45, discount 100 and storage 1.
            for (int i = 0; i < lines.Length; i += 2)
                X("insert into SYSAFEN_BuyOrderDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, Discount, ShowOrder) values (" + idCode[0] + "," + (i / 2 + 1) + "," + lines[i] + ",1," + lines[i + 1] + ",45,45,100," + (i / 2 + 1) + ")");
            return Convert.ToInt32(idCode[0]);
        }

        static void Post(Form f)
        {
            // Posting goes through the form's btn_OK button, which the tests also check for being
            // disabled after a post or a 3PL notice.
            Click(f, "btn_OK");
        }

        #endregion

        #region 40020 F001

        [Fact]
        public void F001_CreateEditSave_NumbersAndMergesDuplicates()
        {
            Form f;
            // The first and third lines repeat "A100-01-S", so the save must merge them and show
            // the duplicate-merge message.
            int id = NewReceipt(out f, "A100-01-S", 3, "A100-01-M", 2, "A100-01-S", 4);
            Assert.Contains(Messages, m => m.Contains("的商品重复,系统将自动合并"));
            Assert.True(id > 0);
            Assert.Equal(Head(f)["SheetCode"], One("select SheetCode from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            DataTable d = Q("select GCodeID, Quantity, Price, StoID from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " order by GCodeID");
            // Trace: 3 + 4 merge into one line, and the M line stays apart, which leaves 2 rows.
            // The first row by GCodeID holds 7, and the head total is 7 + 2 = 9.
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(7m, d.Rows[0]["Quantity"]);
            Assert.Equal(1, d.Rows[0]["StoID"]);
            Assert.Equal(9m, One("select Quantity from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            // The head amount must equal the sum of Price × Discount / 100 × Quantity over the
            // lines, computed here in SQL so that no price is hard-coded.
            Assert.Equal(One("select sum(Price*Discount/100*Quantity) from SYSAFEN_BuyReceiveDetail where SheetID=" + id), One("select Amount from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            // Two event rows of types 0 and 1 are expected for this new, saved sheet.
            Assert.Equal(2, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID in (0,1)"));
            Shut(f);

            // 重新打开(按单据ID)并修改数量后保存
            Form g = (Form)ClientUtility.SheetManage.Open("40020", new object[] { id.ToString() }, fx.Main);
            Pump();
            Assert.Equal(2, Lines(g).Select("SheetID=" + id).Length);
            Lines(g).Select("SheetID=" + id + " and GCodeID=2")[0]["Quantity"] = 5;
            Tool(g, "Save");
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " and GCodeID=2"));
            // The GCodeID 2 line went from 2 to 5, so the head becomes 7 + 5 = 12.
            Assert.Equal(12m, One("select Quantity from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            // 删除已存的行,再输入同仓库与另一仓库的同款:删除照样写入,只合并同仓库的行
            Lines(g).Select("SheetID=" + id + " and GCodeID=2")[0].Delete();
            TypeLine(g, "A100-01-S", 2);
            DataRow other = TypeLine(g, "A100-01-S", 4);
            // Moving the second new line to storage 2 is what keeps it apart: merging joins only
            // equal goods in the same storage.
            other["StoID"] = 2;
            other["StoName"] = "门店仓";
            other["StoCode"] = "S02";
            Tool(g, "Save");
            // Expected trace: storage 1 gets 7 + 2 = 9, and storage 2 keeps its own 4, in
            // ShowOrder.
            Assert.Equal(new[] { "1:9", "2:4" }, Q("select StoID, Quantity from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " order by ShowOrder").Rows.Cast<DataRow>().Select(r => r["StoID"] + ":" + Convert.ToDecimal(r["Quantity"]).ToString("0")));
            Shut(g);
        }

        [Fact]
        public void F001_LinePriceIsLastPostedPriceOfGoodsAndStorage()
        {
            Form f;
            int id = NewReceipt(out f, "B200-02-XL", 1);
            // The price depends on the sheet ID so each run uses a new value; for example, ID 37
            // gives 50 + 17 = 67. The later default is then shown to come from this posting and
            // not from an older one.
            decimal price = 50 + id % 20;
            DataRow l = Lines(f).Select("SheetID=" + id)[0];
            l["Price"] = price;
            l["Discount"] = 90;
            Tool(f, "Save");
            // Only a posted receipt counts as the last price source, so the sheet is saved and
            // then posted before the second form is opened.
            Post(f);
            Assert.Equal(1, Status(id));
            Shut(f);

            Form g = OpenFromMenu(fx, "40020");
            DataRow n = TypeLine(g, "B200-02-XL", 1);
            // A new line for the same goods in storage 1 must copy both the posted price and the
            // 90 discount.
            Assert.Equal(price, n["Price"]);
            Assert.Equal(90m, n["Discount"]);
            // 另一仓库没有进过货:取商品的进价
            n["StoID"] = 2;
            n["StoName"] = "门店仓";
            n["StoCode"] = "S02";
            // Storage 2 has no posted receipt for these goods, so the price falls back to 75 and
            // the discount to 100.
            Assert.Equal(75m, n["Price"]);
            Assert.Equal(100m, n["Discount"]);
            // The close prompt is answered No, so the unsaved test line is dropped.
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
            // The key handler is called directly with the grid as sender. Return in the code
            // column moves to Quantity, and does not add a row.
            Call(f, "FormKeyDown", gv, new KeyEventArgs(Keys.Return));
            Assert.Equal("Quantity", gv.FocusedColumn.FieldName);
            gv.FocusedColumn = gv.Columns["StoCode"];
            // Return in the storage column, the last input cell, must append a second line and
            // send focus back to the code column.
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
            Shut(f);
            Form g = OpenFromMenu(fx, "40020");
            // The open prompt is answered No. The sheet-list form then opens as an MDI child, and
            // the newest one is taken.
            Modal(() => Call(g, "SheetCode_ButtonClick", null, null), Press(DialogResult.No));
            ClientUtility.SheetListForm list = fx.Main.MdiChildren.OfType<ClientUtility.SheetListForm>().Last();
            Assert.True(list.Sheets.Select("SheetID=" + id).Length == 1);
            // Choosing the sheet in the list loads it into g; Pump lets that load finish before
            // the head is read.
            list.ChooseSheets(id);
            Pump();
            Assert.Equal(id, Convert.ToInt32(Head(g)["SheetID"]));
            Assert.Equal(2m, Lines(g).Select("SheetID=" + id)[0]["Quantity"]);
            // With only the chosen sheet loaded, moving to the last and back to the first record
            // must still show it.
            Tool(g, "Last");
            Tool(g, "First");
            Assert.Equal(id, Convert.ToInt32(Head(g)["SheetID"]));
            Shut(g);
        }

        [Fact]
        public void F001_SearchRereadsHeaderFromDatabase()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-XL", 1);
            // The remark is changed only in the database, so the later assertion proves that
            // Search rereads the head instead of keeping the form's copy.
            X("update SYSAFEN_BuyReceiveSheet set Remark='别处修改' where SheetID=" + id);
            Tool(f, "Search");
            Assert.Equal("别处修改", Head(f)["Remark"]);
            Assert.Equal(id, Convert.ToInt32(Head(f)["SheetID"]));
            Shut(f);
        }

        [Fact]
        public void F001_PostMovesStockAndLogs()
        {
            Form f;
            int id = NewReceipt(out f, "B200-01-S", 6);
            // The stock balance is read before posting and compared after, so the test holds for
            // any starting balance; 6 units go into storage 1.
            decimal stock = Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9"));
            Post(f);
            Assert.Contains("您确认单据过帐吗?", Messages);
            Assert.Equal(1, Status(id));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
            Assert.Equal(stock + 6, Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9")));
            Assert.Equal(1, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID=2"));
            // A posted sheet must not be postable again, so the post button is disabled.
            Assert.False(Get<Control>(f, "btn_OK").Enabled);
            Shut(f);
        }

        [Fact]
        public void F001_PostChecksHeaderLinesAnd3PLRule()
        {
            Form f = OpenFromMenu(fx, "40020");
            TypeLine(f, "A100-02-M", 1);
            // Each Post stops at the first missing head field, and the next field is filled only
            // after its message appears: sale type, then supplier, then the month field.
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
            // Storage 3 combined with option 1007 set to "y" brings up the 3PL status rule. The
            // post is refused and StatusID stays 0 until LogisticsStatusID is given as 6, after
            // which the same post succeeds.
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
            // The ID is read after the successful post, because until then the sheet has only been
            // saved by the posting steps themselves.
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            Assert.Equal(1, Status(id));
            Shut(f);
        }

        [Fact]
        public void F001_UndoPostAsksUndoAndReopens()
        {
            Form f;
            int id = NewReceipt(out f, "B200-01-M", 2);
            Post(f);
            // Undoing a post must ask for confirmation, return the status to 0 and log one event
            // of type 3.
            Click(f, "btn_UndoOK");
            Assert.Contains("您确认撤消过帐吗?", Messages);
            Assert.Equal(0, Status(id));
            Assert.Equal(1, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID=3"));
            Shut(f);
        }

        [Fact]
        public void F001_CancelAndUndoCancel()
        {
            Form f;
            int id = NewReceipt(out f, "B200-01-L", 2);
            // Cancelling sets status 2 and enables undo-cancel; undoing returns status 0. The
            // cancel and the undo each log one event, of types 4 and 5.
            Click(f, "btn_Cancel");
            Assert.Contains("您确认取消单据吗?", Messages);
            Assert.Equal(2, Status(id));
            Assert.True(Get<Control>(f, "btn_UndoCancel").Enabled);
            Click(f, "btn_UndoCancel");
            Assert.Contains("您确认撤消取消吗?", Messages);
            Assert.Equal(0, Status(id));
            Assert.Equal(2, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID in (4,5)"));
            Shut(f);
        }

        [Fact]
        public void F001_PrintCountsAndUsesChosenLayout()
        {
            Form f;
            int id = NewReceipt(out f, "A100-02-XL", 2);
            // The print dialog is answered by setting PlateSet and then choosing Print. PlateSet 2
            // must put the "(横版)" marker in the report text, and PlateSet 1 must not.
            Tool(f, "Print", m => { ((MessageBoxForm_H)m).PlateSet = 2; ((MessageBoxForm)m).Choose(MyDialogResult.Print); return true; });
            // Every print raises PrintCount by one: 1 after the first print, 2 after the second.
            Assert.Equal(1, One("select PrintCount from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            string text = File.ReadAllText(ReportStub.TextReport.LastFile);
            Assert.Contains("(横版)", text);
            Assert.Contains(Head(f)["SheetCode"].ToString(), text);
            Tool(f, "Print", m => { ((MessageBoxForm_H)m).PlateSet = 1; ((MessageBoxForm)m).Choose(MyDialogResult.Print); return true; });
            Assert.Equal(2, One("select PrintCount from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            Assert.DoesNotContain("(横版)", File.ReadAllText(ReportStub.TextReport.LastFile));
            Shut(f);
        }

        [Fact]
        public void F001_LinesFromGoodsSearch()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 1);
            Click(f, "btn_SendFromGoods", s =>
            {
                // The search key matches several goods, and every result row is ticked before OK.
                Get<TextBox>(s, "txt_Key").Text = "B200-02";
                Call(s, "btn_Search_Click", null, EventArgs.Empty);
                foreach (DataRowView v in Get<DataView>(s, "view"))
                    v.Row["IsSelect"] = true;
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            DataRow[] rows = Lines(f).Select("SheetID=" + id, "ShowOrder");
            // Trace: 1 typed line plus 4 picked goods gives 5 lines. The picked lines take storage
            // 1 and carry ShowOrder on up to 5.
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
            // The import form opens as an MDI child, and its import table is replaced directly, so
            // no file is read.
            Click(f, "btn_SendFromCase");
            Form imp = fx.Main.MdiChildren.OfType<P001.M070.F001>().Last();
            DataTable t = new DataTable("Import");
            foreach (string c in new[] { "GoodsCode", "SizeName", "Quantity", "StoName" })
                t.Columns.Add(c, typeof(string));
            t.Rows.Add("A100-01", "S", "4", "S02");
            // An empty quantity cell must be stored as 0, while the first row's storage text "S02"
            // resolves to StoID 2.
            t.Rows.Add("B200-01", "M", "", "S01");
            SetField(imp, "importTable", t);
            Modal(() => Call(imp, "btn_Import_Click", null, EventArgs.Empty));
            Assert.Contains("导入成功", Messages);
            // A successful import closes the import form, and its two rows end up saved on the
            // sheet currently shown.
            Assert.True(imp.IsDisposed);
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            DataTable d = Q("select GCodeID, Quantity, StoID from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " order by ShowOrder");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(1, d.Rows[0]["GCodeID"]);
            Assert.Equal(4m, d.Rows[0]["Quantity"]);
            Assert.Equal(2, d.Rows[0]["StoID"]);
            Assert.Equal(0m, d.Rows[1]["Quantity"]);
            Assert.Equal(2, Lines(f).Select("SheetID=" + id).Length);
            Shut(f);
        }

        [Fact]
        public void F001_BatchImportMakesOneReceiptPerSupplier()
        {
            Form f = OpenFromMenu(fx, "40020");
            // The batch button is fired through OnClick, and the prompt it raises is answered No.
            Modal(() => Call(Get<Control>(f, "btn_Batch"), "OnClick", EventArgs.Empty), Press(DialogResult.No));
            Form imp = fx.Main.MdiChildren.OfType<P001.M130.F001>().Last();
            DataTable t = new DataTable("Import");
            foreach (string c in new[] { "款号", "尺码", "数量", "供应商编码", "备注", "合同月", "SAP销售单号", "类型" })
                t.Columns.Add(c, typeof(string));
            // Rows are grouped by supplier code. The two rows for one supplier make a single
            // receipt of 2 + 3 = 5, and the other supplier's single row of 5 makes the second
            // receipt.
            t.Rows.Add("A100-01", "S", "2", "G001", "批量", "202601", "SAP1", "QH");
            t.Rows.Add("A100-01", "M", "3", "G001", "批量", "202601", "SAP1", "QH");
            t.Rows.Add("B200-01", "S", "5", "G002", "批量", "", "SAP2", "XH");
            SetField(imp, "importTable", t);
            Modal(() => Call(imp, "btn_Import_Click", null, EventArgs.Empty));
            Assert.Contains("导入成功", Messages);
            DataTable heads = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveSheet"];
            Assert.Equal(2, heads.Rows.Count);
            // Head and line totals are joined and grouped per receipt, using the SheetIDs the form
            // loaded, and ordered by supplier.
            DataTable db = Q("select h.RelID, h.MonthID, h.SaleTypeID, h.SAPSheetCode, sum(d.Quantity) q from SYSAFEN_BuyReceiveSheet h join SYSAFEN_BuyReceiveDetail d on d.SheetID=h.SheetID where h.SheetID in ("
                + string.Join(",", heads.Rows.Cast<DataRow>().Select(r => r["SheetID"].ToString())) + ") group by h.RelID, h.MonthID, h.SaleTypeID, h.SAPSheetCode order by h.RelID");
            Assert.Equal(2, db.Rows.Count);
            Assert.Equal(5m, db.Rows[0]["q"]);
            // The receipt with the lowest RelID must have MonthID 1 and SaleTypeID 1, taken from
            // its import columns; the other receipt must carry "SAP2".
            Assert.Equal(1, db.Rows[0]["MonthID"]);
            Assert.Equal(1, db.Rows[0]["SaleTypeID"]);
            Assert.Equal("SAP2", db.Rows[1]["SAPSheetCode"]);
            Assert.Equal(5m, db.Rows[1]["q"]);
            Shut(f);
        }

        [Fact]
        public void F001_Notify3PLThenReset()
        {
            Form f;
            int id = NewReceipt(out f, "A100-02-S", 3);
            // Notifying 3PL must set a logistics status of at least 1 and lock posting.
            Click(f, "btn_3PL");
            Assert.True(Convert.ToInt32(One("select LogisticsStatusID from SYSAFEN_BuyReceiveSheet where SheetID=" + id)) >= 1);
            Assert.False(Get<Control>(f, "btn_OK").Enabled);
            // Status 4 is written behind the form's back, and Search rereads it, so that reset
            // works on the current database value.
            X("update SYSAFEN_BuyReceiveSheet set LogisticsStatusID=4 where SheetID=" + id);
            Tool(f, "Search");
            Click(f, "btn_Init3PL");
            // After the reset the logistics status returns to 0 and posting is enabled again.
            Assert.Equal(0, One("select LogisticsStatusID from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            Assert.True(Get<Control>(f, "btn_OK").Enabled);
            Shut(f);
        }

        [Fact]
        public void F001_DeleteZeroLines()
        {
            Form f;
            // The second line has quantity 0, so deleting zero lines and saving must leave one
            // line.
            int id = NewReceipt(out f, "A100-01-S", 1, "A100-01-M", 0);
            Click(f, "btn_DeleteZero");
            Tool(f, "Save");
            Assert.Equal(1, One("select count(*) from SYSAFEN_BuyReceiveDetail where SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F001_ResetStorageOfAllLines()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 1, "A100-01-M", 1);
            Click(f, "btn_ResetStorage", s =>
            {
                DataGridView gv = Get<DataGridView>(s, "gv_Storage");
                // The storage dialog's current cell is moved to the row with code S02; OK then
                // applies that storage to every line, and both lines are saved with StoID 2.
                gv.CurrentCell = gv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["StoCode"].Value.ToString() == "S02").Cells[0];
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(2, One("select count(*) from SYSAFEN_BuyReceiveDetail where StoID=2 and SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F001_DiscountForAllLines()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2, "A100-01-M", 1);
            Click(f, "btn_Discount", s =>
            {
                // The discount box is found anywhere inside the dialog; entering 80 must set the
                // discount of both lines.
                s.Controls.Find("txt_Discount", true).Cast<Control>().First().Text = "80";
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(2, One("select count(*) from SYSAFEN_BuyReceiveDetail where Discount=80 and SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F001_RenumberLines()
        {
            Form f;
            // The lines are typed B200 first and A100 second. After renumbering and saving, the
            // GCodeID 2 line must have ShowOrder 1.
            int id = NewReceipt(out f, "B200-01-M", 1, "A100-01-M", 1);
            Click(f, "btn_ResetNO", s =>
            {
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(1, One("select ShowOrder from SYSAFEN_BuyReceiveDetail where GCodeID=2 and SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F001_ClearLinesSaves()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2, "A100-01-M", 1);
            // Clearing asks for confirmation and writes at once: no Save follows, yet the sheet
            // has no lines left in the database.
            Click(f, "btn_Clear");
            Assert.Contains("您确认清除数据吗?", Messages);
            Assert.Equal(0, One("select count(*) from SYSAFEN_BuyReceiveDetail where SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F001_SizeViewEditsAndSavesQuantities()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2);
            Click(f, "btn_SizeView", s =>
            {
                DataTable m = Get<DataTable>(s, "matrix");
                // Column S1 of the size matrix is set to 5 and saved from the matrix form. The
                // GCodeID 2 line then holds 5, and the typed GCodeID 1 line keeps its 2.
                m.Rows[0]["S1"] = 5m;
                Call(s, "btn_Save_Click", null, EventArgs.Empty);
                return true;
            });
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReceiveDetail where GCodeID=2 and SheetID=" + id));
            Assert.Equal(2m, One("select Quantity from SYSAFEN_BuyReceiveDetail where GCodeID=1 and SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F001_EventLogTrackingAndErrorReview()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2);
            Click(f, "btn_ViewEvent");
            P001.M050.F001 ev = fx.Main.MdiChildren.OfType<P001.M050.F001>().Last();
            // The event viewer must list at least the two events written when the sheet was
            // created and saved.
            Assert.True(Get<DataGridView>(ev, "gv_Event").Rows.Count >= 2);
            ev.Close();
            Click(f, "btn_Tracking");
            P001.M150.F001 tr = fx.Main.MdiChildren.OfType<P001.M150.F001>().Last();
            // The tracking grid must contain a cell equal to this sheet's code.
            Assert.Contains(Get<DataGridView>(tr, "gv_Track").Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == Head(f)["SheetCode"].ToString()));
            tr.Close();
            // 过帐出错(状态6)的单据:问题处理改状态并记事件7
            X("update SYSAFEN_BuyReceiveSheet set StatusID=6 where SheetID=" + id);
            Tool(f, "Search");
            Click(f, "btn_ViewError", s =>
            {
                Call(s, "btn_OK_Click", null, EventArgs.Empty);
                return true;
            });
            // Confirming the error review must log one event of type 7 and move the status away
            // from 6.
            Assert.Equal(1, One("select count(*) from BP_SheetEvent where SheetTypeID='40020' and SheetID=" + id + " and EventTypeID=7"));
            Assert.NotEqual(6, Status(id));
            Shut(f);
        }

        [Fact]
        public void F001_RefreshUseQuantityFromStock()
        {
            Form f;
            int id = NewReceipt(out f, "A100-02-M", 2);
            Click(f, "btnRefUseQuantity");
            // UseQuantity on the line must equal the storage 1 balance of GCodeID 6 after the
            // refresh.
            Assert.Equal(Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=6")), Lines(f).Select("SheetID=" + id)[0]["UseQuantity"]);
            // 未保存的修改在刷新后照样保存
            Lines(f).Select("SheetID=" + id)[0]["Quantity"] = 5;
            // A quantity edited before the refresh must survive it and be saved as 5.
            Click(f, "btnRefUseQuantity");
            Tool(f, "Save");
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReceiveDetail where SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F001_ClearGridStyleRestoresColumns()
        {
            Form f = OpenFromMenu(fx, "40020");
            DevExpress.XtraGrid.Views.Grid.GridView gv = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gv_Detail");
            // A column hidden by hand must be visible again after the grid style is cleared.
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
            // Barcodes are one row per unit: quantities 2 + 1 give 3 rows in R5080.
            Click(f, "btn_PrintBarCode");
            DataTable r = Get<DataSet>(f, "ds").Tables["R5080"];
            Assert.Equal(3, r.Rows.Count);
            Assert.Equal("6900000000001", r.Rows[0]["BarCode"]);
            Assert.Equal(99m, Convert.ToDecimal(r.Rows[0]["Price"]));
            // The printed text and the preview form must both contain the same expected barcode.
            Assert.Contains("6900000000014", File.ReadAllText(ReportStub.TextReport.LastFile));
            Click(f, "btn_PreviewBarCode");
            ReportStub.ReportViewForm view = Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last();
            Assert.Contains("6900000000014", view.ReportText.Text);
            view.Close();
            Shut(f);
        }

        [Fact]
        public void F001_BarcodesOnlyForCurrentSheetWhenSeveralLoaded()
        {
            Form f = OpenFromMenu(fx, "40020");
            // The batch import loads two receipts into the form, one per supplier, so the barcode
            // check can tell the current sheet from the other one.
            Modal(() => Call(Get<Control>(f, "btn_Batch"), "OnClick", EventArgs.Empty), Press(DialogResult.No));
            Form imp = fx.Main.MdiChildren.OfType<P001.M130.F001>().Last();
            DataTable t = new DataTable("Import");
            foreach (string c in new[] { "款号", "尺码", "数量", "供应商编码", "备注", "合同月", "SAP销售单号", "类型" })
                t.Columns.Add(c, typeof(string));
            t.Rows.Add("A100-01", "S", "2", "G001", "", "", "", "XH");
            t.Rows.Add("B200-01", "S", "4", "G002", "", "", "", "XH");
            SetField(imp, "importTable", t);
            Modal(() => Call(imp, "btn_Import_Click", null, EventArgs.Empty));
            Assert.Equal(2, Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveSheet"].Rows.Count);
            // The barcode row count must equal the current head's quantity, not the total of both
            // loaded receipts; this must hold for both print and preview.
            decimal qty = Convert.ToDecimal(Head(f)["Quantity"]);
            Click(f, "btn_PrintBarCode");
            Assert.Equal((int)qty, Get<DataSet>(f, "ds").Tables["R5080"].Rows.Count);
            Click(f, "btn_PreviewBarCode");
            Assert.Equal((int)qty, Get<DataSet>(f, "ds").Tables["R5080"].Rows.Count);
            Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last().Close();
            Shut(f);
        }

        [Fact]
        public void F001_ExportLinesToExcel()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2);
            string file = null;
            // The file name contains the sheet ID so that runs writing different sheets do not
            // collide in the temp folder.
            file = Path.Combine(Path.GetTempPath(), "m020_export_" + id + ".csv");
            Modal(() => Call(f, "导出ExcelToolStripMenuItem_Click", null, EventArgs.Empty), d =>
            {
                // The name box is the combo box whose text ends in ".csv" and has no "*"; a text
                // containing "*" is passed over. The dialog's Save button is then pressed.
                All(d).OfType<ComboBox>().First(c => c.Text.EndsWith(".csv") && !c.Text.Contains("*")).Text = file;
                All(d).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                return true;
            });
            // The export message must name the chosen path, and the file must contain the typed
            // goods code; the file is deleted afterwards.
            Assert.Contains("导出完成：" + file, Messages);
            string text = File.ReadAllText(file);
            Assert.Contains("A100-01-S", text);
            File.Delete(file);
            Shut(f);
        }

        [Fact]
        public void F001_PriceTagsPerStyleAndPerColour()
        {
            Form f;
            int id = NewReceipt(out f, "A100-01-S", 2, "A100-02-M", 1, "B200-01-M", 1);
            // Per-style tags: the lines share two styles, A100 and B200, so R5081 has 2 rows.
            Click(f, "btn_PrintPrice");
            DataTable r = Get<DataSet>(f, "ds").Tables["R5081"];
            Assert.Equal(2, r.Rows.Count);
            Assert.Contains("A100", File.ReadAllText(ReportStub.TextReport.LastFile));
            // Per-colour tags: A100-01, A100-02 and B200-01 are three colour groups, so R5082 has
            // 3 rows.
            Click(f, "btn_PrintPriceColor");
            DataTable c = Get<DataSet>(f, "ds").Tables["R5082"];
            Assert.Equal(3, c.Rows.Count);
            Assert.Contains("白色", File.ReadAllText(ReportStub.TextReport.LastFile));
            Shut(f);
        }

        [Fact]
        public void F001_ToolbarSheetListOpensTheSheetList()
        {
            Form f = OpenFromMenu(fx, "40020");
            // The sheet lists already open are recorded first, so that exactly one new list can be
            // picked out after the toolbar call.
            Form[] before = Application.OpenForms.OfType<ClientUtility.SheetListForm>().ToArray();
            Tool(f, "Table", Press(DialogResult.No));
            Form list = Application.OpenForms.OfType<ClientUtility.SheetListForm>().Except(before).Single();
            // The toolbar opens the list under the name "SheetList40021".
            Assert.Equal("SheetList40021", list.Name);
            list.Close();
            Shut(f);
        }

        #endregion

        #region 40023 F003 复制采购订单

        ///<summary>在F001按"复制"打开F003,按订单编号查询</summary>
        Form OpenCopy(Form f, string orderCode)
        {
            // The copy button's prompt is answered No. The copy window is then found by its full
            // type name among the MDI children.
            Modal(() => Call(Get<Control>(f, "btn_Copy"), "OnClick", EventArgs.Empty), Press(DialogResult.No));
            Form c = fx.Main.MdiChildren.First(m => m.GetType().FullName == "P040.M020.F003");
            Get<Control>(c, "txtSheetID").Text = orderCode;
            // The start date is cleared so that no date filter can exclude the order; only the
            // order code narrows the search.
            Get<DevExpress.XtraEditors.DateEdit>(c, "de_StartDate").EditValue = null;
            Tool(c, "Search");
            return c;
        }

        [Fact]
        public void F003_CopyOrdersMakesReceiptsReferencingOrderLines()
        {
            string code;
            // The order has DetailID 1 = GCodeID 5 with quantity 4, and DetailID 2 = GCodeID 6
            // with quantity 2. Its price is then changed to 33, so a copied 33 proves that the
            // price comes from the order lines and not from defaults.
            int order = NewOrder(out code, 5, 4, 6, 2);
            X("update SYSAFEN_BuyOrderDetail set Price=33 where SheetID=" + order);
            // The receipt count is taken before the copy, to prove later that only one receipt was
            // added.
            int sheets = Convert.ToInt32(One("select count(*) from SYSAFEN_BuyReceiveSheet"));
            Form f = OpenFromMenu(fx, "40020");
            Form c = OpenCopy(f, code);
            DataSet cds = Get<DataSet>(c, "ds");
            Assert.Equal(1, cds.Tables["SYSAFEN_BuyOrderSheet"].Rows.Count);
            Assert.Equal(2, cds.Tables["SYSAFEN_BuyOrderDetail"].Select("SheetID=" + order).Length);
            // Ticking the header row and raising the check-state handler marks the whole order for
            // copying.
            cds.Tables["SYSAFEN_BuyOrderSheet"].Rows[0]["IsSelect"] = true;
            Call(c, "rick_IsSelect_QueryValueByCheckState", null, new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventArgs(CheckState.Checked, true));
            Click(c, "btn_Copy");
            Assert.Contains("单据复制成功", Messages);
            Assert.True(c.IsDisposed);
            // The copied receipt is found by RelID 2, which NewOrder gives to every order, among
            // the sheets with a positive ID.
            DataRow h = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveSheet"].Select("SheetID>0 and RelID=2").Single();
            int id = Convert.ToInt32(h["SheetID"]);
            DataTable d = Q("select RefSheetID, RefDetailID, RefSheetTypeID, RefSheetCode, Quantity, Price from SYSAFEN_BuyReceiveDetail where SheetID=" + id + " order by RefDetailID");
            Assert.Equal(2, d.Rows.Count);
            // 复制的行带着订单行的价格
            Assert.Equal(new object[] { 33m, 33m }, new[] { d.Rows[0]["Price"], d.Rows[1]["Price"] });
            Assert.Equal(order, d.Rows[1]["RefSheetID"]);
            Assert.Equal(2, d.Rows[1]["RefDetailID"]);
            // Each line must refer back to its order line: the order ID, the DetailID, sheet type
            // 40010 and the order code.
            Assert.Equal(40010, d.Rows[1]["RefSheetTypeID"]);
            Assert.Equal(code, d.Rows[1]["RefSheetCode"]);
            // The head total must be 4 + 2 = 6.
            Assert.Equal(6m, One("select Quantity from SYSAFEN_BuyReceiveSheet where SheetID=" + id));
            // 复制前答"否"放弃了新开的空单:只存了复制出的单据,窗体显示它
            Assert.Equal(sheets + 1, Convert.ToInt32(One("select count(*) from SYSAFEN_BuyReceiveSheet")));
            Assert.Equal(id, Convert.ToInt32(Head(f)["SheetID"]));
            // 过帐后订单行记下已入库的数量与次数
            Get<BindingSource>(f, "bsMain").Position = Get<BindingSource>(f, "bsMain").Find("SheetID", id);
            Post(f);
            Assert.Equal(1, Status(id));
            // After posting, the order's DetailID 1 must record 4 received, and DetailID 2 a copy
            // count of 1.
            Assert.Equal(4m, One("select RefQuantity from SYSAFEN_BuyOrderDetail where DetailID=1 and SheetID=" + order));
            Assert.Equal(1, One("select RefCount from SYSAFEN_BuyOrderDetail where DetailID=2 and SheetID=" + order));
            Shut(f);
        }

        [Fact]
        public void F003_SingleLineTickWithOption1013AndRepeatWarning()
        {
            string code;
            int order = NewOrder(out code, 7, 3, 8, 1);
            // RefCount 1 is preset on DetailID 1, so the copy must warn that the order was copied
            // before.
            X("update SYSAFEN_BuyOrderDetail set RefCount=1 where DetailID=1 and SheetID=" + order);
            Form f = OpenFromMenu(fx, "40020");
            Form c = OpenCopy(f, code);
            Assert.False(Get<DevExpress.XtraGrid.Columns.GridColumn>(c, "colIsSelect").OptionsColumn.ReadOnly);
            DevExpress.XtraGrid.Views.Grid.GridView gvd = Get<DevExpress.XtraGrid.Views.Grid.GridView>(c, "gv_Detail");
            // Focus goes to the second detail row, so ticking through the row-level handler
            // selects only that line; the receipt then has one line, GCodeID 8.
            gvd.FocusedRowHandle = 1;
            Call(c, "rick_IsSelect2_QueryValueByCheckState", null, new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventArgs(CheckState.Checked, true));
            Click(c, "btn_Copy");
            Assert.Contains("该单据已经复制过,要再次复制吗?", Messages);
            DataRow h = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveSheet"].Select("SheetID>0 and RelID=2").Single();
            DataTable d = Q("select GCodeID, RefDetailID from SYSAFEN_BuyReceiveDetail where SheetID=" + h["SheetID"]);
            Assert.Equal(1, d.Rows.Count);
            Assert.Equal(8, d.Rows[0]["GCodeID"]);
            Shut(f);
        }

        [Fact]
        public void F003_SearchFiltersByStatusSupplierAndCloses()
        {
            string code;
            int order = NewOrder(out code, 5, 1);
            // With the order at StatusID 0 the default search finds nothing.
            X("update SYSAFEN_BuyOrderSheet set StatusID=0 where SheetID=" + order);
            Form f = OpenFromMenu(fx, "40020");
            Form c = OpenCopy(f, code);
            Assert.Equal(0, Get<DataSet>(c, "ds").Tables["SYSAFEN_BuyOrderSheet"].Rows.Count);
            X("update SYSAFEN_BuyOrderSheet set StatusID=3 where SheetID=" + order);
            // The status filter is set to 3 to match. One supplier-name text finds the order and
            // another finds none, which shows that the name filter applies.
            Get<DevExpress.XtraEditors.ImageComboBoxEdit>(c, "icbe_Status").EditValue = 3;
            Get<Control>(c, "pceb_RelName").Text = "深圳";
            Tool(c, "Search");
            Assert.Equal(1, Get<DataSet>(c, "ds").Tables["SYSAFEN_BuyOrderSheet"].Rows.Count);
            Get<Control>(c, "pceb_RelName").Text = "广州";
            Tool(c, "Search");
            Assert.Equal(0, Get<DataSet>(c, "ds").Tables["SYSAFEN_BuyOrderSheet"].Rows.Count);
            // Cancel must close and dispose the copy window.
            Click(c, "btn_Cancel");
            Assert.True(c.IsDisposed);
            Shut(f);
        }

        #endregion

        #region 40122 F011 批量入库单

        ///<summary>在40122表身输入一行款色尺码数量</summary>
        static void TypeSizeLine(Form f, int group, int color, decimal price, params decimal[] sizes)
        {
            DataRowView h = Head(f);
            // The line table depends on the form: if the detail binding's DataMember contains
            // "Batch" the batch table is used, otherwise the size table.
            DataTable t = Get<DataSet>(f, "ds").Tables[Get<BindingSource>(f, "bsDetail").DataMember.Contains("Batch") ? "SYSAFEN_BuyReceiveBatchDetail" : "SYSAFEN_BuyReceiveSizeDetail"];
            // A row with GoodsGroupID 0 counts as blank and is reused; without one, Add is pressed
            // and the new blank row is taken.
            DataRow row = t.Select("SheetID=" + h["SheetID"] + " and GoodsGroupID=0").FirstOrDefault();
            if (row == null)
            {
                Tool(f, "Add");
                row = t.Select("SheetID=" + h["SheetID"] + " and GoodsGroupID=0").First();
            }
            row["GoodsGroupID"] = group;
            row["ColorID"] = color;
            row["SizeGroupID"] = 1;
            // The line's supplier is copied from the head at typing time. If the head has no
            // supplier yet, as in the first F101 check test, the line is left without one and head
            // and line then disagree.
            row["RelID"] = h["RelID"];
            row["BuyPrice"] = price;
            row["BuyDiscount"] = 100;
            // The retail Price is 99 for group 1 and 159 otherwise, so the purchase-versus-retail
            // check has a fixed value to compare against.
            row["Price"] = group == 1 ? 99 : 159;
            // The sizes fill F1, F2, ... in order; for example, (2, 1) sets F1 = 2 and F2 = 1.
            for (int i = 0; i < sizes.Length; i++)
                row["F" + (i + 1)] = sizes[i];
        }

        static void SizeHeader(Form f, bool storage)
        {
            DataRowView h = Head(f);
            h["RelID"] = 1;
            h["RelCode"] = "G001";
            h["RelName"] = "广州华服制衣厂";
            h["SaleTypeID"] = 2;
            // With storage false the warehouse is left empty, so posting can be checked to stop
            // with the warehouse message.
            if (storage)
            {
                h["StoID"] = 1;
                h["StoCode"] = "S01";
                h["StoName"] = "总仓";
            }
        }

        [Fact]
        public void F011_CreateSavePostBatchReceipt()
        {
            Form f = OpenFromMenu(fx, "40122");
            SizeHeader(f, true);
            // Two lines for the same style and colour, (2, 1) and (1), must merge on save into one
            // row: F1 = 3, F2 = 1, total 4.
            TypeSizeLine(f, 1, 1, 45, 2, 1);
            TypeSizeLine(f, 1, 1, 45, 1);
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            Assert.True(id > 0);
            DataTable d = Q("select F1, F2, Quantity from SYSAFEN_BuyReceiveBatchDetail where SheetID=" + id);
            Assert.Equal(1, d.Rows.Count);
            Assert.Equal(3m, d.Rows[0]["F1"]);
            Assert.Equal(4m, d.Rows[0]["Quantity"]);
            decimal stock = Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=2"));
            Click(f, "btn_OK");
            Assert.Equal(1, One("select StatusID from SYSAFEN_BuyReceiveBatchSheet where SheetID=" + id));
            // Posting moves stock in storage 1. GCodeID 2 rises by 1, matching the merged F2
            // count.
            Assert.Equal(stock + 1, Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=2")));
            Shut(f);
        }

        [Fact]
        public void F011_PostChecksWarehouseAndLines()
        {
            Form f = OpenFromMenu(fx, "40122");
            SizeHeader(f, false);
            TypeSizeLine(f, 1, 1, 45, 1);
            Click(f, "btn_OK");
            Assert.Contains("仓库不能为空", Messages);
            SizeHeader(f, true);
            TypeSizeLine(f, 2, 1, 0, 1);
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
            Shut(f);
        }

        [Fact]
        public void F011_BarcodesAndColourPriceTags()
        {
            Form f = OpenFromMenu(fx, "40122");
            SizeHeader(f, true);
            // Sizes (0, 2, 1) give 3 barcode rows. Printing must also mark group 2 as used and
            // open a preview form.
            TypeSizeLine(f, 2, 2, 75, 0, 2, 1);
            Tool(f, "Save");
            Click(f, "btn_PrintBarCode");
            Assert.Equal(3, Get<DataSet>(f, "ds").Tables["R5080"].Rows.Count);
            Assert.Equal(1, Convert.ToInt32(One("select IsUse from FGT_GoodsGroup where GoodsGroupID=2")));
            ReportStub.ReportViewForm view = Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last();
            Assert.Contains("6900000000015", view.ReportText.Text);
            view.Close();
            // The colour price tag is fired through OnClick; Pump lets its preview form open
            // before it is looked up.
            Call(Get<Control>(f, "btn_PrintPriceColor"), "OnClick", EventArgs.Empty);
            Pump();
            view = Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last();
            Assert.Contains("B200", view.ReportText.Text);
            Assert.Contains("白色", view.ReportText.Text);
            view.Close();
            Shut(f);
        }

        #endregion

        #region 40120 F101 采购入库单(尺码)

        [Fact]
        public void F101_CreateSavePostSizeReceipt()
        {
            Form f = OpenFromMenu(fx, "40120");
            SizeHeader(f, true);
            // Sizes (1, 2) give a line quantity of 3. The post must log one event of type 2 under
            // sheet type 40120.
            TypeSizeLine(f, 1, 2, 45, 1, 2);
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            Assert.Equal(3m, One("select Quantity from SYSAFEN_BuyReceiveSizeDetail where SheetID=" + id));
            Click(f, "btn_OK");
            Assert.Equal(1, One("select StatusID from SYSAFEN_BuyReceiveSizeSheet where SheetID=" + id));
            Assert.Equal(1, One("select count(*) from BP_SheetEvent where SheetTypeID='40120' and EventTypeID=2 and SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void F101_PostChecksSupplierWarehouseLinesPriceAndLocation()
        {
            Form f = OpenFromMenu(fx, "40120");
            // The line is typed before any head supplier exists, so it keeps no RelID. The checks
            // then fire in order: supplier, warehouse, and then the head/line supplier mismatch
            // once both head fields are filled.
            TypeSizeLine(f, 1, 1, 45, 1);
            Click(f, "btn_OK");
            Assert.Contains("供应商不能为空", Messages);
            SizeHeader(f, false);
            Click(f, "btn_OK");
            Assert.Contains("仓库不能为空", Messages);
            SizeHeader(f, true);
            Click(f, "btn_OK");
            Assert.Contains("表头与表体供应商填写不一致，请检查！", Messages);
            DataRow l = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveSizeDetail"].Rows[0];
            l["RelID"] = 1;
            l["F1"] = 0;
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[1]的条目信息不全"));
            l["F1"] = 1;
            // A purchase price of 120 is above the retail 99 that TypeSizeLine set for group 1.
            // This raises the price question, and the two queued answers leave the sheet unposted.
            l["BuyPrice"] = 120;
            Click(f, "btn_OK", Press(DialogResult.OK), Press(DialogResult.Cancel));
            Assert.Contains("序号为[1]的条目采购价格大于等于当前零售价，是否确定过账？", Messages);
            Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
            l["BuyPrice"] = 45;
            // With option 1027 set to "y", a line without WarehouseID brings up the location
            // warning and the post is held back. Once WarehouseID is set to 1, the same option
            // lets the post through.
            WithOption("1027", "y", () => Click(f, "btn_OK", Press(DialogResult.OK), Press(DialogResult.Cancel)));
            Assert.Contains("有未指定库位的商品，是否继续过账！", Messages);
            Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
            l["WarehouseID"] = 1;
            WithOption("1027", "y", () => Click(f, "btn_OK"));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
            Shut(f);
        }

        [Fact]
        public void F101_TypedLineTakesRetailPriceSoOnlyPricesAtRetailAsk()
        {
            Form f = OpenFromMenu(fx, "40120");
            // Supplier and storage are picked through the form's own pickers, and the line through
            // help codes, so the line takes its retail price from the form and not from
            // TypeSizeLine.
            Pick(f, "txt_RelName", "G002");
            Pick(f, "txt_StoName", "S01");
            DataRowView l = (DataRowView)Detail(f).Current;
            l["HelpCode"] = "B200";
            l["ColorHelpCode"] = "BS";
            l["F1"] = 1m;
            l["BuyPrice"] = 160m;
            Detail(f).EndEdit();
            Click(f, "btn_OK", Press(DialogResult.OK), Press(DialogResult.Cancel));
            Assert.Contains("序号为[1]的条目采购价格大于等于当前零售价，是否确定过账？", Messages);
            l["BuyPrice"] = 60m;
            Click(f, "btn_OK");
            // At price 60 the confirmation must be the only message shown, which shows that no
            // price question was asked.
            Assert.Equal("您确认单据过帐吗?", string.Join("|", Messages));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
            Shut(f);
        }

        [Fact]
        public void F101_HeadOfficeRoundAndRefusedDeleteAndUndo()
        {
            Form f = OpenFromMenu(fx, "40120");
            SizeHeader(f, true);
            TypeSizeLine(f, 1, 1, 45, 1);
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            // A head-office trigger row and an outgoing message row are created, and the sheet is
            // linked to both by FromTopTriggerMsgID and FromTopSheetID.
            X("insert into BDT_MessageBox (ID, MessageType, FromSheetId, CreateTime) values ('T" + id + "', '采购入库', 'H" + id + "', now())");
            ClientUtility.DBHelper.GetTopIDb().ExecuteSql("insert into BDT_MessageBox_Out (ID, SheetID, MessageType, MessageState) values ('O" + id + "', 'H" + id + "', '采购入库', '已发货')");
            X("update SYSAFEN_BuyReceiveSizeSheet set FromTopTriggerMsgID='T" + id + "', FromTopSheetID='H" + id + "' where SheetID=" + id);
            // Option 1022 stays "y" for the whole block, so the post, the refused undo and the
            // refused delete all run under it.
            WithOption("1022", "y", () =>
            {
                Tool(f, "Search");
                Click(f, "btn_OK");
                Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
                // Posting must close the head-office round: the trigger gets FinishUserID 1, and
                // the outgoing message gets the posted state and a finish time.
                Assert.Equal(1, One("select FinishUserID from BDT_MessageBox where ID='T" + id + "'"));
                Assert.Equal("已过账", TopQ("select MessageState from BDT_MessageBox_Out where ID='O" + id + "'").Rows[0][0]);
                Assert.NotEqual(DBNull.Value, TopQ("select FinishTime from BDT_MessageBox_Out where ID='O" + id + "'").Rows[0][0]);
                Click(f, "btn_UndoOK");
                // Undo is refused for such a sheet, and the database status stays 1; deleting is
                // refused as well.
                Assert.Contains("不能撤销已过账的采购入库单!", Messages);
                Assert.Equal(1, One("select StatusID from SYSAFEN_BuyReceiveSizeSheet where SheetID=" + id));
                Modal(() => Call(f, "Delete"));
                Assert.Contains("不能删除从总部进的货!", Messages);
            });
            Shut(f);
        }

        [Fact]
        public void F101_BarcodesPrintAndMarkStyleUsed()
        {
            Form f = OpenFromMenu(fx, "40120");
            SizeHeader(f, true);
            TypeSizeLine(f, 1, 2, 45, 2, 0, 1);
            Tool(f, "Save");
            // IsUse is reset to 0 first, so the later value of 1 proves that printing barcodes
            // marks the style as used.
            X("update FGT_GoodsGroup set IsUse=0 where GoodsGroupID=1");
            Click(f, "btn_PrintBarCode");
            DataTable r = Get<DataSet>(f, "ds").Tables["R5080"];
            // Sizes (2, 0, 1) give 3 label rows, and the third carries Index 3.
            Assert.Equal(3, r.Rows.Count);
            Assert.Equal(3, r.Rows[2]["Index"]);
            Assert.Contains("6900000000007", File.ReadAllText(ReportStub.TextReport.LastFile));
            Assert.Equal(1, Convert.ToInt32(One("select IsUse from FGT_GoodsGroup where GoodsGroupID=1")));
            Shut(f);
        }

        [Fact]
        public void F004_PriceTagsListColoursPrintPreviewAndTemplate()
        {
            Form f = OpenFromMenu(fx, "40120");
            SizeHeader(f, true);
            TypeSizeLine(f, 1, 1, 45, 1);
            TypeSizeLine(f, 1, 2, 45, 1);
            Tool(f, "Save");
            int rows = 0;
            Click(f, "btn_PrintPriceColor", p =>
            {
                rows = Get<DataSet>(p, "ds").Tables["FGT_GoodsCodePrint"].Rows.Count;
                // The list shows one row per colour, 2 here. Setting PrintSum 2 on the first row
                // makes the report 2 + 1 = 3 rows.
                Get<DataSet>(p, "ds").Tables["FGT_GoodsCodePrint"].Rows[0]["PrintSum"] = 2;
                Call(p, "btn_print_Click", null, EventArgs.Empty);
                return true;
            });
            Assert.Equal(2, rows);
            // 打印按钮以设计预览打开报表
            ReportStub.ReportViewForm design = Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last();
            Assert.Contains("行数: 3", design.ReportText.Text);
            design.Close();
            Click(f, "btn_PrintPriceColor", p =>
            {
                // The colours button cuts the list down to a single row, so the preview reports
                // "行数: 1".
                Call(p, "btnColors_Click", null, EventArgs.Empty);
                rows = Get<DataSet>(p, "ds").Tables["FGT_GoodsCodePrint"].Rows.Count;
                Call(p, "btn_preview_Click", null, EventArgs.Empty);
                return true;
            });
            Assert.Equal(1, rows);
            ReportStub.ReportViewForm view = Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last();
            Assert.Contains("行数: 1", view.ReportText.Text);
            view.Close();
            string text = null;
            Click(f, "btn_PrintPriceColor", p =>
            {
                // BeginInvoke defers the edit click until this handler has returned, so the
                // template dialog opens as the next modal window and is handled by the second
                // callback.
                p.BeginInvoke((Action)(() => Call(p, "btn_edit_Click", null, EventArgs.Empty)));
                return true;
            }, t =>
            {
                text = ((TemplateForm)t).ReportText.Text;
                // The template text is read first, then the dialog is closed with OK; the text
                // must name template 5082.
                t.DialogResult = DialogResult.OK;
                return true;
            });
            Assert.Contains("5082", text);
            Shut(f);
        }

        [Fact]
        public void F101_OrderCompareTakesOrderQuantities()
        {
            string[] idCode = User.RemotingFactory.CreatePDataAccess().GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), "SYSAFEN_BuyOrderSizeSheet").Split(',');
            // A size purchase order is written with group 2, F1 = 4, F2 = 6 at price 75, and is
            // linked to the receipt through TransSheetID before saving.
            X("insert into SYSAFEN_BuyOrderSizeSheet (SheetID, SheetCode, SheetDate, StatusID, RelID, StoID, SheetLocID) values (" + idCode[0] + ",'" + idCode[1] + "', current_date, 1, 1, 1, " + User.LocationID + ")");
            X("insert into SYSAFEN_BuyOrderSizeDetail (SheetID, DetailID, GoodsGroupID, ColorID, SizeGroupID, F1, F2, BuyPrice, BuyDiscount, ShowOrder) values (" + idCode[0] + ", 1, 2, 1, 1, 4, 6, 75, 100, 1)");
            Form f = OpenFromMenu(fx, "40120");
            SizeHeader(f, true);
            TypeSizeLine(f, 1, 1, 45, 1);
            Head(f)["TransSheetID"] = Convert.ToInt32(idCode[0]);
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            Click(f, "btn_OrderCmp");
            Form cmp = fx.Main.MdiChildren.OfType<HX.PublicModule.PublicForm.FormOrderCompare>().Last();
            DataTable t = Get<DataTable>(cmp, "dtCompare");
            Assert.Equal(6m, t.Rows[0]["F2S"]);
            // F2S shows the order's 6. The target columns are set to 4 and 5, so the import must
            // write F2 = 5 onto the receipt.
            t.Rows[0]["F1T"] = 4m;
            t.Rows[0]["F2T"] = 5m;
            Modal(() => Call(cmp, "btn_Import_Click", null, EventArgs.Empty));
            DataTable d = Q("select F1, F2, BuyPrice from SYSAFEN_BuyReceiveSizeDetail where GoodsGroupID=2 and SheetID=" + id);
            Assert.Equal(1, d.Rows.Count);
            Assert.Equal(5m, d.Rows[0]["F2"]);
            // The imported group 2 line takes its BuyPrice of 75 from the order, not from any
            // typed line.
            Assert.Equal(75m, d.Rows[0]["BuyPrice"]);
            Shut(f);
        }

        [Fact]
        public void F101_HighlightsChangedOldPriceCells()
        {
            Form f = OpenFromMenu(fx, "40120");
            SizeHeader(f, true);
            TypeSizeLine(f, 1, 1, 45, 1);
            DataRow l = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReceiveSizeDetail"].Rows[0];
            DevExpress.XtraGrid.Views.Grid.GridView gv = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gv_Detail");
            // The draw function calls the cell-draw handler for row 0 of the named column and
            // returns the back colour it set.
            Func<string, System.Drawing.Color> draw = name =>
            {
                var e = new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs(0, gv.Columns[name], new DevExpress.Utils.AppearanceObject());
                Call(f, "gv_DetailControl_CustomDrawCell", gv, e);
                return e.Appearance.BackColor;
            };
            // OldPrice 50 against the line's BuyPrice of 45 colours the OldPrice cell yellow. At
            // 40 the OldStoName cell gets the RGB (220, 101, 54) colour, and at 0 the OldPrice
            // cell is white.
            l["OldPrice"] = 50;
            Assert.Equal(System.Drawing.Color.Yellow, draw("OldPrice"));
            l["OldPrice"] = 40;
            Assert.Equal(System.Drawing.Color.FromArgb(220, 101, 54), draw("OldStoName"));
            l["OldPrice"] = 0;
            Assert.Equal(System.Drawing.Color.White, draw("OldPrice"));
            Shut(f);
        }

        #endregion
    }
}
