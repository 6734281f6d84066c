/*
 * Builds the MDI main window, whose single top menu gets one item per sheet type read from
 * SYS_SheetType; clicking an item passes that code to SheetManage.Open. LoadMenu needs
 * Program.Login to have filled the session first, because it queries through User.RemotingFactory
 * and User.HostName.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;

namespace App
{
    /// <summary>
    /// MDI主窗体,菜单按数据库中的单据类型每类一项
    /// </summary>
    public class MainForm : Form
    {
        ///<summary>单据菜单</summary>
        public ToolStripMenuItem SheetMenu { get; private set; }

        public MainForm()
        {
            IsMdiContainer = true;
            // Sizes the window to the primary screen's working area.
            Bounds = Screen.PrimaryScreen.WorkingArea;
            MenuStrip menu = new MenuStrip();
            SheetMenu = new ToolStripMenuItem("采购管理");
            menu.Items.Add(SheetMenu);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        ///<summary>从数据库读出单据类型,每类一个菜单项</summary>
        public void LoadMenu()
        {
            DataTable dt = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "SheetType", "select SheetTypeID, SheetTypeName from SYS_SheetType order by SheetTypeID").Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                string code = dr["SheetTypeID"].ToString();
                ToolStripMenuItem item = new ToolStripMenuItem(code + "、" + dr["SheetTypeName"]);
                item.Tag = code;
                // code is declared inside the loop, so each lambda captures its own row's value
                // and each item opens its own type.
                item.Click += (s, e) => OpenSheet(code);
                SheetMenu.DropDownItems.Add(item);
            }
        }

        ///<summary>打开单据类型的窗体</summary>
        public void OpenSheet(string code)
        {
            try
            {
                // Null args opens a sheet form through its parameterless constructor, or a list
                // code's list with no target DataSet. Failures such as an unknown code or a
                // missing DLL end up here as a message box.
                SheetManage.Open(code, null, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }
    }
}
