/*
 * Drives the purchase return request form (sheet type 40030) from start to finish against the
 * shared server fixture. Each test opens the form from the menu or by sheet ID, works it through
 * the FormDriver helpers, and then checks the outcome in two places: the form's bound data and
 * direct queries on SYSAFEN_BuyApplySheet and SYSAFEN_BuyApplyDetail. The helpers Create, Reopen
 * and Receipt build or load the sheets and posted receipts the tests need, and OpenCopy and
 * FindAndTick drive the copy dialog F003. Because all tests share one database, each test finds
 * its own rows by the sheet IDs and codes it created.
 */
using System;
using System.Data;
using System.Drawing;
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
    ///<summary>M030 采购退货申请单(40030 F001、40032 F003 复制入库单)</summary>
    [Collection("Server")]
    public class M030Tests
    {
        /// <summary>
        /// Shared fixture passed in by xUnit for the "Server" collection. Its Main window is the
        /// MDI parent used to open sheets and to find child forms such as F003.
        /// </summary>
        readonly ServerFixture fx;

        public M030Tests(ServerFixture fx)
        {
            this.fx = fx;
        }

        #region 帮助

        ///<summary>第一行第一栏;没有行时为null(已删除的单据读作状态0)</summary>
        static object One(string sql)
        {
            DataTable t = Q(sql);
            // An empty result gives null rather than an exception, so callers can read a missing
            // sheet without a try block.
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        static int Status(int id)
        {
            // Convert.ToInt32 turns the null returned for a missing row into 0, which is how a
            // deleted sheet reads as status 0. A DBNull StatusID would throw instead.
            return Convert.ToInt32(One("select StatusID from SYSAFEN_BuyApplySheet where SheetID=" + id));
        }

        static DataTable Lines(int id)
        {
            // Joining FGT_GoodsCode lets assertions compare the code text, and ordering by
            // ShowOrder keeps rows in display order, which the sequence assertions depend on.
            return Q("select d.*, c.GCodeCode from SYSAFEN_BuyApplyDetail d join FGT_GoodsCode c on c.GCodeID=d.GCodeID where d.SheetID=" + id + " order by d.ShowOrder");
        }

        static bool HasEvent(int id, int type)
        {
            // Counts log rows for this sheet and event type. The tests expect 0 and 1 after a
            // save, 2 after posting, 3 after undoing a post, 4 after cancelling, 5 after undoing a
            // cancel, and 7 after the error review.
            return Convert.ToInt32(One("select count(*) from BP_SheetEvent where SheetTypeID='40030' and SheetID=" + id + " and EventTypeID=" + type)) > 0;
        }

        ///<summary>从菜单打开新的退货申请单(开窗即有一张新单与一行空明细)</summary>
        Form Open()
        {
            // "40030" is the menu and sheet type ID used by every query in this class.
            return OpenFromMenu(fx, "40030");
        }

        ///<summary>打开新单,输入供应商G001、现货与各行(编码,数量...),按保存;返回单据ID</summary>
        Form Create(out int id, params object[] lines)
        {
            // The lines arrive as flat (code, quantity) pairs. For example, ("a100-01-m", 2,
            // "b200-01-l", 4) gives two calls to Line. An odd count fails at lines[i + 1].
            Form f = Open();
            // Supplier and sale type are picked before any line is entered. The Rule tests show
            // that a save or post without them is refused.
            Pick(f, "pceb_RelName", "G001");
            Pick(f, "pceb_SaleTypeName", "XH");
            for (int i = 0; i < lines.Length; i += 2)
                Line(f, (string)lines[i], Convert.ToDecimal(lines[i + 1]));
            Tool(f, "Save");
            // An unsaved sheet carries SheetID -1 (see Job03 and the contract month rule), so a
            // positive ID proves the save reached the database.
            id = Convert.ToInt32(Head(f)["SheetID"]);
            // The assertion message joins every shown message, so a refused save reports why.
            Assert.True(id > 0, string.Join("|", Messages));
            return f;
        }

        ///<summary>以单据ID打开单据(单据列表不是从单据窗体打开时的做法)</summary>
        Form Reopen(int id)
        {
            // The sheet ID is passed as a string inside an object array, with fx.Main as the
            // owner, just as the sheet list passes it.
            return ClientUtility.SheetManage.Open("40030", new object[] { id.ToString() }, fx.Main);
        }

        ///<summary>建立一张今天已过账的入库单(供应商G002),各行(GCodeID,仓库,数量,单价);返回 ID 与编号</summary>
        static int Receipt(out string code, params int[] lines)
        {
            // The serial string is split on commas: part 0 becomes SheetID and part 1 becomes
            // SheetCode.
            string[] no = Da.GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), "SYSAFEN_BuyReceiveSheet").Split(',');
            code = no[1];
            // The header is written as StatusID 1, RelID 2 and SaleTypeID 2, dated today. Job14
            // later expects RelID 2 on the copied request.
            string sql = "insert into SYSAFEN_BuyReceiveSheet (SheetID, SheetCode, SheetDate, AccDate, PeriodDate, MakerID, AuditorID, SheetLocID, StatusID, SaleTypeID, RelID, SheetPropertyID, Remark)"
                + " values (" + no[0] + ", '" + code + "', current_date, localtimestamp, current_date, 1, 1, " + User.LocationID + ", 1, 2, 2, 1, 'M030')";
            // Lines come in groups of four: GCodeID, StoID, Quantity, Price. For (13, 3, 5, 80,
            // 14, 3, 3, 80), i = 0 and i = 4 give DetailID and ShowOrder 1 and 2, quantities 5 and
            // 3, price and cost 80, and discount 90.
            for (int i = 0; i < lines.Length; i += 4)
                sql += "; insert into SYSAFEN_BuyReceiveDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, Discount, ShowOrder) values ("
                    + no[0] + ", " + (i / 4 + 1) + ", " + lines[i] + ", " + lines[i + 1] + ", " + lines[i + 2] + ", " + lines[i + 3] + ", " + lines[i + 3] + ", 90, " + (i / 4 + 1) + ")";
            // Header and detail inserts run as one semicolon-joined batch in a single ExecuteSQL
            // call.
            Da.ExecuteSQL(User.HostName, sql);
            return Convert.ToInt32(no[0]);
        }

        ///<summary>从单据按"复制"打开复制窗体(新单未保存:不保存)</summary>
        P040.M030.F003 OpenCopy(Form f)
        {
            // The copy button first asks whether to save the new sheet. Answering No leaves it
            // unsaved before F003 opens.
            Click(f, "btn_Copy", Press(DialogResult.No));
            // The last F003 among the MDI children is the one this click just opened.
            return fx.Main.MdiChildren.OfType<P040.M030.F003>().Last();
        }

        ///<summary>在复制窗体中按编号查入库单并勾选该单</summary>
        static void FindAndTick(P040.M030.F003 f3, string code)
        {
            // Searching by the receipt's code must yield exactly one header row. Only then is row
            // 0 focused and its check column toggled through the grid's ToggleCheck method.
            Get<Control>(f3, "txtSheetID").Text = code;
            Tool(f3, "Search");
            GridView main = Get<GridView>(f3, "gv_Main");
            Assert.Equal(1, main.RowCount);
            main.FocusedRowHandle = 0;
            Call(Get<Control>(f3, "gc"), "ToggleCheck", 0, Get<GridColumn>(f3, "colIsSelecet"));
        }

        #endregion

        #region 工作

        [Fact]
        public void Job01_CreateEditSaveAndReopen()
        {
            int id;
            // Two lines with quantities 2 and 4, so the header total checked below is 6.
            Form f = Create(out id, "a100-01-m", 2, "b200-01-l", 4);
            DataRow h = Q("select * from SYSAFEN_BuyApplySheet where SheetID=" + id).Rows[0];
            // RelID 1 and SaleTypeID 2 are the stored IDs for the picked G001 and XH.
            Assert.Equal(1, Convert.ToInt32(h["RelID"]));
            Assert.Equal(2, Convert.ToInt32(h["SaleTypeID"]));
            Assert.Equal("张伟", h["ContactPerson"]);
            Assert.Equal(6m, Convert.ToDecimal(h["Quantity"]));
            Assert.StartsWith(User.LocationID, h["SheetCode"].ToString());
            DataTable lines = Lines(id);
            // The codes were typed in lower case but are stored and read back as the upper-case
            // goods codes.
            Assert.Equal(new[] { "A100-01-M", "B200-01-L" }, lines.Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()));
            // The header Amount must equal the sum of Price × Discount / 100 × Quantity. For
            // example, price 100 at discount 90 with quantity 2 adds 180.
            Assert.Equal(Convert.ToDecimal(h["Amount"]), lines.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["Price"]) * Convert.ToDecimal(r["Discount"]) / 100 * Convert.ToDecimal(r["Quantity"])));
            // A first save logs both event 0 and event 1.
            Assert.True(HasEvent(id, 0) && HasEvent(id, 1));
            Shut(f);

            Form g = Reopen(id);
            Assert.Equal(h["SheetCode"].ToString(), Get<Control>(g, "txt_SheetCode").Text);
            Assert.Equal("广州华服制衣厂", Get<Control>(g, "txt_RelName").Text);
            Assert.Equal(2, Detail(g).Count);
            Shut(g);

            // 表身读取失败时显示讯息
            X("alter function Search_40030(integer) rename to Search_40030_off");
            try
            {
                // Modal lets the expected message box be shown and closed without blocking the
                // test.
                Modal(() => g = Reopen(id));
            }
            finally
            {
                // The rename is undone in finally, so a failing Reopen cannot leave the function
                // missing for later tests on the shared database.
                X("alter function Search_40030_off(integer) rename to Search_40030");
            }
            // The failed read must produce exactly one message.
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
            // The sheet code button handler is called directly with null sender and arguments. No
            // answers the save prompt for the blank new sheet before the sheet list opens.
            Modal(() => Call(f, "SheetCode_ButtonClick", null, null), Press(DialogResult.No));
            ClientUtility.SheetListForm list = Application.OpenForms.OfType<ClientUtility.SheetListForm>().Last();
            // The list form opened from sheet type 40030 is named SheetList40031.
            Assert.Equal("SheetList40031", list.Name);
            // Choosing two sheets loads the first and keeps the second for Next. Pump lets the
            // form process the load before the header is read.
            list.ChooseSheets(a, b);
            Pump();
            Assert.Equal(a, Convert.ToInt32(Head(f)["SheetID"]));
            Assert.Equal(1, Detail(f).Count);
            // Next and Previous move through the chosen sheets in the order given: a, then b, then
            // back to a.
            Tool(f, "Next");
            Assert.Equal(b, Convert.ToInt32(Head(f)["SheetID"]));
            Assert.Equal(2, Detail(f).Count);
            Tool(f, "Previous");
            Assert.Equal(a, Convert.ToInt32(Head(f)["SheetID"]));
            Shut(f);
        }

        [Fact]
        public void Job03_RefreshRereadsTheSheetAndStartsANewOne()
        {
            int id;
            Form f = Create(out id, "a100-01-l", 1);
            // The remark is changed behind the form's back, so only a real re-read from the
            // database shows the new value.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyApplySheet set Remark='另改' where SheetID=" + id);
            Tool(f, "Search");
            Assert.Equal("另改", Head(f)["Remark"]);
            Assert.Equal(1, Detail(f).Count);

            // An edit left in the header is saved by Refresh before the form starts a new sheet
            // with SheetID -1 and one empty line.
            Head(f)["Remark"] = "刷新前";
            Tool(f, "Refresh");
            Assert.Equal("刷新前", One("select Remark from SYSAFEN_BuyApplySheet where SheetID=" + id));
            Assert.Equal(-1, Convert.ToInt32(Head(f)["SheetID"]));
            Assert.Equal(1, Detail(f).Count);
            Shut(f);
        }

        [Fact]
        public void Job04_PostSetsStatusOne()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            // Posting sets status 1, stamps AccDate and AuditorID, logs event 2, and swaps which
            // of the post and undo buttons is enabled.
            Click(f, "btn_OK");
            Assert.Equal(1, Status(id));
            Assert.NotEqual(DBNull.Value, One("select AccDate from SYSAFEN_BuyApplySheet where SheetID=" + id));
            Assert.Equal(1, Convert.ToInt32(One("select AuditorID from SYSAFEN_BuyApplySheet where SheetID=" + id)));
            Assert.True(HasEvent(id, 2));
            Assert.Equal(1, Convert.ToInt32(Head(f)["StatusID"]));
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
            // Undoing the post returns the status to 0 and logs event 3.
            Click(f, "btn_UndoOK");
            Assert.Equal(0, Status(id));
            Assert.True(HasEvent(id, 3));
            Assert.Equal(0, Convert.ToInt32(Head(f)["StatusID"]));
            Shut(f);
        }

        [Fact]
        public void Job06And07_CancelAndUndoCancel()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            // Cancel sets status 2 with event 4. Undo cancel returns it to 0 with event 5.
            Click(f, "btn_Cancel");
            Assert.Equal(2, Status(id));
            Assert.True(HasEvent(id, 4));
            Click(f, "btn_UndoCancel");
            Assert.Equal(0, Status(id));
            Assert.True(HasEvent(id, 5));
            Shut(f);
        }

        [Fact]
        public void Job08_PrintWritesReportAndCountsPrints()
        {
            int id;
            Form f = Create(out id, "b200-02-m", 7);
            // The print prompt is a DevReport.MessageBoxForm, answered with Print. The report stub
            // records the file it last wrote, which is read below.
            Tool(f, "Print", m => { ((DevReport.MessageBoxForm)m).Choose(DevReport.MyDialogResult.Print); return true; });
            // One print raises PrintCount to 1.
            Assert.Equal(1, Convert.ToInt32(One("select PrintCount from SYSAFEN_BuyApplySheet where SheetID=" + id)));
            string text = File.ReadAllText(ReportStub.TextReport.LastFile);
            Assert.Contains(Head(f)["SheetCode"].ToString(), text);
            Assert.Contains("B200-02-M", text);
            Shut(f);
        }

        [Fact]
        public void Job10_LinesFromGoodsSearch()
        {
            Form f = Open();
            Click(f, "btn_SendFromGoods", s =>
            {
                // In the goods search dialog, the keyword B200-02 is searched, every result is
                // selected, and OK is pressed.
                s.Controls.Find("txt_Key", true).Single().Text = "B200-02";
                Push(s, "btn_Search");
                Push(s, "btn_SelectAll");
                Push(s, "btn_OK");
                return true;
            });
            // Exactly four lines result, so the empty line the form opens with does not stay as a
            // separate row.
            DataRowView[] lines = Detail(f).Cast<DataRowView>().ToArray();
            Assert.Equal(new[] { "B200-02-S", "B200-02-M", "B200-02-L", "B200-02-XL" }, lines.Select(l => l["GCodeCode"].ToString()));
            // Each added line takes the user's default warehouse and is numbered 1 to 4 in result
            // order.
            Assert.All(lines, l => Assert.Equal(Convert.ToInt32(User.StorageID), Convert.ToInt32(l["StoID"])));
            // 没有进货价时单价取 FlatPrice:与商品编码选择相同,为成本价
            Assert.All(lines, l => Assert.Equal(75m, l["FlatPrice"]));
            Assert.Equal(new[] { 1, 2, 3, 4 }, lines.Select(l => Convert.ToInt32(l["ShowOrder"])));
            Shut(f);
        }

        [Fact]
        public void Job11_LinesFromWarehouseStock()
        {
            Form f = Open();
            Click(f, "btn_SendFromSto", s =>
            {
                // Stock is listed for warehouse 1 and filtered by style A100-02.
                s.Controls.Find("txt_Key", true).Single().Text = "A100-02";
                ((ComboBox)s.Controls.Find("cbo_Storage", true).Single()).SelectedValue = 1;
                Push(s, "btn_SelectAll");
                Push(s, "btn_OK");
                return true;
            });
            DataRowView[] lines = Detail(f).Cast<DataRowView>().ToArray();
            Assert.Equal(new[] { "A100-02-S", "A100-02-M", "A100-02-L", "A100-02-XL" }, lines.Select(l => l["GCodeCode"].ToString()));
            // Lines taken from stock come in with quantity 0 and FlatPrice 45 for every size.
            Assert.All(lines, l => Assert.Equal(0m, Convert.ToDecimal(l["Quantity"])));
            Assert.All(lines, l => Assert.Equal(45m, l["FlatPrice"]));
            Shut(f);
        }

        [Fact]
        public void Job12_LinesFromExcelFile()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_SendFromCase");
            Form imp = fx.Main.MdiChildren.OfType<P001.M070.F001>().Last();
            DataTable t = new DataTable();
            foreach (string c in new[] { "GoodsCode", "SizeName", "Quantity", "StoName" })
                t.Columns.Add(c);
            t.Rows.Add("B200-01", "XL", "6", "门店仓");
            t.Rows.Add("B200-02", "S", "2", "门店仓");
            // The private importTable field is set by reflection, so btn_Import reads this table
            // instead of a file.
            typeof(P001.M070.F001).GetField("importTable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(imp, t);
            // On success the import form shows its message and disposes itself. The lines land in
            // the database without a separate save, since Lines reads the stored rows.
            Click(imp, "btn_Import");
            Assert.Contains("导入成功", Messages);
            Assert.True(imp.IsDisposed);
            DataTable lines = Lines(id);
            // The existing line keeps first place, and the two imported lines follow in file
            // order.
            Assert.Equal(new[] { "A100-01-S", "B200-01-XL", "B200-02-S" }, lines.Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()));
            // The StoName given in the import resolves to StoID 2 on the imported line.
            Assert.Equal(2, Convert.ToInt32(lines.Rows[2]["StoID"]));
            // 导入的行与输入的一样:没有进货价时取成本价
            Assert.Equal(new object[] { 75m, 75m }, new[] { lines.Rows[2]["Price"], lines.Rows[2]["FlatPrice"] });
            Assert.Equal(3, Detail(f).Count);
            Shut(f);
        }

        [Fact]
        public void Job13_BatchImportMakesOneSheetPerSupplier()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_Batch");
            Form imp = fx.Main.MdiChildren.OfType<P001.M130.F001>().Last();
            DataTable t = new DataTable();
            // Each row names its own supplier. The rows are grouped into one new sheet per
            // supplier code: one row for G001, two for G002.
            foreach (string c in new[] { "款号", "尺码", "数量", "折扣", "合同月", "供应商编码", "备注", "你方参考", "我方参考", "净价格", "类型" })
                t.Columns.Add(c);
            t.Rows.Add("A100-01", "S", "1", "100", "", "G001", "批量M030", "", "", "", "XH");
            t.Rows.Add("A100-01", "M", "2", "90", "202601", "G002", "批量M030", "", "", "30", "QH");
            t.Rows.Add("A100-02", "M", "3", "100", "202601", "G002", "批量M030", "", "", "", "QH");
            typeof(P001.M130.F001).GetField("importTable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(imp, t);
            Click(imp, "btn_Import");
            Assert.Contains("导入成功", Messages);
            // The form's header table ends with exactly the two imported sheets. The sheet created
            // first is no longer among its rows.
            DataTable main = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyApplySheet"];
            Assert.Equal(2, main.Rows.Count);
            DataTable db = Q("select h.SheetID, h.RelID, h.MonthID, h.Quantity, (select count(*) from SYSAFEN_BuyApplyDetail d where d.SheetID=h.SheetID) n from SYSAFEN_BuyApplySheet h where h.SheetID in ("
                + string.Join(",", main.Rows.Cast<DataRow>().Select(r => r["SheetID"].ToString())) + ") order by h.RelID");
            Assert.Equal(new[] { 1, 2 }, db.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["RelID"])));
            Assert.Equal(new[] { 1, 2 }, db.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["n"])));
            // The G002 sheet sums its two lines, 2 + 3 = 5. It also carries the contract month row
            // as MonthID 1.
            Assert.Equal(5m, Convert.ToDecimal(db.Rows[1]["Quantity"]));
            Assert.Equal(1, Convert.ToInt32(db.Rows[1]["MonthID"]));
            Shut(f);
        }

        [Fact]
        public void Job14_CopyPostedReceiptThroughF003()
        {
            string code;
            // A receipt with two lines in warehouse 3, quantities 5 and 3 at price 80, so the
            // copied request totals 8.
            int rid = Receipt(out code, 13, 3, 5, 80, 14, 3, 3, 80);
            Form f = Open();
            P040.M030.F003 f3 = OpenCopy(f);
            FindAndTick(f3, code);
            Assert.Equal(2, Get<BindingSource>(f3, "bsDetail").Count);
            // Copying shows a success message and closes F003.
            Click(f3, "btn_Copy");
            Assert.Contains("单据复制成功", Messages);
            Assert.True(f3.IsDisposed);

            // The new request is found as the largest SheetID among detail rows that point back to
            // this receipt.
            int id = Convert.ToInt32(One("select max(SheetID) from SYSAFEN_BuyApplyDetail where RefSheetID=" + rid));
            DataRow h = Q("select * from SYSAFEN_BuyApplySheet where SheetID=" + id).Rows[0];
            // The supplier is taken from the receipt (RelID 2), not from the blank form.
            Assert.Equal(2, Convert.ToInt32(h["RelID"]));
            Assert.Equal(8m, Convert.ToDecimal(h["Quantity"]));
            DataTable lines = Lines(id);
            // Detail IDs restart at 1, and each line records the receipt line it came from, plus
            // the receipt's type 40020 and code.
            Assert.Equal(new[] { 1, 2 }, lines.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["DetailID"])));
            Assert.Equal(new[] { 1, 2 }, lines.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["RefDetailID"])));
            Assert.All(lines.Rows.Cast<DataRow>(), r =>
            {
                Assert.Equal(40020, Convert.ToInt32(r["RefSheetTypeID"]));
                Assert.Equal(code, r["RefSheetCode"]);
                // The receipt line's discount of 90 is carried over unchanged.
                Assert.Equal(90m, Convert.ToDecimal(r["Discount"]));
            });
            // 引用单据编号栏显示来源入库单的编号
            DataRow copied = Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyApplyDetail"].Select("SheetID=" + id)[0];
            // The grid column colSheetCode is bound to a field that holds the receipt's code.
            Assert.Equal(code, copied[Get<GridColumn>(f, "colSheetCode").FieldName]);
            Shut(f);
        }

        [Fact]
        public void Job15_CompletePostedSheet()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_OK");
            // Completing a posted sheet shows a success message, sets status 3, and sets
            // IsComplete.
            Click(f, "btn_IsComplete");
            Assert.Contains("操作成功！", Messages);
            Assert.Equal(3, Status(id));
            Assert.True((bool)One("select IsComplete from SYSAFEN_BuyApplySheet where SheetID=" + id));
            Shut(f);
        }

        [Fact]
        public void Job16_DeleteZeroLines()
        {
            int id;
            // The middle line has quantity 0. Deleting zero lines removes only that one, and the
            // removal reaches the database on the next save.
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 0, "a100-01-l", 2);
            Click(f, "btn_DeleteZero");
            Assert.Equal(2, Detail(f).Count);
            Tool(f, "Save");
            Assert.Equal(new[] { "A100-01-S", "A100-01-L" }, Lines(id).Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()));
            Shut(f);
        }

        [Fact]
        public void Job17_ResetWarehouseOfAllLines()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 2);
            // The storage dialog's grid is focused on the row whose StoCode is S02. OK then
            // applies that warehouse (StoID 2) to every line.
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
        public void Job18_SizeViewAddsAndSavesQuantities()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2);
            Click(f, "btn_SizeView", d =>
            {
                // Setting S1 to 5 in row 0 of the size matrix adds an A100-01-M line with quantity
                // 5. Saving the matrix writes it to the database, since no form Save follows.
                DataTable m = Get<DataTable>(d, "matrix");
                m.Rows[0]["S1"] = 5m;
                Push(d, "btn_Save");
                return true;
            });
            DataTable lines = Lines(id);
            Assert.Equal(new[] { "A100-01-S", "A100-01-M" }, lines.Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()));
            Assert.Equal(5m, Convert.ToDecimal(lines.Rows[1]["Quantity"]));
            Shut(f);
        }

        [Fact]
        public void Job19_DiscountForAllLines()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2, "a100-01-m", 1);
            Click(f, "btn_Discount", d =>
            {
                // A discount of 80 entered once is applied to every line.
                d.Controls.Find("txt_Discount", true).Single().Text = "80";
                Push(d, "btn_OK");
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(new[] { 80m, 80m }, Lines(id).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Discount"])));
            Shut(f);
        }

        [Fact]
        public void Job20_RenumberByStyle()
        {
            int id;
            Form f = Create(out id, "b200-01-s", 1, "a100-01-s", 1);
            Click(f, "btn_ResetNO", d =>
            {
                CheckedListBox c = (CheckedListBox)d.Controls.Find("clb_Fields", true).Single();
                // The "款号" field is checked by its position in the list. Renumbering by it puts
                // A100-01-S before B200-01-S.
                c.SetItemChecked(c.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf("款号"), true);
                Push(d, "btn_OK");
                return true;
            });
            Tool(f, "Save");
            Assert.Equal(new[] { "A100-01-S", "B200-01-S" }, Lines(id).Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()));
            Shut(f);
        }

        [Fact]
        public void Job21_ClearLinesIsSaved()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 2);
            // Clear empties the grid and also deletes the stored lines with no Save in between.
            Click(f, "btn_Clear");
            Assert.Equal(0, Detail(f).Count);
            Assert.Equal(0, Lines(id).Rows.Count);
            Shut(f);
        }

        [Fact]
        public void Job22_EventLogListsTheSheetsEvents()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 1);
            Click(f, "btn_OK");
            Click(f, "btn_ViewEvent");
            Form ev = fx.Main.MdiChildren.OfType<P001.M050.F001>().Last();
            DataTable t = (DataTable)Get<DataGridView>(ev, "gv_Event").DataSource;
            // The event log form is bound to a DataTable whose distinct event types after save and
            // post are exactly 0, 1 and 2.
            Assert.Equal(new[] { 0, 1, 2 }, t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["EventTypeID"])).Distinct().OrderBy(x => x));
            Shut(ev);
            Shut(f);
        }

        [Fact]
        public void Job23_ErrorReviewOfFailedPosting()
        {
            int id;
            Shut(Create(out id, "a100-01-s", 1));
            // StatusID is forced to 6 in the database before reopening, so that the error review
            // button has a sheet to act on.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyApplySheet set StatusID=6 where SheetID=" + id);
            Form f = Reopen(id);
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
        public void Job24_TrackingShowsTheReceiptCopiedFrom()
        {
            string code;
            // One receipt line is copied and the request saved. Reopening it by ID makes tracking
            // start from the stored sheet.
            int rid = Receipt(out code, 15, 3, 2, 80);
            Form f = Open();
            P040.M030.F003 f3 = OpenCopy(f);
            FindAndTick(f3, code);
            Click(f3, "btn_Copy");
            int id = Convert.ToInt32(One("select max(SheetID) from SYSAFEN_BuyApplyDetail where RefSheetID=" + rid));
            Shut(f);
            Form g = Reopen(id);
            Click(g, "btn_Tracking");
            // The tracking form's grid lists the source receipt's code among its rows.
            Form tr = fx.Main.MdiChildren.OfType<P001.M150.F001>().Last();
            DataTable t = (DataTable)Get<DataGridView>(tr, "gv_Track").DataSource;
            Assert.Contains(t.Rows.Cast<DataRow>(), r => r["SheetCode"].ToString() == code);
            Shut(tr);
            Shut(g);
        }

        [Fact]
        public void Job25_RefreshAvailableQuantityHighlightsShortLines()
        {
            Form f = Open();
            Pick(f, "pceb_RelName", "G001");
            Pick(f, "pceb_SaleTypeName", "XH");
            // The first line is placed in warehouse 3 by setting StoID, StoName and StoCode
            // together, as the other tests also do.
            DataRowView l = Line(f, "b200-02-xl", 3);
            l["StoID"] = 3;
            l["StoName"] = "物流仓";
            l["StoCode"] = "S03";
            Line(f, "a100-02-l", 1);
            Tool(f, "Save");
            Click(f, "btnRefUseQuantity");
            DataRowView[] lines = Detail(f).Cast<DataRowView>().ToArray();
            // Refreshing the available quantity gives 0 for the line in warehouse 3 and a positive
            // amount for the other.
            Assert.Equal(0m, Convert.ToDecimal(lines[0]["UseQuantity"]));
            Assert.True(Convert.ToDecimal(lines[1]["UseQuantity"]) > 0);
            // The refresh itself leaves the data set without pending changes.
            Assert.False(Get<DataSet>(f, "ds").HasChanges());
            // 未保存的修改在刷新后照样保存
            lines[1].Row["Quantity"] = 6;
            Click(f, "btnRefUseQuantity");
            Tool(f, "Save");
            Assert.Equal(6m, Convert.ToDecimal(One("select Quantity from SYSAFEN_BuyApplyDetail where GCodeID=" + lines[1]["GCodeID"] + " and SheetID=" + Head(f)["SheetID"])));
            GridView gv = Get<GridView>(f, "gv_Detail");
            GridColumn col = Get<GridColumn>(f, "colUseQuantity");
            // Custom draw is raised for row handles 0 and 1 on colUseQuantity. Only the line with
            // no available quantity gets a yellow background.
            Color[] colors = new[] { 0, 1 }.Select(i =>
            {
                var e = new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs(i, col, new DevExpress.Utils.AppearanceObject());
                Call(gv, "RaiseCustomDrawCell", e);
                return e.Appearance.BackColor;
            }).ToArray();
            Assert.Equal(Color.Yellow, colors[0]);
            Assert.NotEqual(Color.Yellow, colors[1]);
            Shut(f);
        }

        [Fact]
        public void Job27_ClearGridStyleRestoresColumns()
        {
            Form f = Open();
            GridColumn col = Get<GridColumn>(f, "colGoodsName");
            // The column is hidden and widened by 40. Clearing the grid style must bring back both
            // its visibility and its first width.
            int width = col.Width;
            col.Visible = false;
            col.Width = width + 40;
            Click(f, "btn_ClearStyle");
            Assert.True(col.Visible);
            Assert.Equal(width, col.Width);
            Shut(f);
        }

        [Fact]
        public void Job28_ExportLinesToExcel()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 2, "b200-01-m", 3);
            // The export target is a CSV file in the temp folder, named after the sheet ID, and
            // deleted after the checks.
            string file = Path.Combine(Path.GetTempPath(), "m030_export_" + id + ".csv");
            Modal(() => Get<ToolStripMenuItem>(f, "导出ExcelToolStripMenuItem").PerformClick(), d =>
            {
                // The file dialog's controls are gathered two levels deep. The file name goes into
                // the plain editable ComboBox, and the first visible button that is neither cancel
                // nor help is clicked.
                Control[] all = d.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                all.OfType<Button>().First(b => b.Visible && !b.Text.Contains("Cancel") && !b.Text.Contains("取消") && !b.Text.Contains("Help") && !b.Text.Contains("帮助")).PerformClick();
                return true;
            });
            string[] text = File.ReadAllLines(file);
            Assert.StartsWith("序号,条码,款号", text[0]);
            // The file holds a header row plus one row per line, so 2 lines give 3 text lines.
            Assert.Equal(3, text.Length);
            Assert.Contains("A100-01-S", text[1]);
            File.Delete(file);
            Shut(f);
        }

        #endregion

        #region 规则

        [Fact]
        public void Rule_DuplicateGoodsAreMergedOnSave()
        {
            int id;
            Form f = Create(out id, "a100-01-s", 3, "a100-01-m", 1, "a100-01-s", 5);
            Assert.Contains(Messages, m => m.StartsWith("序号为1、3、的商品重复"));
            DataTable lines = Lines(id);
            Assert.Equal(new[] { "A100-01-S", "A100-01-M" }, lines.Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()));
            Assert.Equal(8m, Convert.ToDecimal(lines.Rows[0]["Quantity"]));
            // 删除已存的行,再输入同仓库与另一仓库的同款:删除照样写入,只合并同仓库的行
            Detail(f).Cast<DataRowView>().Single(v => v["GCodeCode"].ToString() == "A100-01-M").Row.Delete();
            // The quantity 2 added in warehouse 1 merges into the stored 8. The quantity 4 in
            // warehouse 3 stays a separate line, giving "1:10" and "3:4".
            Line(f, "a100-01-s", 2);
            DataRowView other = Line(f, "a100-01-s", 4);
            other["StoID"] = 3;
            other["StoName"] = "物流仓";
            other["StoCode"] = "S03";
            Tool(f, "Save");
            Assert.Equal(new[] { "1:10", "3:4" }, Lines(id).Rows.Cast<DataRow>().Select(r => r["StoID"] + ":" + Convert.ToDecimal(r["Quantity"]).ToString("0")));
            Shut(f);
        }

        [Fact]
        public void Rule_ContractMonthRequiredForForwardSaleType()
        {
            Form f = Open();
            Pick(f, "pceb_RelName", "G001");
            // The QH sale type needs a contract month. Without one the save is refused and the
            // sheet keeps SheetID -1.
            Pick(f, "pceb_SaleTypeName", "QH");
            Line(f, "a100-01-s", 1);
            Tool(f, "Save");
            Assert.Contains("合同月不能为空！", Messages);
            Assert.Equal(-1, Convert.ToInt32(Head(f)["SheetID"]));
            Pick(f, "pceb_MonthName", "202601");
            // Once the month is picked, the save goes through after OK answers the dialog it
            // raises.
            Tool(f, "Save", Press(DialogResult.OK));
            Assert.True(Convert.ToInt32(Head(f)["SheetID"]) > 0);
            Shut(f);
        }

        [Fact]
        public void Rule_PostingRefusesIncompleteSheets()
        {
            int id;
            // A line with quantity 0 can be saved but blocks posting. The message names sequence
            // number 2, and the status stays 0.
            Form f = Create(out id, "a100-01-s", 1, "a100-01-m", 0);
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            Assert.Equal(0, Status(id));
            Shut(f);

            Form g = Open();
            Line(g, "a100-01-s", 1);
            // A new sheet without a sale type is refused first. After the sale type is set, it is
            // refused for the missing supplier, so the checks run in that order.
            Click(g, "btn_OK");
            Assert.Contains("销售类型不能为空", Messages);
            Assert.Equal(0, Convert.ToInt32(Head(g)["StatusID"]));
            Pick(g, "pceb_SaleTypeName", "XH");
            Click(g, "btn_OK");
            Assert.Contains("供应商不能为空", Messages);
            Shut(g);
        }

        [Fact]
        public void Rule_TypedGoodsTakeTheLastReceiptPriceOfItsStorage()
        {
            string code;
            Receipt(out code, 16, 3, 1, 77);
            // Dating the receipt far ahead makes it the latest receipt for its goods in warehouse
            // 3.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyReceiveSheet set AccDate='2099-01-01' where SheetCode='" + code + "'");
            Form f = Open();
            DataRowView l = (DataRowView)Detail(f).Current;
            // Typing the code while in warehouse 2, which has no receipt, gives price 75 and
            // discount 100.
            l["StoID"] = 2;
            l["StoName"] = "门店仓";
            l["StoCode"] = "S02";
            l["GCodeCode"] = "b200-02-xl";
            Assert.Equal(75m, Convert.ToDecimal(l["Price"]));
            Assert.Equal(100m, Convert.ToDecimal(l["Discount"]));
            // Switching the line to warehouse 3 re-prices it from that receipt: price 77 and its
            // discount of 90.
            l["StoID"] = 3;
            l["StoName"] = "物流仓";
            l["StoCode"] = "S03";
            Assert.Equal(77m, Convert.ToDecimal(l["Price"]));
            Assert.Equal(90m, Convert.ToDecimal(l["Discount"]));
            Shut(f);
        }

        [Fact]
        public void Rule_EnterMovesThroughCodeQuantityDiscountStorageThenAddsALine()
        {
            Form f = Open();
            GridView gv = Get<GridView>(f, "gv_Detail");
            // The detail view must hold focus for FormKeyDown to treat Return as grid navigation.
            // Pump lets the focus change take effect first.
            gv.Focus();
            Pump();
            Assert.True(gv.IsFocusedView);
            gv.FocusedColumn = gv.Columns["GCodeCode"];
            string[] seen = new string[4];
            for (int i = 0; i < 4; i++)
            {
                // Starting on GCodeCode, each Return moves to Quantity, then Discount, then
                // StoCode. The fourth adds a line and lands on GCodeCode of row handle 1.
                Call(f, "FormKeyDown", gv, new KeyEventArgs(Keys.Return));
                seen[i] = gv.FocusedColumn.FieldName;
            }
            Assert.Equal(new[] { "Quantity", "Discount", "StoCode", "GCodeCode" }, seen);
            Assert.Equal(2, Detail(f).Count);
            Assert.Equal(1, gv.FocusedRowHandle);
            Shut(f);
        }

        [Fact]
        public void Rule_CopyingAReferencedReceiptAsksAgain()
        {
            string code;
            int rid = Receipt(out code, 12, 3, 4, 50);
            // Marking the receipt lines as already referenced makes Copy ask a second question
            // after the usual confirmation.
            Da.ExecuteSQL(User.HostName, "update SYSAFEN_BuyReceiveDetail set RefCount=1, RefQuantity=4 where SheetID=" + rid);
            Form f = Open();
            P040.M030.F003 f3 = OpenCopy(f);
            FindAndTick(f3, code);
            // OK answers the first prompt and Cancel the second. Nothing is copied, and F003 stays
            // open until its own Cancel closes it.
            Click(f3, "btn_Copy", Press(DialogResult.OK), Press(DialogResult.Cancel));
            Assert.Equal(new[] { "您确定复制单据吗?", "该单据已经复制过,要再次复制吗?" }, Messages);
            Assert.False(f3.IsDisposed);
            Assert.Equal(0, Convert.ToInt32(One("select count(*) from SYSAFEN_BuyApplyDetail where RefSheetID=" + rid)));
            Click(f3, "btn_Cancel");
            Assert.True(f3.IsDisposed);
            Shut(f);
        }

        [Fact]
        public void Rule_CopyDialogShowsTheReceiptsLines()
        {
            string code;
            Receipt(out code, 13, 3, 5, 80);
            Form f = Open();
            P040.M030.F003 f3 = OpenCopy(f);
            Get<Control>(f3, "txtSheetID").Text = code;
            Tool(f3, "Search");
            // The detail grid is read through its inner DataGridView. Its first row shows the
            // receipt line's code and quantity after the search.
            DataGridViewRow row = Get<DevExpress.XtraGrid.GridControl>(f3, "gc_Detail").InnerGrid.Rows[0];
            // 开窗时明细为空,查询后表格显示所选入库单各行的编码与数量
            Assert.Equal("B200-02-S 5", row.Cells["colGCodeCode"].FormattedValue + " " + row.Cells["gridColumn1"].FormattedValue);
            Click(f3, "btn_Cancel");
            Shut(f);
        }

        [Fact]
        public void Rule_CopyTakesOnlyTheTickedLine()
        {
            string code;
            int rid = Receipt(out code, 9, 3, 1, 60, 10, 3, 2, 60);
            Form f = Open();
            P040.M030.F003 f3 = OpenCopy(f);
            Get<Control>(f3, "txtSheetID").Text = code;
            Tool(f3, "Search");
            GridView lines = Get<GridView>(f3, "gv_Detail");
            Assert.Equal(2, lines.RowCount);
            // Only the second receipt line is ticked, so the copy writes one request line
            // referencing DetailID 2.
            lines.FocusedRowHandle = 1;
            Call(Get<Control>(f3, "gc_Detail"), "ToggleCheck", 1, Get<GridColumn>(f3, "colIsSelect"));
            Click(f3, "btn_Copy");
            Assert.Contains("单据复制成功", Messages);
            DataTable copied = Q("select RefDetailID, Quantity from SYSAFEN_BuyApplyDetail where RefSheetID=" + rid);
            Assert.Equal(1, copied.Rows.Count);
            Assert.Equal(2, Convert.ToInt32(copied.Rows[0]["RefDetailID"]));
            Shut(f);
        }

        #endregion
    }
}
