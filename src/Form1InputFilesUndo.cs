/*
 * Handles the drawing form's numeric entry boxes, the undo/redo history, saving and loading
 * drawings, and the on-canvas scale bar. Each box's Enter handler parses its text into a shared
 * Fprm value, holding the number in V and parse success in S. It may then refresh the preview
 * figures or store a figure, and it moves focus and repaints. PushFigureList shifts twelve list
 * snapshots and twelve view-parameter strings one slot down. UndoFigureList and RedoFigureList
 * rotate those slots and copy slot 1 back into FigureList. Saved files hold a header line, one "D"
 * view line and one "F" line per figure, and loading reads the same tagged fields and pushes the
 * result.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Picks a round scale-bar length for the current zoom and fills ScaleBar with the three
        /// figures that draw it. It also sets the field minDisoUnit as a side effect and returns
        /// the label text. Callers store the label in ScaleBarS after anything that can change
        /// DrawPara.Magnitude.
        /// </summary>
        private string getScaleBar()
        {
            // A fixed factor times dScale, divided by Magnitude. A larger Magnitude gives a
            // smaller value here, and so a shorter step is chosen below.
            double MojiTatePitchSha = 54.857142857142854 * dScale / DrawPara.Magnitude;    //文字ピッチ　画面上

            // The candidate steps are in ascending order, and both searches below depend on that
            // order to find the smallest step above a threshold.
            double[] TatePitch = {0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0,
                            5.0, 10.0, 20.0, 50.0, 100.0, 200.0, 500.0, 1000.0, 2000.0, 5000.0, 10000.0};

            //目盛のピッチを検索
            double TTate = 1.0;
            // The first entry strictly greater than MojiTatePitchSha wins: 3.2 gives 5.0, and
            // exactly 5.0 gives 10.0. If the value is 10000 or more, nothing matches and TTate
            // stays at 1.0.
            for (int i = 0; i < TatePitch.Length; i++)
            {
                if (TatePitch[i] > MojiTatePitchSha)
                {
                    TTate = TatePitch[i];
                    break;
                }
            }

            // The same search with a smaller factor, but the result goes to the field minDisoUnit,
            // so other code reading it sees the value from the last call here. If no entry
            // matches, minDisoUnit keeps its previous value.
            double minDiso = 0.2857142857142857 * dScale / DrawPara.Magnitude;    //最小解像度
            for (int i = 0; i < TatePitch.Length; i++)
            {
                if (TatePitch[i] > minDiso)
                {
                    minDisoUnit = TatePitch[i];
                    break;
                }
            }

            // The anchor is a fixed offset, scaled by dScale, in from the form's right and bottom
            // edges. It is passed through ConvFormToRealf, whose X and Y then place the bar.
            Figure PP = ConvFormToRealf(this.Width - (int)(217.14285714285714 * dScale), this.Height - (int)(68.57142857142857 * dScale), false);
            //スケールバーをセット
            Figure FigLat = new Figure { T = tLine, X = PP.X, Y = PP.Y, R = TTate, A = 0 };   //文字目盛水平線
            Figure FigLati = new Figure();
            // A copy of the bar turned to 90 degrees with one eighth of the pitch as its length,
            // giving a short vertical tick at the anchor point.
            CopyFig(FigLat, FigLati);
            FigLati.A = 90;
            FigLati.R = MojiTatePitchSha / 8;
            // The second tick is built by GetLiPP from the bar's end and start points, and then
            // its angle and length are overwritten. Only the position GetLiPP gives it is kept.
            Figure PPE = GetPoLEn(FigLat);
            Figure PPS = GetPoLSt(FigLat);
            Figure FigHen = GetLiPP(PPE, PPS);
            //垂直線
            FigHen.A = 90;
            FigHen.R = MojiTatePitchSha / 8;

            // ScaleBar is emptied first, so repeated calls leave exactly three figures in it.
            ScaleBar.Clear();
            ScaleBar.Add(FigLat);  //文字目盛りの水平線
            ScaleBar.Add(FigLati); //文字目盛のLat
            ScaleBar.Add(FigHen);  //文字目盛の垂直線

            // The label uses the default double format, so 0.5 gives "0.5 mm" and 10.0 gives "10
            // mm".
            return TTate.ToString() + " mm";
        }

        //引数で指定したFigureを複製し返却する
        private Figure Fcopy(Figure f)
        {
            // Every member copied is numeric, as the loader's int and double parsing shows, so the
            // new Figure shares no state with f. Any member not listed here would keep its default
            // in the copy.
            Figure g = new Figure
            {
                T = f.T,
                X = f.X,
                Y = f.Y,
                A = f.A,
                B = f.B,
                Z = f.Z,
                R = f.R,
                D = f.D,
                G = f.G,
                Layer = f.Layer
            };

            return g;
        }

        /// <summary>
        /// Enter in the length box accepts three forms split on commas: "length", "length,angle",
        /// or "X,Y,length[,angle]". The first two only update FtLL, FtLA and the preview, while the
        /// last stores a line at once. Escape clears only the length.
        /// </summary>
        private void tLL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                string s;
                // The result of pStr, not the raw box text, is what gets split and parsed.
                s = pStr(tLL.Text);
                string[] fstr = s.Split(',');
                if (fstr.Length == 2)
                {   //長さと角度を入力した
                    double dd;
                    // TryParse leaves dd at 0 on failure, so a bad entry shows as "0.000" with S
                    // false. A false FtLL.S blocks the preview below.
                    bool ok = double.TryParse(fstr[0], out dd);
                    FtLL.V = dd;
                    FtLL.S = ok;
                    tLL.Text = FtLL.V.ToString("0.000");

                    ok = double.TryParse(fstr[1], out dd);
                    FtLA.V = dd;
                    FtLA.S = ok;
                    tLA.Text = FtLA.V.ToString("0.000");

                    tLL.SelectAll();

                    if ((DrawStatus == 0) && (FtLL.S == true))
                    {
                        //初期値直線見習い
                        Figure b = new Figure { X = pMouse.X + FtLL.V, Y = pMouse.Y };
                        Figure PPA = GetLiPP(pMouse, b);

                        if (FtLA.S)
                        {
                            PPA.A = FtLA.V;
                        }
                        FigPreviewList.Clear();
                        FigPreviewList.Add(PPA);
                    }
                }
                else if (fstr.Length > 2)
                {  //X Y 長さ 角度を入力した
                    // "10,20,30,45" gives a line at X 10, Y 20 with length 30 and angle 45, and
                    // with only three fields the angle is 0. These values are held in locals, so
                    // FtLL and FtLA keep their previous contents.
                    Fprm LpX = new Fprm();
                    Fprm LpY = new Fprm();
                    Fprm LpR = new Fprm();
                    Fprm LpA = new Fprm();

                    bool ok = double.TryParse(fstr[0], out double dd);
                    LpX.V = dd;
                    LpX.S = ok;
                    ok = double.TryParse(fstr[1], out dd);
                    LpY.V = dd;
                    LpY.S = ok;
                    ok = double.TryParse(fstr[2], out dd);
                    LpR.V = dd;
                    LpR.S = ok;
                    LpA.V = 0;
                    LpA.S = true;
                    if (fstr.Length > 3)
                    {
                        ok = double.TryParse(fstr[3], out dd);
                        LpA.V = dd;
                        LpA.S = ok;
                    }
                    // The line is stored only if all four fields parse. Either way, the box is
                    // reset to "0.00" afterwards.
                    if (LpX.S && LpY.S && LpA.S && LpR.S)
                    {
                        Figure b = new Figure
                        {
                            T = tLine,
                            X = LpX.V,
                            Y = LpY.V,
                            R = LpR.V,
                            A = LpA.V
                        };
                        // ChkAndStoreFig takes the new figure, and PushFigureList then records the
                        // resulting drawing as one undo step before timer2 is started.
                        ChkAndStoreFig(b);
                        PushFigureList();

                        timer2.Enabled = true;
                    }
                    tLL.Text = "0.00";
                    tLL.SelectAll();
                }
                else
                {
                    // A single value is a length. While idle it previews as the two-field form
                    // does, using whatever angle FtLA already holds. In the PLC100 state it only
                    // resets R of the first preview figure, so the preview list must already hold
                    // one.
                    bool ok = double.TryParse(s, out double dd);
                    FtLL.V = dd;
                    FtLL.S = ok;
                    tLL.Text = FtLL.V.ToString("0.000");
                    if ((FtLL.S == true))
                    {
                        //初期値直線見習い
                        if (DrawStatus == 0)
                        {
                            Figure b = new Figure { X = pMouse.X + FtLL.V, Y = pMouse.Y };
                            Figure PPA = GetLiPP(pMouse, b);
                            if (FtLA.S)
                            {
                                PPA.A = FtLA.V;
                            }
                            FigPreviewList.Clear();
                            FigPreviewList.Add(PPA);
                        }
                        else if (DrawStatus == PLC100)
                        {
                            //長さの修正
                            FigPreviewList[0].R = FtLL.V;
                        }
                    }
                    // Focus then moves to the angle box, whose Enter handler moves it back, so the
                    // two boxes alternate.
                    tLA.Focus();
                    tLA.SelectAll();
                }
                // Invalidate repaints with the new preview, and e.Handled stops the TextBox from
                // processing the Enter key itself.
                this.Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                // FtLA and the current preview are left as they are.
                tLL.Text = "0.00";
                 FtLL.V = 0;
                FtLL.S = false;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Enter stores the angle into FtLA and redraws the preview from it. Because FtLA persists,
        /// the angle also applies to later single-value length entries.
        /// </summary>
        private void tLA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {   //数値入力
                // A failed parse gives 0 with FtLA.S false, and the preview then keeps the angle
                // GetLiPP produced.
                bool ok = double.TryParse(pStr(tLA.Text), out double dd);
                FtLA.V = dd;
                FtLA.S = ok;
                tLA.Text = FtLA.V.ToString("0.000");

                // While idle, the preview is rebuilt from FtLL and the new angle, but only when
                // the length is valid. In the PLC100 state, only the first preview figure is
                // turned to the new angle.
                if (DrawStatus == 0)
                {
                    if (FtLL.S == true)
                    {
                        //初期値直線見習い
                        Figure b = new Figure { X = pMouse.X + FtLL.V, Y = pMouse.Y };
                        Figure PPA = GetLiPP(pMouse, b);

                        if (FtLA.S)
                        {
                            PPA.A = FtLA.V;
                        }
                        FigPreviewList.Clear();
                        FigPreviewList.Add(PPA);
                    }
                }
                else if (DrawStatus == PLC100)
                {
                    FigPreviewList[0].A = FtLA.V;
                }

                // Focus returns to the length box.
                tLL.Focus();
                tLL.SelectAll();
                e.Handled = true;
                this.Invalidate();
            }
            else if ((e.KeyChar == '\r') || (e.KeyChar == (char)Keys.Escape))
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                tLA.Text = "0.00";
                FtLA.V = 0;
                FtLA.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter takes either "X,Y[,R[,start[,end]]]", which stores a circle, or a single radius
        /// for the preview. Focus stays in this box in both cases.
        /// </summary>
        private void tCR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                string s = pStr(tCR.Text);
                string[] fstr = s.Split(',');
                // Any comma means coordinates. "5" alone is a radius, while "5,6" stores a circle
                // at (5,6) with radius 50, start 0 and end 360. "0,0,25,90,180" stores a circle at
                // the origin with R 25, A 90 and B 180.
                if (fstr.Length > 1)
                {   //Ｘ　Ｙ　Ｒ　を入力した
                    Fprm CPX = new Fprm();
                    Fprm CPY = new Fprm();
                    Fprm CPR = new Fprm();
                    Fprm CPS = new Fprm();
                    Fprm CPE = new Fprm();

                    bool ok = double.TryParse(fstr[0], out double dd);
                    CPX.V = dd;
                    CPX.S = ok;
                    ok = double.TryParse(fstr[1], out dd);
                    CPY.V = dd;
                    CPY.S = ok;
                    CPR.V = 50;
                    CPR.S = true;
                    CPS.V = 0;
                    CPS.S = true;
                    CPE.V = 360;
                    CPE.S = true;

                    // With only "X,Y" the default radius 50 is stored. The box is reset and timer2
                    // is started either way.
                    if (fstr.Length > 2)
                    {
                        ok = double.TryParse(fstr[2], out dd);
                        CPR.V = dd;
                        CPR.S = ok;

                        if (fstr.Length > 3)
                        {
                            ok = double.TryParse(fstr[3], out dd);
                            CPS.V = dd;
                            CPS.S = ok;

                            if (fstr.Length > 4)
                            {
                                ok = double.TryParse(fstr[4], out dd);
                                CPE.V = dd;
                                CPE.S = ok;
                            }
                        }
                    }

                    // All five values must be valid, with unentered defaults counting as valid.
                    // Otherwise nothing is stored.
                    if (CPX.S && CPY.S && CPS.S && CPE.S && CPR.S)
                    {
                        Figure b = new Figure
                        {
                            T = tCircle,
                            X = CPX.V,
                            Y = CPY.V,
                            R = CPR.V,
                            A = CPS.V,
                            B = CPE.V
                        };
                        ChkAndStoreFig(b);
                        PushFigureList();
                    }
                    tCR.Text = "0.00";
                    tCR.SelectAll();
                    timer2.Enabled = true;
                }
                else
                {
                    // A single radius changes the preview only in circle mode. While idle the
                    // circle is centred at pMouse, and in any other state at D_1P. Either way it
                    // spans A 0 to B 360.
                    bool ok = double.TryParse(s, out double dd);
                    FtCR.V = dd;
                    FtCR.S = ok;
                    tCR.Text = FtCR.V.ToString("0.000");
                    if ((FtCR.S == true) && (Drawmode == dCircle))
                    {
                        if (DrawStatus == 0)
                        {
                            Figure b = new Figure
                            {
                                T = tCircle,
                                X = pMouse.X,
                                Y = pMouse.Y,
                                R = FtCR.V,
                                A = 0,
                                B = 360

                            };
                            FigPreviewList.Clear();
                            FigPreviewList.Add(b);
                        }
                        else
                        {
                            Figure b = new Figure
                            {
                                T = tCircle,
                                X = D_1P.X,
                                Y = D_1P.Y,
                                R = FtCR.V,
                                A = 0,
                                B = 360
                            };
                            FigPreviewList.Clear();
                            FigPreviewList.Add(b);

                        }


                    }

                }
                tCR.Focus();
                tCR.SelectAll();
                this.Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                tCR.Text = "0.00";
                FtCR.V = 0;
                FtCR.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The height is only stored and the form repainted, with no preview. Focus moves to the
        /// width box, whose Enter handler sends it back here.
        /// </summary>
        private void tRH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tRH.Text), out double dd);
                FtRH.V = dd;
                FtRH.S = ok;
                tRH.Text = FtRH.V.ToString("0.000");

                tRW.Focus();
                tRW.SelectAll();
                this.Invalidate();
                e.Handled = true;
            }
            else if ((e.KeyChar == '\r') || (e.KeyChar == (char)Keys.Escape))
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                tRH.Text = "0.00";
                FtRH.V = 0;
                FtRH.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rules as the height box, with focus going the other way.
        /// </summary>
        private void tRW_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tRW.Text), out double dd);
                FtRW.V = dd;
                FtRW.S = ok;
                tRW.Text = FtRW.V.ToString("0.000");
                tRH.Focus();
                tRH.SelectAll();
                this.Invalidate();
                e.Handled = true;
            }
            else if ((e.KeyChar == '\r') || (e.KeyChar == (char)Keys.Escape))
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                tRW.Text = "0.00";
                FtRW.V = 0;
                FtRW.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focus stays in this box. Escape shows "0.000", formatted from the cleared V, rather than
        /// the "0.00" other boxes use.
        /// </summary>
        private void tCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tCC.Text), out double dd);
                FtCC.V = dd;
                FtCC.S = ok;
                tCC.Text = FtCC.V.ToString("0.000");
                tCC.Focus();
                tCC.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                FtCC.V = 0;
                FtCC.S = false;
                tCC.Text = FtCC.V.ToString("0.000");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter shows the number with three decimals and no unit, while Escape writes "0.00 mm".
        /// </summary>
        private void tRF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tRF.Text), out double dd);
                FtRF.V = dd;
                FtRF.S = ok;
                tRF.Text = FtRF.V.ToString("0.000");
                tRF.Focus();
                tRF.SelectAll();
                e.Handled = true;
            }
            else if ((e.KeyChar == '\r') || (e.KeyChar == (char)Keys.Escape))
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                tRF.Text = "0.00 mm";
                FtRF.V = 0;
                FtRF.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same pattern as the other single-value boxes, with focus staying here.
        /// </summary>
        private void tOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tOff.Text), out double dd);
                FtOff.V = dd;
                FtOff.S = ok;
                tOff.Text = FtOff.V.ToString("0.000");
                tOff.Focus();
                tOff.SelectAll();
                e.Handled = true;
            }
            else if ((e.KeyChar == '\r') || (e.KeyChar == (char)Keys.Escape))
            {   //コメント記号が数値フィールドに入力されたので値を初期化
                tOff.Text = "0.00";
                FtOff.V = 0;
                FtOff.S = false;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Only a successful parse overwrites FtXMulti, so bad text reverts the box to the last
        /// accepted count, and S is never cleared here. The box shows V with format "0", so 3.6
        /// displays "4" while V stays 3.6.
        /// </summary>
        private void tXMulti_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tXMulti.Text), out double dd);
                if (ok)
                {
                    FtXMulti.V = dd;
                    FtXMulti.S = ok;
                }
                // PcopyPreview runs after each Enter in the four X/Y copy boxes so the preview
                // follows every accepted value.
                PcopyPreview();


                tXMulti.Text = FtXMulti.V.ToString("0");
                // Focus cycles tXMulti, tXPitch, tYMulti, tYPitch and back to tXMulti.
                tXPitch.Focus();
                tXPitch.SelectAll();
                this.Invalidate();
                e.Handled = true;
            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                // Escape only puts the last accepted value back into the box.
                tXMulti.Text = FtXMulti.V.ToString("0");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same accept-only-valid rule as the count boxes, but shown with three decimals.
        /// </summary>
        private void tXPitch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tXPitch.Text), out double dd);
                if (ok)
                {
                    FtXPitch.V = dd;
                    FtXPitch.S = ok;
                }
                PcopyPreview();

                tXPitch.Text = FtXPitch.V.ToString("0.000");
                tYMulti.Focus();
                tYMulti.SelectAll();
                this.Invalidate();
                e.Handled = true;

            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tXPitch.Text = FtXPitch.V.ToString("0.000");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as the X count, formatted with no decimals.
        /// </summary>
        private void tYMulti_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tYMulti.Text), out double dd);
                if (ok)
                {
                    FtYMulti.V = dd;
                    FtYMulti.S = ok;
                }
                PcopyPreview();


                tYMulti.Text = FtYMulti.V.ToString("0");
                tYPitch.Focus();
                tYPitch.SelectAll();
                this.Invalidate();
                e.Handled = true;
            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tYMulti.Text = FtYMulti.V.ToString("0");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the X pitch. Here the box is rewritten before PcopyPreview rather than
        /// after.
        /// </summary>
        private void tYPitch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tYPitch.Text), out double dd);
                if (ok)
                {
                    FtYPitch.V = dd;
                    FtYPitch.S = ok;
                }
                tYPitch.Text = FtYPitch.V.ToString("0.000");
                PcopyPreview();


                tXMulti.Focus();
                tXMulti.SelectAll();
                this.Invalidate();
                e.Handled = true;

            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tYPitch.Text = FtYPitch.V.ToString("0.000");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only a valid parse is kept. Focus alternates with tRPitch, and there is no preview or
        /// repaint.
        /// </summary>
        private void tRMulti_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tRMulti.Text), out double dd);
                if (ok)
                {
                    FtRMulti.V = dd;
                    FtRMulti.S = ok;
                }
                tRMulti.Text = FtRMulti.V.ToString("0");
                tRPitch.Focus();
                tRPitch.SelectAll();
                e.Handled = true;
            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tRMulti.Text = FtRMulti.V.ToString("0");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Three decimals, with focus going back to tRMulti.
        /// </summary>
        private void tRPitch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tRPitch.Text), out double dd);
                if (ok)
                {
                    FtRPitch.V = dd;
                    FtRPitch.S = ok;
                }
                tRPitch.Text = FtRPitch.V.ToString("0.000");
                tRMulti.Focus();
                tRMulti.SelectAll();
                e.Handled = true;
            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tRPitch.Text = FtRPitch.V.ToString("0.000");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only a valid parse is kept, and focus stays in the box without a repaint.
        /// </summary>
        private void tRot_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tRot.Text), out double dd);
                if (ok)
                {
                    FtRotate.V = dd;
                    FtRotate.S = ok;
                }
                tRot.Text = FtRotate.V.ToString("0.000");
                tRot.Focus();
                tRot.SelectAll();
                e.Handled = true;

            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tRot.Text = FtRotate.V.ToString("0.000");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same pattern as tRot, applied to FtMag.
        /// </summary>
        private void tMag_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tMag.Text), out double dd);
                if (ok)
                {
                    FtMag.V = dd;
                    FtMag.S = ok;
                }
                tMag.Text = FtMag.V.ToString("0.000");
                tMag.Focus();
                tMag.SelectAll();
                e.Handled = true;

            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tMag.Text = FtMag.V.ToString("0.000");
                e.Handled = true;
            }
        }

        /// <summary>
        /// The text returned by pStr goes into moji and FtChar.S is set true. Focus moves to the
        /// height box, and DrawStatus returns to idle.
        /// </summary>
        private void tChar_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                moji = pStr(tChar.Text);
                if (moji.Length > 0)
                {
                    FtChar.S = true;
                }
                else
                {
                    FtChar.S = true;
                }
                tCH.Focus();
                tCH.SelectAll();
                DrawStatus = 0;
                e.Handled = true;

            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                // Escape shows moji again, which is the last text accepted with Enter.
                tChar.Text = moji;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Only a valid height is kept, shown with one decimal. Focus goes back to the text box,
        /// and DrawStatus is reset to idle.
        /// </summary>
        private void tCH_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {     //数値入力
                bool ok = double.TryParse(pStr(tCH.Text), out double dd);
                if (ok)
                {
                    FtCH.V = dd;
                    FtCH.S = ok;
                }
                tCH.Text = FtCH.V.ToString("0.0");
                tChar.Focus();
                tChar.SelectAll();
                DrawStatus = 0;
                e.Handled = true;

            }
            else if ((e.KeyChar == (char)Keys.Escape))
            {
                tCH.Text = FtCH.V.ToString("0.0");
                e.Handled = true;
            }
        }

        private void ContextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }

        private void 編集戻るToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu route to the same undo step used elsewhere.
            UndoFigureList();
        }

        private void UndoFigureList()
        {
            // Index 1 is the floor. If pushes have taken the index from 1 to 4, three undos are
            // possible before this test stops further ones.
            if (FigureListIndex > 1)
            {
                FigureListIndex--;

                // Rotates the snapshots up one slot. Slot 1, the current state, goes via
                // FListMemTemp to slot 12, and every other slot moves up, so slot 1 now holds the
                // previous state. Nothing is discarded, which lets RedoFigureList rotate back. As
                // the chain shows, CopyFigList reads its first argument and writes its second.
                CopyFigList(FListMem1, FListMemTemp);
                CopyFigList(FListMem2, FListMem1);
                CopyFigList(FListMem3, FListMem2);
                CopyFigList(FListMem4, FListMem3);
                CopyFigList(FListMem5, FListMem4);
                CopyFigList(FListMem6, FListMem5);
                CopyFigList(FListMem7, FListMem6);
                CopyFigList(FListMem8, FListMem7);
                CopyFigList(FListMem9, FListMem8);
                CopyFigList(FListMem10, FListMem9);
                CopyFigList(FListMem11, FListMem10);
                CopyFigList(FListMem12, FListMem11);
                CopyFigList(FListMemTemp, FListMem12);

                // FigureList becomes the previous state, and FListMemTemp is emptied once the
                // rotation no longer needs it.
                CopyFigList(FListMem1, FigureList);
                FListMemTemp.Clear();

                // CoOrdeMem rotates in step with the snapshots, so slot 1 still holds the view
                // line recorded with the list now in FListMem1. Slots 1 to 12 are used.
                string wcom = CoOrdeMem[1];
                for (int i = 1; i < 12; i++)
                {
                    CoOrdeMem[i] = CoOrdeMem[i + 1];
                }
                CoOrdeMem[12] = wcom;

                // Restores the view from that line. For example, "D, X10, Y-5, C2, F3" sets
                // CenterX 10, CenterY -5, Magnitude 2 and MagIndex 3. The leading "D" token
                // matches no case, and a line not starting with "D" leaves the view as it is.
                string[] st = CoOrdeMem[1].Split(',');
                string w = st[0].Trim();
                if (w == "D")
                {   //パラメータ行だった
                    foreach (string s in st)
                    {
                        string ss = s.Trim();
                        string w1 = ss.Substring(0, 1);
                        string w2 = ss.Substring(1);

                        switch (w1)
                        {
                            case "X":
                                DrawPara.CenterX = double.Parse(w2);
                                break;
                            case "Y":
                                DrawPara.CenterY = double.Parse(w2);
                                break;
                            case "C":
                                DrawPara.Magnitude = double.Parse(w2);
                                break;
                            case "F":
                                DrawPara.MagIndex = int.Parse(w2);
                                break;
                        }
                    }
                }
                // The scale bar is recomputed because Magnitude may have changed, and the helper
                // point and line lists are emptied.
                ScaleBarS = getScaleBar();
                AuxLine.Clear();
                PointOnMouse.Clear();
                this.Invalidate();
            }
        }

        private void 編集進むToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RedoFigureList();
        }

        /// <summary>
        /// Redo rotates the other way, bringing slot 12 back to slot 1. It runs only while undo has
        /// taken the index below the one the last recorded step left.
        /// </summary>
        private void RedoFigureList()
        {
            // FigureListIndexMem is set only by PushFigureList, so any push after an undo makes
            // the two indexes equal and ends redo. For example, from index 4, two undos give 2,
            // and two redos bring it back to 4 and stop there.
            if (FigureListIndex < FigureListIndexMem)
            {
                // The view lines rotate back first, so wcom, the old slot 12, becomes slot 1 and
                // is parsed.
                string wcom = CoOrdeMem[12];
                for (int i = 12; i > 1; i--)
                {
                    CoOrdeMem[i] = CoOrdeMem[i - 1];
                }
                CoOrdeMem[1] = wcom;

                string[] st = wcom.Split(',');
                string w = st[0].Trim();
                if (w == "D")
                {   //パラメータ行だった
                    foreach (string s in st)
                    {
                        string ss = s.Trim();
                        string w1 = ss.Substring(0, 1);
                        string w2 = ss.Substring(1);

                        switch (w1)
                        {
                            case "X":
                                DrawPara.CenterX = double.Parse(w2);
                                break;
                            case "Y":
                                DrawPara.CenterY = double.Parse(w2);
                                break;
                            case "C":
                                DrawPara.Magnitude = double.Parse(w2);
                                break;
                            case "F":
                                DrawPara.MagIndex = int.Parse(w2);
                                break;
                        }
                    }
                }

                // Uses the same cap of 12 as PushFigureList.
                if (FigureListIndex < 12)
                {
                    FigureListIndex++;
                }

                // The reverse rotation brings slot 12 back to slot 1 via the temp list, and
                // FigureList then takes slot 1.
                CopyFigList(FListMem12, FListMemTemp);
                CopyFigList(FListMem11, FListMem12);
                CopyFigList(FListMem10, FListMem11);
                CopyFigList(FListMem9, FListMem10);
                CopyFigList(FListMem8, FListMem9);
                CopyFigList(FListMem7, FListMem8);
                CopyFigList(FListMem6, FListMem7);
                CopyFigList(FListMem5, FListMem6);
                CopyFigList(FListMem4, FListMem5);
                CopyFigList(FListMem3, FListMem4);
                CopyFigList(FListMem2, FListMem3);
                CopyFigList(FListMem1, FListMem2);
                CopyFigList(FListMemTemp, FListMem1);

                CopyFigList(FListMem1, FigureList);
            }

            // These refresh steps run even when there was nothing to redo.
            ScaleBarS = getScaleBar();
            AuxLine.Clear();
            PointOnMouse.Clear();
            this.Invalidate();
        }

        private void ファイル保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDataToFile(true);
        }

        /// <summary>
        /// With OpenDialog true, the user picks the name. With false, the drawing goes to
        /// AutoSaveFilePath plus ".txt" without a prompt. Cancelling the dialog leaves fName empty,
        /// and nothing is written.
        /// </summary>
        private void SaveDataToFile(bool OpenDialog)
        {
            //デフォールトのファイル名
            string returnDialog = FigureSaveDirectory + "123.txt";

            DateTime dt = DateTime.Now;
            // The suggested name is "Draw", the month and two-digit day from "Mdd-", a counter
            // formatted "00", and DrawDataEXT. The first name not already in FigureSaveDirectory
            // is taken, so counters fill as 00, 01 and so on, and past 99 the counter simply grows
            // to three digits.
            for (int i = 0; i < 10000; i++)
            {
                returnDialog = "Draw" + dt.ToString("Mdd-") + i.ToString("00") + "." + DrawDataEXT;
                // FigureSaveDirectory is joined by plain concatenation, so it must end with a path
                // separator for this check to look inside it.
                if (System.IO.File.Exists(FigureSaveDirectory + returnDialog) == false)
                {
                    break;
                }
            }


            string fName = "";

            if (OpenDialog)
            {
                //ファイルを保存するSaveFileDialogクラス
                SaveFileDialog sfd = new SaveFileDialog
                {
                    Title = "描画データを保存します　ファイル名を指定してください",
                    Filter = (DrawDataEXT + " files (*." + DrawDataEXT + ")|*." + DrawDataEXT + "|All files (*.*)|*.*"),
                    FilterIndex = 1,
                    FileName = returnDialog,
                    InitialDirectory = FigureSaveDirectory,
                    RestoreDirectory = true
                };

                //ダイアログを表示する
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    //OKボタンがクリックされたとき、選択されたファイル名を取得する
                    fName = sfd.FileName;
                }
            }
            else
            {
                fName = AutoSaveFilePath + ".txt";
            }


            if (fName != "")
            {
                StringBuilder line = new StringBuilder();
                dt = DateTime.Now;
                DrawParameter w = DrawPara;
                string coms = "";
                // The header starts with two spaces. The loader relies on this, since it accepts
                // the header only when the phrase sits at an index above 0.
                coms = coms + "  Kouten Keisan II v1.0.0 " + dt.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine;
                // The view line uses the same format as PushFigureList's history strings, so both
                // the loader and undo can parse it.
                coms = coms + "D, X" + w.CenterX.ToString() + ", Y"
                    + w.CenterY.ToString() + ", C" + w.Magnitude.ToString() + ", F" + w.MagIndex.ToString() + Environment.NewLine;
                line.Append(coms);
                // Only layers 1 to 4 are written; layer 0, layers 5 and up, and negative layers
                // are dropped.
                foreach (Figure F in FigureList)
                {

                    //ガイド線は出力しない
                    if (F.Layer > 0 & F.Layer < 5)
                    {
                        // Each figure is written as "F" followed by tagged fields, one letter per
                        // field. The "F" tag itself matches no field in the loader.
                        line.Append(
                            "F, T" + F.T.ToString() + ", X" + F.X.ToString() +
                            ", Y" + F.Y.ToString() + ", R" + F.R.ToString() + ", A" + F.A.ToString() +
                            ", B" + F.B.ToString() + ", Z" + F.Z.ToString() + ", G" + F.G.ToString() +
                            ", D" + F.D.ToString() + ", L" + F.Layer.ToString() + Environment.NewLine);
                    }
                }

                // Write errors are swallowed; DataSaveOK is set true only once the write worked, so
                // exit still warns after a failed save.
                try
                {
                    System.IO.File.WriteAllText(fName, line.ToString());
                    DataSaveOK = true;
                }
                catch
                {
                }
            }
        }

        private void ファイル呼出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loading through the menu always shows the file dialog.
            LoadDataFromFile(true);
        }
        private void LoadDataFromFile(bool OpenDialog)
        {
            string fName = "";

            if (OpenDialog)
            {
                //ファイルを開くダイアログ
                OpenFileDialog ofd = new OpenFileDialog
                {
                    Filter = (DrawDataEXT + " files (*." + DrawDataEXT + ")|*." + DrawDataEXT + "|All files (*.*)|*.*"),
                    InitialDirectory = FigureSaveDirectory,
                    FilterIndex = 1,
                    Title = "読込むファイルを選択してください",
                    RestoreDirectory = true
                };

                ofd.RestoreDirectory = true;
                //ダイアログを表示する
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    //OKボタンがクリックされたとき、選択されたファイル名を取得する
                    fName = ofd.FileName;
                }
                else
                {
                    fName = "";
                }
            }
            else
            {
                // Without a dialog, the autosave file is read, using the same path SaveDataToFile
                // writes.
                fName = AutoSaveFilePath + ".txt";
            }

            if (fName != "")
            {
                // The drawing is cleared before reading; a file that fails to read or parse puts
                // it back and says so, except for an autosave file that does not exist yet.
                Figure[] before = FigureList.ToArray();
                FigureList.Clear();
                try
                {
                    // Splitting on both CR and LF with empty entries removed reads CRLF and LF
                    // files the same way and skips blank lines.
                    string rText = System.IO.File.ReadAllText(fName);
                    char[] delimiterChars = { '\r', '\n' };
                    string[] words = rText.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);

                    bool headerFound = false;
                    // Every line up to and including the header is skipped. If no header is found,
                    // no line is parsed, and the empty FigureList is still pushed.
                    foreach (string S in words)
                    {
                        if (headerFound != true)
                        {   //ヘッダ行
                            // The saved header has two leading spaces, so the phrase is found at
                            // index 2. A match at index 0 does not count.
                            if (S.IndexOf("Kouten Keisan II") > 0)
                            {
                                headerFound = true;
                            }
                            continue;
                        }

                        string[] fstr = S.Split(',');
                        // Dispatch is on the first field, and lines starting with anything other
                        // than "F" or "D" are ignored.
                        switch (fstr[0].Trim())
                        {
                            case "F":  //図形データ
                                // The first letter of each field picks the member, and the rest is
                                // parsed, as in "F, T1, X0, Y0, R10, A0, B360, Z0, G0, D0, L1".
                                // Members missing from a line keep the new Figure's defaults. An
                                // unparsable number or an empty field throws, and the catch then
                                // restores the previous drawing.
                                Figure F = new Figure();

                                foreach (string s in fstr)
                                {
                                    string ss = s.Trim();
                                    string w1 = ss.Substring(0, 1);
                                    string w2 = ss.Substring(1);

                                    switch (w1)
                                    {
                                        case "T":
                                            F.T = int.Parse(w2);
                                            break;
                                        case "X":
                                            F.X = double.Parse(w2);
                                            break;
                                        case "Y":
                                            F.Y = double.Parse(w2);
                                            break;
                                        case "R":
                                            F.R = double.Parse(w2);
                                            break;
                                        case "A":
                                            F.A = double.Parse(w2);
                                            break;
                                        case "B":
                                            F.B = double.Parse(w2);
                                            break;
                                        case "Z":
                                            F.Z = double.Parse(w2);
                                            break;
                                        case "G":
                                            F.G = int.Parse(w2);
                                            break;
                                        case "D":
                                            F.D = int.Parse(w2);
                                            break;
                                        case "L":
                                            F.Layer = int.Parse(w2);
                                            break;
                                    }
                                }
                                // Unlike saving, loading keeps every layer found in the file.
                                FigureList.Add(F);
                                break;
                            // The view line is parsed just as undo parses its history strings,
                            // with "F" meaning MagIndex here.
                            case "D":   //パラメータ行
                                foreach (string s in fstr)
                                {
                                    string ss = s.Trim();
                                    string w1 = ss.Substring(0, 1);
                                    string w2 = ss.Substring(1);

                                    switch (w1)
                                    {
                                        case "X":
                                            DrawPara.CenterX = double.Parse(w2);
                                            break;
                                        case "Y":
                                            DrawPara.CenterY = double.Parse(w2);
                                            break;
                                        case "C":
                                            DrawPara.Magnitude = double.Parse(w2);
                                            break;
                                        case "F":
                                            DrawPara.MagIndex = int.Parse(w2);
                                            break;
                                    }
                                }
                                break;
                        }
                    }

                    // Only a complete read becomes an undo step; a failed read restores the
                    // previous drawing and pushes nothing.
                    PushFigureList();
                }
                catch (Exception ex)
                {
                    FigureList.Clear();
                    FigureList.AddRange(before);
                    if (OpenDialog || System.IO.File.Exists(fName)) MessageBox.Show(ex.Message, "読込めません");
                }
            }
            // The scale bar is refreshed even when the dialog was cancelled.
            ScaleBarS = getScaleBar();
        }

        private void 選択取消ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears both selection lists and returns to idle without touching FigureList.
            FigSelectList.Clear();
            PointSelectList.Clear();
            DrawStatus = 0;
            this.Invalidate();
        }

        private void 選択削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // List.Remove drops the first item equal to each selected figure. Afterwards the
            // selection is cleared and the result is pushed, so the deletion can be undone.
            foreach (Figure figure in FigSelectList)
            {
                FigureList.Remove(figure);
            }

            FigSelectList.Clear();
            PointSelectList.Clear();
            DrawStatus = 0;
            PushFigureList();
            this.Invalidate();
        }

        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing is followed by a push, so the empty drawing becomes an undo step. NcData is
            // also emptied, and the scale bar is recomputed.
            draw_InitialClear();
            PushFigureList();
            NcData.Clear();
            ScaleBarS = getScaleBar();
        }

        /// <summary>
        /// Records the current FigureList and view as the newest history step. Callers run it after
        /// each change that should be undoable.
        /// </summary>
        private void PushFigureList()
        {

            // The index rises by one up to 12 and then stays there. After that, each further push
            // drops the oldest snapshot out of slot 12.
            if (FigureListIndex < 12)
            {
                FigureListIndex++;
            }

            DrawParameter wPara = DrawPara;
            // The same text format as the saved "D" line, so UndoFigureList and RedoFigureList can
            // parse it back.
            string wC = "D, X" + wPara.CenterX.ToString() + ", Y"
                    + wPara.CenterY.ToString() + ", C" + wPara.Magnitude.ToString() + ", F" + wPara.MagIndex.ToString();


            // Shifts the view lines down, so slot 12's old line is dropped and slot 1 takes the
            // new one.
            for (int i = 12; i > 1; i--)
            {
                CoOrdeMem[i] = CoOrdeMem[i - 1];
            }
            CoOrdeMem[1] = wC;

            // Making the two indexes equal marks this as the newest step, so redo is no longer
            // offered.
            FigureListIndexMem = FigureListIndex;
            // The shift runs from the bottom up, Mem11 into Mem12 first, so each slot is copied
            // before it is overwritten. Running it top-down would copy Mem1 into every slot.
            CopyFigList(FListMem11, FListMem12);
            CopyFigList(FListMem10, FListMem11);
            CopyFigList(FListMem9, FListMem10);
            CopyFigList(FListMem8, FListMem9);
            CopyFigList(FListMem7, FListMem8);
            CopyFigList(FListMem6, FListMem7);
            CopyFigList(FListMem5, FListMem6);
            CopyFigList(FListMem4, FListMem5);
            CopyFigList(FListMem3, FListMem4);
            CopyFigList(FListMem2, FListMem3);
            CopyFigList(FListMem1, FListMem2);
            CopyFigList(FigureList, FListMem1);
            // The helper lists are emptied after each push.
            AuxLine.Clear();
            PointOnMouse.Clear();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks only while DataSaveOK is not true. Only Cancel on Form2 keeps the form open;
            // any other result falls through to Close.
            if (DataSaveOK != true)
            {
                Form2 Fm2 = new Form2
                {
                    //引数を代入
                    caption = "アプリの終了",
                    message = "未保存の図形があります",
                    question = "終了しますか？",
                    StartPosition = FormStartPosition.CenterParent
                };

                Fm2.ShowDialog();

                if (Fm2.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            Close();
        }
    }
}
