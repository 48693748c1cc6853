/*
 * Prints the program text in NcText1 through a print preview, evaluates arithmetic formula
 * strings, and handles the buttons that set twelve layer flags. printPage sets PrintPage to 1 and
 * shows the preview. pd_PrintPage is then called once per page, reads PrintPage to pick its slice
 * of lines, and advances it. It can also draw figure lists on the last page. pStr splits text at
 * commas and passes each part to CalcFormula, which resolves brackets by calling itself and hands
 * bracket-free text to Calc. Each layer button handler edits the shared layer array, then
 * setAPenLayer copies it into APen and showLayerBox repaints the matching buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once per page of a print run, with PrintPage holding the 1-based number of the page
        /// being drawn. Each call rebuilds the wrapped lines from NcText1, draws the header and
        /// that page's 86-line slice in two columns of 43, and sets HasMorePages. On the last page
        /// it leaves PrintPage at 1 for the next run.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Splitting on both '\r' and '\n' with empty entries removed treats "\r\n" as one
            // break and also drops blank lines, so blank program lines are not printed.
            char[] lineBreaks = new char[] { '\r', '\n' };
            // Each program line longer than 40 characters is split at the last space at or before
            // index 40. The rest goes on a new line prefixed "  _ ", and the space itself is
            // dropped. A line with no space there is split at index 40 and keeps every character.
            foreach (string st in this.NcText1.Split(lineBreaks, StringSplitOptions.RemoveEmptyEntries))
            {
                if (st.Length > 40)
                {
                    int cut;
                    int skip = 1;
                    // The scan starts at index 40, so the first part is never longer than 40
                    // characters. Index 0 is never tested, so a line whose only space in range is
                    // at the start counts as having none.
                    for (cut = 40; cut > 0; cut--)
                    {
                        if (st.Substring(cut, 1) == " ")
                        {
                            break;
                        }
                    }
                    if (cut == 0)
                    {
                        cut = 40;
                        skip = 0;
                    }
                    // For a 50-character line whose last space in range is at index 35, this
                    // prints characters 0-34, then "  _ " plus characters 36-49. Only one split is
                    // made, so the remainder is not wrapped again.
                    stringBuilder.Append(st.Substring(0, cut) + Environment.NewLine + "  _ " + st.Substring(cut + skip) + Environment.NewLine);
                }
                else
                {
                    stringBuilder.Append(st + Environment.NewLine);
                }
            }
            // The wrapped text stays local and NcText1 stays as the program built it, so every
            // page of the same print run wraps the same program the same way.
            string[] lines = stringBuilder.ToString().Split(lineBreaks, StringSplitOptions.RemoveEmptyEntries);
            int lineCount = lines.Length;
            // Page count is the number of blocks of 86 lines, begun ones included. For example, 200
            // lines give 3 pages, exactly 86 lines give 1, and no lines still give 1.
            int pageCount = (lineCount - 1) / 86 + 1;
            // The time is read on every page call, so pages of one run can show different minutes.
            DateTime now = System.DateTime.Now;
            // The page's Graphics is also kept in the form field g, which the text drawing below
            // uses.
            this.g = e.Graphics;
            // Both fonts are created per page and disposed after the try block. The body font is
            // 11 points and the header font 12.
            System.Drawing.Font font = new System.Drawing.Font("ＭＳ　明朝", 11f);
            System.Drawing.Font headFont = new System.Drawing.Font("ＭＳ　Ｐ明朝", 12f);
            try
            {
                if (pageCount == 0)
                {
                    // pageCount is never 0 here, so the header with "page / total" is the one that
                    // prints.
                    e.Graphics.DrawString("Ko.print 　" + now.ToString("yyyy.MM.dd HH:mm"), headFont, Brushes.Black, 500f, 40f);
                }
                else
                {
                    // The header sits at x=500, y=40 and ends with "page / total", for example "2
                    // / 3".
                    e.Graphics.DrawString("Ko.print 　" + now.ToString("yyyy.MM.dd HH:mm") + "     " + this.PrintPage.ToString() + " / " + pageCount.ToString(), headFont, Brushes.Black, 500f, 40f);
                }
                if (this.PrintPage != pageCount)
                {
                    // Page p covers indices (p-1)*86 to (p-1)*86+85. Offsets 0-42 go in the left
                    // column at x=90 and offsets 43-85 in the right column at x=460, each row 23
                    // units lower. For example, on page 2, index 129 is offset 43 and prints at
                    // the top of the right column at y=90.
                    for (int i = (this.PrintPage - 1) * 86; i < (this.PrintPage - 1) * 86 + 86; i++)
                    {
                        if (i - (this.PrintPage - 1) * 86 < 43 && i < lineCount)
                        {
                            this.g.DrawString(lines[i], font, Brushes.Black, 90f, 90 + (i - (this.PrintPage - 1) * 86) * 23);
                        }
                        else if (i < lineCount)
                        {
                            this.g.DrawString(lines[i], font, Brushes.Black, 460f, 90 + (i - (this.PrintPage - 1) * 86 - 43) * 23);
                        }
                    }
                }
                else
                {
                    // The cutter path preview is drawn only on the last page and only when
                    // chkBox[cFigureOnPrint] is set. It goes down before the program text, so
                    // the text prints over it.
                    if (this.chkBox[cFigureOnPrint])
                    {
                        float shiftX = -45f;
                        float shiftY = 540f;
                        // The cutter trace, then figures on layers 1 and 2, then the selection are
                        // printed in that order with the same shift of (-45, 540), so later lists
                        // draw over earlier ones. The selection is passed 1.5f where the other two
                        // get 0.1f.
                        this.PrintFigList(this.CutterTrace, this.colors[cCutterPath], 0.1f, shiftX, shiftY, e);
                        // FigPreviewList is emptied before it is filled with the figures on layer
                        // 1 or 2, and emptied again after printing, so it is left empty.
                        this.FigPreviewList.Clear();
                        foreach (Figure figure in this.FigureList)
                        {
                            if (figure.Layer == 2 || figure.Layer == 1)
                            {
                                this.FigPreviewList.Add(figure);
                            }
                        }
                        this.PrintFigList(this.FigPreviewList, this.colors[cFigure], 0.1f, shiftX, shiftY, e);
                        this.FigPreviewList.Clear();
                        this.PrintFigList(this.FigSelectList, this.colors[cSelect], 1.5f, shiftX, shiftY, e);
                    }
                    // Same two-column layout as above. Indices at or past lineCount are skipped,
                    // so the rest of the last page stays blank apart from any figures.
                    for (int i = (this.PrintPage - 1) * 86; i < (this.PrintPage - 1) * 86 + 86; i++)
                    {
                        if (i - (this.PrintPage - 1) * 86 < 43 && i < lineCount)
                        {
                            this.g.DrawString(lines[i], font, Brushes.Black, 90f, 90 + (i - (this.PrintPage - 1) * 86) * 23);
                        }
                        else if (i < lineCount)
                        {
                            this.g.DrawString(lines[i], font, Brushes.Black, 460f, 90 + (i - (this.PrintPage - 1) * 86 - 43) * 23);
                        }
                    }
                }
                // Resetting PrintPage to 0 on the last page lets the increment at the end leave it
                // at 1, so another run of the same document starts again at page 1.
                if (this.PrintPage != pageCount)
                {
                    e.HasMorePages = true;
                }
                else if (this.PrintPage == pageCount)
                {
                    e.HasMorePages = false;
                    this.PrintPage = 0;
                }
            }
            catch
            {
            }
            // Exceptions in drawing are swallowed above, so the fonts are still disposed and
            // PrintPage still advances.
            font.Dispose();
            headFont.Dispose();
            this.PrintPage++;
        }

        private void buPrint_Click(object sender, EventArgs e)
        {
            printPage();
        }

        /// <summary>
        /// PrintPage must be 1 before the document is shown, because pd_PrintPage reads it to
        /// choose which slice to draw. ShowDialog blocks until the preview is closed, so the dialog
        /// and document are disposed only after all printing from them has finished.
        /// </summary>
        public void printPage()
        {
            this.PrintPage = 1;
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            // With a manual start position, Left and Top take effect, so the preview opens at (30,
            // 30) with a size of 650 by 900.
            printPreviewDialog.StartPosition = FormStartPosition.Manual;
            printPreviewDialog.Left = 30;
            printPreviewDialog.Top = 30;
            printPreviewDialog.Width = 650;
            printPreviewDialog.Height = 900;
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.ShowDialog();
            printPreviewDialog.Dispose();
            printDocument.Dispose();
        }

        private void buNcSave_Click(object sender, EventArgs e)
        {
            // Appends the current program text to Edit.SBT, then opens Edit as a modal dialog.
            this.Edit.SBT.Append(this.NcText1);
            this.Edit.ShowDialog();
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // Each tick saves with SaveDataToFile(false), so how often it saves depends on
            // timer4's interval.
            this.SaveDataToFile(false);
        }

        private void buNcAuto_Click(object sender, EventArgs e)
        {
            // SideCont selects continuous machining and SideSingle single-shot machining.
            this.cutOperation = SideCont;//連続加工
        }

        private void buNcSingle_Click(object sender, EventArgs e)
        {
            // Counterpart of buNcAuto_Click; selects single-shot machining.
            this.cutOperation = SideSingle;//単発加工
        }

        /// <summary>
        /// Evaluates a bracket-free expression of numbers joined by +, -, * and /. It returns the
        /// result as text, or an empty string if any step failed, with the reasons in Errstr. It
        /// first splits s into operator codes and operands, then folds * and / from left to right,
        /// then + and -, so multiplication and division bind tighter. At most 20 operators are
        /// accepted.
        /// </summary>
        private string Calc(string s, out string Errstr)
        {
            Errstr = "";
            bool failed = false;
            // Two slots past the 20 operators let the shift loops below read beyond the last one.
            int[] ops = new int[22];
            int[] opPos = new int[22];
            double[] values = new double[23];
            // IndexOf must be above 0, so 'p' at index 0 is never an operator. The codes are 1 for
            // '+', 2 for '-', 3 for '*' and 4 for '/'.
            string operators = "p+-*/";
            int opCount = 0;
            for (int i = 0; i < s.Length; i++)
            {
                // ops holds operator codes, opPos their positions in s, and values the operand
                // that comes before each operator. The trailing operand is stored at index opCount.
                if (operators.IndexOf(s[i]) > 0)
                {
                    // A 21st operator stops the scan with an error, and the arrays are not written
                    // past their ends.
                    if (opCount == 20)
                    {
                        failed = true;
                        Errstr += "*not numeric expression ";
                        break;
                    }
                    ops[opCount] = operators.IndexOf(s[i]);
                    opPos[opCount] = i;
                    if (opCount == 0)
                    {
                        // An empty operand before the first operator counts as 0, so "-5" is read
                        // as 0-5 = -5. An empty operand between two operators, as in "3*-2", fails
                        // to parse instead.
                        if (s.Substring(0, opPos[0]).Length == 0)
                        {
                            values[0] = 0.0;
                        }
                        else if (!double.TryParse(s.Substring(0, opPos[0]), out values[opCount]))
                        {
                            failed = true;
                            Errstr += "*not numeric expression ";
                        }
                    }
                    else if (!double.TryParse(s.Substring(opPos[opCount - 1] + 1, i - opPos[opCount - 1] - 1), out values[opCount]))
                    {
                        failed = true;
                        Errstr += "*not numeric expression ";
                    }
                    opCount++;
                }
            }
            if (opCount > 0)
            {
                // The text after the last operator is the final operand, stored at index opCount.
                // For "2+3*4" this gives values [2,3,4] with codes [1,3].
                if (!double.TryParse(s.Substring(opPos[opCount - 1] + 1), out values[opCount]))
                {
                    failed = true;
                    Errstr += "*not numeric expression ";
                }
            }
            else if (!double.TryParse(s, out values[0]))
            {
                failed = true;
                Errstr += "not numeric expression ";
            }
            // Each pass applies the leftmost * or / to values[j] and values[j+1], shifts the later
            // codes and operands one place left, and restarts. The loop ends on a pass that finds
            // none. For "2+3*4", values[1] becomes 12 and the arrays become [2,12] with code [1].
            bool reduced = true;
            while (reduced)
            {
                reduced = false;
                for (int j = 0; j < opCount; j++)
                {
                    if (ops[j] == 3 | ops[j] == 4)
                    {
                        reduced = true;
                        if (ops[j] == 3)
                        {
                            values[j] *= values[j + 1];
                        }
                        else if (values[j + 1] == 0.0)
                        {
                            // On division by zero, values[j] is left unchanged and the operator is
                            // still removed. The empty result comes later from failed.
                            failed = true;
                            Errstr += "devided by zero ";
                        }
                        else
                        {
                            values[j] /= values[j + 1];
                        }
                        for (int k = j; k < opCount + 1; k++)
                        {
                            ops[k] = ops[k + 1];
                            values[k + 1] = values[k + 2];
                        }
                        opCount--;
                        break;
                    }
                }
            }
            // What remains are '+' and '-', folded into values[0] from left to right. For example,
            // [2,12] with '+' gives 14.
            while (opCount > 0)
            {
                // Any code other than 1 means subtraction here, since only codes 1 and 2 remain
                // after the loop above.
                if (ops[0] == 1)
                {
                    values[0] += values[1];
                }
                else
                {
                    values[0] -= values[1];
                }
                for (int l = 0; l < opCount; l++)
                {
                    ops[l] = ops[l + 1];
                    values[l + 1] = values[l + 2];
                }
                opCount--;
            }
            // ToString here and TryParse above both use the current culture's number format.
            string result = values[0].ToString();
            if (failed)
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Evaluates a formula that may contain round brackets. It removes spaces, drops a trailing
        /// '=', checks where brackets are placed, then replaces each outermost bracket pair with
        /// the recursive result of its contents until none remain, and passes the flat text to
        /// Calc. Any error text makes it return an empty string. For example, "2 * (3 + 4) ="
        /// becomes "2*(3+4)", then "2*7", then "14".
        /// </summary>
        private string CalcFormula(string f, out string Errstr)
        {
            Errstr = "";
            string text = "";
            // Splitting on spaces and joining the parts removes every space, so "1 + 2" becomes
            // "1+2".
            foreach (string part in f.Split(new char[] { ' ' }))
            {
                text += part;
            }
            int open = 0;
            int close = 0;
            int depth = 0;
            if (text.Length > 0 && text[text.Length - 1] == '=')
            {
                text = text.Substring(0, text.Length - 1);
            }
            // These checks only append messages; the bracket loop still runs, and any message
            // makes the final result empty. A ')' must be followed by ')' or an operator, and a
            // '(' after the first character must follow '(' or an operator, so "2(3)" is rejected.
            for (int i = 0; i < text.Length; i++)
            {
                // & binds tighter than &&, so text[i + 1] is read only when i is before the last
                // index and text[i] is ')'.
                if (i < text.Length - 1 & text[i] == ')' && ")+-*/".IndexOf(text[i + 1]) == -1)
                {
                    Errstr += "*operator or ) must forrow ) ";
                }
                if (i > 0 & text[i] == '(' && "(+-*/".IndexOf(text[i - 1]) == -1)
                {
                    Errstr += "*operator or ( must before ) ";
                }
            }
            // Each pass replaces one outermost pair. "((1+2)*3)" takes one pass here: its contents
            // "(1+2)*3" go to the recursive call, which resolves "(1+2)" itself.
            while (text.IndexOf('(') >= 0)
            {
                // depth counts the open brackets. open marks the first '(' at depth 0 and close
                // the ')' that brings the depth back to 0.
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '(')
                    {
                        if (depth == 0)
                        {
                            open = i;
                        }
                        depth++;
                    }
                    else if (text[i] == ')')
                    {
                        depth--;
                        if (depth == 0)
                        {
                            close = i;
                            break;
                        }
                    }
                }
                // depth is not reset between passes; it is back to 0 after every pass that finds a
                // full pair. A positive depth means the scan reached the end with brackets still
                // open.
                if (depth > 0)
                {
                    Errstr += "*'(' too much";
                    break;
                }
                if (depth < 0)
                {
                    Errstr += "*')' too much";
                    break;
                }
                // The recursive result replaces the pair together with both brackets, and innerErr
                // carries the inner errors up, so a failure inside brackets empties the whole
                // result.
                text = text.Substring(0, open) + this.CalcFormula(text.Substring(open + 1, close - open - 1), out string innerErr) + text.Substring(close + 1);
                Errstr += innerErr;
            }
            // Calc runs only when no error was found. Otherwise the result is empty and Errstr
            // keeps the collected messages.
            if (Errstr == "")
            {
                text = this.Calc(text, out Errstr);
            }
            else
            {
                text = "";
            }
            return text;
        }

        /// <summary>
        /// Evaluates each comma-separated part with CalcFormula and joins the results with ", ".
        /// The error text is discarded, so a failed part shows as an empty entry. For example,
        /// "1+1,2*3" gives "2, 6", and text without a comma returns one result with no separator.
        /// </summary>
        private string pStr(string str)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string errors;
            string[] parts = str.Split(new char[] { ',' });
            if (parts.Length == 1)
            {
                stringBuilder.Append(this.CalcFormula(parts[0], out errors));
            }
            else
            {
                foreach (string part in parts)
                {
                    stringBuilder.Append(this.CalcFormula(part, out errors) + ", ");
                }
                // Removes the trailing ", " left by the last part.
                stringBuilder.Remove(stringBuilder.Length - 2, 2);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Copies the layer flags into four APen entries: for group n from 1 to 4, active comes
        /// from layer[n], draw from layer[n+4] and refer from layer[n+8]. Groups 1, 2, 3 and 4 map
        /// to APen[1], APen[3], APen[4] and APen[2], so layer 4's flags go to APen[2]. The handlers
        /// change layer first and call this afterwards.
        /// </summary>
        private void setAPenLayer()
        {
            this.APen[1].draw = this.layer[5];
            this.APen[1].active = this.layer[1];
            this.APen[1].refer = this.layer[9];
            this.APen[3].draw = this.layer[6];
            this.APen[3].active = this.layer[2];
            this.APen[3].refer = this.layer[10];
            this.APen[4].draw = this.layer[7];
            this.APen[4].active = this.layer[3];
            this.APen[4].refer = this.layer[11];
            this.APen[2].draw = this.layer[8];
            this.APen[2].active = this.layer[4];
            this.APen[2].refer = this.layer[12];
        }

        /// <summary>
        /// Makes group 1 the only group whose flag among layers 1 to 4 is set, and turns on layers
        /// 5 and 9 of the same group. The other groups' flags from 5 to 12 keep their values. Then
        /// the pens are refreshed, all twelve boxes are repainted and the form is invalidated.
        /// </summary>
        private void p1_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[1] = true;
            this.layer[2] = false;
            this.layer[3] = false;
            this.layer[4] = false;
            this.layer[5] = true;
            this.layer[9] = true;
            this.setAPenLayer();
            this.showLayerBoxAll();
            base.Invalidate();
        }

        /// <summary>
        /// Same as p1_MouseClick for group 2, turning on layers 6 and 10.
        /// </summary>
        private void p2_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[1] = false;
            this.layer[2] = true;
            this.layer[3] = false;
            this.layer[4] = false;
            this.layer[6] = true;
            this.layer[10] = true;
            this.APen[1].draw = true;
            this.APen[1].active = true;
            this.setAPenLayer();
            this.showLayerBoxAll();
            base.Invalidate();
        }

        /// <summary>
        /// Same as p1_MouseClick for group 3, turning on layers 7 and 11.
        /// </summary>
        private void p3_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[1] = false;
            this.layer[2] = false;
            this.layer[3] = true;
            this.layer[4] = false;
            this.layer[7] = true;
            this.layer[11] = true;
            this.setAPenLayer();
            this.showLayerBoxAll();
            base.Invalidate();
        }

        /// <summary>
        /// Same as p1_MouseClick for group 4, turning on layers 8 and 12.
        /// </summary>
        private void p4_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[1] = false;
            this.layer[2] = false;
            this.layer[3] = false;
            this.layer[4] = true;
            this.layer[8] = true;
            this.layer[12] = true;
            this.setAPenLayer();
            this.showLayerBoxAll();
            base.Invalidate();
        }

        /// <summary>
        /// Toggles layer 5, the draw flag of group 1, but keeps it on while layer 1 is set. Turning
        /// it off also clears layer 9, so layer 9 is not left on while layer 5 is off. p12, p13 and
        /// p14 do the same for layers 6, 7 and 8 and their partners 10, 11 and 12.
        /// </summary>
        private void p11_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[5] = !this.layer[5];
            if (this.layer[1])
            {
                this.layer[5] = true;
            }
            if (!this.layer[5])
            {
                this.layer[9] = false;
            }
            this.setAPenLayer();
            this.showLayerBox(5);
            this.showLayerBox(9);
            base.Invalidate();
        }

        private void p12_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[6] = !this.layer[6];
            if (this.layer[2])
            {
                this.layer[6] = true;
            }
            if (!this.layer[6])
            {
                this.layer[10] = false;
            }
            this.showLayerBox(10);
            this.setAPenLayer();
            this.showLayerBox(6);
            base.Invalidate();
        }

        private void p13_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[7] = !this.layer[7];
            if (this.layer[3])
            {
                this.layer[7] = true;
            }
            if (!this.layer[7])
            {
                this.layer[11] = false;
            }
            this.showLayerBox(11);
            this.showLayerBox(7);
            this.setAPenLayer();
            base.Invalidate();
        }

        private void p14_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[8] = !this.layer[8];
            if (this.layer[4])
            {
                this.layer[8] = true;
            }
            if (!this.layer[8])
            {
                this.layer[12] = false;
            }
            this.showLayerBox(12);
            this.setAPenLayer();
            this.showLayerBox(8);
            base.Invalidate();
        }

        /// <summary>
        /// Toggles layer 9, the refer flag of group 1, and turning it on also turns on layer 5.
        /// While layer 1 is set, layer 9 is forced back on, so a click then leaves it on. p22, p23
        /// and p24 do the same for layers 10, 11 and 12.
        /// </summary>
        private void p21_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[9] = !this.layer[9];
            if (this.layer[9])
            {
                this.layer[5] = true;
            }
            if (this.layer[1])
            {
                this.layer[9] = true;
            }
            this.setAPenLayer();
            this.showLayerBox(5);
            this.showLayerBox(9);
            base.Invalidate();
        }

        private void p22_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[10] = !this.layer[10];
            if (this.layer[10])
            {
                this.layer[6] = true;
            }
            if (this.layer[2])
            {
                this.layer[10] = true;
            }
            this.setAPenLayer();
            this.showLayerBox(6);
            this.showLayerBox(10);
            base.Invalidate();
        }

        private void p23_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[11] = !this.layer[11];
            if (this.layer[11])
            {
                this.layer[7] = true;
            }
            if (this.layer[3])
            {
                this.layer[11] = true;
            }
            this.setAPenLayer();
            this.showLayerBox(7);
            this.showLayerBox(11);
            base.Invalidate();
        }

        private void p24_MouseClick(object sender, MouseEventArgs e)
        {
            this.layer[12] = !this.layer[12];
            if (this.layer[12])
            {
                this.layer[8] = true;
            }
            if (this.layer[4])
            {
                this.layer[12] = true;
            }
            this.setAPenLayer();
            this.showLayerBox(8);
            this.showLayerBox(12);
            base.Invalidate();
        }

        /// <summary>
        /// Repaints the boxes for flags 1 to 12; layer[0] is not shown by any box.
        /// </summary>
        public void showLayerBoxAll()
        {
            for (int i = 1; i < 13; i++)
            {
                this.showLayerBox(i);
            }
        }

        /// <summary>
        /// Paints each layer button: the active colour when its flag is set, otherwise the dimmed
        /// colour. Buttons in the same group use the same colour pair, for example p1, p11 and p21
        /// use colors[cFigure] and colors[cFigure11]. Numbers outside 1-12 change nothing.
        /// </summary>
        private void showLayerBox(int LayNum)
        {
            // Flag numbers map to buttons in three rows: 1-4 to p1-p4, 5-8 to p11-p14 and 9-12 to
            // p21-p24. For example, case 6 paints p12.
            switch (LayNum)
            {
                case 1:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p1.BackColor = this.colors[cFigure];
                        }
                        else
                        {
                            this.p1.BackColor = this.colors[cFigure11];
                        }
                        break;
                    }
                case 2:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p2.BackColor = this.colors[cFigure2];
                        }
                        else
                        {
                            this.p2.BackColor = this.colors[cFigure21];
                        }
                        break;
                    }
                case 3:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p3.BackColor = this.colors[cFigure3];
                        }
                        else
                        {
                            this.p3.BackColor = this.colors[cFigure31];
                        }
                        break;
                    }
                case 4:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p4.BackColor = this.colors[cMaterial];
                        }
                        else
                        {
                            this.p4.BackColor = this.colors[cMaterial21];
                        }
                        break;
                    }
                case 5:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p11.BackColor = this.colors[cFigure];
                        }
                        else
                        {
                            this.p11.BackColor = this.colors[cFigure11];
                        }
                        break;
                    }
                case 6:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p12.BackColor = this.colors[cFigure2];
                        }
                        else
                        {
                            this.p12.BackColor = this.colors[cFigure21];
                        }
                        break;
                    }
                case 7:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p13.BackColor = this.colors[cFigure3];
                        }
                        else
                        {
                            this.p13.BackColor = this.colors[cFigure31];
                        }
                        break;
                    }
                case 8:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p14.BackColor = this.colors[cMaterial];
                        }
                        else
                        {
                            this.p14.BackColor = this.colors[cMaterial21];
                        }
                        break;
                    }
                case 9:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p21.BackColor = this.colors[cFigure];
                        }
                        else
                        {
                            this.p21.BackColor = this.colors[cFigure11];
                        }
                        break;
                    }
                case 10:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p22.BackColor = this.colors[cFigure2];
                        }
                        else
                        {
                            this.p22.BackColor = this.colors[cFigure21];
                        }
                        break;
                    }
                case 11:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p23.BackColor = this.colors[cFigure3];
                        }
                        else
                        {
                            this.p23.BackColor = this.colors[cFigure31];
                        }
                        break;
                    }
                case 12:
                    {
                        if (this.layer[LayNum])
                        {
                            this.p24.BackColor = this.colors[cMaterial];
                        }
                        else
                        {
                            this.p24.BackColor = this.colors[cMaterial21];
                        }
                        break;
                    }
            }
        }
    }
}
