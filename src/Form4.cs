/*
 * Holds the NC-program parameters and the cut mode in one fixed-size dialog: G codes, spindle and
 * feed values, tool, offset and program numbers, Z heights and feeds, and canned-cycle values.
 * Each parameter is kept twice, as a public numeric field (cG80, cS100 and so on) and as the text
 * of its combo box. Pressing Enter in a box parses and range-checks the typed text into the field,
 * and Escape restores the text from the field. Picking a list entry parses the entry's text
 * through the SelectedIndexChanged handlers, and setComboBox rebuilds a text from its field.
 * Form4_Load first sets the defaults, then lets NcPRM.dat override them, then rebuilds every text.
 * The cut mode itself lives in Form1.Form1Instance.cutOperation, which the five mode buttons set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// These name the 22 parameters and are passed to setComboBox, and Form4_Load loops over 0
        /// to 21. ZAproach, ZAproach2, ZFeed1 and Zfeed2 belong to comZpos1, comZpos2, comZfeed1
        /// and comZfeed2, and ToolD belongs to comR16.
        /// </summary>
        private const int G80 = 0, G54 = 1, G41 = 2, G43 = 3, S100 = 4, F100 = 5, D01 = 6, H01 = 7, M03 = 8, M08 = 9, O0001 = 10, Comment = 11;
        private const int T01 = 12, ToolD = 13, SafeZ = 14, ZAproach = 15, ZAproach2 = 16, ZFeed1 = 17, Zfeed2 = 18, G98 = 19, Q20 = 20, P200 = 21;
        /// <summary>
        /// These are indexes into Form1.Form1Instance.colors. This form reads cMenuFloor to paint
        /// the idle mode buttons and cMenuSel to paint the selected one.
        /// </summary>
        private const int cFormBack = 0, cFigure = 1, cMaterial = 2, cFigure2 = 3, cFigure3 = 4, cFigure11 = 5, cMaterial21 = 6, cFigure21 = 7, cCutterPath = 8;
        private const int cSelect = 9, cCandCol = 10, cCrossL = 11, cPreview = 12, cMenuSel = 13, cMenuCand = 14, cMenuFloor = 15, cFigure31 = 16;
        private const int cLineConOpe = 1, cCopyConOpe = 2, cShowMenu = 3, cShowDiInfo = 4, cConectLine = 5, cAutoConect = 6, cAllowDupFigure = 7;
        private const int cShowFigureInfo = 8, cShowMousePos = 9, cShowMousePixel = 10, cNcPGM = 11, cNCAuto = 12, cUseMaterial = 13;
        private const int cX5 = 14, cX6 = 15, cX7 = 16, cX8 = 17, cX9 = 18, cX10 = 19, cX11 = 20, cX12 = 21;
        public bool loaded = false;
        /// <summary>
        /// These hold the parameter values themselves; the combo texts only display them. Their
        /// starting values match setNCPRMInit, except cT01, which is 0 until setNCPRMInit sets it
        /// to 1.
        /// </summary>
        public int cG80 = 80, cG54 = 54, cG41 = 41, cG43 = 43, cS100 = 100, cF100 = 100, cD01 = 1, cH01 = 1, cM03 = 3, cM08 = 8, cO0001 = 1;
        public string cComment = "";
        public int cT01;
        /// <summary>
        /// In cSafeZ, cZaproach, cQ20 and cP200 the value 9999 means "not used", and the matching
        /// combo then shows its "使用しない" entry.
        /// </summary>
        public double cToolD = 10, cSafeZ = 100, cZaproach = 10, cZaproach2 = -10;
        public int cZfeed1 = 1000, cZfeed2 = 100, cG98 = 98;
        public double cR10 = 10, cQ20;
        public int cP200;
        /// <summary>
        /// This is the folder of NcPRM.dat. Form4_Load copies it from Form1, and loadNcPRM and
        /// SaveNCPRM both build the file path from it.
        /// </summary>
        private string PRMSaveDirectory = "";
        /// <summary>
        /// These are the cut-mode values stored in Form1.Form1Instance.cutOperation, and they
        /// choose which mode button is highlighted.
        /// </summary>
        private const int SideCutContinue = 0, SideCutSingle = 1, flatCut = 2, HoleCut = 3, MojiCut = 4;
        /// <summary>
        /// Keeps the last canned-cycle code other than 80, so that G80Mode can put it back when
        /// hole mode is chosen. It starts at 81 and is not saved to the file.
        /// </summary>
        int G81mem = 81;                //Holeモードで保存しておく

        public Form4()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Form4_Load applies these to Top and Left. loadNcPRM sets them from the FormPos line;
        /// because they are public, a caller can also set them before the form loads.
        /// </summary>
        public int topv { get; set; }
        public int leftv { get; set; }

        /// <summary>
        /// Rebuilds one combo's text from its numeric field, where num is one of the 22 parameter
        /// constants; a num with no case changes no text. The field itself is never changed here,
        /// so calling this after any field update brings the display back in step.
        /// </summary>
        private string setComboBox(int num)
        {
            string retV = "";

            switch (num)
            {
                case G80:
                    comG80.Text = " G " + cG80.ToString("00");
                    break;
                case G54:
                    comG54.Text = " G " + cG54.ToString("00");
                    break;
                case G41:
                    comG41.Text = " G " + cG41.ToString("00");
                    break;
                case G43:
                    comG43.Text = " G " + cG43.ToString("00");
                    break;
                case S100:
                    // The prefix shrinks as the number grows: 12000 gives "S12000", 1500 gives "S
                    // 1500" and 100 gives " S 100".
                    if (cS100 > 9999)
                        comS100.Text = "S" + cS100.ToString();
                    else if (cS100 > 999)
                        comS100.Text = "S " + cS100.ToString();
                    else
                        comS100.Text = " S " + cS100.ToString();
                    break;
                case F100:
                    if (cF100 > 9999)
                        comF100.Text = "F" + cF100.ToString();    
                    else if (cF100 > 999)
                        comF100.Text = "F " + cF100.ToString();    
                    else
                        comF100.Text = " F " + cF100.ToString();
                    break;
                case D01:
                    comD01.Text = " D " + cD01.ToString("00");
                    break;
                case H01:
                    comH01.Text = " H " + cH01.ToString("00");
                    break;
                case M03:
                    comM03.Text = " M " + cM03.ToString("00");
                    break;
                case M08:
                    comM08.Text = " M " + cM08.ToString("00");
                    break;
                case O0001:
                    comO0001.Text = " O " + cO0001.ToString("0000");
                    break;
                case Comment:
                    comComment.Text = cComment;
                    break;
                case T01:
                    comT01.Text = " T " + cT01.ToString("00");
                    break;
                case ToolD:
                    string prfes;
                    // A diameter above 999 drops the leading space. Values up to 10 keep one
                    // decimal and larger ones show none, so 1.2 gives " Φ1.2", 10 gives " Φ10.0"
                    // and 16 gives " Φ16".
                    if (cToolD > 999)
                        prfes = "Φ";
                    else
                        prfes = " Φ";
                    if (cToolD <= 10)
                        comR16.Text = (prfes + cToolD.ToString("0.0"));
                    else
                        comR16.Text = (prfes + cToolD.ToString("0"));
                    break;
                case SafeZ:
                    // 9999 shows the not-used text. Otherwise the NCString text gets " Z " in
                    // front, or " Z" when it is longer than eight characters; 100 becomes "100.0"
                    // and so " Z 100.0".
                    if (cSafeZ == 9999)
                        comSafeZ.Text = "使用しない";
                    else if (NCString(cSafeZ).Length > 8)
                        comSafeZ.Text = " Z" + NCString(cSafeZ);
                    else
                        comSafeZ.Text = " Z " + NCString(cSafeZ);
                    break;
                case ZAproach:
                    if (cZaproach == 9999)
                        comZpos1.Text = "使用しない";
                    else
                    {
                        // The NCString text is written first only so that its length can be
                        // measured; it is then replaced by the prefixed form.
                        comZpos1.Text = NCString(cZaproach);
                        if (comZpos1.Text.Length > 8)
                            comZpos1.Text = " Z" + NCString(cZaproach);
                        else
                            comZpos1.Text = " Z " + NCString(cZaproach);
                    }
                    break;
                case ZAproach2:
                    // Here 9999 gets no not-used text; -10 gives " Z -10.0".
                    comZpos2.Text = NCString(cZaproach2);       
                    if (comZpos2.Text.Length > 8)
                        comZpos2.Text = " Z" + NCString(cZaproach2);
                    else
                        comZpos2.Text = " Z " + NCString(cZaproach2);
                    break;
                case ZFeed1:
                    comZfeed1.Text = " F " + cZfeed1.ToString("0");
                    break;
                case Zfeed2:
                    comZfeed2.Text = " F " + cZfeed2.ToString("0");
                    break;
                case G98:
                    comG98.Text = " G " + cG98.ToString("00");
                    break;
                case Q20:
                    // NCString drops trailing zeros down to one decimal, so 2 shows " Q 2.0" and
                    // 0.5 shows " Q 0.5".
                    if (cQ20 == 9999)
                        comQ20.Text = "使用しない";
                    else
                        comQ20.Text = " Q " + NCString(cQ20);
                    break;
                case P200:
                    if (cP200 == 9999)
                        comP200.Text = "使用しない";
                    else
                        comP200.Text = " P " + cP200.ToString("0");
                    break;
            }
            // Moves the focus to the small picture box after every call, taking it off the combo
            // box that was just rewritten. retV is never assigned, so the method returns an empty
            // string in every case.
            pictureBox1.Focus();
            return retV;
        }

        /// <summary>
        /// The order of steps matters. Defaults are set first, NcPRM.dat (if it exists) overwrites
        /// them, and only then is every combo text rebuilt from the fields, so the loaded values
        /// are the ones shown.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            loaded = true;
            // Height and Width are set before MaximumSize and MinimumSize copy Size, which pins
            // the window at 493 by 298.
            Height = 298;
            Width = 493;
            setNCPRMInit();
            // This must be read before loadNcPRM, which builds its file path from it.
            PRMSaveDirectory = Form1.Form1Instance.PRMSaveDirectory;
            if (File.Exists(PRMSaveDirectory + "\\NcPRM.dat"))
                loadNcPRM();
            // Repaints all five mode buttons, bMoji included, from the cut mode that the file may
            // just have set.
            setButtonColor(Form1.Form1Instance.cutOperation);
            this.Top = topv;
            this.Left = leftv;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximumSize = Size;
            MinimumSize = Size;
            // Indices 0 to 21 cover every parameter constant, so each combo text, the comment
            // included, is rebuilt from its field. Texts taken from the StrigData line are
            // replaced in this pass.
            for (int i = 0; i < 22; i++)
            {
                setComboBox(i);
            }
        }

        /// <summary>
        /// Enter commits: the trimmed text goes through convertInt, a parsed value outside 73 to 89
        /// is replaced by the current cG80, and the text is rewritten from cG80 and selected. Text
        /// that does not parse leaves cG80 unchanged. Escape (27) throws away the typed text.
        /// Setting e.Handled stops the combo box from processing the key any further. The other
        /// KeyPress handlers follow this pattern with their own ranges.
        /// </summary>
        private void comG80_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comG80.Text.Trim(), out retB);
                if (retB)
                {
                    if (retI > 89 | retI < 73)
                        retI = cG80;
                    cG80 = retI;
                }
                comG80.Text = " G " + cG80.ToString("00");       
                comG80.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                // Without "00" this gives the same text, because every value this box accepts has
                // two digits.
                comG80.Text = " G " + cG80.ToString();
                e.Handled = true;
            }
        }

        private void comG54_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comG54.Text.Trim(), out retB);
                if (retB)
                {
                    // Accepts 52 to 59.
                    if (retI > 59 | retI < 52)
                        retI = cG54;
                    cG54 = retI;
                }
                comG54.Text = " G " + cG54.ToString("00");       
                comG54.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comG54.Text = " G " + cG54.ToString();
                e.Handled = true;
            }
        }

        private void comG41_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comG41.Text.Trim(), out retB);
                if (retB)
                {
                    // Accepts 40 to 42.
                    if (retI > 42 | retI < 40)
                        retI = cG41;
                    cG41 = retI;
                }
                comG41.Text = " G " + cG41.ToString("00");       
                comG41.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comG41.Text = " G " + cG41.ToString();
                e.Handled = true;
            }
        }

        private void comG43_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comG43.Text.Trim(), out retB);
                if (retB)
                {
                    // Accepts only 43, 44 and 49. For 45 the first test is true and 45 is not 49,
                    // so cG43 keeps its value; for 49 the second test fails and 49 is stored.
                    if ((retI > 44 | retI < 43) & retI != 49)
                        retI = cG43;
                    cG43 = retI;
                }
                comG43.Text = " G " + cG43.ToString("00");       
                comG43.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comG43.Text = " G " + cG43.ToString("00");
                e.Handled = true;
            }
        }

        private void comS100_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comS100.Text.Trim(), out retB);
                if (retB)
                {
                    // Speed must be between 1 and 99999. The padding below follows the same
                    // digit-count rule as setComboBox case S100.
                    if (retI < 1 | retI > 99999)
                        retI = cS100;
                    cS100 = retI;
                }
                string prfes;
                if (cS100 > 9999)
                    prfes = "S";
                else if (cS100 > 999)
                    prfes = "S ";
                else
                    prfes = " S  ";
                comS100.Text = prfes + cS100.ToString("0");
                comS100.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comS100.Text = " S " + cS100.ToString("0");
                e.Handled = true;
            }
        }

        private void comF100_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comF100.Text.Trim(), out retB);
                if (retB)
                {
                    // Uses the same 1 to 99999 limit and prefix rule as the spindle value; 1500
                    // shows as "F 1500".
                    if (retI < 1 | retI > 99999)
                        retI = cF100;
                    cF100 = retI;
                }
                string prfes;
                if (cF100 > 9999)
                    prfes = "F";
                else if (cF100 > 999)
                    prfes = "F ";
                else
                    prfes = " F ";
                comF100.Text = prfes + cF100.ToString("0");
                comF100.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comF100.Text = " F " + cF100.ToString("0");
                e.Handled = true;
            }
        }

        private void comD01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comD01.Text.Trim(), out retB);
                if (retB)
                {
                    // Accepts 1 to 999. "00" pads to two digits, so 5 shows " D 05" and 120 shows
                    // " D 120".
                    if (retI < 1 | retI > 999)
                        retI = cD01;
                    cD01 = retI;
                }
                comD01.Text = " D " + cD01.ToString("00");       
                comD01.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comD01.Text = " D " + cD01.ToString("00");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles comH01 and uses the same 1 to 999 rule as comD01.
        /// </summary>
        private void comboBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comH01.Text.Trim(), out retB);
                if (retB)
                {
                    if (retI < 1 | retI > 999)
                        retI = cH01;
                    cH01 = retI;
                }
                comH01.Text = " H " + cH01.ToString("00");       
                comH01.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comH01.Text = " H " + cH01.ToString("00");
                e.Handled = true;
            }
        }

        private void comM03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comM03.Text.Trim(), out retB);
                if (retB)
                {
                    // Accepts 3 to 5.
                    if (retI < 3 | retI > 5)
                        retI = cM03;
                    cM03 = retI;
                }
                comM03.Text = " M " + cM03.ToString("00");       
                comM03.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comM03.Text = " M " + cM03.ToString("00");
                e.Handled = true;
            }
        }

        private void comM08_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comM08.Text.Trim(), out retB);
                if (retB)
                {
                    // Accepts 7 to 9.
                    if (retI < 7 | retI > 9)
                        retI = cM08;
                    cM08 = retI;
                }
                comM08.Text = " M " + cM08.ToString("00");       
                comM08.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comM08.Text = " M " + cM08.ToString("00");
                e.Handled = true;
            }
        }//comM08_KeyPress

        private void comO0001_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comO0001.Text.Trim(), out retB);
                if (retB)
                {
                    // Accepts 0 to 1000000. "0000" pads to four digits, so 12 shows " O 0012" and
                    // 12345 shows " O 12345".
                    if (retI > 1000000 | retI < 0)
                        retI = cO0001;
                    cO0001 = retI;
                }
                comO0001.Text = " O " + cO0001.ToString("0000");       
                comO0001.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comO0001.Text = " O " + cO0001.ToString("0000");
                e.Handled = true;
            }
        }

        private void comboBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter commits the comment as typed, with no check; Escape puts back the last
                // committed text.
                cComment = comComment.Text;       
                comComment.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comComment.Text = cComment;
                e.Handled = true;
            }
        }

        private void comT01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // orgT01 makes H and D follow the tool number only when Enter really changed it,
                // so an H or D set by hand survives pressing Enter on an unchanged T. There is no
                // range check. For example, "T 5" with cT01 = 1 gives cT01 = cH01 = cD01 = 5 and
                // the texts " T 05", " H 05" and " D 05".
                int orgT01 = cT01;
                bool retB;
                int retI = convertInt(comT01.Text.Trim(), out retB);
                if (retB)
                {
                    cT01 = retI;
                }
                comT01.Text = " T " + cT01.ToString("00");       
                comT01.SelectAll();
                e.Handled = true;
                if (cT01 != orgT01)
                {
                    cH01 = cT01;
                    cD01 = cT01;
                    setComboBox(H01);
                    setComboBox(D01);
                }
            }
            else if (e.KeyChar == 27)
            {
                comT01.Text = " T " + cT01.ToString("00");
                e.Handled = true;
            }
        }

        private void comR16_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                // Parses the diameter as a double with no range check; the display follows the
                // same rule as setComboBox case ToolD.
                double retI = convertDbl(comR16.Text.Trim(), out retB);
                if (retB)
                {
                    cToolD = retI;
                }
                string prfes;
                if (cToolD > 999)
                    prfes = "Φ";
                else
                    prfes = " Φ";
                if (cToolD <= 10)
                    comR16.Text = (prfes + cToolD.ToString("0.0"));
                else
                    comR16.Text = (prfes + cToolD.ToString("0"));
                comR16.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comR16.Text = "Φ" + cToolD.ToString("0.0");
                e.Handled = true;
            }
        }

        private void comSafeZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                // Typing the not-used text does not parse, so cSafeZ keeps its value. 9999 comes
                // from choosing that list entry or from typing 9999.
                double retI = convertDbl(comSafeZ.Text.Trim(), out retB);
                if (retB)
                {
                    cSafeZ = retI;
                }
                if (cSafeZ != 9999)       
                {
                    comSafeZ.Text = NCString(cSafeZ);
                    // The space after Z is dropped when the number text is longer than seven
                    // characters; "100.0" has five, giving " Z 100.0".
                    if (comSafeZ.Text.Length > 7)
                        comSafeZ.Text = " Z" + NCString(cSafeZ);
                    else
                        comSafeZ.Text = " Z " + NCString(cSafeZ);
                }
                else
                    comSafeZ.Text = "使用しない";
                comSafeZ.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comSafeZ.Text = " Z " + cSafeZ.ToString("0.0");
                e.Handled = true;
            }
        }

        private void comZpos1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                double retI = convertDbl(comZpos1.Text.Trim(), out retB);
                if (retB)
                {
                    cZaproach = retI;
                    comZpos1.Text = " Z " + NCString(retI);
                    comZpos1.SelectAll();
                }
                // The text is rebuilt from cZaproach. The space after Z is dropped past six
                // characters, so -100.5 gives " Z -100.5" and -1000.5 gives " Z-1000.5".
                comZpos1.Text = NCString(cZaproach);
                if (comZpos1.Text.Length > 6)
                    comZpos1.Text = " Z" + NCString(cZaproach);
                else
                    comZpos1.Text = " Z " + NCString(cZaproach);
                comZpos1.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comZpos1.Text = " Z " + cZaproach.ToString("0.0");
                e.Handled = true;
            }
        }

        private void comZpos2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                double retI = convertDbl(comZpos2.Text.Trim(), out retB);
                if (retB)
                {
                    cZaproach2 = retI;
                }
                // There is no not-used handling here: any parsed number is stored, and the text
                // follows the same six-character rule as comZpos1.
                comZpos2.Text = NCString(cZaproach2);
                if (comZpos2.Text.Length > 6)
                    comZpos2.Text = " Z" + NCString(cZaproach2);
                else
                    comZpos2.Text = " Z " + NCString(cZaproach2);
                comZpos2.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comZpos2.Text = " Z " + cZaproach2.ToString("0.0");
                e.Handled = true;
            }
        }

        private void comZfeed1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                // Any parsed integer is stored, with no range check; comZfeed2 behaves the same
                // way.
                int retI = convertInt(comZfeed1.Text.Trim(), out retB);
                if (retB)
                {
                    cZfeed1 = retI;
                }
                comZfeed1.Text = " F " + cZfeed1.ToString("0");
                comZfeed1.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comZfeed1.Text = " F " + cZfeed1.ToString("0");
                e.Handled = true;
            }
        }

        private void comZfeed2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comZfeed2.Text.Trim(), out retB);
                if (retB)
                {
                    cZfeed2 = retI;
                }
                comZfeed2.Text = " F " + cZfeed2.ToString("0");       
                comZfeed2.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                comZfeed2.Text = " F" + cZfeed2.ToString("0");
                e.Handled = true;
            }
        }


        private void comR10_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void comQ20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                double retI = convertDbl(comQ20.Text.Trim(), out retB);
                // Only values above 0 are stored, so 0 cannot be typed back in; it comes from the
                // " Q 0" list entry or from setNCPRMInit. The text shows one decimal.
                if (retB && retI > 0)
                {
                    cQ20 = retI;
                }
                comQ20.Text = " Q " + cQ20.ToString("0.0");
                comQ20.SelectAll();
                e.Handled = true;
            } else if (e.KeyChar == 27)
            {
                comQ20.Text = " Q " + cQ20.ToString();
                e.Handled = true;
            }
        }

        private void comP200_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comP200.Text.Trim(), out retB);
                // Only values above 0 are stored; 0 comes from the list or from setNCPRMInit.
                if (retB && retI > 0)
                {
                    cP200 = retI;
                }
                comP200.Text = " P " + cP200.ToString("0");
                comP200.SelectAll();
                e.Handled = true;
            } else if (e.KeyChar == 27)
            {
                comP200.Text = " P " + cP200.ToString("0");
                e.Handled = true;
            }
        }

        private void comG98_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool retB;
                int retI = convertInt(comG98.Text.Trim(), out retB);
                // Any positive integer is stored and shown with at least two digits.
                if (retB && retI > 0)
                {
                    cG98 = retI;
                }
                comG98.Text = " G " + cG98.ToString("00");
                comG98.SelectAll();
                e.Handled = true;
            } else if (e.KeyChar == 27)
            {
                comG98.Text = " G " + cG98.ToString();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restores the defaults in three steps: the combo texts, then the numeric fields, then the
        /// cut mode and the button colours. Form4_Load runs it before reading any file, and the
        /// reset button runs it too.
        /// </summary>
        public void setNCPRMInit()
        {
            comG80.Text = " G 80";
            comG54.Text = " G 54";
            comG41.Text = " G 41";
            comG43.Text = " G 43";
            comS100.Text = " S 100";
            comF100.Text = " F 100";
            comD01.Text = " D 01";
            comH01.Text = " H 01";
            comM03.Text = " M 03";
            comM08.Text = " M 08";
            comO0001.Text = " O 0001";
            // The box shows "COMMENT" while cComment becomes empty. In Form4_Load the later
            // setComboBox pass replaces that text with cComment; after the reset button "COMMENT"
            // stays.
            comComment.Text = "COMMENT";
            comR16.Text = " Φ10";
            comSafeZ.Text = " Z 100.0";
            comZpos1.Text = " Z 10.0";
            comZpos2.Text = " Z -10.0";
            comZfeed1.Text = " F 1000";
            comZfeed2.Text = " F 100";
            comT01.Text = " T 01";
            comG98.Text = " G 98";
            comQ20.Text = " Q 0.0";
            comP200.Text = " P 0";
            cG80 = 80;
            cG54 = 54;
            cG41 = 41;
            cG43 = 43;
            cS100 = 100;
            cF100 = 100;
            cD01 = 1;
            cH01 = 1;
            cM03 = 3;
            cM08 = 8;
            cO0001 = 1;
            cComment = "";
            cT01 = 1;
            cToolD = 10;
            cSafeZ = 100;
            cZaproach = 10;
            cZaproach2 = -10;
            cZfeed1 = 1000;
            cZfeed2 = 100;
            cG98 = 98;
            cQ20 = 0;
            cP200 = 0;
            // The shared cut mode on Form1 is reset too, so a reset also switches Form1 back to
            // continuous side cutting.
            Form1.Form1Instance.cutOperation = SideCutContinue;
            // cutMode is fixed at continuous side cutting, so only the first case of the switch
            // below is ever taken here.
            int cutMode = SideCutContinue;
            bSingle.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bConti.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bCutFlat.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bHoleOpe.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bMoji.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            switch (cutMode)
            {
                case SideCutContinue:
                    bConti.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case SideCutSingle:
                    bSingle.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case flatCut:
                    bCutFlat.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case HoleCut:
                    bHoleOpe.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case MojiCut:
                    bMoji.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
            }
        }

        /// <summary>
        /// Writes the settings file as lines of comma-separated fields. The lines are: a header,
        /// then StrigData with 22 fields, then IntData with 17, then dblData with 5, then FormPos.
        /// loadNcPRM rejects a line whose field count differs. A comma inside the comment is written
        /// as a tab, which loadNcPRM turns back, so the comment keeps the count.
        /// </summary>
        public void SaveNCPRM()
        {
            // The cut mode is read from Form1 because it is kept there, not in this form.
            int cutMode = Form1.Form1Instance.cutOperation;
            if (!Directory.Exists(PRMSaveDirectory))
                Directory.CreateDirectory(PRMSaveDirectory);

            DateTime dt = DateTime.Now;
            string st = "";
            // The header starts with two spaces, which puts the marker text at index 2. loadNcPRM
            // accepts the marker only at an index above 0, so dropping those spaces would make the
            // file unreadable to it.
            st = st + "  Kouten Keisan II NcPRM File  " + dt.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine;
            st = st + "StrigData,";
            st = st + comG80.Text + ",";
            st = st + comG54.Text + ",";
            st = st + comG41.Text + ",";
            st = st + comG43.Text + ",";
            st = st + comS100.Text + ",";
            st = st + comF100.Text + ",";
            st = st + comD01.Text + ",";
            st = st + comH01.Text + ",";
            st = st + comM03.Text + ",";
            // comM08.Text has no slot in this line. cM08 travels in IntData, and Form4_Load
            // rebuilds the text from it.
            st = st + comO0001.Text + ",";
            st = st + comComment.Text.Replace(",", "\t") + ",";
            st = st + comR16.Text + ",";
            st = st + comSafeZ.Text + ",";
            st = st + comZpos1.Text + ",";
            st = st + comZpos2.Text + ",";
            st = st + comZfeed1.Text + ",";
            st = st + comZfeed2.Text + ",";
            // Field 18 is the T text, field 19 is the committed cComment (apart from the box text
            // in field 11), and field 20 is G98.
            st = st + comT01.Text + "," + cComment.Replace(",", "\t") + "," + comG98.Text + ",";
            st = st + comQ20.Text + "," + comP200.Text + Environment.NewLine;
            // The seventeen values are written in the fixed order that loadNcPRM reads: index 15
            // is the cut mode, 16 the program number and 17 G98.
            st = st + "IntData,";
            st = st + cG80.ToString() + ",";
            st = st + cG54.ToString() + ",";
            st = st + cG41.ToString() + ",";
            st = st + cG43.ToString() + ",";
            st = st + cS100.ToString() + ",";
            st = st + cF100.ToString() + ",";
            st = st + cD01.ToString() + ",";
            st = st + cH01.ToString() + ",";
            st = st + cM03.ToString() + ",";
            st = st + cM08.ToString() + ",";
            st = st + cT01.ToString() + ",";
            st = st + cZfeed1.ToString("0") + ",";                           
            st = st + cZfeed2.ToString("0") + ",";
            st = st + cP200.ToString() + ",";
            st = st + cutMode.ToString() + ",";
            st = st + cO0001.ToString() + ",";
            st = st + cG98.ToString("00") + Environment.NewLine;
            // "0.0##" keeps one to three decimals, so 10 becomes "10.0" and -0.125 stays "-0.125".
            st = st + "dblData,";
            st = st + cToolD.ToString("0.0##") + ",";
            st = st + cSafeZ.ToString("0.0##") + ",";
            st = st + cZaproach.ToString("0.0##") + ",";
            st = st + cZaproach2.ToString("0.0##") + ",";
            st = st + cQ20.ToString("0.0##") + Environment.NewLine;
            string xs = "FormPos";
            // A space follows each comma here; int.Parse in loadNcPRM accepts that leading space.
            xs = xs + ", " + this.Top.ToString();
            xs = xs + ", " + this.Left.ToString();
            st = st + xs + Environment.NewLine;
            // A failed write is reported. The settings then stay as they were in the file.
            try
            {
                File.WriteAllText(PRMSaveDirectory + "\\NcPRM.dat", st);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Reads NcPRM.dat line by line. Lines are skipped until one contains the header marker,
        /// and after that each line is handled by its first field. A StrigData, IntData or dblData
        /// line with the wrong field count sets succV back to false, so the lines after it are
        /// searched for a header again and ignored. Values applied before that point stay. The file
        /// must exist, which Form4_Load checks. int.Parse and double.Parse throw FormatException on
        /// a non-numeric field, and nothing here catches it.
        /// </summary>
        public bool loadNcPRM()
        {
            string st = File.ReadAllText(PRMSaveDirectory + "\\NcPRM.dat");
            // Splitting on both CR and LF and removing empty entries reads CRLF and LF line
            // endings the same way.
            string[] stAry = st.Split(
                    new[] { '\r', '\n' },
                    StringSplitOptions.RemoveEmptyEntries);
            bool succV = false;
            foreach (string s1 in stAry)
            {
                if (!succV)
                {
                    if (s1.IndexOf("Kouten Keisan II NcPRM File") > 0)
                    {
                        succV = true;
                    }
                }
                else
                {
                    string[] buf = s1.Split(',');
                    switch (buf[0])
                    {
                        case "StrigData":
                            if (buf.Length == 23)
                            {
                                comG80.Text = buf[1];
                                comG54.Text = buf[2];
                                comG41.Text = buf[3];
                                comG43.Text = buf[4];
                                comS100.Text = buf[5];
                                comF100.Text = buf[6];
                                comD01.Text = buf[7];
                                comH01.Text = buf[8];
                                comM03.Text = buf[9];
                                comO0001.Text = buf[10];
                                comComment.Text = buf[11].Replace("\t", ",");
                                comR16.Text = buf[12];
                                comSafeZ.Text = buf[13];
                                comZpos1.Text = buf[14];
                                comZpos2.Text = buf[15];
                                comZfeed1.Text = buf[16];
                                comZfeed2.Text = buf[17];
                                comT01.Text = buf[18];
                                cComment = buf[19].Replace("\t", ",");
                                comG98.Text = buf[20];
                                comQ20.Text = buf[21];
                                comP200.Text = buf[22];
                            }
                            else
                                succV = false;
                            break;
                        case "IntData":
                            if (buf.Length == 18)
                            {
                                cG80 = int.Parse(buf[1]);
                                cG54 = int.Parse(buf[2]);
                                cG41 = int.Parse(buf[3]);
                                cG43 = int.Parse(buf[4]);
                                cS100 = int.Parse(buf[5]);
                                cF100 = int.Parse(buf[6]);
                                cD01 = int.Parse(buf[7]);
                                cH01 = int.Parse(buf[8]);
                                cM03 = int.Parse(buf[9]);
                                cM08 = int.Parse(buf[10]);
                                cT01 = int.Parse(buf[11]);
                                cZfeed1 = int.Parse(buf[12]);
                                cZfeed2 = int.Parse(buf[13]);
                                cP200 = int.Parse(buf[14]);
                                // The stored cut mode goes straight to Form1, where the colour
                                // step below and Form4_Load's setButtonColor read it.
                                Form1.Form1Instance.cutOperation = int.Parse(buf[15]);
                                cO0001 = int.Parse(buf[16]);
                                cG98 = int.Parse(buf[17]);
                            } else
                                succV = false;
                            break;
                        case "dblData":
                            if (buf.Length == 6)
                            {
                                cToolD = double.Parse(buf[1]);
                                cSafeZ = double.Parse(buf[2]);
                                cZaproach = double.Parse(buf[3]);
                                cZaproach2 = double.Parse(buf[4]);
                                cQ20 = double.Parse(buf[5]);
                            }
                            else
                                succV = false;
                            break;
                        // FormPos has no field-count check. Form4_Load applies topv and leftv
                        // after this method returns.
                        case "FormPos":         
                            topv = int.Parse(buf[1]);
                            leftv = int.Parse(buf[2]);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Repaints four of the mode buttons from the loaded cut mode. Form4_Load follows this
            // with setButtonColor, which handles bMoji as well.
            int cutMode = Form1.Form1Instance.cutOperation;
            bSingle.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bConti.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bCutFlat.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bHoleOpe.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            switch (cutMode)
            {
                case SideCutContinue:
                    bConti.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case SideCutSingle:
                    bSingle.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case flatCut:
                    bCutFlat.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case HoleCut:
                    bHoleOpe.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                default:
                    break;
            }
            // This is true when the header was found and no later tagged line had a wrong field
            // count. Form4_Load does not use the result.
            return succV;
        }

        /// <summary>
        /// Paints every mode button with colors[cMenuFloor], then the one for Selbutton with
        /// colors[cMenuSel]. A value outside 0 to 4 leaves no button highlighted.
        /// </summary>
        private void setButtonColor(int Selbutton)
        {
            //0:Conti, 1:Single, 2: flat 3: hole 4: moji
            bSingle.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bConti.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bCutFlat.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bHoleOpe.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            bMoji.BackColor = Form1.Form1Instance.colors[cMenuFloor];
            switch (Selbutton)
            {
                case SideCutContinue:
                    bConti.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case SideCutSingle:
                    bSingle.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case flatCut:
                    bCutFlat.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case HoleCut:
                    bHoleOpe.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                case MojiCut:
                    bMoji.BackColor = Form1.Form1Instance.colors[cMenuSel];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The reset changes only the fields and texts; this handler does not call SaveNCPRM.
        /// </summary>
        private void buInitializePPRM_Click(object sender, EventArgs e)
        {
            setNCPRMInit();
        }

        /// <summary>
        /// Runs when an entry is picked from the list. The number is read from the text after its
        /// first two characters: " G 55" gives " 55", which int.Parse accepts despite the leading
        /// space. If the rest of the text is not a number, int.Parse throws.
        /// </summary>
        private void comG54_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG54 = int.Parse(comG54.Text.Substring(2));
        }

        private void comG41_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG41 = int.Parse(comG41.Text.Substring(2));
        }

        private void comD01_SelectedIndexChanged(object sender, EventArgs e)
        {
            cD01 = int.Parse(comD01.Text.Substring(2));
        }

        private void comG43_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG43 = int.Parse(comG43.Text.Substring(2));
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            cH01 = int.Parse(comH01.Text.Substring(2));
        }

        private void comS100_SelectedIndexChanged(object sender, EventArgs e)
        {
            cS100 = int.Parse(comS100.Text.Substring(2));
        }

        private void comM03_SelectedIndexChanged(object sender, EventArgs e)
        {
            cM03 = int.Parse(comM03.Text.Substring(2));
        }

        private void comF100_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List entries such as " F10" give "10", and " F10000" gives "10000".
            cF100 = int.Parse(comF100.Text.Substring(2));
        }

        private void comM08_SelectedIndexChanged(object sender, EventArgs e)
        {
            cM08 = int.Parse(comM08.Text.Substring(2));
        }

        /// <summary>
        /// Picking from the list copies the tool number into H and D every time, even when it
        /// equals the current one, unlike the Enter path.
        /// </summary>
        private void comT01_SelectedIndexChanged(object sender, EventArgs e)
        {
            cT01 = int.Parse(comT01.Text.Substring(2));
            cH01 = cT01;
            cD01 = cT01;
            setComboBox(H01);
            setComboBox(D01);
        }

        private void comG80_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG80 = int.Parse(comG80.Text.Substring(2));
        }

        /// <summary>
        /// " Φ1.2" gives "1.2" after the space and Φ are skipped.
        /// </summary>
        private void comR16_SelectedIndexChanged(object sender, EventArgs e)
        {
            cToolD = double.Parse(comR16.Text.Substring(2));
        }

        /// <summary>
        /// The not-used entry stores 9999. Any other entry goes through convertDbl: "Z 20.0" fails,
        /// then " 20.0" parses to 20, and setComboBox rewrites the text.
        /// </summary>
        private void comSafeZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comSafeZ.Text.Trim() == "使用しない")
                cSafeZ = 9999;
            else
            {
                bool retB;
                double retI = convertDbl(comSafeZ.Text.Trim(), out retB);
                if (retB)
                {
                    cSafeZ = retI;
                }
                setComboBox(SafeZ);
            }
        }
        /// <summary>
        /// The not-used entry is accepted only while cSafeZ is in use. If cSafeZ already holds
        /// 9999, the text is put back to the current value and cZaproach is unchanged. Other
        /// entries are parsed after their first two characters, so " Z 2.5" gives 2.5.
        /// </summary>
        private void comZpos1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comZpos1.Text.Trim() == "使用しない")
                if (cSafeZ != 9999)
                    cZaproach = 9999;
                else
                    comZpos1.Text = " Z" + cZaproach.ToString("0.0");
            else
                cZaproach = double.Parse(comZpos1.Text.Substring(2));
        }

        /// <summary>
        /// convertInt's result is stored whether or not it parsed, so a failed parse stores 0;
        /// comZpos2, comZfeed2 and comO0001 below work the same way.
        /// </summary>
        private void comZfeed1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retB;
            cZfeed1 = convertInt(comZfeed1.Text.Substring(2), out retB);
        }

        private void comZpos2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retB;
            cZaproach2 = convertDbl(comZpos2.Text.Substring(2), out retB);
        }

        private void comZfeed2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retB;
            cZfeed2 = convertInt(comZfeed2.Text.Substring(2), out retB);
        }

        private void comO0001_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retB;
            // " O0001" gives "0001", which parses to 1.
            cO0001 = convertInt(comO0001.Text.Substring(2), out retB);
        }
        /// <summary>
        /// " G 99" trims to "G 99", which fails; " 99" then gives 99, and setComboBox reformats it
        /// with two digits.
        /// </summary>
        private void comG98_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retB;
            int retI = convertInt(comG98.Text.Trim(), out retB);
            if (retB)
            {
                cG98 = retI;
            }
            setComboBox(G98);
        }

        /// <summary>
        /// Unlike typing, picking " Q 0" stores 0, because there is no above-zero test here.
        /// </summary>
        private void comQ20_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comQ20.Text.Trim() == "使用しない")
                cQ20 = 9999;
            else
            {
                bool retB;
                double retI = convertDbl(comQ20.Text.Trim(), out retB);
                if (retB)
                {
                    cQ20 = retI;
                }
                setComboBox(Q20);
            }
        }

        /// <summary>
        /// The entry is parsed as a double and cast to int, which truncates: 100.7 becomes 100.
        /// </summary>
        private void comP200_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comP200.Text.Trim() == "使用しない")
                cP200 = 9999;
            else
            {
                bool retB;
                double retD = convertDbl(comP200.Text.Trim(), out retB);
                if (retB)
                {
                    cP200 = (int)retD;
                }
                setComboBox(P200);
            }
        }

        /// <summary>
        /// Tries the whole string first. If that fails and the string is longer than two
        /// characters, it tries again without the first character, which strips a one-letter
        /// prefix: "Z -10.0" becomes " -10.0", which is -10. On failure retR is false and the value
        /// is 0, as double.TryParse leaves it.
        /// </summary>
        private double convertDbl(string numS, out bool retR)
        {
            double retV;
            retR = double.TryParse(numS, out retV);
            if (!retR)
            {
                if (numS.Length > 2)
                    retR = double.TryParse(numS.Substring(1), out retV);
            }
            return retV;
        }
        /// <summary>
        /// Works the same way for integers: "G81" gives "81". "G8" has only two characters, so it
        /// is not retried and fails. A prefix of more than one character, such as "使用しない", stays
        /// unparsed.
        /// </summary>
        private int convertInt(string numS, out bool retR)
        {
            int retV;
            retR = int.TryParse(numS, out retV);
            if (!retR)
            {
                if (numS.Length > 2)
                    retR = int.TryParse(numS.Substring(1), out retV);
            }
            return retV;
        }

        /// <summary>
        /// Calls Form1's NcDataClear and leaves the parameters in this form unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.NcDataClear();
        }

        /// <summary>
        /// Formats with three decimals, then trims at most two trailing zeros, so at least one
        /// decimal remains. For example, 100 becomes "100.000" and then "100.0", 2.5 becomes "2.5",
        /// 1.25 stays "1.25" and 1.205 stays "1.205".
        /// </summary>
        private string NCString(double v)
        {
            string st = "";
            st = v.ToString("0.000");
            int n = st.Length;
            // The loop makes two passes. i = n tests the last character. i = n - 1 tests from
            // index n - 2, which is a single character only if the first pass removed one;
            // otherwise it sees two characters, which never equal "0".
            for (int i = n; i > n - 2; i--)
            {
                if (st.Substring(i - 1) == "0")
                    st = st.Substring(0, i - 1);
            }
            return st;
        }


        /// <summary>
        /// Switches the canned-cycle code between 80 and the value kept in G81mem. With forceG80
        /// true, a value other than 80 is saved in G81mem and replaced by 80; with false, an 80 is
        /// replaced by G81mem. Example: with cG80 = 83, a side-cut click gives G81mem = 83 and cG80
        /// = 80, and a later hole click gives cG80 = 83 again.
        /// </summary>
        private void G80Mode(bool forceG80)
        {
            if (forceG80)
            {
                if (cG80 != 80)
                {
                    G81mem = cG80;
                    cG80 = 80;
                    comG80.Text = " G 80";
                }
            }
            else
            {
                if (cG80 == 80)
                {
                    cG80 = G81mem;
                    comG80.Text = " G " + cG80.ToString("00");
                }
            }
        }
        /// <summary>
        /// Each mode button runs the same four steps: store the mode in Form1, repaint the buttons,
        /// set the G80 state and clear Form1's NC data. Only bHoleOpe passes false to G80Mode;
        /// every other mode forces G80.
        /// </summary>
        private void bSingle_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = SideCutSingle;
            setButtonColor(SideCutSingle);
            G80Mode(true);
            Form1.Form1Instance.NcDataClear();
        }

        private void bConti_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = SideCutContinue;
            setButtonColor(SideCutContinue);
            G80Mode(true);
            Form1.Form1Instance.NcDataClear();
        }

        private void bCutFlat_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = flatCut;
            setButtonColor(flatCut);
            G80Mode(true);
            Form1.Form1Instance.NcDataClear();
        }

        private void bHoleOpe_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = HoleCut;
            setButtonColor(HoleCut);
            // This is the one mode that brings the cycle back from G81mem.
            G80Mode(false);
            Form1.Form1Instance.NcDataClear();
        }

        private void bMoji_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = MojiCut;
            setButtonColor(MojiCut);
            G80Mode(true);
            Form1.Form1Instance.NcDataClear();
        }

        /// <summary>
        /// Selects the whole program-number text on a click, so typing replaces it.
        /// </summary>
        private void comO0001_MouseClick(object sender, MouseEventArgs e)
        {
            comO0001.SelectAll();
        }

  
    }//public partial class Form4 : Form
}//namespace koutenII_V1
