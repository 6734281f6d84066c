/*
 * Exercises the purchase order form 40010 and its size-across variant 40110 end to end: each test
 * opens a form from the menu, fills header and lines through the same editors a user would,
 * presses toolbar or form buttons, and then checks both the form's bound data and the rows the
 * server wrote. Helpers in the first region build sheets (Create, CreateSize), seed posted
 * receipts straight into the database (Receipt), and inject spreadsheet content into the import
 * forms (LoadImport). Query helpers such as Lines, Status and HasEvent read the results back by
 * SheetID. All tests share one server and database through the collection fixture, so each test
 * creates its own sheets and reads them back only by the ID it got, rather than assuming an empty
 * table.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static Tests.FormDriver;

namespace Tests
{
    ///<summary>M010 采购订单(40010 F001 与尺码横排的 40110 F101)</summary>
    [Collection("Server")]
    public class M010Tests
    {
        /// <summary>
        /// Shared server fixture; xUnit supplies it to the constructor, and the "Server" collection
        /// keeps these tests from running in parallel with the other tests in that collection.
        /// </summary>
        readonly ServerFixture fx;

        public M010Tests(ServerFixture fx)
        {
            this.fx = fx;
        }

        #region 帮助

        ///<summary>第一行第一栏;没有行时为null(已删除的单据读作状态0)</summary>
        static object One(string sql)
        {
            // Used for both scalar queries and row lookups; the null return lets Convert.ToInt32
            // turn a missing sheet into 0, so a deleted sheet and an unposted one give the same
            // status.
            DataTable t = Q(sql);
            // Only the first column of the first row is read; any further rows or columns are
            // ignored.
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        static int Status(int id)
        {
            return Convert.ToInt32(One("select StatusID from SYSAFEN_BuyOrderSheet where SheetID=" + id));
        }

        static DataTable Lines(int id)
        {
            // Ordering by ShowOrder lets the tests compare codes positionally with the order the
            // lines had on the form; the join to FGT_GoodsCode supplies the stored upper-case
            // code.
            return Q("select d.*, c.GCodeCode from SYSAFEN_BuyOrderDetail d join FGT_GoodsCode c on c.GCodeID=d.GCodeID where d.SheetID=" + id + " order by d.ShowOrder");
        }

        static string[] Codes(DataTable lines)
        {
            // Gives the code sequence in ShowOrder, so an assertion checks both which goods were
            // saved and their order.
            return lines.Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()).ToArray();
        }

        static bool HasEvent(int id, int type, string sheetType = "40010")
        {
            // Matches on sheet type as well as ID because 40010 and 40110 sheets can share a
            // SheetID; the count is reduced to "at least one" so repeated events of the same type
            // still pass.
            return Convert.ToInt32(One("select count(*) from BP_SheetEvent where SheetTypeID='" + sheetType + "' and SheetID=" + id + " and EventTypeID=" + type)) > 0;
        }

        ///<summary>从菜单打开新的采购订单(开窗即有一张新单与一行空明细)</summary>
        Form Open()
        {
            // A freshly opened form already holds an unsaved sheet with SheetID -1 and one blank
            // detail line, which Line fills first.
            return OpenFromMenu(fx, "40010");
        }

        ///<summary>在表头编辑控件输入后离开(验证时写入绑定的栏位)</summary>
        static void Type(Form f, string editor, Action<Control> input)
        {
            // The editor is found by control name on the form; the input delegate sets its value
            // before validation runs.
            Control c = Get<Control>(f, editor);
            input(c);
            Call(c, "OnValidating", new System.ComponentModel.CancelEventArgs());
        }

        ///<summary>打开新单,输入供应商G001、现货与各行(编码,数量...),按保存;返回单据ID</summary>
        Form Create(out int id, params object[] lines)
        {
            // Supplier G001 (RelID 1) and sale type XH (SaleTypeID 2) satisfy the header checks
            // that saving and posting enforce.
            Form f = Open();
            Pick(f, "pceb_RelName", "G001");
            Pick(f, "pceb_SaleTypeName", "XH");
            // Arguments come in pairs, code then quantity: ("a100-01-s", 1, "a100-01-m", 2) enters
            // two lines; an odd count would fail on lines[i + 1].
            for (int i = 0; i < lines.Length; i += 2)
                Line(f, (string)lines[i], Convert.ToDecimal(lines[i + 1]));
            Tool(f, "Save");
            // After a successful save the header row carries the server-assigned ID; while it is
            // still unsaved it is -1.
            id = Convert.ToInt32(Head(f)["SheetID"]);
            // On failure the recorded messages are joined with "|" into the assertion text so the
            // reason for the refused save is visible.
            Assert.True(id > 0, string.Join("|", Messages));
            return f;
        }

        ///<summary>以单据ID打开单据</summary>
        Form Reopen(int id, string type = "40010")
        {
            // Passing the ID as a string in an argument array opens the sheet in read mode rather
            // than starting a new one.
            return ClientUtility.SheetManage.Open(type, new object[] { id.ToString() }, fx.Main);
        }

        ///<summary>建立一张已过账的入库单(供应商G002),各行(GCodeID,仓库,数量,单价);返回 ID</summary>
        static int Receipt(string accDate, params int[] lines)
        {
            // The serial-number call returns "SheetID,SheetCode" in one string; no[0] becomes the
            // key and no[1] the displayed code.
            string[] no = Da.GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), "SYSAFEN_BuyReceiveSheet").Split(',');
            // StatusID 1 inserts the receipt as already posted, so it counts as a posted source
            // for price lookup and tracking without going through the receipt form.
            string sql = "insert into SYSAFEN_BuyReceiveSheet (SheetID, SheetCode, SheetDate, AccDate, PeriodDate, MakerID, AuditorID, SheetLocID, StatusID, SaleTypeID, RelID, SheetPropertyID, Remark)"
                + " values (" + no[0] + ", '" + no[1] + "', current_date, '" + accDate + "', current_date, 1, 1, " + User.LocationID + ", 1, 2, 2, 1, 'M010')";
            // Line values come in groups of four: GCodeID, StoID, Quantity, Price. For (12, 3, 1,
            // 70) one detail is written with DetailID and ShowOrder 1, Price and CostPrice 70, and
            // Discount fixed at 90.
            for (int i = 0; i < lines.Length; i += 4)
                sql += "; insert into SYSAFEN_BuyReceiveDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, Discount, ShowOrder) values ("
                    + no[0] + ", " + (i / 4 + 1) + ", " + lines[i] + ", " + lines[i + 1] + ", " + lines[i + 2] + ", " + lines[i + 3] + ", " + lines[i + 3] + ", 90, " + (i / 4 + 1) + ")";
            // All inserts are joined with "; " and sent as one batch, so the header and its
            // details go through a single call.
            Da.ExecuteSQL(User.HostName, sql);
            return Convert.ToInt32(no[0]);
        }

        ///<summary>把导入窗体(P001 M070/M130)要读的 Excel 内容放进去(代替选文件)</summary>
        static void LoadImport(Form imp, string[] columns, params string[][] rows)
        {
            // Columns are added without a type, so every cell is a string, as text cells read from
            // a sheet would be.
            DataTable t = new DataTable();
            foreach (string c in columns)
                t.Columns.Add(c);
            foreach (string[] r in rows)
                t.Rows.Add(r);
            // The import forms read a private importTable field instead of a chosen file; if that
            // field is renamed GetField returns null and this line throws, so the rename surfaces
            // here.
            imp.GetType().GetField("importTable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(imp, t);
        }

        #endregion

        #region 40010 工作

        /// <summary>
        /// Covers header editing, line deletion, totals, the stored header fields, reopening, and
        /// the message shown when reading the lines fails.
        /// </summary>
        [Fact]
        public void Job01_CreateEditSaveAndReopen()
        {
            Form f = Open();
            Pick(f, "pceb_RelName", "G001");
            Pick(f, "pceb_SaleTypeName", "XH");
            Pick(f, "pceb_SheetProperty", "JJ");
            Type(f, "txt_Remark", c => c.Text = "第一张");
            Type(f, "de_PeriodDate", c => ((DevExpress.XtraEditors.DateEdit)c).EditValue = new DateTime(2026, 3, 1));
            Line(f, "a100-01-m", 2);
            Line(f, "a100-01-s", 9);
            // Delete removes the current line, the second one entered; header quantity 6 = 2 + 4
            // confirms the deleted line was the one with 9.
            Tool(f, "Delete");
            Assert.Equal("您确定删除吗？", Messages.Single());
            Line(f, "b200-01-l", 4);
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            DataRow h = Q("select * from SYSAFEN_BuyOrderSheet where SheetID=" + id).Rows[0];
            // RelID, contact and address come from supplier G001; the contact and address are
            // filled in by the supplier pick, not typed.
            Assert.Equal(1, Convert.ToInt32(h["RelID"]));
            Assert.Equal(2, Convert.ToInt32(h["SaleTypeID"]));
            Assert.Equal("张伟", h["ContactPerson"]);
            Assert.Equal("广州市白云区工业大道100号", h["Address"]);
            Assert.Equal(2, Convert.ToInt32(h["SheetPropertyID"]));
            Assert.Equal("第一张", h["Remark"]);
            Assert.Equal(new DateTime(2026, 3, 1), Convert.ToDateTime(h["PeriodDate"]));
            Assert.Equal(6m, Convert.ToDecimal(h["Quantity"]));
            Assert.StartsWith(User.LocationID, h["SheetCode"].ToString());
            DataTable lines = Lines(id);
            Assert.Equal(new[] { "A100-01-M", "B200-01-L" }, Codes(lines));
            // Header Amount must equal the sum of Price × Discount / 100 × Quantity over the saved
            // lines; a line priced 50 at discount 90 with quantity 2 contributes 90.
            Assert.Equal(Convert.ToDecimal(h["Amount"]), lines.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["Price"]) * Convert.ToDecimal(r["Discount"]) / 100 * Convert.ToDecimal(r["Quantity"])));
            // Saving a new sheet logs event types 0 and 1.
            Assert.True(HasEvent(id, 0) && HasEvent(id, 1));
            Shut(f);

            Form g = Reopen(id);
            Assert.Equal(h["SheetCode"].ToString(), Get<Control>(g, "txt_SheetCode").Text);
            Assert.Equal("广州华服制衣厂", Get<Control>(g, "txt_RelName").Text);
            Assert.Equal("现货", Get<Control>(g, "txt_SaleTypeName").Text);
            Assert.Equal(2, Detail(g).Count);
            Shut(g);

            // 表身读取失败时显示讯息
            X("alter function Search_40010(integer) rename to Search_40010_off");
            try
            {
                // The failed read shows a message box, so Modal wraps the reopen to answer it.
                Modal(() => g = Reopen(id));
            }
            finally
            {
                // The rename is undone in finally so the database function is back for every later
                // test even if the reopen throws.
                X("alter function Search_40010_off(integer) rename to Search_40010");
            }
            // Exactly one message means the failure was reported once and did not cascade into
            // further errors.
            Assert.Single(Messages);
            Shut(g);
        }

        [Fact]
        public void Job02_BrowseSheetsChosenInTheSheetList()
        {
            int a, b;
            Shut(Create(out a, "a100-02-s", 1));
            Shut(Create(out b, "a100-02-m", 2, "a100-02-l", 3));
            Form f = Open();
            // The sheet-code button first asks a question; answering No leads to the sheet list
            // instead of the other branch.
            Modal(() => Call(f, "SheetCode_ButtonClick", null, null), Press(DialogResult.No));
            ClientUtility.SheetListForm list = Application.OpenForms.OfType<ClientUtility.SheetListForm>().Last();
            Assert.Equal("SheetList40011", list.Name);
            // Choosing two sheets loads the first and keeps both for First, Previous, Next and
            // Last; Pump lets the form process the choice before it is checked.
            list.ChooseSheets(a, b);
            Pump();
            Assert.Equal(a, Convert.ToInt32(Head(f)["SheetID"]));
            Assert.Single(Detail(f));
            // Sheet b was created with two lines, so the line count tells the two sheets apart as
            // well as the ID.
            Tool(f, "Next");
            Assert.Equal(b, Convert.ToInt32(Head(f)["SheetID"]));
            Assert.Equal(2, Detail(f).Count);
            Tool(f, "First");
            Assert.Equal(a, Convert.ToInt32(Head(f)["SheetID"]));
            Tool(f, "Last");
            Assert.Equal(b, Convert.ToInt32(Head(f)["SheetID"]));
            Tool(f, "Previous");
            Assert.Equal(a, Convert.ToInt32(Head(f)["SheetID"]));
            Shut(f);
        }

        [Fact]
        public void Job03_SearchRereadsTheSheetAndRefreshStartsANewOne()
        {
            int id;
            Form f = Create(out id, "a100-01-l", 1);
            // The remark is changed behind the form's back; Search must read it from the database
            // rather than keep the cached value.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyOrderSheet set Remark='另改' where SheetID=" + id);
            Tool(f, "Search");
            Assert.Equal("另改", Head(f)["Remark"]);
            Assert.Single(Detail(f));

            Head(f)["Remark"] = "刷新前";
            // Refresh stores the unsaved header edit and then replaces the form's content with a
            // new unsaved sheet (SheetID -1) holding one blank line.
            Tool(f, "Refresh");
            Assert.Equal("刷新前", One("select Remark from SYSAFEN_BuyOrderSheet where SheetID=" + id));
            Assert.Equal(-1, Convert.ToInt32(Head(f)["SheetID"]));
            Assert.Single(Detail(f));
            Shut(f);
        }

        [Fact]
        public void Job04_PostSetsStatusOne()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            // Posting moves status 0 to 1, stamps AccDate and logs event 2; the form then allows
            // only undoing the post.
            Click(f, "btn_OK");
            Assert.Equal(1, Status(id));
            Assert.NotEqual(DBNull.Value, One("select AccDate from SYSAFEN_BuyOrderSheet where SheetID=" + id));
            Assert.True(HasEvent(id, 2));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
            Assert.Single(Detail(f));
            Assert.True(Get<Control>(f, "btn_UndoOK").Enabled);
            Assert.False(Get<Control>(f, "btn_OK").Enabled);
            Shut(f);
        }

        [Fact]
        public void Job05_UndoPostReturnsToStatusZero()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_OK");
            // Undoing the post returns the sheet to status 0 and logs event 3, and posting is
            // enabled again.
            Click(f, "btn_UndoOK");
            Assert.Equal(0, Status(id));
            Assert.True(HasEvent(id, 3));
            Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
            Assert.True(Get<Control>(f, "btn_OK").Enabled);
            Shut(f);
        }

        [Fact]
        public void Job06And07_CancelAndUndoCancel()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            // Cancel sets status 2 with event 4; undoing it goes back to 0 with event 5.
            Click(f, "btn_Cancel");
            Assert.Equal(2, Status(id));
            Assert.True(HasEvent(id, 4));
            Assert.True(Get<Control>(f, "btn_UndoCancel").Enabled);
            Click(f, "btn_UndoCancel");
            Assert.Equal(0, Status(id));
            Assert.True(HasEvent(id, 5));
            Shut(f);
        }

        [Fact]
        public void Job08_CompletePostedOrder()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_OK");
            // Complete is only tried on a posted sheet; it sets status 3, IsComplete true and
            // event 8.
            Click(f, "btn_Complete");
            Assert.Contains("操作成功！", Messages);
            Assert.Equal(3, Status(id));
            Assert.True((bool)One("select IsComplete from SYSAFEN_BuyOrderSheet where SheetID=" + id));
            Assert.True(HasEvent(id, 8));
            Shut(f);
        }

        [Fact]
        public void Job09_PrintWritesReportAndCountsPrints()
        {
            int id;
            Form f = Create(out id, "b200-02-m", 7);
            // The print dialog is answered by choosing Print; each print increments PrintCount,
            // from 1 here to 2 after the toolbar print below.
            Click(f, "btn_Print", m => { ((DevReport.MessageBoxForm)m).Choose(DevReport.MyDialogResult.Print); return true; });
            Assert.Equal(1, Convert.ToInt32(One("select PrintCount from SYSAFEN_BuyOrderSheet where SheetID=" + id)));
            // The report renderer writes its output to a file whose path it keeps; that text must
            // contain the sheet code and the stored line code.
            string text = File.ReadAllText(ReportStub.TextReport.LastFile);
            Assert.Contains(Head(f)["SheetCode"].ToString(), text);
            Assert.Contains("B200-02-M", text);
            Tool(f, "Print", m => { ((DevReport.MessageBoxForm)m).Choose(DevReport.MyDialogResult.Print); return true; });
            Assert.Equal(2, Convert.ToInt32(One("select PrintCount from SYSAFEN_BuyOrderSheet where SheetID=" + id)));
            Shut(f);
        }

        [Fact]
        public void Job11_LinesFromGoodsSearch()
        {
            Form f = Open();
            // The goods search dialog is driven inside the handler: search by style prefix, select
            // every hit, confirm.
            Click(f, "btn_SendFromGoods", s =>
            {
                s.Controls.Find("txt_Key", true).Single().Text = "B200-02";
                Push(s, "btn_Search");
                Push(s, "btn_SelectAll");
                Push(s, "btn_OK");
                return true;
            });
            DataRowView[] lines = Detail(f).Cast<DataRowView>().ToArray();
            // The four sizes of the style arrive in size order and replace the single blank line
            // the new sheet started with, so no empty line is left.
            Assert.Equal(new[] { "B200-02-S", "B200-02-M", "B200-02-L", "B200-02-XL" }, lines.Select(l => l["GCodeCode"].ToString()));
            // Lines added from the search take the user's own warehouse, and ShowOrder numbers
            // them 1 to 4.
            Assert.All(lines, l => Assert.Equal(Convert.ToInt32(User.StorageID), Convert.ToInt32(l["StoID"])));
            Assert.Equal(new[] { 1, 2, 3, 4 }, lines.Select(l => Convert.ToInt32(l["ShowOrder"])));
            Shut(f);
        }

        [Fact]
        public void Job12_LinesFromExcelFile()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            // The import opens as an MDI child; LoadImport then stands in for picking a file.
            Click(f, "btn_SendFromCase");
            Form imp = fx.Main.MdiChildren.OfType<P001.M070.F001>().Single();
            // Rows give style, size, quantity and warehouse name; the warehouse is resolved by
            // name, which gives StoID 2 on the third saved line.
            LoadImport(imp, new[] { "GoodsCode", "SizeName", "Quantity", "StoName" }, new[] { "B200-01", "XL", "6", "门店仓" }, new[] { "B200-02", "S", "2", "门店仓" });
            Click(imp, "btn_Import");
            Assert.Contains("导入成功", Messages);
            // A successful import closes its form, and the lines are written to the saved sheet at
            // once: the existing line plus the two imported ones.
            Assert.True(imp.IsDisposed);
            DataTable lines = Lines(id);
            Assert.Equal(new[] { "A100-01-S", "B200-01-XL", "B200-02-S" }, Codes(lines));
            Assert.Equal(2, Convert.ToInt32(lines.Rows[2]["StoID"]));
            Assert.Equal(3, Detail(f).Count);
            Shut(f);
        }

        [Fact]
        public void Job13_BatchImportMakesOneSheetPerSupplier()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_Batch");
            Form imp = fx.Main.MdiChildren.OfType<P001.M130.F001>().Single();
            // Three rows from two suppliers: row 1 for G001, rows 2 and 3 for G002, so the batch
            // import must yield one sheet for each supplier.
            LoadImport(imp, new[] { "款号", "尺码", "数量", "供应商编码", "备注", "合同月", "SAP销售单号", "类型", "净价格", "折扣" },
                new[] { "A100-01", "S", "1", "G001", "批量M010", "", "SAP1", "XH", "", "100" },
                new[] { "A100-01", "M", "2", "G002", "批量M010", "202601", "SAP2", "QH", "30", "90" },
                new[] { "A100-02", "M", "3", "G002", "批量M010", "202601", "SAP2", "QH", "", "" });
            Click(imp, "btn_Import");
            Assert.Contains("导入成功", Messages);
            DataTable main = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyOrderSheet"];
            // The form's header table then holds both created sheets, and their IDs are used to
            // read them back.
            Assert.Equal(2, main.Rows.Count);
            DataTable db = Q("select h.SheetID, h.RelID, h.MonthID, h.SAPSheetCode, h.Quantity, (select count(*) from SYSAFEN_BuyOrderDetail d where d.SheetID=h.SheetID) n from SYSAFEN_BuyOrderSheet h where h.SheetID in ("
                + string.Join(",", main.Rows.Cast<DataRow>().Select(r => r["SheetID"].ToString())) + ") order by h.RelID");
            Assert.Equal(new[] { 1, 2 }, db.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["RelID"])));
            Assert.Equal(new[] { 1, 2 }, db.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["n"])));
            // Ordered by RelID, the second sheet is G002's, with two lines of 2 + 3 = 5 pieces,
            // contract month 202601 stored as MonthID 1, and SAP number SAP2.
            Assert.Equal(5m, Convert.ToDecimal(db.Rows[1]["Quantity"]));
            Assert.Equal(1, Convert.ToInt32(db.Rows[1]["MonthID"]));
            Assert.Equal("SAP2", db.Rows[1]["SAPSheetCode"]);
            Shut(f);
        }

        [Fact]
        public void Job14_DeleteZeroLines()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 0, "a100-01-l", 2);
            // Removes only the line whose quantity is 0; the removal reaches the database only
            // with the following Save.
            Click(f, "btn_DeleteZero");
            Assert.Equal(2, Detail(f).Count);
            Tool(f, "Save");
            Assert.Equal(new[] { "A100-01-S", "A100-01-L" }, Codes(Lines(id)));
            Shut(f);
        }

        [Fact]
        public void Job15_ResetWarehouseOfAllLines()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 2);
            // The warehouse dialog selects the row whose StoCode is S02; confirming sets StoID 2
            // on every line.
            Click(f, "btn_ResetStorage", d =>
            {
                DataGridView g = (DataGridView)d.Controls.Find("gv_Storage", true).Single();
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["StoCode"].Value.ToString() == "S02").Cells["StoCode"];
                Push(d, "btn_OK");
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(new[] { 2, 2 }, Lines(id).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["StoID"])));
            Shut(f);
        }

        [Fact]
        public void Job16_SizeViewAddsAndSavesQuantities()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2);
            // Writes 5 into column S1 of the first matrix row; saving the matrix adds a second
            // line A100-01-M with quantity 5 and leaves the first line unchanged.
            Click(f, "btn_SizeView", d =>
            {
                DataTable m = Get<DataTable>(d, "matrix");
                m.Rows[0]["S1"] = 5m;
                Push(d, "btn_Save");
                return true;
            });
            DataTable lines = Lines(id);
            Assert.Equal(new[] { "A100-01-S", "A100-01-M" }, Codes(lines));
            Assert.Equal(5m, Convert.ToDecimal(lines.Rows[1]["Quantity"]));
            Shut(f);
        }

        ///<summary>对话框的确定、取消按钮在窗口的显示区内</summary>
        static bool ButtonsInside(Form d)
        {
            // A button counts as inside when its right edge does not pass the dialog's client
            // width, so a button pushed off the visible area makes this false.
            return d.Controls.Find("btn_OK", true).Concat(d.Controls.Find("btn_Cancel", true)).All(b => b.Right <= d.ClientSize.Width);
        }

        [Fact]
        public void Rule_GoodsSearchAndSizeViewShowTheirButtons()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2);
            bool[] inside = new bool[2];
            // Each dialog is closed with Cancel after measuring, so neither changes the sheet.
            Click(f, "btn_SendFromGoods", s => { inside[0] = ButtonsInside(s); Push(s, "btn_Cancel"); return true; });
            Click(f, "btn_SizeView", d => { inside[1] = ButtonsInside(d); Push(d, "btn_Cancel"); return true; });
            Assert.Equal(new[] { true, true }, inside);
            Shut(f);
        }

        [Fact]
        public void Rule_SizeViewCaptionsColumnsWithSizeNames()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2);
            string[] headers = null;
            Click(f, "btn_SizeView", d =>
            {
                // Only visible columns are read, in display order, to match what the user sees.
                headers = Get<DataGridView>(d, "dgv_Size").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
                Push(d, "btn_Cancel");
                return true;
            });
            // Size columns carry the size names of the goods, between the fixed columns and the
            // total column.
            Assert.Equal(new[] { "款号", "名称", "颜色", "S", "M", "L", "XL", "合计" }, headers);
            Shut(f);
        }

        [Fact]
        public void Job17_DiscountForAllLines()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2, "a100-01-m", 1);
            Click(f, "btn_Discount", d =>
            {
                // The discount typed in the dialog is applied to every line, so both lines are
                // saved with 80.
                d.Controls.Find("txt_Discount", true).Single().Text = "80";
                Push(d, "btn_OK");
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(new[] { 80m, 80m }, Lines(id).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Discount"])));
            Shut(f);
        }

        [Fact]
        public void Job18_RenumberByStyle()
        {
            int id;
            Form f = Create(out id, "b200-01-s", 1, "a100-01-s", 1);
            Click(f, "btn_ResetNO", d =>
            {
                CheckedListBox c = (CheckedListBox)d.Controls.Find("clb_Fields", true).Single();
                // Ticking the style field and confirming reorders the lines by style, so B200
                // entered first ends up after A100.
                c.SetItemChecked(c.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf("款号"), true);
                Push(d, "btn_OK");
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(new[] { "A100-01-S", "B200-01-S" }, Codes(Lines(id)));
            Shut(f);
        }

        [Fact]
        public void Job19_ClearLinesIsSaved()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 2);
            // Clearing empties the grid and deletes the saved lines at once; no Save is pressed
            // before the database check.
            Click(f, "btn_Clear");
            Assert.Empty(Detail(f));
            Assert.Equal(0, Lines(id).Rows.Count);
            Shut(f);
        }

        [Fact]
        public void Job20_EventLogListsTheSheetsEvents()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_OK");
            Click(f, "btn_ViewEvent");
            Form ev = fx.Main.MdiChildren.OfType<P001.M050.F001>().Last();
            DataTable t = (DataTable)Get<DataGridView>(ev, "gv_Event").DataSource;
            // After save and post the log shows event types 0, 1 and 2; Distinct ignores how often
            // each one appears.
            Assert.Equal(new[] { 0, 1, 2 }, t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["EventTypeID"])).Distinct().OrderBy(x => x));
            Shut(ev);
            Shut(f);
        }

        [Fact]
        public void Job21_ErrorReviewOfFailedPosting()
        {
            int id;
            Shut(Create(out id, "a100-01-s", 1));
            // Status 6 is written directly so the error review button has a failed posting to act
            // on.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyOrderSheet set StatusID=6 where SheetID=" + id);
            Form f = Reopen(id);
            Assert.Equal(6, Convert.ToInt32(Head(f)["StatusID"]));
            Click(f, "btn_ViewError", d =>
            {
                ((RadioButton)d.Controls.Find("rdo_Cancel", true).Single()).Checked = true;
                Push(d, "btn_OK");
                return true;
            });
            Assert.Equal(2, Status(id));
            Assert.True(HasEvent(id, 7));
            Shut(f);
        }

        [Fact]
        public void Job22_TrackingListsTheOrderAndItsReceipts()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            // One posted receipt line: GCodeID 1 at warehouse 1, quantity 1, price 45.
            int rid = Receipt("2026-01-01", 1, 1, 1, 45);
            // Linking the receipt detail to this order (type 40010, detail 1) is what lets
            // tracking list the receipt with the order.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyReceiveDetail set RefSheetTypeID=40010, RefSheetID=" + id + ", RefDetailID=1 where SheetID=" + rid);
            Click(f, "btn_Tracking");
            Form tr = fx.Main.MdiChildren.OfType<P001.M150.F001>().Last();
            DataTable t = (DataTable)Get<DataGridView>(tr, "gv_Track").DataSource;
            string[] codes = t.Rows.Cast<DataRow>().Select(r => r["SheetCode"].ToString()).ToArray();
            Assert.Contains(Head(f)["SheetCode"].ToString(), codes);
            Assert.Contains(One("select SheetCode from SYSAFEN_BuyReceiveSheet where SheetID=" + rid).ToString(), codes);
            Shut(tr);
            Shut(f);
        }

        [Fact]
        public void Job23_RefreshAvailableQuantity()
        {
            Form f = Open();
            Pick(f, "pceb_RelName", "G001");
            Pick(f, "pceb_SaleTypeName", "XH");
            // The line placed in warehouse 3 gets UseQuantity 0 after the refresh, while the other
            // line's stock gives a positive value.
            DataRowView l = Line(f, "b200-02-xl", 3);
            l["StoID"] = 3;
            l["StoName"] = "物流仓";
            l["StoCode"] = "S03";
            Line(f, "a100-02-l", 1);
            Tool(f, "Save");
            Click(f, "btnRefUseQuantity");
            DataRowView[] lines = Detail(f).Cast<DataRowView>().ToArray();
            Assert.Equal(0m, Convert.ToDecimal(lines[0]["UseQuantity"]));
            Assert.True(Convert.ToDecimal(lines[1]["UseQuantity"]) > 0);
            // Refreshing writes only the computed values and accepts them, leaving the data set
            // without pending changes.
            Assert.False(Get<DataSet>(f, "ds").HasChanges());
            // 未保存的修改在刷新后照样保存
            lines[1].Row["Quantity"] = 6;
            Click(f, "btnRefUseQuantity");
            Tool(f, "Save");
            Assert.Equal(6m, Convert.ToDecimal(One("select Quantity from SYSAFEN_BuyOrderDetail where GCodeID=" + lines[1]["GCodeID"] + " and SheetID=" + Head(f)["SheetID"])));
            Shut(f);
        }

        [Fact]
        public void Job24_ClearGridStyleRestoresColumns()
        {
            Form f = Open();
            GridColumn col = Get<GridColumn>(f, "colGoodsName");
            int width = col.Width;
            // The column is hidden and widened by 40; clearing the style must restore both
            // visibility and the original width.
            col.Visible = false;
            col.Width = width + 40;
            Click(f, "btn_ClearStyle");
            Assert.True(col.Visible);
            Assert.Equal(width, col.Width);
            Shut(f);
        }

        [Fact]
        public void Job25_ExportLinesToExcel()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2, "b200-01-m", 3);
            string file = Path.Combine(Path.GetTempPath(), "m010_export_" + id + ".csv");
            // The menu item opens a save-file dialog; the handler puts the target path into its
            // file-name combo box.
            Modal(() => Get<ToolStripMenuItem>(f, "导出ExcelToolStripMenuItem").PerformClick(), d =>
            {
                Control[] all = d.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
                // The file-name box is the first plain ComboBox with free text; derived combo
                // types and drop-down lists are skipped.
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // The confirm button is found by elimination: the first visible button whose text
                // does not mention Cancel or Help in English or Chinese.
                all.OfType<Button>().First(b => b.Visible && !b.Text.Contains("Cancel") && !b.Text.Contains("取消") && !b.Text.Contains("Help") && !b.Text.Contains("帮助")).PerformClick();
                return true;
            });
            string[] text = File.ReadAllLines(file);
            // Three lines: a header row and then the two order lines in their order on the form.
            Assert.Equal(3, text.Length);
            Assert.Contains("A100-01-S", text[1]);
            Assert.Contains("B200-01-M", text[2]);
            File.Delete(file);
            Shut(f);
        }

        #endregion

        #region 40010 规则

        [Fact]
        public void Rule_DuplicateGoodsAreMergedOnSave()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 3, "a100-01-m", 1, "a100-01-s", 5);
            Assert.Contains(Messages, m => m.StartsWith("序号为1、3、的商品重复"));
            DataTable lines = Lines(id);
            Assert.Equal(new[] { "A100-01-S", "A100-01-M" }, Codes(lines));
            Assert.Equal(8m, Convert.ToDecimal(lines.Rows[0]["Quantity"]));
            Assert.Equal(9m, Convert.ToDecimal(One("select Quantity from SYSAFEN_BuyOrderSheet where SheetID=" + id)));
            // 删除已存的行,再输入同仓库与另一仓库的同款:删除照样写入,只合并同仓库的行
            Detail(f).Cast<DataRowView>().Single(v => v["GCodeCode"].ToString() == "A100-01-M").Row.Delete();
            Line(f, "a100-01-s", 2);
            DataRowView other = Line(f, "a100-01-s", 4);
            other["StoID"] = 3;
            other["StoName"] = "物流仓";
            other["StoCode"] = "S03";
            Tool(f, "Save");
            // After deleting M and adding S 2 in the same warehouse and S 4 in warehouse 3, saving
            // gives warehouse 1 at 8 + 2 = 10 and a separate warehouse 3 line at 4.
            Assert.Equal(new[] { "1:10", "3:4" }, Lines(id).Rows.Cast<DataRow>().Select(r => r["StoID"] + ":" + Convert.ToDecimal(r["Quantity"]).ToString("0")));
            Shut(f);
        }

        [Fact]
        public void Rule_ContractMonthRequiredForForwardSaleType()
        {
            Form f = Open();
            Pick(f, "pceb_RelName", "G001");
            Pick(f, "pceb_SaleTypeName", "QH");
            Line(f, "a100-01-s", 1);
            // Sale type QH needs a contract month, so this save is refused and the sheet stays
            // unsaved at -1.
            Tool(f, "Save");
            Assert.Contains("合同月不能为空！", Messages);
            Assert.Equal(-1, Convert.ToInt32(Head(f)["SheetID"]));
            Pick(f, "pceb_MonthName", "202601");
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            Assert.True(id > 0);
            Assert.Equal(1, Convert.ToInt32(One("select MonthID from SYSAFEN_BuyOrderSheet where SheetID=" + id)));
            // 现货时清掉合同月
            Pick(f, "pceb_SaleTypeName", "XH");
            Assert.Equal("", Get<Control>(f, "txt_MonthName").Text);
            Shut(f);
        }

        [Fact]
        public void Rule_PostingChecksSaleTypeSupplierMonthAndLines()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 0);
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            Assert.Equal(0, Status(id));
            Shut(f);

            Form g = Open();
            Line(g, "a100-01-s", 1);
            // The checks report one missing field at a time, in this order: sale type, supplier,
            // contract month; each pick clears one so the next message appears.
            Click(g, "btn_OK");
            Assert.Contains("销售类型不能为空", Messages);
            Pick(g, "pceb_SaleTypeName", "QH");
            Click(g, "btn_OK");
            Assert.Contains("供应商不能为空", Messages);
            Pick(g, "pceb_RelName", "G002");
            Click(g, "btn_OK");
            Assert.Contains(Messages, m => m.EndsWith("同月不能为空"));
            Assert.Equal(0, Convert.ToInt32(Head(g)["StatusID"]));
            Shut(g);
        }

        [Fact]
        public void Rule_TypedGoodsTakeTheLatestPostedPriceOfItsStorage()
        {
            // B200-01-XL: 仓库S03 先有入库单价70,后有入库差价单新价66;仓库S02 有入库单价77(折扣90)
            Receipt("2199-01-01", 12, 3, 1, 70);
            // The new price-difference SheetID is the current maximum plus one, or 1 when the
            // table is empty; the detail reuses that maximum as its SheetID.
            Da.ExecuteSQL(User.HostName, "insert into SYSAFEN_EntryPriceDiffSheet (SheetID, SheetCode, SheetLocID, StatusID, AccDate) select coalesce(max(SheetID), 0) + 1, 'M010', 1, 1, '2199-01-03' from SYSAFEN_EntryPriceDiffSheet;"
                + " insert into SYSAFEN_EntryPriceDiffDetail (SheetID, DetailID, GCodeID, StoID, OldPrice, NewPrice) select max(SheetID), 1, 12, 3, 70, 66 from SYSAFEN_EntryPriceDiffSheet");
            // The warehouse 2 receipt at 77 comes with the fixed discount 90 that Receipt writes.
            Receipt("2199-01-02", 12, 2, 1, 77);
            Form f = Open();
            DataRowView l = (DataRowView)Detail(f).Current;
            l["StoID"] = 3;
            l["StoName"] = "物流仓";
            l["StoCode"] = "S03";
            // Typing the code in lower case must resolve to the stored upper-case code and fill
            // price and discount for the line's warehouse.
            l["GCodeCode"] = "b200-01-xl";
            Assert.Equal("B200-01-XL", l["GCodeCode"]);
            Assert.Equal(66m, Convert.ToDecimal(l["Price"]));
            // A price taken from the price-difference sheet carries discount 100, while the
            // receipt price carries the receipt's 90.
            Assert.Equal(100m, Convert.ToDecimal(l["Discount"]));
            // Changing the warehouse alone must look the price up again for the new warehouse.
            l["StoID"] = 2;
            l["StoName"] = "门店仓";
            l["StoCode"] = "S02";
            Assert.Equal(77m, Convert.ToDecimal(l["Price"]));
            Assert.Equal(90m, Convert.ToDecimal(l["Discount"]));
            Shut(f);
        }

        [Fact]
        public void Rule_UnknownCodeOpensTheGoodsSearchOnceAndAKnownOneStillResolves()
        {
            Form f = Open();
            int searches = 0;
            // The same handler answers up to two dialogs and counts them; the goods search for an
            // unknown code must open only once.
            Func<Form, bool> cancel = s => { searches++; s.DialogResult = DialogResult.Cancel; return true; };
            DataRowView l = null;
            // 测试的消息处理(DoEvents)不发 Idle 事件,编辑器在 Idle 时才打开选择窗体:按程序的消息循环发一次
            Modal(() =>
            {
                l = Line(f, "zz-999", 1);
                typeof(Application).GetMethod("RaiseIdle", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { EventArgs.Empty });
            }, cancel, cancel);
            Assert.Equal(1, searches);
            Assert.Equal("ZZ-999", l["GCodeCode"]);
            // The unknown code stays on the line in upper case with GCodeID -1, and typing a known
            // code afterwards still resolves its ID.
            Assert.Equal(-1, Convert.ToInt32(l["GCodeID"]));
            l["GCodeCode"] = "a100-01-m";
            Assert.Equal(Convert.ToInt32(One("select GCodeID from FGT_GoodsCode where GCodeCode='A100-01-M'")), Convert.ToInt32(l["GCodeID"]));
            Shut(f);
        }

        [Fact]
        public void Rule_EnterMovesThroughCodeQuantityDiscountStorageThenAddsALine()
        {
            Form f = Open();
            GridView gv = Get<GridView>(f, "gv_Detail");
            gv.Focus();
            Pump();
            gv.FocusedColumn = gv.Columns["GCodeCode"];
            string[] seen = new string[4];
            for (int i = 0; i < 4; i++)
            {
                // Enter is sent through the form's key handler, the path a real key press takes
                // from the grid.
                Call(f, "FormKeyDown", gv, new KeyEventArgs(Keys.Return));
                seen[i] = gv.FocusedColumn.FieldName;
            }
            // Enter steps from code to quantity, discount and warehouse; the fourth press on the
            // warehouse adds a line and returns focus to the code column.
            Assert.Equal(new[] { "Quantity", "Discount", "StoCode", "GCodeCode" }, seen);
            Assert.Equal(2, Detail(f).Count);
            // Row handle 1 is the newly added second line.
            Assert.Equal(1, gv.FocusedRowHandle);
            Shut(f);
        }

        [Fact]
        public void Rule_RejectedImportsKeepOnePositionHandler()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_Batch");
            Form imp = fx.Main.MdiChildren.OfType<P001.M130.F001>().Single();
            // Only three columns where the batch import expects more, so the whole file is
            // rejected for its structure.
            LoadImport(imp, new[] { "款号", "尺码", "数量" }, new[] { "A100-01", "S", "1" });
            Click(imp, "btn_Import");
            Assert.Contains("导入文件结构错误,请核对重新导入！", Messages);
            imp.Close();
            Click(f, "btn_SendFromCase");
            imp = fx.Main.MdiChildren.OfType<P001.M070.F001>().Single();
            // Without a goods code column the first row fails, and nothing reaches the sheet or
            // ImportTable.
            LoadImport(imp, new[] { "SizeName", "Quantity" }, new[] { "S", "1" });
            Click(imp, "btn_Import");
            Assert.Contains("系统导入第1行的时候,导入失败！", Messages);
            imp.Close();
            Assert.Single(Detail(f));
            // Rejected imports must leave no staging rows for this user in ImportTable.
            Assert.Equal(0, Convert.ToInt32(One("select count(*) from ImportTable where UserID=" + User.UserID)));
            // 表头位置改变的处理只挂一次
            BindingSource bsMain = Get<BindingSource>(f, "bsMain");
            // Reads BindingSource's private static event key for PositionChanged by name, so the
            // handler list can be inspected.
            object key = typeof(BindingSource).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).First(x => x.Name.ToLower().Contains("positionchanged")).GetValue(null);
            Delegate handlers = Get<System.ComponentModel.EventHandlerList>(bsMain, "Events")[key];
            // Exactly one bsMain_PositionChanged delegate may be attached; one more per import
            // attempt would run the header handler once per attempt.
            Assert.Single(handlers.GetInvocationList(), d => d.Method.Name == "bsMain_PositionChanged");
            Shut(f);
        }

        #endregion

        #region 40110 尺码横排采购订单

        static DataTable SizeLines(int id)
        {
            // Size-across lines hold one row per style and colour, with sizes in columns F1, F2
            // and so on; the join adds the style code.
            return Q("select d.*, g.GoodsGroupCode from SYSAFEN_BuyOrderSizeDetail d join FGT_GoodsGroup g on g.GoodsGroupID=d.GoodsGroupID where d.SheetID=" + id + " order by d.ShowOrder");
        }

        ///<summary>在尺码横排明细输入款号、颜色、进价与各尺码数量:当前行已有款号时先按工具栏"新增"</summary>
        static void SizeLine(Form f, string style, string color, decimal price, params decimal[] sizes)
        {
            BindingSource bs = Detail(f);
            // A GoodsGroupID of 0 marks the blank current line, which is filled in place;
            // otherwise a new line is added first.
            if (Convert.ToInt32(((DataRowView)bs.Current)["GoodsGroupID"]) != 0)
                Tool(f, "Add");
            DataRowView l = (DataRowView)bs.Current;
            l["HelpCode"] = style;
            l["ColorHelpCode"] = color;
            l["BuyPrice"] = price;
            // Quantities fill F1 upward in the order given, so (1, 2) sets the first two sizes and
            // leaves the rest empty.
            for (int i = 0; i < sizes.Length; i++)
                l["F" + (i + 1)] = sizes[i];
            // EndEdit commits the row so the form's change handlers see the values before the next
            // toolbar action.
            bs.EndEdit();
        }

        ///<summary>从菜单打开40110,输入供应商G001、总仓与各行(款号,颜色,进价,尺码数量),按保存</summary>
        Form CreateSize(out int id, params object[][] lines)
        {
            Form f = OpenFromMenu(fx, "40110");
            Pick(f, "txt_RelName", "G001");
            // A header warehouse is required for 40110, unlike 40010 where each line carries its
            // own warehouse.
            Pick(f, "txt_StoName", "S01");
            foreach (object[] l in lines)
                SizeLine(f, (string)l[0], (string)l[1], Convert.ToDecimal(l[2]), l.Skip(3).Select(Convert.ToDecimal).ToArray());
            Tool(f, "Save");
            id = Convert.ToInt32(Head(f)["SheetID"]);
            Assert.True(id > 0, string.Join("|", Messages));
            return f;
        }

        static int SizeStatus(int id)
        {
            return Convert.ToInt32(One("select StatusID from SYSAFEN_BuyOrderSizeSheet where SheetID=" + id));
        }

        [Fact]
        public void Size01_CreateWithColourSizeQuantitiesMergesRepeatedStyleColour()
        {
            int id;
            // The first and third lines share style A100 and colour HS and must merge on save; the
            // BS line stays separate.
            Form f = CreateSize(out id, new object[] { "A100", "HS", 50, 1, 2 }, new object[] { "A100", "BS", 50, 0, 0, 4 }, new object[] { "A100", "HS", 50, 3, 0, 0, 5 });
            DataTable lines = SizeLines(id);
            Assert.Equal(2, lines.Rows.Count);
            DataRow black = lines.Rows[0];
            Assert.Equal(1, Convert.ToInt32(black["ColorID"]));
            // The merged line adds sizes column by column: (1, 2, 0, 0) + (3, 0, 0, 5) = (4, 2, 0,
            // 5); empty cells count as 0.
            Assert.Equal(new[] { 4m, 2m, 0m, 5m }, new[] { "F1", "F2", "F3", "F4" }.Select(c => black[c] == DBNull.Value ? 0m : Convert.ToDecimal(black[c])));
            Assert.Equal(11m, Convert.ToDecimal(black["Quantity"]));
            DataRow h = Q("select * from SYSAFEN_BuyOrderSizeSheet where SheetID=" + id).Rows[0];
            // Header total 11 + 4 = 15 pieces at price 50 gives amount 750.
            Assert.Equal(15m, Convert.ToDecimal(h["Quantity"]));
            Assert.Equal(750m, Convert.ToDecimal(h["Amount"]));
            Assert.Equal(1, Convert.ToInt32(h["RelID"]));
            Assert.Equal(1, Convert.ToInt32(h["StoID"]));
            Assert.True(HasEvent(id, 0, "40110") && HasEvent(id, 1, "40110"));
            Shut(f);
        }

        [Fact]
        public void Size02_OpenFromSheetListEditAndCopyIntoANewSheet()
        {
            int id;
            Shut(CreateSize(out id, new object[] { "B200", "BS", 80, 0, 1, 1 }));
            // The supplier is changed in the database on both header and lines so the reopened
            // sheet and its copy show supplier 2.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyOrderSizeSheet set RelID=2 where SheetID=" + id + "; update SYSAFEN_BuyOrderSizeDetail set RelID=2 where SheetID=" + id);
            Form f = OpenFromMenu(fx, "40110");
            // The Table toolbar button asks a question first; answering No goes on to the sheet
            // list.
            Modal(() => Tool(f, "Table"), Press(DialogResult.No));
            ClientUtility.SheetListForm list = Application.OpenForms.OfType<ClientUtility.SheetListForm>().Last();
            Assert.Equal("SheetList40111", list.Name);
            list.ChooseSheets(id);
            Pump();
            Assert.Equal(id, Convert.ToInt32(Head(f)["SheetID"]));
            Assert.Equal("深圳美织服饰有限公司", Head(f)["RelName"]);
            Assert.Single(Detail(f));
            DataRowView l = (DataRowView)Detail(f).Current;
            // Sizes 0, 1, 1 give quantity 2; setting F4 to 2 makes the saved line quantity 4.
            l["F4"] = 2m;
            Detail(f).EndEdit();
            Tool(f, "Save");
            Assert.Equal(4m, Convert.ToDecimal(One("select Quantity from SYSAFEN_BuyOrderSizeDetail where SheetID=" + id)));

            DataTable source = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyOrderSizeDetail"];
            // Opening with the header row and the loaded detail table starts a new sheet that
            // copies them; saving gives it a new ID.
            Form g = ClientUtility.SheetManage.Open("40110", new object[] { Head(f), source }, fx.Main);
            Tool(g, "Save");
            int copy = Convert.ToInt32(Head(g)["SheetID"]);
            Assert.NotEqual(id, copy);
            Assert.Equal(2, Convert.ToInt32(One("select RelID from SYSAFEN_BuyOrderSizeSheet where SheetID=" + copy)));
            DataRow line = SizeLines(copy).Rows.Cast<DataRow>().Single();
            Assert.Equal("B200", line["GoodsGroupCode"]);
            Assert.Equal(4m, Convert.ToDecimal(line["Quantity"]));
            // Each copied line points back to the source sheet through RefSheetID.
            Assert.Equal(id, Convert.ToInt32(line["RefSheetID"]));
            Shut(g);
            Shut(f);
        }

        [Fact]
        public void Size03_PostAndUndoPost()
        {
            int id;
            Form f = CreateSize(out id, new object[] { "A100", "HS", 50, 1, 1 });
            // Posting a size sheet sets status 1 with event 2, and undoing it returns to 0 with
            // event 3, logged under type 40110.
            Click(f, "btn_OK");
            Assert.Equal(1, SizeStatus(id));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
            Assert.True(Get<Control>(f, "btn_UndoOK").Enabled);
            Assert.True(HasEvent(id, 2, "40110"));
            Click(f, "btn_UndoOK");
            Assert.Equal(0, SizeStatus(id));
            Assert.True(HasEvent(id, 3, "40110"));
            Assert.True(Get<Control>(f, "btn_OK").Enabled);
            Shut(f);
        }

        [Fact]
        public void Size04_PostingChecksSupplierWarehouseLinesAndOneSupplier()
        {
            Form f = OpenFromMenu(fx, "40110");
            // The line is entered before the supplier is picked, so the line lacks the header's
            // supplier and posting later reports the mismatch.
            SizeLine(f, "A100", "HS", 50, 1);
            Click(f, "btn_OK");
            Assert.Contains("供应商不能为空", Messages);
            Pick(f, "txt_RelName", "G001");
            Click(f, "btn_OK");
            Assert.Contains("仓库不能为空", Messages);
            Pick(f, "txt_StoName", "S01");
            Click(f, "btn_OK");
            Assert.Contains("表头与表体供应商填写不一致，请检查！", Messages);
            SizeLine(f, "B200", "HS", 0, 1);
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
            Shut(f);

            Form g = OpenFromMenu(fx, "40110");
            Pick(g, "txt_RelName", "G001");
            Pick(g, "txt_StoName", "S01");
            // Deleting the only line leaves the sheet empty, which posting rejects.
            Tool(g, "Delete");
            Click(g, "btn_OK");
            Assert.Contains("单据明细条目不能为空", Messages);
            Shut(g);
        }

        [Fact]
        public void Size05_PrintBarcodesOneLabelPerPieceAndMarkStylesInUse()
        {
            // The style is first marked not in use so the check after printing shows that printing
            // set IsUse back to 1.
            Da.ExecuteSQL(User.HostName, "update FGT_GoodsGroup set IsUse=0 where GoodsGroupID=2");
            int id;
            Form f = CreateSize(out id, new object[] { "B200", "HS", 80, 2, 0, 1 });
            Click(f, "btn_PrintBarCode");
            DataTable labels = Get<DataSet>(f, "ds").Tables["R5080"];
            // One label per piece: size quantities (2, 0, 1) give one L label and two S labels, in
            // that order.
            Assert.Equal(new[] { "B200-01-L", "B200-01-S", "B200-01-S" }, labels.Rows.Cast<DataRow>().Select(r => r["GoodsCode"] + "-" + r["SizeCode"]));
            // Index numbers the labels from 1 in print order.
            Assert.Equal(new[] { 1, 2, 3 }, labels.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Index"])));
            ReportStub.ReportViewForm view = Application.OpenForms.OfType<ReportStub.ReportViewForm>().Last();
            Assert.Contains("R005.M080.R5080", view.Text);
            // The opened report view is for R5080 and its text contains the first label's barcode.
            Assert.Contains(labels.Rows[0]["BarCode"].ToString(), view.ReportText.Text);
            view.Close();
            Assert.Equal(1, Convert.ToInt32(One("select IsUse from FGT_GoodsGroup where GoodsGroupID=2")));
            Shut(f);
        }

        [Fact]
        public void Size06_SizeColumnsCaptionedWithSizesOfFocusedLine()
        {
            Form f = OpenFromMenu(fx, "40110");
            SizeLine(f, "A100", "HS", 50, 1);
            GridView gv = Get<GridView>(f, "gv_DetailControl");
            // After entering an A100 line, the four size columns show that style's size names.
            Assert.Equal("S M L XL", string.Join(" ", new[] { "F1", "F2", "F3", "F4" }.Select(c => gv.Columns[c].Caption)));
            Shut(f);
        }

        #endregion
    }
}
