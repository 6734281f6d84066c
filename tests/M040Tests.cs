/*
 * xUnit tests for the purchase-return forms 40040, 40142 and 40140 and the dialogs they open, run
 * against the live database of the shared "Server" fixture. The helpers seed rows with raw SQL,
 * type lines into each form's DataSet or BindingSource, and press toolbar or form buttons through
 * the FormDriver helpers. Each test then checks both the form's in-memory state and the rows
 * written to the database. The tests depend on seeded goods IDs, warehouse codes and suppliers.
 * Tests that switch a SYS_Option value or rename a database function restore it in a finally
 * block, so later tests in the collection start from the defaults.
 */
using System;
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
    ///<summary>M040 采购退货单(40040 F001、F003 复制申请单、40142 F011、40140 F101)</summary>
    [Collection("Server")]
    public class M040Tests
    {
        /// <summary>
        /// Shared server fixture. It is passed to OpenFromMenu, and its Main window is the MDI
        /// parent searched for child forms. xUnit gives every class in the "Server" collection the
        /// same instance and does not run them in parallel, so each test sees the database changes
        /// made by earlier tests.
        /// </summary>
        readonly ServerFixture fx;

        public M040Tests(ServerFixture fx)
        {
            this.fx = fx;
        }

        #region 辅助

        /// <summary>
        /// Returns the first cell of the first row; a query with no rows makes Rows[0] throw.
        /// TopOne, TopN and TopX all work on the database from ClientUtility.DBHelper.GetTopIDb(),
        /// not on the one used by One, Q and X. The BDT_MessageBox and BDT_SaleReturnSizeSheet
        /// checks go through them.
        /// </summary>
        static object TopOne(string sql)
        {
            return TopQ(sql).Rows[0][0];
        }

        static int TopN(string sql)
        {
            return Convert.ToInt32(TopOne(sql));
        }

        /// <summary>
        /// Runs a statement on the GetTopIDb database and discards any result.
        /// </summary>
        static void TopX(string sql)
        {
            ClientUtility.DBHelper.GetTopIDb().ExecuteSql(sql);
        }

        ///<summary>给仓库的商品加库存(退货过帐要有足够库存)</summary>
        static void AddStock(int stoID, int gcodeID, decimal qty)
        {
            // Inserts a zero-balance row only when none exists for this warehouse and goods code,
            // so the update below always has exactly one row to add to. Repeated calls accumulate:
            // calling AddStock(1, 9, 6) twice on a missing row leaves BalQuantity at 12.
            X("insert into BST_GoodsStock (StoID, GCodeID, BalQuantity) select " + stoID + ", " + gcodeID + ", 0 where not exists (select 1 from BST_GoodsStock where StoID=" + stoID + " and GCodeID=" + gcodeID + ")");
            X("update BST_GoodsStock set BalQuantity=BalQuantity+" + qty + " where StoID=" + stoID + " and GCodeID=" + gcodeID);
        }

        /// <summary>
        /// Same as TopN, but it reads through One instead of the GetTopIDb connection.
        /// </summary>
        static int N(string sql)
        {
            return Convert.ToInt32(One(sql));
        }

        /// <summary>
        /// Line table of the form's "ds" DataSet. Callers filter it by SheetID instead of assuming
        /// it holds only the open sheet's lines.
        /// </summary>
        static DataTable Lines(Form f)
        {
            return Get<DataSet>(f, "ds").Tables["SYSAFEN_BuyReturnDetail"];
        }

        /// <summary>
        /// Header StatusID of a saved return. In these tests it is 0 before posting, 1 after
        /// posting and 2 after cancelling.
        /// </summary>
        static int Status(int sheetID)
        {
            return Convert.ToInt32(One("select StatusID from SYSAFEN_BuyReturnSheet where SheetID=" + sheetID));
        }

        ///<summary>在表身最后一行输入商品编码与数量(没有空行时先按工具栏"新增")</summary>
        static DataRow TypeLine(Form f, string code, decimal qty)
        {
            // The current header's SheetID selects this sheet's lines.
            DataRowView h = Head(f);
            // The last line by ShowOrder is reused only while its GCodeCode is empty. Otherwise
            // the toolbar Add creates a new line, which is then taken as the last by ShowOrder.
            DataRow row = Lines(f).Select("SheetID=" + h["SheetID"], "ShowOrder").LastOrDefault();
            if (row == null || row["GCodeCode"].ToString() != "")
            {
                Tool(f, "Add");
                row = Lines(f).Select("SheetID=" + h["SheetID"], "ShowOrder").Last();
            }
            // The code is set before the quantity. The price test shows that setting the code
            // fills Price, Discount and BalCostPrice on the row.
            row["GCodeCode"] = code;
            row["Quantity"] = qty;
            return row;
        }

        ///<summary>从菜单打开40040,填供应商与现货,输入各行(编码,数量),按工具栏保存,返回单据ID</summary>
        int NewReturn(out Form f, params object[] lines)
        {
            // The header is filled directly in the bound row with supplier ID 1 (code G001) and
            // sale type ID 2 (code XH), so no picker dialog is opened.
            f = OpenFromMenu(fx, "40040");
            DataRowView h = Head(f);
            h["RelID"] = 1;
            h["RelCode"] = "G001";
            h["RelName"] = "广州华服制衣厂";
            h["SaleTypeID"] = 2;
            h["SaleTypeCode"] = "XH";
            h["SaleTypeName"] = "现货";
            // Arguments alternate between code and quantity, and an odd count makes lines[i + 1]
            // run past the end. For example, ("A100-01-S", 3, "A100-01-M", 2) types two lines.
            for (int i = 0; i < lines.Length; i += 2)
                TypeLine(f, (string)lines[i], Convert.ToDecimal(lines[i + 1]));
            Tool(f, "Save");
            // The SheetID is read back after Save. Tests treat a positive value as saved, while a
            // blank new sheet shows -1.
            return Convert.ToInt32(Head(f)["SheetID"]);
        }

        ///<summary>应答:在文件对话框中填入文件名并确定</summary>
        static Func<Form, bool> FileAnswer(string path)
        {
            // The counter is captured by this one handler and never reset, so each FileAnswer call
            // serves a single dialog.
            int ticks = 0;
            // The handler returns false on its first 19 calls and acts only on the 20th.
            return d =>
            {
                // Mono的文件对话框先在另一线程读取目录,太早关闭时该线程出错;等一会儿再关
                if (++ticks < 20)
                    return false;
                // Walks from the dialog form's own type up through its base types. It takes the
                // first instance field whose value is a FileDialog; DeclaredOnly makes each level
                // look only at the fields it declares itself. This needs the dialog form to hold
                // its FileDialog in a field; otherwise owner stays null and the reflection below
                // cannot read from it.
                FileDialog owner = null;
                for (Type t = d.GetType(); owner == null && t != null; t = t.BaseType)
                    owner = t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly).Select(x => x.GetValue(d)).OfType<FileDialog>().FirstOrDefault();
                // fileNameComboBox and openSaveButton are private fields of FileDialog. Writing
                // the path into the name box and clicking the button accepts the file the way a
                // user would.
                const BindingFlags fl = BindingFlags.Instance | BindingFlags.NonPublic;
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", fl).GetValue(owner)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", fl).GetValue(owner)).PerformClick();
                // True reports the dialog as answered.
                return true;
            };
        }

        ///<summary>建立一张今天已过帐的退货申请单(供应商G002),各行(GCodeID,数量);返回ID与编号</summary>
        static int PostedApply(out string code, params int[] lines)
        {
            // The serial number's string form is split at commas. Part 0 becomes the SheetID and
            // part 1 the SheetCode returned through code.
            string[] no = User.RemotingFactory.CreatePDataAccess().GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), "SYSAFEN_BuyApplySheet").ToString().Split(',');
            code = no[1];
            // Header with StatusID 1, supplier RelID 2, sale type 2 and MonthID -1, dated by the
            // database's current date. The copy test later expects RelID 2 on the copied return.
            X("insert into SYSAFEN_BuyApplySheet (SheetID, SheetCode, SheetDate, AccDate, PeriodDate, MakerID, AuditorID, SheetLocID, StatusID, SaleTypeID, MonthID, RelID, SheetPropertyID, Remark, Quantity, Amount)"
                + " values (" + no[0] + ", '" + code + "', current_date, localtimestamp, current_date, 1, 1, " + User.LocationID + ", 1, 2, -1, 2, 1, 'M040', 0, 0)");
            // Each (GCodeID, quantity) pair becomes one line at warehouse 1 with price 60, cost 45
            // and discount 90, with DetailID and ShowOrder set to i/2+1. For example, (13, 2, 14,
            // 3) gives detail 1 = GCodeID 13 × 2 and detail 2 = GCodeID 14 × 3.
            for (int i = 0; i < lines.Length; i += 2)
                X("insert into SYSAFEN_BuyApplyDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, CostPrice, Discount, ShowOrder, RefCount, RefQuantity) values ("
                    + no[0] + ", " + (i / 2 + 1) + ", " + lines[i] + ", 1, " + lines[i + 1] + ", 60, 45, 90, " + (i / 2 + 1) + ", 0, 0)");
            // The header ID as an int; the code goes out through the out parameter.
            return Convert.ToInt32(no[0]);
        }

        ///<summary>尺码横排单据:在当前空行(否则先按"新增")输入款号、颜色与前两个尺码的数量</summary>
        static DataRowView SizeLine(Form f, string style, string color, decimal f1, decimal f2)
        {
            // Works through the form's detail BindingSource rather than the DataTable, because the
            // size-column forms edit the current row.
            BindingSource bs = Detail(f);
            // The current line is reused only if it has no GoodsGroupID yet. Otherwise Add creates
            // a line, and MoveLast puts the binding source on it.
            if (bs.Current == null || Convert.ToInt32(((DataRowView)bs.Current)["GoodsGroupID"]) > 0)
            {
                Tool(f, "Add");
                bs.MoveLast();
            }
            DataRowView l = (DataRowView)bs.Current;
            // Style and colour are given as help codes; F1 and F2 are the first two size columns.
            l["HelpCode"] = style;
            l["ColorHelpCode"] = color;
            l["F1"] = f1;
            l["F2"] = f2;
            // EndEdit commits the pending edit of the current DataRowView into its DataRow. The
            // values are then in the table before the next Add, Save or button press.
            bs.EndEdit();
            return l;
        }

        #endregion

        #region 40040 F001

        /// <summary>
        /// Line merging on save: S 3 and S 4 merge to 7, M stays at 2, and the header total is 9.
        /// The test then edits, deletes and retypes lines on a reopened form, and finally checks
        /// the message shown when the lines cannot be read.
        /// </summary>
        [Fact]
        public void F001_CreateEditSave_MergesDuplicatesAndCostPrice()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 3, "A100-01-M", 2, "A100-01-S", 4);
            Assert.Contains(Messages, m => m.Contains("的商品重复,系统将自动合并"));
            Assert.True(id > 0);
            // Ordered by GCodeID, row 0 is the merged S line.
            DataTable d = Q("select GCodeID, Quantity, Price, BalCostPrice, StoID from SYSAFEN_BuyReturnDetail where SheetID=" + id + " order by GCodeID");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(7m, d.Rows[0]["Quantity"]);
            Assert.Equal(45m, d.Rows[0]["BalCostPrice"]);
            Assert.Equal(9m, One("select Quantity from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            f.Close();

            // Reopens the saved sheet by its ID through SheetManage; Pump processes pending
            // messages before the lines are read.
            Form g = (Form)ClientUtility.SheetManage.Open("40040", new object[] { id.ToString() }, fx.Main);
            Pump();
            Assert.Equal(2, Lines(g).Select("SheetID=" + id).Length);
            // The M line (GCodeID 2) goes from 2 to 5, so the header becomes 7 + 5 = 12.
            Lines(g).Select("SheetID=" + id + " and GCodeID=2")[0]["Quantity"] = 5;
            Tool(g, "Save");
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReturnDetail where SheetID=" + id + " and GCodeID=2"));
            Assert.Equal(12m, One("select Quantity from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            BindingSource bd = Get<BindingSource>(g, "bsDetail");
            // Positions bsDetail on the GCodeID 1 line so that Delete removes that line. After
            // saving, one line remains and the header total is 5.
            bd.Position = bd.IndexOf(bd.Cast<DataRowView>().Single(v => Convert.ToInt32(v["GCodeID"]) == 1));
            Tool(g, "Delete");
            Tool(g, "Save");
            Assert.Equal(1, N("select count(*) from SYSAFEN_BuyReturnDetail where SheetID=" + id));
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReturnSheet where SheetID=" + id));
            // 删除已存的行,再输入同仓库与另一仓库的同款:删除照样写入,只合并同仓库的行
            Lines(g).Select("SheetID=" + id)[0].Delete();
            TypeLine(g, "A100-01-S", 2);
            TypeLine(g, "A100-01-S", 3);
            DataRow other = TypeLine(g, "A100-01-S", 4);
            other["StoID"] = 2;
            other["StoName"] = "门店仓";
            other["StoCode"] = "S02";
            Tool(g, "Save");
            Assert.Equal(new[] { "1:5", "2:4" }, Q("select StoID, Quantity from SYSAFEN_BuyReturnDetail where SheetID=" + id + " order by ShowOrder").Rows.Cast<DataRow>().Select(r => r["StoID"] + ":" + Convert.ToDecimal(r["Quantity"]).ToString("0")));
            g.Close();

            // 表身读取失败时显示讯息
            X("alter function Search_40040(integer) rename to Search_40040_off");
            try
            {
                Modal(() => g = (Form)ClientUtility.SheetManage.Open("40040", new object[] { id.ToString() }, fx.Main));
            }
            finally
            {
                X("alter function Search_40040_off(integer) rename to Search_40040");
            }
            Assert.Single(Messages);
            g.Close();
        }


        /// <summary>
        /// The receive sheet 940001 is deleted before it is inserted, so a rerun starts clean. Its
        /// only line is GCodeID 14 at price 66 and discount 90, and typing B200-02-M is expected to
        /// take those values. B200-02-L, which has no such line, gets discount 100.
        /// </summary>
        [Fact]
        public void F001_LinePriceIsLastPostedReceiptPriceAndEnterMovesOn()
        {
            X("delete from SYSAFEN_BuyReceiveDetail where SheetID=940001");
            X("delete from SYSAFEN_BuyReceiveSheet where SheetID=940001");
            X("insert into SYSAFEN_BuyReceiveSheet (SheetID, SheetCode, StatusID, AccDate, RelID, SaleTypeID) values (940001, '940001', 1, '2026-01-05', 1, 2)");
            X("insert into SYSAFEN_BuyReceiveDetail (SheetID, DetailID, GCodeID, StoID, Quantity, Price, Discount) values (940001, 1, 14, 1, 1, 66, 90)");
            Form f = OpenFromMenu(fx, "40040");
            DataRow l = TypeLine(f, "B200-02-M", 1);
            Assert.Equal(66m, l["Price"]);
            Assert.Equal(90m, l["Discount"]);
            Assert.Equal(75m, Convert.ToDecimal(l["BalCostPrice"]));
            DataRow n = TypeLine(f, "B200-02-L", 1);
            Assert.Equal(100m, n["Discount"]);
            // Enter is sent through the form's FormKeyDown handler. From GCodeCode it moves to
            // Quantity. On the second and last line (handle 1), Enter in StoCode adds a third line
            // and returns to GCodeCode.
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
            // The unsaved new line makes closing ask a question, which is answered No.
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        /// <summary>
        /// The SheetCode button opens a SheetListForm as the newest MDI child, and the saved return
        /// must be among its Sheets. Choosing that one sheet loads it into the form, so Last and
        /// First both stay on it.
        /// </summary>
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
            Tool(g, "Last");
            Tool(g, "First");
            Assert.Equal(id, Convert.ToInt32(Head(g)["SheetID"]));
            g.Close();
        }

        /// <summary>
        /// A remark changed directly in the database must appear in the header after the toolbar
        /// Search.
        /// </summary>
        [Fact]
        public void F001_SearchRereadsHeader()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-XL", 1);
            X("update SYSAFEN_BuyReturnSheet set Remark='别处修改' where SheetID=" + id);
            Tool(f, "Search");
            Assert.Equal("别处修改", Head(f)["Remark"]);
            f.Close();
        }

        /// <summary>
        /// Refresh first saves the pending line, giving a total of 1 + 2 = 3. It then starts a
        /// blank sheet with SheetID -1.
        /// </summary>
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

        /// <summary>
        /// The stock baseline is read after AddStock, so the check does not depend on stock left by
        /// earlier tests. Posting takes 6 out and disables btn_OK, and undoing puts the 6 back.
        /// Each action writes one event, so EventTypeID 2 and 3 together count 2.
        /// </summary>
        [Fact]
        public void F001_PostTakesStockOutAndUndoPutsBack()
        {
            Form f;
            int id = NewReturn(out f, "B200-01-S", 6);
            AddStock(1, 9, 6);
            decimal stock = Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=9"));
            Click(f, "btn_OK");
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
            AddStock(3, 7, 1);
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

        /// <summary>
        /// Cancelling sets the status to 2 after confirmation, and undoing it sets 0 again. The two
        /// actions leave one event each among EventTypeID 4 and 5.
        /// </summary>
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

        /// <summary>
        /// The print prompt is answered with the Print choice. PrintCount becomes 1, and the text
        /// the report stub wrote last must carry the title and the sheet code.
        /// </summary>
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

        /// <summary>
        /// The goods search dialog marks every row found for B200-02 and returns them. This gives 5
        /// lines: the typed one plus 4 found, all added with quantity 0. rows[1] is the first one
        /// found, size S.
        /// </summary>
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

        /// <summary>
        /// The import form is the newest M070 F001 MDI child. Setting its importTable directly
        /// skips reading a file. The A100-01 M row at S02 becomes GCodeID 2 with quantity 4 at
        /// StoID 2. Three lines are expected both in the database and in the form, so the import
        /// saves and the form shows the result.
        /// </summary>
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

        /// <summary>
        /// btn_Batch's OnClick is invoked by reflection, and the question it raises is answered No.
        /// The import form groups the rows by supplier: two G001 rows and one G002 row give two
        /// headers in the form's ds. The grouped database query returns one row for each of them.
        /// </summary>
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

        /// <summary>
        /// Notifying 3PL sets LogisticsStatusID to at least 1 and disables posting. After an
        /// external update to 4 and a Search, btn_Init3PL resets the status to 0 and enables btn_OK
        /// again.
        /// </summary>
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

        /// <summary>
        /// btn_DeleteZero drops the quantity-0 M line, and the next Save removes it from the
        /// database.
        /// </summary>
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

        /// <summary>
        /// The storage dialog's current cell is set to the S02 row before OK, and every line takes
        /// that warehouse (StoID 2).
        /// </summary>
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

        /// <summary>
        /// The discount dialog applies 80 to both lines.
        /// </summary>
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

        /// <summary>
        /// B200-01-M is typed first and A100-01-M second. After renumbering, A100-01-M (GCodeID 2)
        /// has ShowOrder 1.
        /// </summary>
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

        /// <summary>
        /// After the confirmation, clearing removes the lines from the database without a toolbar
        /// Save.
        /// </summary>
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

        /// <summary>
        /// In the size matrix, S0 = 5 replaces the S quantity of 2 and S1 = 3 adds an M line. The
        /// dialog's own save writes both lines to the database.
        /// </summary>
        [Fact]
        public void F001_SizeViewChangesQuantitiesAndSaves()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 2);
            Click(f, "btn_SizeView", s =>
            {
                DataTable m = Get<DataTable>(s, "matrix");
                m.Rows[0]["S0"] = 5m;
                m.Rows[0]["S1"] = 3m;
                Call(s, "btn_Save_Click", null, EventArgs.Empty);
                return true;
            });
            DataTable d = Q("select GCodeID, Quantity from SYSAFEN_BuyReturnDetail where SheetID=" + id + " order by GCodeID");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(5m, d.Rows[0]["Quantity"]);
            Assert.Equal(3m, d.Rows[1]["Quantity"]);
            f.Close();
        }

        /// <summary>
        /// The event grid must show as many rows as BP_SheetEvent has for this sheet, and the
        /// tracking grid must contain the sheet code. After StatusID 6 is forced and the header
        /// reread, confirming the error dialog writes one event 7 and moves the status off 6.
        /// </summary>
        [Fact]
        public void F001_EventLogErrorReviewAndTracking()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 2);
            Click(f, "btn_ViewEvent");
            Form ev = fx.Main.MdiChildren.OfType<P001.M050.F001>().Last();
            Assert.Equal(N("select count(*) from BP_SheetEvent where SheetTypeID='40040' and SheetID=" + id), Get<DataGridView>(ev, "gv_Event").Rows.Count);
            ev.Close();
            Click(f, "btn_Tracking");
            Form tr = fx.Main.MdiChildren.OfType<P001.M150.F001>().Last();
            Assert.Contains(Get<DataGridView>(tr, "gv_Track").Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == Head(f)["SheetCode"].ToString()));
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

        /// <summary>
        /// UseQuantity must equal the stock of GCodeID 6 at warehouse 1.
        /// </summary>
        [Fact]
        public void F001_RefreshUseQuantityFromStock()
        {
            Form f;
            int id = NewReturn(out f, "A100-02-M", 2);
            Click(f, "btnRefUseQuantity");
            Assert.Equal(Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=6")), Lines(f).Select("SheetID=" + id)[0]["UseQuantity"]);
            // 未保存的修改在刷新后照样保存
            Lines(f).Select("SheetID=" + id)[0]["Quantity"] = 5;
            Click(f, "btnRefUseQuantity");
            Tool(f, "Save");
            Assert.Equal(5m, One("select Quantity from SYSAFEN_BuyReturnDetail where SheetID=" + id));
            f.Close();
        }

        /// <summary>
        /// Hiding a column and then clearing the style must make it visible again. The CSV export
        /// goes to the temp folder with its file dialog answered by FileAnswer, and the file is
        /// deleted afterwards.
        /// </summary>
        [Fact]
        public void F001_ClearGridStyleAndExportToExcel()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 2, "B200-02-M", 1);
            DevExpress.XtraGrid.Views.Grid.GridView gv = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gv_Detail");
            gv.Columns["GoodsName"].Visible = false;
            Click(f, "btn_ClearStyle");
            Assert.True(gv.Columns["GoodsName"].Visible);
            string file = Path.Combine(Path.GetTempPath(), "m040_export_" + id + ".csv");
            Modal(() => Call(f, "导出ExcelToolStripMenuItem_Click", null, EventArgs.Empty), FileAnswer(file));
            Assert.Contains(Messages, m => m.StartsWith("导出完成"));
            string text = File.ReadAllText(file);
            Assert.Contains("B200-02-M", text);
            Assert.Contains("短袖T恤", text);
            File.Delete(file);
            f.Close();
        }

        /// <summary>
        /// A line of the form "code,quantity" gives that quantity, while a bare barcode line has
        /// none. Here the two identical barcode lines end up as one line of 2. The first modal is
        /// answered OK and the next one, the file dialog, by FileAnswer. The result is the typed
        /// line, then GCodeID 5 × 4, then GCodeID 6 × 2.
        /// </summary>
        [Fact]
        public void F001_LinesFromBarcodeTextFile()
        {
            Form f;
            int id = NewReturn(out f, "A100-01-S", 1);
            string file = Path.Combine(Path.GetTempPath(), "m040_txt_" + id + ".txt");
            File.WriteAllText(file, "A100-02-S,4\n6900000000006\n6900000000006\n");
            Click(f, "btn_SendTxt", Press(DialogResult.OK), FileAnswer(file));
            Assert.Contains("导入成功", Messages);
            DataTable d = Q("select GCodeID, Quantity, ShowOrder from SYSAFEN_BuyReturnDetail where SheetID=" + id + " order by ShowOrder");
            Assert.Equal(3, d.Rows.Count);
            Assert.Equal(5, d.Rows[1]["GCodeID"]);
            Assert.Equal(4m, d.Rows[1]["Quantity"]);
            Assert.Equal(6, d.Rows[2]["GCodeID"]);
            Assert.Equal(2m, d.Rows[2]["Quantity"]);
            Assert.Equal(3, Lines(f).Select("SheetID=" + id).Length);

            // 未知条码:提示错误,暂存行被删除,单据不变
            File.WriteAllText(file, "NOSUCH-99,1\n");
            Click(f, "btn_SendTxt", Press(DialogResult.OK), FileAnswer(file));
            Assert.Contains(Messages, m => m.Contains("NOSUCH-99") && m.Contains("不存在"));
            // Staging rows in ImportTable for this user and sheet type must be gone after the
            // failed import.
            Assert.Equal(0, N("select count(*) from ImportTable where SheetTypeID=40040 and UserID=" + User.UserID));
            Assert.Equal(3, N("select count(*) from SYSAFEN_BuyReturnDetail where SheetID=" + id));

            // 数量不是数字:回滚并提示出错的行
            File.WriteAllText(file, "A100-01-M,abc\n");
            Click(f, "btn_SendTxt", Press(DialogResult.OK), FileAnswer(file));
            Assert.Contains("系统导入第1行的时候,导入失败！", Messages);
            Assert.Equal(3, Lines(f).Select("SheetID=" + id).Length);
            File.Delete(file);
            f.Close();
        }

        /// <summary>
        /// The first F003 is cancelled, which must dispose it. The second one searches by the
        /// application's code and finds one header, and focusing it loads its 2 details.
        /// ToggleCheck on colIsSelect2 and then btn_Copy create the return and close F003. The
        /// copied sheet is the highest SheetID with lines referencing the application: supplier 2,
        /// quantity 2 + 3 = 5, and lines referencing details 1 and 2 with sheet type 40030, the
        /// application code, price 60 and discount 90, as seeded.
        /// </summary>
        [Fact]
        public void F001_CopyPostedReturnApplicationsThroughF003()
        {
            string code;
            int aid = PostedApply(out code, 13, 2, 14, 3);
            Form f = OpenFromMenu(fx, "40040");
            Click(f, "btn_Copy", Press(DialogResult.No));
            P040.M040.F003 f3 = fx.Main.MdiChildren.OfType<P040.M040.F003>().Last();
            Click(f3, "btn_Cancel");
            Assert.True(f3.IsDisposed);
            Click(f, "btn_Copy", Press(DialogResult.No));
            f3 = fx.Main.MdiChildren.OfType<P040.M040.F003>().Last();
            Get<Control>(f3, "txtSheetID").Text = code;
            Tool(f3, "Search");
            DevExpress.XtraGrid.Views.Grid.GridView main = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f3, "gv_Main");
            Assert.Equal(1, main.RowCount);
            main.FocusedRowHandle = 0;
            Pump();
            Assert.Equal(2, Get<BindingSource>(f3, "bsDetail").Count);
            Call(Get<Control>(f3, "gc"), "ToggleCheck", 0, Get<DevExpress.XtraGrid.Columns.GridColumn>(f3, "colIsSelect2"));
            Click(f3, "btn_Copy");
            Assert.Contains("单据复制成功", Messages);
            Assert.True(f3.IsDisposed);
            int id = Convert.ToInt32(One("select max(SheetID) from SYSAFEN_BuyReturnDetail where RefSheetID=" + aid));
            DataRow h = Q("select * from SYSAFEN_BuyReturnSheet where SheetID=" + id).Rows[0];
            Assert.Equal(2, Convert.ToInt32(h["RelID"]));
            Assert.Equal(5m, Convert.ToDecimal(h["Quantity"]));
            DataTable d = Q("select * from SYSAFEN_BuyReturnDetail where SheetID=" + id + " order by ShowOrder");
            Assert.Equal(new[] { 1, 2 }, d.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["RefDetailID"])));
            foreach (DataRow r in d.Rows)
                Assert.Equal("40030 " + code + " 60 90", r["RefSheetTypeID"] + " " + r["RefSheetCode"] + " " + Convert.ToDecimal(r["Price"]).ToString("0") + " " + Convert.ToDecimal(r["Discount"]).ToString("0"));
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        #endregion

        #region 40142 F011 批量退货单

        /// <summary>
        /// The A100 HS lines (2,1) and (1,3) merge into F1 3, F2 4, quantity 7, read as "1 1 3 4 7"
        /// together with GoodsGroupID 1 and ColorID 1. B200 BS adds 1, so the header total is 8.
        /// The stock added covers every quantity, and posting takes the 4 of GCodeID 2 out of
        /// warehouse 1.
        /// </summary>
        [Fact]
        public void F011_CreateSaveMergesRepeatedLinesThenPosts()
        {
            Form f = OpenFromMenu(fx, "40142");
            Pick(f, "txt_StoName", "S01");
            Pick(f, "txt_SaleTypeName", "XH");
            SizeLine(f, "A100", "HS", 2, 1);
            SizeLine(f, "B200", "BS", 1, 0);
            SizeLine(f, "A100", "HS", 1, 3);
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            Assert.True(id > 0);
            DataTable d = Q("select GoodsGroupID, ColorID, F1, F2, Quantity from SYSAFEN_BuyReturnBatchDetail where SheetID=" + id + " order by ShowOrder");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal("1 1 3 4 7", string.Join(" ", d.Rows[0].ItemArray.Select(x => Convert.ToDecimal(x).ToString("0"))));
            Assert.Equal(8m, Convert.ToDecimal(One("select Quantity from SYSAFEN_BuyReturnBatchSheet where SheetID=" + id)));
            AddStock(1, 1, 3);
            AddStock(1, 2, 4);
            AddStock(1, 13, 1);
            decimal stock = Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=2"));
            Click(f, "btn_OK");
            Assert.Equal(1, N("select StatusID from SYSAFEN_BuyReturnBatchSheet where SheetID=" + id));
            Assert.Equal(stock - 4, Convert.ToDecimal(One("select BalQuantity from BST_GoodsStock where StoID=1 and GCodeID=2")));
            f.Close();
        }

        /// <summary>
        /// 500 exceeds the stock, so saving shows a warning but still stores the quantity.
        /// </summary>
        [Fact]
        public void F011_SaveWarnsOfQuantityBeyondStockAndStillSaves()
        {
            Form f = OpenFromMenu(fx, "40142");
            Pick(f, "txt_StoName", "S01");
            Pick(f, "txt_SaleTypeName", "XH");
            SizeLine(f, "B200", "BS", 500, 0);
            Tool(f, "Save");
            Assert.Contains(Messages, m => m.StartsWith("以下商品超出仓库库存:"));
            Assert.Equal(500m, Convert.ToDecimal(One("select Quantity from SYSAFEN_BuyReturnBatchSheet where SheetID=" + Head(f)["SheetID"])));
            f.Close();
        }

        /// <summary>
        /// Typing a line fills its supplier, its balance from View_GoodsColorInfo at warehouse 1
        /// for goods 4, and a BalAmount of 150.
        /// </summary>
        [Fact]
        public void F011_TypedLineTakesGoodsSupplierStockAndCost()
        {
            Form f = OpenFromMenu(fx, "40142");
            Pick(f, "txt_StoName", "S01");
            DataRowView l = SizeLine(f, "B200", "BS", 2, 0);
            Assert.Equal("深圳美织服饰有限公司", l["RelName"]);
            Assert.Equal(One("select BalQuantity from View_GoodsColorInfo where StoID=1 and GoodsID=4"), l["BalQuantity"]);
            Assert.Equal(150m, Convert.ToDecimal(l["BalAmount"]));
            Shut(f);
        }

        [Fact]
        public void F011_PostChecksWarehouseLinesAnd3PLRule()
        {
            Form f = OpenFromMenu(fx, "40142");
            Pick(f, "txt_SaleTypeName", "XH");
            SizeLine(f, "B200", "HS", 1, 0);
            Click(f, "btn_OK");
            Assert.Equal("您确认单据过帐吗?|仓库不能为空", string.Join("|", Messages));
            Pick(f, "txt_StoName", "S03");
            SizeLine(f, "B200", "BS", 0, 0);
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            ((DataRowView)Detail(f).Current)["F1"] = 2m;
            AddStock(3, 9, 1);
            AddStock(3, 13, 2);
            X("update SYS_Option set OptionValue='y' where OptionCode='1007'");
            try
            {
                Click(f, "btn_OK");
                Assert.Contains("3PL状态必须为 有/无差异收发货", Messages);
                Head(f)["LogisticsStatusID"] = 5;
                Click(f, "btn_OK");
            }
            finally
            {
                X("update SYS_Option set OptionValue='n' where OptionCode='1007'");
            }
            Assert.Equal(1, N("select StatusID from SYSAFEN_BuyReturnBatchSheet where SheetID=" + Head(f)["SheetID"]));
            f.Close();
        }

        #endregion

        #region 40140 F101 采购退货单(尺码横排)

        ///<summary>从菜单打开40140,选供应商G001、仓库S01,输入一行A100黑色(S 2、M 1)并保存,返回单据ID</summary>
        int NewSizeReturn(out Form f)
        {
            // Supplier and warehouse are chosen through the pickers, so the header carries their
            // IDs before the first line is typed.
            f = OpenFromMenu(fx, "40140");
            Pick(f, "txt_RelName", "G001");
            Pick(f, "txt_StoName", "S01");
            SizeLine(f, "A100", "HS", 2, 1);
            Tool(f, "Save");
            return Convert.ToInt32(Head(f)["SheetID"]);
        }

        /// <summary>
        /// Posting reports the missing supplier first. Once the header supplier is picked, a line
        /// whose RelID differs is rejected until it is set to 1. The all-zero B200 line is then
        /// incomplete until F2 = 3. The header totals 1 + 1 + 3 = 5 with matching stock added. With
        /// option 1022 at 'n', posting writes no BDT_MessageBox row for the sheet.
        /// </summary>
        [Fact]
        public void F101_CreateSaveAndPostChecks()
        {
            Form f = OpenFromMenu(fx, "40140");
            Pick(f, "txt_StoName", "S01");
            SizeLine(f, "A100", "BS", 1, 1);
            Click(f, "btn_OK");
            Assert.Contains("供应商不能为空", Messages);
            Pick(f, "txt_RelName", "G001");
            Click(f, "btn_OK");
            Assert.Contains("表头与表体供应商填写不一致，请检查！", Messages);
            ((DataRowView)Detail(f).Current)["RelID"] = 1;
            SizeLine(f, "B200", "HS", 0, 0);
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[2]的条目信息不全"));
            ((DataRowView)Detail(f).Current)["F2"] = 3m;
            Tool(f, "Save");
            int id = Convert.ToInt32(Head(f)["SheetID"]);
            DataTable d = Q("select GoodsGroupID, ColorID, Quantity, RelID from SYSAFEN_BuyReturnSizeDetail where SheetID=" + id + " order by ShowOrder");
            Assert.Equal(2, d.Rows.Count);
            Assert.Equal(3m, Convert.ToDecimal(d.Rows[1]["Quantity"]));
            Assert.Equal(5m, Convert.ToDecimal(One("select Quantity from SYSAFEN_BuyReturnSizeSheet where SheetID=" + id)));
            AddStock(1, 5, 1);
            AddStock(1, 6, 1);
            AddStock(1, 10, 3);
            Click(f, "btn_OK");
            Assert.Equal(1, N("select StatusID from SYSAFEN_BuyReturnSizeSheet where SheetID=" + id));
            Assert.Equal(0, TopN("select count(*) from BDT_MessageBox where FromSheetId='" + id + "'"));
            f.Close();
        }

        [Fact]
        public void F101_HeadOfficeReturnNoticeUndoGuardAndWithdrawal()
        {
            // Option 1022 is 'y' only inside the try, and the finally block restores 'n' even if
            // an assertion fails.
            X("update SYS_Option set OptionValue='y' where OptionCode='1022'");
            try
            {
                Form f;
                int id = NewSizeReturn(out f);
                AddStock(1, 1, 2);
                AddStock(1, 2, 1);
                Click(f, "btn_OK");
                Assert.Equal(1, N("select StatusID from SYSAFEN_BuyReturnSizeSheet where SheetID=" + id));
                // Posting writes a return notice to BDT_MessageBox and an outgoing message marked
                // 已发出. The head-office sale-return sheet linked by FromPartTriggerMsgID starts at
                // status 0.
                DataRow msg = TopQ("select * from BDT_MessageBox where FromSheetId='" + id + "' and MessageType='退货通知'").Rows[0];
                Assert.Equal("4", msg["FromRelID"].ToString());
                Assert.Equal(Head(f)["SheetCode"].ToString(), msg["FromSheetCode"].ToString());
                DataRow outMsg = Q("select * from BDT_MessageBox_Out where SheetId='" + id + "'").Rows[0];
                Assert.Equal("已发出", outMsg["MessageState"]);
                Assert.Equal(0, TopN("select StatusID from BDT_SaleReturnSizeSheet where FromPartTriggerMsgID='" + msg["ID"] + "'"));

                // 总部单据已在处理:不可撤销过帐
                TopX("update BDT_SaleReturnSizeSheet set StatusID=1 where FromPartTriggerMsgID='" + msg["ID"] + "'");
                Click(f, "btn_UndoOK");
                Assert.Contains("总部已经在处理过账,不可撤销!", Messages);
                Assert.Equal(1, N("select StatusID from SYSAFEN_BuyReturnSizeSheet where SheetID=" + id));
                TopX("update BDT_SaleReturnSizeSheet set StatusID=0 where FromPartTriggerMsgID='" + msg["ID"] + "'");

                // 总部单据仍为活动:撤销过帐,总部单据取消,发出撤销通知
                Click(f, "btn_UndoOK");
                Assert.Equal(0, N("select StatusID from SYSAFEN_BuyReturnSizeSheet where SheetID=" + id));
                Assert.Equal(2, TopN("select StatusID from BDT_SaleReturnSizeSheet where FromPartTriggerMsgID='" + msg["ID"] + "'"));
                Assert.Equal("-1", TopOne("select FinishUserID from BDT_MessageBox where ID='" + msg["ID"] + "'").ToString());
                Assert.Equal(1, TopN("select count(*) from BDT_MessageBox where FromSheetId='" + id + "' and MessageType='撤销退货通知'"));
                Assert.Equal("已撤销", One("select MessageState from BDT_MessageBox_Out where ID='" + outMsg["ID"] + "'"));

                // 总部已过帐的通知:不可撤销
                Click(f, "btn_OK");
                TopX("update BDT_MessageBox set FinishTime=localtimestamp where FromSheetId='" + id + "' and MessageType='退货通知' and FinishTime is null");
                Click(f, "btn_UndoOK");
                Assert.Contains("总部已过账不可撤销!", Messages);
                f.Close();
            }
            finally
            {
                X("update SYS_Option set OptionValue='n' where OptionCode='1022'");
            }
        }

        #endregion
    }
}
