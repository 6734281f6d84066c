/*
 * Extends the print dialog with a portrait or landscape choice and remembers the last choice for
 * each sheet type code in a static dictionary for the life of the process. The constructor
 * restores the remembered plate, or portrait when none is stored. It adds RememberPlate to
 * PrintEvents, so the current choice is stored whenever any button is chosen, Cancel included.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevReport
{
    /// <summary>
    /// 带版式选择的打印选择窗口(1 = 竖版,2 = 横版);各单据类型记住上次选的版式
    /// </summary>
    public class MessageBoxForm_H : MessageBoxForm
    {
        /// <summary>
        /// Keyed by sheet type code, with null stored as an empty string; each value is 1 or 2. The
        /// dictionary is shared by all instances and is not written anywhere.
        /// </summary>
        static readonly Dictionary<string, int> lastPlate = new Dictionary<string, int>();

        readonly string sheetTypeCode;
        readonly RadioButton rbPortrait;
        readonly RadioButton rbLandscape;

        ///<summary>所选版式:1 竖版,2 横版</summary>
        public int PlateSet
        {
            // Only a checked portrait button gives 1; any other state, including neither button
            // checked, reads as 2.
            get { return rbPortrait.Checked ? 1 : 2; }
            set
            {
                // Any value other than 1 selects landscape, so 0 or 3 behave like 2.
                rbPortrait.Checked = value == 1;
                rbLandscape.Checked = value != 1;
            }
        }

        ///<summary>打印选择窗口,标题 title,单据类型 sheetTypeCode</summary>
        public MessageBoxForm_H(string title, string sheetTypeCode)
        {
            this.sheetTypeCode = sheetTypeCode ?? "";
            Text = title;
            // The base constructor has already built the bottom button panel. The taller client
            // area leaves room for the plate row docked at the top.
            ClientSize = new Size(460, 90);
            FlowLayoutPanel plates = new FlowLayoutPanel();
            plates.Dock = DockStyle.Top;
            plates.Height = 36;
            plates.Padding = new Padding(8, 8, 0, 0);
            Label lbl = new Label();
            lbl.Text = "版式:";
            lbl.AutoSize = true;
            lbl.Margin = new Padding(3, 4, 3, 0);
            rbPortrait = new RadioButton();
            rbPortrait.Name = "rb_Plate1";
            rbPortrait.Text = "竖版";
            rbPortrait.Width = 80;
            rbLandscape = new RadioButton();
            rbLandscape.Name = "rb_Plate2";
            rbLandscape.Text = "横版";
            rbLandscape.Width = 80;
            plates.Controls.Add(lbl);
            plates.Controls.Add(rbPortrait);
            plates.Controls.Add(rbLandscape);
            Controls.Add(plates);
            int plate;
            // Restored only after both radio buttons exist, because the PlateSet setter writes to
            // them. A code last used with landscape opens with 横版 checked.
            PlateSet = lastPlate.TryGetValue(this.sheetTypeCode, out plate) ? plate : 1;
            // Added after the base constructor, so it runs in Choose together with any handlers
            // that callers add later.
            PrintEvents += RememberPlate;
        }

        void RememberPlate()
        {
            lastPlate[sheetTypeCode] = PlateSet;
        }
    }
}
