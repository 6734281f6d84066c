/*
 * UI tests for sheet type 40145, driven through FormDriver against the shared server fixture and
 * its database. Most tests open the sheet from the menu, pick supplier and warehouse by code, and
 * enter lines with this class's own Line helper. They then save, post, undo, print or reopen the
 * sheet and check header and detail rows in the database, the captured message box texts, or the
 * text file the report stub wrote last. All tests use the "Server" collection, so they share one
 * server and one set of data and cannot run in parallel with each other.
 */
using System;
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
    ///<summary>M045 采购入库差价单(40145 F101)</summary>
    [Collection("Server")]
    public class M045Tests
    {
        /// <summary>
        /// xUnit passes in the collection's single ServerFixture, so every test works on the same
        /// main form and server.
        /// </summary>
        readonly ServerFixture fx;

        public M045Tests(ServerFixture fx)
        {
            this.fx = fx;
        }

        #region 辅助

        static int Status(object sheetID)
        {
            // The sheet id is concatenated into the SQL. One throws when no sheet has that id.
            return Convert.ToInt32(One("select StatusID from SYSAFEN_EntryPriceDiffAllSheet where SheetID=" + sheetID));
        }

        ///<summary>在当前空行(否则先按"新增")输入款号、颜色、调整数量与现采购价、现折扣</summary>
        static DataRowView Line(Form f, string style, string color, decimal adjQty, decimal newPrice, decimal newDiscount)
        {
            BindingSource bs = Detail(f);
            // The current row is reused while its GoodsGroupID is 0 or below, i.e. no style has
            // been resolved on it yet. Otherwise a new row is added and taken from the end.
            if (bs.Current == null || Convert.ToInt32(((DataRowView)bs.Current)["GoodsGroupID"]) > 0)
            {
                Tool(f, "Add");
                bs.MoveLast();
            }
            DataRowView l = (DataRowView)bs.Current;
            l["HelpCode"] = style;
            l["ColorHelpCode"] = color;
            l["AdjBalQuantity"] = adjQty;
            l["NewBuyPrice"] = newPrice;
            l["NewBuyDiscount"] = newDiscount;
            bs.EndEdit();
            return l;
        }

        ///<summary>从菜单打开40145,选供应商G001、仓库S01,输入一行B200白色并保存</summary>
        Form NewSheet(out int id)
        {
            Form f = OpenFromMenu(fx, "40145");
            Pick(f, "txt_RelName", "G001");
            Pick(f, "txt_StoName", "S01");
            Line(f, "B200", "BS", 4, 70, 90);
            Tool(f, "Save");
            // The SheetID is read from the header only after Save, since that is when the saved
            // sheet has one.
            id = Convert.ToInt32(Head(f)["SheetID"]);
            return f;
        }

        #endregion

        [Fact]
        public void F101_CreateSaveSumsAdjustedQuantityAndReopen()
        {
            int id;
            Form f = NewSheet(out id);
            // A second line is added to the already saved sheet and saved again. The header
            // quantity is then the sum of the adjusted quantities, 4 + 3 = 7.
            Line(f, "A100", "HS", 3, 40, 100);
            Tool(f, "Save");
            Assert.True(id > 0);
            DataRow h = Q("select * from SYSAFEN_EntryPriceDiffAllSheet where SheetID=" + id).Rows[0];
            Assert.Equal(1, Convert.ToInt32(h["RelID"]));
            Assert.Equal(1, Convert.ToInt32(h["StoID"]));
            Assert.Equal(7m, Convert.ToDecimal(h["Quantity"]));
            DataTable d = Q("select GoodsGroupID, ColorID, AdjBalQuantity, NewBuyPrice, NewBuyDiscount from SYSAFEN_EntryPriceDiffAllDetail where SheetID=" + id + " order by ShowOrder");
            // The rows come ordered by ShowOrder, so B200/BS comes first. Each value is formatted
            // with "0", e.g. 70.00 becomes "70", before joining.
            Assert.Equal("2 2 4 70 90", string.Join(" ", d.Rows[0].ItemArray.Select(x => Convert.ToDecimal(x).ToString("0"))));
            Assert.Equal("1 1 3 40 100", string.Join(" ", d.Rows[1].ItemArray.Select(x => Convert.ToDecimal(x).ToString("0"))));
            f.Close();

            // The sheet is reopened by id through SheetManage, and Pump lets the load finish
            // before the detail count is read.
            Form g = ClientUtility.SheetManage.Open("40145", new object[] { id.ToString() }, fx.Main);
            Pump();
            Assert.Equal(2, Detail(g).Count);
            // Raising the B200 line from 4 to 5 makes the header total 5 + 3 = 8.
            Detail(g).Cast<DataRowView>().Single(v => Convert.ToInt32(v["GoodsGroupID"]) == 2)["AdjBalQuantity"] = 5m;
            Tool(g, "Save");
            Assert.Equal(8m, Convert.ToDecimal(One("select Quantity from SYSAFEN_EntryPriceDiffAllSheet where SheetID=" + id)));
            g.Close();
        }

        [Fact]
        public void F101_PostChecksSupplierStorageLinesAnd3PLRule()
        {
            Form f = OpenFromMenu(fx, "40145");
            // The line's price is 0, so after the supplier and warehouse checks the line
            // completeness check fails. Each Click clears Messages, so each Contains sees only
            // that click's boxes.
            Line(f, "A100", "BS", 1, 0, 100);
            Click(f, "btn_OK");
            Assert.Contains("供应商不能为空", Messages);
            Pick(f, "txt_RelName", "G002");
            Click(f, "btn_OK");
            Assert.Contains("仓库不能为空", Messages);
            Pick(f, "txt_StoName", "S03");
            Click(f, "btn_OK");
            Assert.Contains(Messages, m => m.StartsWith("序号为[1]的条目信息不全"));
            ((DataRowView)Detail(f).Current)["NewBuyPrice"] = 48m;
            // Setting option 1007 to 'y' turns on the 3PL status check. The finally block sets it
            // back to 'n' so that later tests on the shared database run without it.
            X("update SYS_Option set OptionValue='y' where OptionCode='1007'");
            try
            {
                Click(f, "btn_OK");
                Assert.Contains("3PL状态必须为 有/无差异收发货", Messages);
                // The test expects status 6 to pass the 3PL rule, after which the sheet posts with
                // StatusID 1.
                Head(f)["LogisticsStatusID"] = 6;
                Click(f, "btn_OK");
            }
            finally
            {
                X("update SYS_Option set OptionValue='n' where OptionCode='1007'");
            }
            Assert.Equal(1, Status(Head(f)["SheetID"]));
            f.Close();
        }

        [Fact]
        public void F101_SupplierBringsItsContactAndAddress()
        {
            Form f = OpenFromMenu(fx, "40145");
            Pick(f, "txt_RelName", "G002");
            // The contact and address fields are filled from supplier G002 when the code editor is
            // left.
            Assert.Equal("李娜", Get<Control>(f, "txt_ContactName").Text);
            Assert.Equal("深圳市龙岗区布吉街道200号", Get<Control>(f, "txt_AddressName").Text);
            Shut(f);
        }

        [Fact]
        public void F101_PrintListsLines()
        {
            int id;
            Form f = NewSheet(out id);
            // The amount is read from the form before printing. The printed total is expected to
            // be this amount rounded to two places and run through FormatValue, e.g. 12.50 prints
            // as "12.5".
            decimal amount = Convert.ToDecimal(((DataRowView)Detail(f).Current)["Amount"]);
            Assert.NotEqual(0m, amount);
            Tool(f, "Print");
            string text = File.ReadAllText(ReportStub.TextReport.LastFile);
            Assert.Contains("休闲衬衫", text);
            // 打印的合计金额就是窗体上算出的差价
            Assert.Contains("合计金额: " + ReportStub.TextReport.FormatValue(Math.Round(amount, 2)), text);
            f.Close();
        }

        [Fact]
        public void F101_TypedLineTakesTheWarehouseStockAsAdjustableQuantity()
        {
            Form f = OpenFromMenu(fx, "40145");
            Pick(f, "txt_StoName", "S01");
            DataRowView l = (DataRowView)Detail(f).Current;
            l["HelpCode"] = "B200";
            l["ColorHelpCode"] = "BS";
            Detail(f).EndEdit();
            // 可调数量只读,取仓库的库存
            Assert.Equal(Convert.ToDecimal(One("select BalQuantity from View_GoodsColorInfo where StoID=1 and GoodsGroupID=2 and ColorID=2")), Convert.ToDecimal(l["AdjBalQuantity"]));
            Assert.NotEqual(0m, Convert.ToDecimal(l["AdjBalQuantity"]));
            Shut(f);
        }

        [Fact]
        public void F101_LineGridShowsItsHeaderRow()
        {
            Form f = OpenFromMenu(fx, "40145");
            DataGridView grid = Get<DevExpress.XtraGrid.GridControl>(f, "gc_Detail").InnerGrid;
            Assert.True(grid.ColumnHeadersVisible);
            Shut(f);
        }

        [Fact]
        public void F101_PostSetsNewReturnPriceThenListPrintAndUndo()
        {
            int id;
            Form f = NewSheet(out id);
            Click(f, "btn_OK");
            Assert.Equal(1, Status(id));
            // 过帐后该款色各尺码在该仓库的新进价(70*90%)成为退货单的最近价格
            Assert.Equal(4, Convert.ToInt32(One("select count(*) from SYSAFEN_EntryPriceDiffDetail where SheetID=" + id + " and StoID=1 and NewPrice=63")));
            Form r = OpenFromMenu(fx, "40040");
            DataRowView h = (DataRowView)Get<BindingSource>(r, "bsMain").Current;
            // On the purchase return form 40040, a barcode for the same style is typed into the
            // detail row of the current header, and its price must come out as the posted 63.
            DataRow l = Get<DataSet>(r, "ds").Tables["SYSAFEN_BuyReturnDetail"].Select("SheetID=" + h["SheetID"])[0];
            l["GCodeCode"] = "B200-02-L";
            Assert.Equal(63m, Convert.ToDecimal(l["Price"]));
            Modal(() => r.Close(), Press(DialogResult.No));

            // 单据列表(40146)找回此单
            Modal(() => Call(f, "txt_SheetCodeControl_ButtonClick", null, null));
            ClientUtility.SheetListForm list = fx.Main.MdiChildren.OfType<ClientUtility.SheetListForm>().Last();
            Assert.Single(list.Sheets.Select("SheetID=" + id));
            list.Close();

            // Printing a posted sheet shows a MessageBoxForm with choices. The answer picks Print,
            // so a report file is written.
            Tool(f, "Print", m => { ((MessageBoxForm)m).Choose(MyDialogResult.Print); return true; });
            Assert.Contains(Head(f)["SheetCode"].ToString(), File.ReadAllText(ReportStub.TextReport.LastFile));

            // Undoing the posting sets the status back to 0 and removes the sheet's price
            // difference detail rows.
            Click(f, "btn_UndoOK");
            Assert.Equal(0, Status(id));
            Assert.Equal(0, Convert.ToInt32(One("select count(*) from SYSAFEN_EntryPriceDiffDetail where SheetID=" + id)));
            f.Close();
        }
    }
}
