/*
 * Runs the toolbar of the drawing form and the input prompts tied to each drawing mode. Hovering a
 * button records it in DrawmodeCand, paints it in the hover colour and starts timer3, whose tick
 * draws the button's label through ShowModePrompt. Leaving the button restores its colour and
 * resets DrawmodeCand. A click commits DrawmodeCand into Drawmode, recolours buttons through
 * PaintMenu and then calls ShowPromptIput to open that mode's input panel. Fit, group and settings
 * run once and return to the mode saved in DrawmodeMem. The Delete key removes the selected
 * figures, and Shift moves the circle preview.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Drawing.Imaging;
using System.Media;

namespace koutenII_V1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Hides the prompt panels, shows the one that belongs to the current Drawmode, fills its
        /// text boxes from the stored Ft values and puts the cursor in its first box.
        /// panelSelect_MouseClick calls it after Drawmode has been set, so the panel shown is the
        /// one for the new mode.
        /// </summary>
        private void ShowPromptIput()
        {
            // Drops any preview figure left over from the previous mode before the new mode's
            // panel appears.
            FigPreviewList.Clear();
            // All eleven panels are hidden first, so at most one is visible after the switch
            // below.
            this.panelL.Visible = false;
            this.panelC.Visible = false;
            this.panelR.Visible = false;
            this.panelCMen.Visible = false;
            this.panelRMen.Visible = false;
            this.panelOff.Visible = false;
            this.panelPcopy.Visible = false;
            this.panelRcopi.Visible = false;
            this.panelRot.Visible = false;
            this.panelMag.Visible = false;
            this.panelChar.Visible = false;

            // Both anchors are measured from the form's right edge and scaled by dScale, so the
            // panels follow the window width. Worked: with Width 1000 and dScale 1, p1 is (691, 5)
            // and p2 is (748, 5), because the int cast truncates. p1 lies about 57 × dScale
            // further left and is used by the line, measure, parallel-copy and rotate-copy panels.
            Point p1 = new Point((int)(this.Width - 308.57142857142856 * dScale), (int)(5.714285714285714 * dScale));
            Point p2 = new Point((int)(this.Width - 251.42857142857142 * dScale), (int)(5.714285714285714 * dScale));

            switch (Drawmode)
            {   //（ﾗﾍﾞﾙ<=>ﾌﾟﾛﾝﾌﾟﾄ表示のMAP) '214.09.15Add
                case dLine: //直
                    this.panelL.Location = p1;
                    this.panelL.Visible = true;
                    // Stored values are shown with three decimals, so 12.5 becomes "12.500".
                    // colors[0] resets the box colour, and Focus followed by SelectAll lets the
                    // first keystroke replace the whole number.
                    this.tLL.Text = this.FtLL.V.ToString("0.000");
                    this.tLA.Text = this.FtLA.V.ToString("0.000");

                    this.tLL.BackColor = this.colors[0];
                    this.tLA.BackColor = this.colors[0];

                    this.tLL.Focus();
                    this.tLL.SelectAll();
                    break;

                case dCircle: //円
                    this.panelC.Location = p2;
                    this.panelC.Visible = true;
                    this.tCR.Text = this.FtCR.V.ToString("0.000");
                    this.tCR.BackColor = this.colors[0];
                    this.tCR.Focus();
                    this.tCR.SelectAll();
                    break;
                case dCircle3P: //円３点
                    this.panelC.Location = p2;
                    this.panelC.Visible = true;
                    this.tCR.Text = this.FtCR.V.ToString("0.000");
                    this.tCR.BackColor = this.colors[0];
                    this.tCR.Focus();
                    this.tCR.SelectAll();
                    break;

                // Mode 5 uses the character panel. It clears the text box and resets the size to
                // 10 in both FtCH and tCH, so no earlier entry carries over.
                case 5: //文字('2018.12.09)
                    this.panelChar.Location = p2;
                    this.panelChar.Visible = true;
                    this.tChar.Text = "";
                    this.FtCH.V = 10;
                    this.tCH.Text = "10.0";
                    this.tChar.Focus();
                    this.tChar.SelectAll();
                    break;

                case dRectangle: //四

                    this.panelR.Location = p2;
                    this.panelR.Visible = true;
                    this.tRH.Text = this.FtRH.V.ToString("0.000");
                    this.tRW.Text = this.FtRW.V.ToString("0.000");

                    this.tRH.BackColor = this.colors[0];
                    this.tRW.BackColor = this.colors[0];

                    this.tRH.Focus();
                    this.tRH.SelectAll();
                    break;

                case dChamfer: //Ｃ面取り
                    this.panelCMen.Location = p2;
                    this.panelCMen.Visible = true;
                    this.tCC.Text = this.FtCC.V.ToString("0.000");
                    this.tCC.BackColor = this.colors[0];
                    this.tCC.Focus();
                    this.tCC.SelectAll();
                    break;

                case dFillet: //Ｒ面取り
                    this.panelRMen.Location = p2;
                    this.panelRMen.Visible = true;
                    this.tRF.Text = this.FtRF.V.ToString("0.000");
                    this.tRF.BackColor = this.colors[0];
                    this.tRF.Focus();
                    this.tRF.SelectAll();
                    break;

                case dOffset: //ｵﾌｾｯﾄ
                    this.panelOff.Location = p2;
                    this.panelOff.Visible = true;
                    this.tOff.Text = this.FtOff.V.ToString("0.000");
                    this.tOff.BackColor = this.colors[0];
                    this.tOff.Focus();
                    this.tOff.SelectAll();
                    break;

                case dPcopy: //平行複写
                    this.panelPcopy.Location = p1;
                    this.panelPcopy.Visible = true;
                    // Counts use the "0" format and show without decimals, so 3 stays "3" and a
                    // stored 2.6 would show as "3". Pitches keep three decimals.
                    this.tXMulti.Text = this.FtXMulti.V.ToString("0");
                    this.tXPitch.Text = this.FtXPitch.V.ToString("0.000");
                    this.tYMulti.Text = this.FtYMulti.V.ToString("0");
                    this.tYPitch.Text = this.FtYPitch.V.ToString("0.000");

                    this.tXMulti.BackColor = this.colors[0];
                    this.tXPitch.BackColor = this.colors[0];
                    this.tYMulti.BackColor = this.colors[0];
                    this.tYPitch.BackColor = this.colors[0];

                    this.tXMulti.Focus();
                    this.tXMulti.SelectAll();
                    break;

                case dRcopy:    //回転複写
                    this.panelRcopi.Location = p1;
                    this.panelRcopi.Visible = true;
                    this.tRMulti.Text = this.FtRMulti.V.ToString("0");
                    this.tRPitch.Text = this.FtRPitch.V.ToString("0.000");

                    this.tRMulti.BackColor = this.colors[0];
                    this.tRPitch.BackColor = this.colors[0];
                    this.tRMulti.Focus();
                    this.tRMulti.SelectAll();
                    break;

                case dMagnify:    //拡大縮小
                    this.panelMag.Location = p2;
                    this.panelMag.Visible = true;
                    this.tMag.Text = this.FtMag.V.ToString("0.000");
                    this.tMag.BackColor = this.colors[0];
                    this.tMag.Focus();
                    this.tMag.SelectAll();
                    break;

                case dRotate:    //回転
                    this.panelRot.Location = p2;
                    this.panelRot.Visible = true;
                    this.tRot.Text = this.FtRotate.V.ToString("0.000");
                    this.tRot.BackColor = this.colors[0];
                    this.tRot.Focus();
                    this.tRot.SelectAll();
                    break;

                // Measure reuses the line panel and its values but does not move the focus, so
                // keyboard input stays where it was.
                case dMeasure: //測定
                    this.panelL.Location = p1;
                    this.panelL.Visible = true;
                    this.tLL.Text = this.FtLL.V.ToString("0.000");
                    this.tLA.Text = this.FtLA.V.ToString("0.000");

                    this.tLL.BackColor = this.colors[0];
                    this.tLA.BackColor = this.colors[0];
                    break;

                // Comment mode writes a fixed "6.0" into tCH but leaves FtCH alone here.
                // panelSelect_MouseClick has already set FtCH to 6 before it calls this method.
                case dComment:    // comment(予備）
                    this.panelChar.Location = p2;
                    this.panelChar.Visible = true;
                    this.tChar.Text = "";
                    this.tCH.Text = "6.0";
                    this.tChar.Focus();
                    this.tChar.SelectAll();
                    break;

                // Modes with no case of their own, such as dSelect or dTrim, leave every prompt
                // panel hidden.
                default:
                    break;
            }
        }

        //クリアー
        private void ClearPromptIput()
        {
            //直線
            this.FtLL.V = 0;
            // Each stored value is set to zero and its S flag is cleared. Only these fields
            // change, so the text boxes keep their old text until ShowPromptIput fills them again.
            this.FtLL.S = false;
            // Focus goes back to the line-length box only while that box is shown, because Focus
            // on a hidden control does not take the focus.
            if (this.tLL.Visible)
            {
                this.tLL.Focus();
                this.tLL.SelectAll();
            }

            this.FtLA.V = 0;
            this.FtLA.S = false;

            //円

            this.FtCR.V = 0;
            // Clearing FtCR.S also stops Form1_KeyDown and Form1_KeyUp from moving the circle
            // preview until FtCR.S is set again.
            this.FtCR.S = false;

            //四角

            this.FtRH.V = 0;
            this.FtRH.S = false;

            this.FtRW.V = 0;
            this.FtRW.S = false;
        }

        /// <summary>
        /// Looks at the selection to decide whether to offer grouping or ungrouping. It asks for
        /// confirmation with Form2 and then writes the group number G into every selected figure. A
        /// G of 0 counts as "not in a group" here.
        /// </summary>
        private void GroupTreat()
        {
            // gFig stays true only if every selected figure has the same non-zero G, and solo
            // stays true only if every G is 0. Examples: G values {0,0} give solo, {3,3} give
            // gFig, and {3,0} or {3,4} give neither, so nothing happens.
            bool gFig = true, solo = true;
            int c = 0, groupnum = 0;
            foreach (Figure f in this.FigSelectList)
            {
                c++;
                if (f.G == 0)
                {
                    gFig = false;
                }
                // The first figure's G becomes the reference that every later figure is compared
                // with.
                if (c == 1)
                {
                    groupnum = f.G;
                }
                else if(f.G != groupnum)
                { 
                    gFig = false;
                }

                if (f.G != 0)
                {
                    solo = false;
                }
            }
            // Both checks need more than one figure, so an empty or single selection opens no
            // dialog. With two or more figures, solo and gFig cannot both be true, so at most one
            // dialog appears.
            if (solo && this.FigSelectList.Count > 1)
            {
                Form2 f = new Form2();
                f.caption = "図形のグループ化";
                f.message = this.FigSelectList.Count.ToString("0")+ " 図形をグループ化します";
                f.StartPosition = FormStartPosition.CenterParent;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    int im;
                    // Only after the user confirms with OK does every selected figure get the same
                    // number from GetNewGroupNum.
                    im = GetNewGroupNum();
                    foreach (Figure f2 in this.FigSelectList)
                    {
                        f2.G = im;
                    }
                }
            }
            if (gFig && this.FigSelectList.Count > 1)
            {
                Form2 f = new Form2();
                f.caption = "図形のグループ解除";
                f.message = this.FigSelectList.Count.ToString("0") + " 図形のグループを解除";
                f.StartPosition = FormStartPosition.CenterParent;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    foreach (Figure f2 in this.FigSelectList)
                    {
                        // Ungrouping sets G back to 0 on each selected figure, so the same
                        // selection counts as solo the next time.
                        f2.G = 0;
                    }
                }
            }
        }

        /// <summary>
        /// This shows the hover label for DrawmodeCand just above its toolbar button. Some buttons
        /// get a small extra X nudge so that the label does not overrun the edge. Nothing is drawn
        /// unless chkBox[cShowMenu] is on.
        /// </summary>
        private void ShowModePrompt(bool visible)
        {
            String s = "";
            Point p;

            // Each case picks the label text and the top-left corner of its button. A mode that
            // matches no case leaves s empty.
            switch (DrawmodeCand)
            {

                case dSelect:
                    s = "図形選択";
                    p = this.panelSelect.Location;
                    break;
                case dLine:
                    s = "直線";
                    p = this.panelLine.Location;
                    break;
                case dRectangle:
                    s = "四角形";
                    p = this.panelRectangle.Location;
                    // dRectangle, dChamfer and dEdge shift the label left by 5.714 × dScale, and
                    // dCircle shifts it right by the same amount. dFCopy, dMove, dOrigin, dRotate,
                    // dGroup, dRcopy and dMagnify shift it left by 11.43 × dScale. All of these
                    // come before the common shift further down.
                    p.X -= (int)(5.714285714285714 * dScale);
                    break;
                case dCircle:
                    s = "円";
                    p = this.panelCircle.Location;
                    p.X += (int)(5.714285714285714 * dScale);
                    break;
                case dCircle3P:
                    s = "円３点";
                    p = this.panelCircle3P.Location;
                    break;
                case 5:
                    s = "文字";
                    p = this.panelArc.Location;
                    break;
                case dChamfer:
                    s = "Ｃ面取";
                    p = this.panelChamfer.Location;
                    p.X -= (int)(5.714285714285714 * dScale);
                    break;
                case dFillet:
                    s = "Ｒ面取";
                    p = this.panelFillet.Location;
                    break;
                case dEdge:
                    s = "エッジ";
                    p = this.panelEdge.Location;
                    p.X -= (int)(5.714285714285714 * dScale);
                    break;
                case dTrim:
                    s = "部分消去";
                    p = this.panelTrim.Location;
                    break;
                case dOffset:
                    s = "ｵﾌｾｯﾄ";
                    p = this.panelOffset.Location;
                    break;
                case dFCopy:
                    s = "図形ｺﾋﾟｰ";
                    p = this.panelFCopy.Location;
                    p.X -= (int)(11.428571428571429 * dScale);
                    break;
                case dMove:
                    s = "図形移動";
                    p = this.panelMove.Location;
                    p.X -= (int)(11.428571428571429 * dScale);
                    break;
                case dOrigin:
                    s = "原点設定";
                    p = this.panelOrigin.Location;
                    p.X -= (int)(11.428571428571429 * dScale);
                    break;
                case dFit:
                    s = "表示ﾌｨｯﾄ";
                    p = this.panelFit.Location;
                    break;
                case dRotate:
                    s = "図形回転";
                    p = this.panelRotate.Location;
                    p.X -= (int)(11.428571428571429 * dScale);
                    break;

                case dMillor:
                    s = "ﾐﾗｰｲﾒｰｼ";
                    p = this.panelMillor.Location;
                    break;
                case dGroup:
                    s = "ｸﾞﾙｰﾌﾟ化";
                    p = this.panelGroup.Location;
                    p.X -= (int)(11.428571428571429 * dScale);
                    break;

                case dPcopy:
                    s = "平行ｺﾋﾟｰ";
                    p = this.panelCopy.Location;
                    break;

                case dRcopy:
                    s = "回転ｺﾋﾟｰ";
                    p = this.panelRcopy.Location;
                    p.X -= (int)(11.428571428571429 * dScale);
                    break;

                case dMagnify:
                    s = "拡大縮小";
                    p = this.panelMagnify.Location;
                    p.X -= (int)(11.428571428571429 * dScale);
                    break;
                case dSetting:
                    s = "設定";
                    p = this.panelSetting.Location;
                    break;
                case dMeasure:
                    s = "測定";
                    p = this.panelMeasure.Location;
                    break;
                case dNcPGM:
                    s = "NCプロ";
                    p = this.panelNcPGM.Location;
                    break;
                case dArrow:
                    s = "矢印";
                    p = this.panelArrow.Location;
                    break;
                case dComment:
                    s = "コメント";
                    p = this.panelComment.Location;
                    break;
                case dAux1:
                    s = "Aux1";
                    p = this.panelAux1.Location;
                    break;
                case dAux2:
                    s = "Aux2";
                    p = this.panelAux2.Location;
                    break;
                // An unknown mode leaves the label empty at the origin.
                default:
                    p = new Point();
                    break;
            }
            // The switch runs whatever the setting, but panel1 is moved and drawn on only when
            // chkBox[cShowMenu] is on. Worked: a dFCopy button at (400, 50) with dScale 1 gives X
            // = 400 − 11 − 11 = 378 and Y = 50 − 22 = 28, so the label sits above the button and
            // to its left.
            if (this.chkBox[cShowMenu])
            {
                p.X -= (int)(11.428571428571429 * dScale);
                p.Y -= (int)(22.857142857142858 * dScale);
                this.panel1.Location = p;
                this.panel1.Visible = visible;
                // The text is drawn straight onto panel1 with a Graphics created here, not in a
                // Paint handler. This replaces the shared g field that the toolbar Paint handlers
                // also set, and both that Graphics and the font are disposed right after drawing.
                this.g = this.panel1.CreateGraphics();
                Font newFont = new Font("MS UI Gothic", 11, FontStyle.Regular); //MS UI Gothic  ＭＳ ゴシック
                g.DrawString("      ", newFont, Brushes.DimGray, (int)(4.571428571428571 * dScale), (int)(3.4285714285714284 * dScale));
                g.DrawString(s, newFont, Brushes.DimGray, (int)(4.571428571428571 * dScale), (int)(3.4285714285714284 * dScale));
                newFont.Dispose();
                g.Dispose();
            }
        }

        // メニューの「背景色」または「枠線」を着色する
        // menumode: "（ﾗﾍﾞﾙ<=>ﾌﾟﾛﾝﾌﾟﾄ表示のMAP) '214.09.15Add
        // color: 着色する色
        private void PaintMenu(int menuMode, Color color)
        {
            // Maps a mode number to its toolbar panel and sets that panel's BackColor; a value
            // that matches no case changes nothing. Callers pass colors[cMenuCand] for a hovered
            // button, colors[cMenuSel] for the active mode and colors[cMenuFloor] for every other
            // button.
            switch (menuMode)
            {
                case dSelect:
                    this.panelSelect.BackColor = color;
                    break;
                case dLine:
                    this.panelLine.BackColor = color;
                    break;
                case dRectangle:
                    this.panelRectangle.BackColor = color;
                    break;
                case dCircle:
                    this.panelCircle.BackColor = color;
                    break;
                case dCircle3P:
                    this.panelCircle3P.BackColor = color;
                    break;
                // Mode 5 colours panelArc, the same panel that ShowModePrompt uses to place the
                // label for mode 5.
                case 5:
                    this.panelArc.BackColor = color;
                    break;
                case dChamfer:
                    this.panelChamfer.BackColor = color;
                    break;
                case dFillet:
                    this.panelFillet.BackColor = color;
                    break;
                case dEdge:
                    this.panelEdge.BackColor = color;
                    break;
                case dTrim:
                    this.panelTrim.BackColor = color;
                    break;
                case dOffset:
                    this.panelOffset.BackColor = color;
                    break;
                case dFCopy:
                    this.panelFCopy.BackColor = color;
                    break;
                case dMove:
                    this.panelMove.BackColor = color;
                    break;
                case dOrigin:
                    this.panelOrigin.BackColor = color;
                    break;
                case dFit:
                    this.panelFit.BackColor = color;
                    break;
                case dRotate:
                    this.panelRotate.BackColor = color;
                    break;
                case dMillor:
                    this.panelMillor.BackColor = color;
                    break;
                case dGroup:
                    this.panelGroup.BackColor = color;
                    break;
                case dPcopy:
                    this.panelCopy.BackColor = color;
                    break;
                case dRcopy:
                    this.panelRcopy.BackColor = color;
                    break;
                case dMagnify:
                    this.panelMagnify.BackColor = color;
                    break;
                case dSetting:
                    this.panelSetting.BackColor = color;
                    break;
                case dNcPGM:
                    this.panelNcPGM.BackColor = color;
                    break;
                case dMeasure:
                    this.panelMeasure.BackColor = color;
                    break;
                case dArrow:
                    this.panelArrow.BackColor = color;
                    break;
                case dComment:
                    this.panelComment.BackColor = color;
                    break;
                case dAux1:
                    this.panelAux1.BackColor = color;
                    break;
                case dAux2:
                    this.panelAux2.BackColor = color;
                    break;

            }
        }

        //===== ﾒﾆｭｰ選択
        private void panelSelect_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on the already active mode, or one while DrawmodeCand holds the 0 that
            // MouseLeave sets, changes nothing, except that the NC window is re-shown in NC mode.
            // Otherwise the old mode's button is repainted in the idle colour and the new one in
            // the active colour before Drawmode changes.
            if (this.Drawmode != this.DrawmodeCand && this.DrawmodeCand != 0)
            {
                // Leaving NC mode hides the NC window and empties NcText1 before the new mode
                // takes over.
                if (this.Drawmode == dNcPGM)
                {
                    this.fNC.Hide();
                    NcText1 = "";
                }
                // The old button has to be repainted before Drawmode is overwritten, because
                // PaintMenu colours whichever mode number it is given. DrawmodeMem keeps the old
                // mode so the one-shot actions below can return to it.
                this.PaintMenu(Drawmode, this.colors[cMenuFloor]);
                this.PaintMenu(DrawmodeCand, this.colors[cMenuSel]);
                this.DrawmodeMem = this.Drawmode;
                this.Drawmode = DrawmodeCand;
                switch (this.Drawmode)
                {
                    // Fit, group and settings act at once and then restore DrawmodeMem. Their own
                    // button goes back to the idle colour and the restored mode's button to the
                    // active colour, so the previous mode stays in force.
                    case dFit:
                        FitFigArea();
                        this.Drawmode = this.DrawmodeMem;
                        PaintMenu(dFit, colors[cMenuFloor]);
                        this.PaintMenu(Drawmode, this.colors[cMenuSel]);
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        break;
                    case dGroup:
                        GroupTreat();
                        this.Drawmode = this.DrawmodeMem;
                        PaintMenu(dGroup, colors[cMenuFloor]);
                        this.PaintMenu(Drawmode, this.colors[cMenuSel]);
                        // The lists are cleared only after GroupTreat, which works on
                        // FigSelectList; clearing them first would leave it nothing to group.
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        break;
                    // Parallel copy calls PcopyPreview with the current selection still in place.
                    case dPcopy:
                        PcopyPreview();
                        break;
                    case dSetting:
                        PRMSettingShow();
                        this.Drawmode = this.DrawmodeMem;
                        PaintMenu(dSetting, colors[cMenuFloor]);
                        this.PaintMenu(Drawmode, this.colors[cMenuSel]);
                        // If the restored mode is NC, the window that was hidden at the top of
                        // this method when NC mode was left is shown again.
                        if (Drawmode == dNcPGM)
                        {
                            this.fNC.Show();
                        }
                        break;
                    case dNcPGM:
                        // Entering NC mode shows the NC window and starts with empty selection
                        // lists and cleared NC data.
                        this.fNC.Show();
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        NcDataClear();
                        break;
                    case dComment: //2020.02.05
                        // FtCH is set to 6 and marked as entered. ShowPromptIput runs next and
                        // rewrites tCH to "6.0", so the box ends up showing "6.0" while FtCH.V is
                        // 6.
                        FtCH.V = 6; FtCH.S = true;
                        this.tCH.Text = "6";
                        break;
                    // dOffset, dMove, dRotate, dMillor, dRcopy and dFCopy keep FigSelectList,
                    // FigCandList and the NC data, so figures chosen before the switch stay
                    // selected in the new mode.
                    case dOffset:
                        break;
                    case dMove:
                        break;
                    case dRotate:
                        break;
                    case dMillor:
                        break;
                    case dRcopy:
                        break;
                    case dFCopy:
                        break;
                    default:
                        // Every other mode starts with the NC data and both selection lists
                        // cleared.
                        this.NcDataClear();
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        break;
                }
                // ShowPromptIput runs after the switch so it sees the final Drawmode, which for
                // fit, group and settings is the restored mode.
                this.ShowPromptIput();
                this.selRectangle.Clear();
                // DrawStatus goes back to 0 in every mode except NC, so NC mode keeps its current
                // status across a switch.
                if (Drawmode != dNcPGM)
                {
                    this.DrawStatus = 0;
                }
                key_inputClear();
                this.Invalidate();
            }
            else
            {
                if (this.Drawmode == dNcPGM)
                {
                    this.fNC.Hide();
                    this.fNC.Show();
                }
            }
        }

        /// <summary>
        /// On leaving a button its colour falls back to active or idle, depending on whether it is
        /// the current mode. DrawmodeCand is reset to 0 and a pending timer3 prompt is stopped.
        /// </summary>
        private void panelSelect_MouseLeave(object sender, EventArgs e)
        {
            if (this.Drawmode == this.DrawmodeCand)
            {
                this.PaintMenu(DrawmodeCand, this.colors[cMenuSel]);
            }
            else
            {
                this.PaintMenu(DrawmodeCand, this.colors[cMenuFloor]);
            }
            this.DrawmodeCand = 0;
            this.timer3.Enabled = false;
            // panel1, the hover label, is hidden as well, in case timer3 had already fired and
            // drawn it.
            this.panel1.Visible = false;
        }

        private void panelSelect_MouseEnter(object sender, EventArgs e)
        {
            // The MouseEnter handlers below follow this pattern. timer3 starts, so the label
            // appears only after its interval. The hovered mode goes into DrawmodeCand for the
            // click handler. The button is painted in the hover colour.
            this.timer3.Enabled = true;
            this.DrawmodeCand = dSelect;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelLine_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dLine;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelRectangle_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dRectangle;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelCircle_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dCircle;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelCircle3P_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dCircle3P;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }


        private void panelArc_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            // The value 5 here must match case 5 in PaintMenu, ShowModePrompt and ShowPromptIput,
            // which all handle this panel by number rather than by a named constant.
            this.DrawmodeCand = 5;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelChamfer_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dChamfer;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelFillet_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dFillet;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);

        }

        private void panelEdge_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dEdge;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelTrim_MouseEnter(object sender, EventArgs e)
        {
            this.timer3.Enabled = true;
            this.DrawmodeCand = dTrim;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelOffset_MouseEnter(object sender, EventArgs e)
        {
            // Here DrawmodeCand is set before timer3 starts. The order makes no difference,
            // because the Windows Forms timer raises its tick later on the same UI thread.
            this.DrawmodeCand = dOffset;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelFCopy_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dFCopy;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelMove_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dMove;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelOrigin_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dOrigin;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelFit_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dFit;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelRotate_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dRotate;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelMillor_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dMillor;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelGroup_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dGroup;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelCopy_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dPcopy;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelRcopy_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dRcopy;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelMagnify_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dMagnify;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelSetting_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dSetting;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelNcPGM_MouseEnter(object sender, EventArgs e)
        {
            // The NC button reacts to hover only when chkBox[cNcPGM] is on, matching its Paint
            // handler, which draws the icon only then. With the option off, DrawmodeCand keeps the
            // 0 that the last MouseLeave set, and the click handler does nothing with it.
            if (chkBox[cNcPGM])
            {
                this.timer3.Enabled = true;
                this.DrawmodeCand = dNcPGM;
                this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
            }
        }

        private void panelMeasure_MouseEnter(object sender, EventArgs e)
        {
            this.DrawmodeCand = dMeasure;
            this.timer3.Enabled = true;
            this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
        }

        private void panelArrow_MouseEnter(object sender, EventArgs e)
        {
            // The arrow, comment and aux buttons are enabled together by chkBox[cArrowComment],
            // and both hover and painting check it.
            if (chkBox[cArrowComment])
            {
                this.timer3.Enabled = true;
                this.DrawmodeCand = dArrow;
                this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
            }
        }

        private void panelComment_MouseEnter(object sender, EventArgs e)
        {
            if (chkBox[cArrowComment])
            {
                this.timer3.Enabled = true;
                this.DrawmodeCand = dComment;
                this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
            }
        }

        private void panelAux1_MouseEnter(object sender, EventArgs e)
        {
            if (chkBox[cArrowComment])
            {
                this.timer3.Enabled = true;
                this.DrawmodeCand = dAux1;
                this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
            }
        }

        private void panelAux2_MouseEnter(object sender, EventArgs e)
        {
            if (chkBox[cArrowComment])
            {
                this.timer3.Enabled = true;
                this.DrawmodeCand = dAux2;
                this.PaintMenu(DrawmodeCand, this.colors[cMenuCand]);
            }
        }

        private void panelSelect_Paint(object sender, PaintEventArgs e)
        {
            // Each Paint handler draws its button's resource image with the shared destPara1,
            // srcRect2, units and imageAttr, so every icon is placed and rendered the same way. g
            // is taken from e.Graphics each time because ShowModePrompt also writes this field.
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Select3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelLine_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Line3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelRectangle_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Rectangle3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelCircle_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Circle3, destPara1, srcRect2, units, imageAttr);
        }
        private void panelCircle3P_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Circle3P3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelArc_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            // panelArc draws the ABC image and is the button for mode 5.
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.ABC, destPara1, srcRect2, units, imageAttr);
        }

        private void panelChamfer_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.C_Chamfer3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelFillet_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.R_Chamfer3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelEdge_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Edge3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelTrim_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Trim3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelOffset_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Offset3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelFCopy_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Copy3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelMove_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Move3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelOrigin_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Origin3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelFit_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Fit3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelRotate_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Rotate3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelMillor_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Millor3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelGroup_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Group3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelCopy_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Pcopy3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelRcopy_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Rcopy3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelMagnify_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Magnify3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelSetting_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Setting3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelNcPGM_Paint(object sender, PaintEventArgs e)
        {
            if (chkBox[cNcPGM])
            {
                g = e.Graphics;
                g.DrawImage(global::koutenII_V1.Properties.Resources.NCPGM3, destPara1, srcRect2, units, imageAttr);
            }
        }

        private void panelMeasure_Paint(object sender, PaintEventArgs e)
        {
            this.g = e.Graphics;
            this.g.DrawImage(global::koutenII_V1.Properties.Resources.Measure31, destPara1, srcRect2, units, imageAttr);
        }

        private void panelArrow_Paint(object sender, PaintEventArgs e)
        {
            if (chkBox[cArrowComment])
            {
                this.g = e.Graphics;
                this.g.DrawImage(global::koutenII_V1.Properties.Resources.Arrow, destPara1, srcRect2, units, imageAttr);
            }
        }

        private void panelComment_Paint(object sender, PaintEventArgs e)
        {
            if (chkBox[cArrowComment])
            {
                this.g = e.Graphics;
                this.g.DrawImage(global::koutenII_V1.Properties.Resources.Comment, destPara1, srcRect2, units, imageAttr);
            }
        }

        private void panelAux1_Paint(object sender, PaintEventArgs e)
        {
            if (chkBox[cArrowComment])
            {
                this.g = e.Graphics;
                this.g.DrawImage(global::koutenII_V1.Properties.Resources.AUX1, destPara1, srcRect2, units, imageAttr);
            }
        }

        private void panelAux2_Paint(object sender, PaintEventArgs e)
        {
            if (chkBox[cArrowComment])
            {
                this.g = e.Graphics;
                this.g.DrawImage(global::koutenII_V1.Properties.Resources.AUX2, destPara1, srcRect2, units, imageAttr);
            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // timer3 fires once per hover, because it switches itself off before drawing the
            // label. MouseLeave also switches it off, so leaving the button before the interval
            // ends shows no label.
            this.timer3.Enabled = false;
            ShowModePrompt(true);
        }
        private void timer2_Tick_1(object sender, EventArgs e)
        {
            // timer2 likewise stops after its first tick, and this handler does nothing else.
            this.timer2.Enabled = false;
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                // The removal loop walks FigSelectList, so the lists are cleared only afterwards.
                // PushFigureList then runs with FigureList already missing the deleted figures.
                // Delete with an empty selection still clears the lists and calls PushFigureList.
                foreach (Figure f in this.FigSelectList)
                {
                    this.FigureList.Remove(f);
                }
                // Candidates, previews and picked points are cleared as well, so nothing picked
                // before the delete is still held afterwards.
                FigCandList.Clear();
                FigPreviewList.Clear();
                FigSelectList.Clear();
                this.PointSelectList.Clear();

                this.PushFigureList();
                this.DrawStatus = 0;
                this.Invalidate();
            }

            // Shift held in circle mode with a radius already entered moves the preview down by
            // one radius, so the click point becomes the circle's top edge rather than its centre.
            // ShiftMem makes this happen once per press, since key repeat would otherwise shift it
            // again on every KeyDown. Without a preview yet (ShowPromptIput clears the list on a
            // mode switch) there is nothing to move.
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift &&
                this.Drawmode == dCircle & this.DrawStatus == 0 && FtCR.S  && !ShiftMem && FigPreviewList.Count > 0)
            {
                // Worked: a preview at Y 50 with FtCR.V 10 moves to Y 40. The preview is replaced
                // by an edited copy made with CopyFig rather than changed in place.
                ShiftMem = true;
                Figure fig = new Figure();
                CopyFig(FigPreviewList[0], fig);
                fig.Y = fig.Y - FtCR.V;
                this.FigPreviewList.Clear();
                this.FigPreviewList.Add(fig);
                this.Invalidate();
            }
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key released while ShiftMem is set undoes the shift, not only Shift. Adding
            // FtCR.V back returns the example's Y 40 to 50, and clearing ShiftMem lets the next
            // Shift press move the preview again.
            if (ShiftMem &&
                this.Drawmode == dCircle & this.DrawStatus == 0 && FtCR.S == true)
            {
                ShiftMem = false;
                Figure fig = new Figure();
                CopyFig(FigPreviewList[0], fig);
                fig.Y = fig.Y + FtCR.V;
                this.FigPreviewList.Clear();
                this.FigPreviewList.Add(fig);
                this.Invalidate();
            }
        }
    }
}
