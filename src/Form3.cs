using System;
using System.Drawing;
using System.Windows.Forms;

namespace koutenII_V1
{
    /// <summary>
    /// The settings dialog. Each time it opens it shows Form1's current settings; edits stay in
    /// the dialog until OK writes them into Form1. Cancel writes nothing. excolors holds the 16
    /// custom colours of the colour picker.
    /// </summary>
    public partial class Form3 : Form
    {
        public int[] excolors = new int[16];
        private readonly int[] chkIndex = { 1, 2, 3, 4, 5, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 21 };
        private CheckBox[] chks;            // chks[i] edits chkBox[chkIndex[i]]
        private TextBox[] tNums;            // tNums[i] edits numSet[i + 1]
        private Color[] col = new Color[17];
        private float[] pen = new float[17];
        private int[] custom = new int[16];

        public Form3()
        {
            InitializeComponent();
            chks = new CheckBox[] { chk1, chk2, chk3, chk4, chk5, chk8, chk9, chk10, chk11, chk12, chk13, chk14, chk15, chk16, chk17, chk18, chk21 };
            tNums = new TextBox[] { tNum1, tNum2, tNum3, tNum4, tNum5, tNum6 };
        }

        /// <summary>
        /// ShowDialog is called again and again on the same instance, so the values are read each
        /// time the dialog becomes visible (Form1.Form1Instance is still null in the constructor).
        /// </summary>
        private void Form3_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            custom = (int[])excolors.Clone();
            ShowValues();
        }

        private void ShowValues()
        {
            Form1 f = Form1.Form1Instance;
            for (int i = 0; i < chks.Length; i++) chks[i].Checked = f.chkBox[chkIndex[i]];
            for (int i = 0; i < tNums.Length; i++) tNums[i].Text = f.numSet[i + 1].ToString();
            f.colors.CopyTo(col, 0);
            f.PenSize.CopyTo(pen, 0);
            tNcEXT.Text = f.NcProgramEXT;
            tDrawEXT.Text = f.DrawDataEXT;
            tPRMDir.Text = f.PRMSaveDirectory;
            tNcDir.Text = f.NcSaveDirectory;
            tCopyDir.Text = f.CopySaveDirectory;
            tFigureDir.Text = f.FigureSaveDirectory;
            if (comColorSlot.SelectedIndex < 0) comColorSlot.SelectedIndex = 0;
            comColorSlot_SelectedIndexChanged(comColorSlot, EventArgs.Empty);
        }

        private void comColorSlot_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = comColorSlot.SelectedIndex;
            buColor.BackColor = Color.FromArgb(255, col[i]);
            numPenSize.Value = Math.Min(numPenSize.Maximum, Math.Max(numPenSize.Minimum, (decimal)pen[i]));
        }

        /// <summary>
        /// The swatch carries the slot's colour; the slot keeps its own alpha, so the translucent
        /// (クリア) slots stay translucent.
        /// </summary>
        private void buColor_BackColorChanged(object sender, EventArgs e)
        {
            int i = comColorSlot.SelectedIndex;
            if (i >= 0) col[i] = Color.FromArgb(col[i].A, buColor.BackColor);
        }

        private void buColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = buColor.BackColor;
            colorDialog1.CustomColors = custom;
            if (colorDialog1.ShowDialog() == DialogResult.OK) buColor.BackColor = colorDialog1.Color;
            custom = colorDialog1.CustomColors;
        }

        private void numPenSize_ValueChanged(object sender, EventArgs e)
        {
            if (comColorSlot.SelectedIndex >= 0) pen[comColorSlot.SelectedIndex] = (float)numPenSize.Value;
        }

        private void buInitial_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.initialSetPRM();
            ShowValues();
        }

        /// <summary>
        /// Writes the edits into Form1. A number that does not parse keeps the old value, and the
        /// autosave interval numSet[6] only takes values above 0.
        /// </summary>
        private void buOK_Click(object sender, EventArgs e)
        {
            Form1 f = Form1.Form1Instance;
            for (int i = 0; i < chks.Length; i++) f.chkBox[chkIndex[i]] = chks[i].Checked;
            for (int i = 0; i < tNums.Length; i++)
            {
                double d;
                if (double.TryParse(tNums[i].Text, out d) && (i + 1 != 6 || d > 0)) f.numSet[i + 1] = d;
            }
            col.CopyTo(f.colors, 0);
            pen.CopyTo(f.PenSize, 0);
            f.NcProgramEXT = tNcEXT.Text.Trim();
            f.DrawDataEXT = tDrawEXT.Text.Trim();
            f.PRMSaveDirectory = Folder(tPRMDir.Text);
            f.NcSaveDirectory = Folder(tNcDir.Text);
            f.CopySaveDirectory = Folder(tCopyDir.Text);
            f.FigureSaveDirectory = Folder(tFigureDir.Text);
            excolors = new int[16];
            Array.Copy(custom, excolors, Math.Min(16, custom.Length));
            f.showLayerBoxAll();
        }

        private static string Folder(string s)
        {
            s = s.Trim();
            return s.EndsWith("\\") ? s : s + "\\";
        }
    }
}
