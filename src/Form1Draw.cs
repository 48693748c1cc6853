/*
 * Builds the drawn cutter trace and renders NC text on the form. NcTrace walks NcData and adds to
 * ShowInfo each path's offset outline, using the tool diameter for cuts and zero offset for travel
 * moves, plus a tool circle. It then appends all of them to CutterTrace. TPMem carries the end of
 * the previously drawn path, so each travel line starts where the last outline ended.
 * GetFigModCross intersects two figures, NCTextPaint draws the visible part of the program text
 * scaled by dScale, and GetToolComment builds a short tool description.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// ShowInfo is rebuilt on every call, but its figures are appended to CutterTrace, which
        /// this method does not clear.
        /// </summary>
        private void NcTrace()
        {
            ShowInfo.Clear();

            int ip = 0;

            foreach (ToolPath tp in NcData)
            {
                ip ++;
                if (ip == 1)
                {
                    //最初のパスはカッター軌跡表示しない

                    TPMem.LastPo = tp.LastPo;
                    TPMem.SelFig = tp.SelFig;
                    TPMem.StartPo = tp.StartPo;
                    TPMem.sG01 = tp.sG01;
                    TPMem.sG41 = tp.sG41;
                    TPMem.sG81 = tp.sG81;
                    TPMem.CutPath = false;
                }

                // When the offset path is empty, LastPath stays a default Figure and the tool
                // circle is placed from it.
                Figure LastPath = new Figure();

                //パス表示
                if (tp.CutPath)
                {
                    // Cutting paths are drawn offset by the tool diameter, following the path's
                    // motion and compensation words.
                    List<Figure> lf = GetOffsetPath(tp.SelFig, tp.StartPo, tp.sG01, tp.sG41, fNC.cToolD);
                    if (lf.Count > 0)
                    {
                        LastPath = lf[0];
                    }

                    // The circle sits at the point taken with the false form of GetPoFigSt, the
                    // same form that TPMem.LastPo stores below as the path's end.
                    Figure pTrace = GetPoFigSt(LastPath, tp.sG01, false);

                    Figure cT = new Figure();
                    cT.T = 3;//C
                    cT.X = pTrace.X;
                    cT.Y = pTrace.Y;
                    cT.R = fNC.cToolD / 2;
                    cT.A = 0;
                    cT.B = 360;
                    ShowInfo.Add(cT);

                    foreach (Figure f in lf)
                    {
                        ShowInfo.Add(f);
                    }
                }
                else
                {
                    //移送表示

                    Figure StartPo = new Figure();
                    Figure EndPo = new Figure();
                    if (TPMem.CutPath)
                        StartPo = TPMem.LastPo;
                    else 
                        StartPo = TPMem.LastPo;

                    // A travel move ends at the start of the next cut's offset outline, so the
                    // drawn move meets the drawn cut. Otherwise it ends at this path's own end.
                    if ((NcData.Count > ip))
                    {
                        if (NcData[ip].CutPath)
                        {   //次が切削パスの場合は切削パスの始点へ

                            List<Figure> lf2 = GetOffsetPath(NcData[ip].SelFig, NcData[ip].StartPo, NcData[ip].sG01, NcData[ip].sG41, fNC.cToolD);
                            if (lf2.Count > 0)
                            {
                                EndPo = GetPoFigSt(lf2[0], NcData[ip].sG01, true);
                            }
                        }
                        else
                        {
                            EndPo = tp.LastPo;
                        }
                    }
                    else
                    {
                        EndPo = tp.LastPo;
                    }


                    
                    // Travel moves of zero length are not drawn.
                    if (!isSamePP(StartPo, EndPo))
                    {
                        // Offset 0 draws the travel line on the tool centre.
                        List<Figure> lg3 = GetOffsetPath(GetLiPP(StartPo, EndPo), StartPo, tp.sG01, tp.sG41, 0);
                        if (lg3.Count > 0)
                        {
                            LastPath = lg3[0];
                        }

                        Figure pTrace = GetPoFigSt(LastPath, tp.sG01, false);

                        Figure cT = new Figure();
                        cT.T = 3;//C
                        cT.X = pTrace.X;
                        cT.Y = pTrace.Y;
                        cT.R = fNC.cToolD / 2;
                        cT.A = 0;
                        cT.B = 360;
                        ShowInfo.Add(cT);



                        foreach (Figure f in lg3)
                        {
                            ShowInfo.Add(f);
                        }
                    }

                }

                // From the second path on, TPMem stores the ends of the drawn outline, not the raw
                // path, so the next travel move joins the outline.
                if (ip != 1)
                {
                    TPMem.SelFig = LastPath;
                    TPMem.LastPo = GetPoFigSt(LastPath, tp.sG01, false);
                    TPMem.StartPo = GetPoFigSt(LastPath, tp.sG01, true);
                    TPMem.CutPath = tp.CutPath;
                }

            }


            foreach (Figure fi in ShowInfo)
            {
                CutterTrace.Add(fi);
            }



        }


        //2図形の交線のおけるオフセット交線
        private List<Figure> GetFigModCross(Figure Fnow, Figure Fnext, Figure Pnear)
        {
            List<Figure> lfs = new List<Figure>();

            Figure F1 = new Figure();
            CopyFig(Fnow, F1);
            Figure F2 = new Figure();
            CopyFig(Fnext, F2);

            if (Fnow.T == 2)
            {
                if (Fnext.T == 2)
                {
                    // Two lines are intersected as given, with the false flag.
                    lfs = GetPoLL(Fnow, Fnext, false);
                }
                else if (Fnext.T == 3)
                {
                    F2.B = 360;
                    lfs = GetPoLC(F1, F2, false);
                }
            }


            if (Fnow.T == 3)
            {
                F1.B = 360;
                if (Fnext.T == 2)
                {
                    F1.B = 360;
                    // For an arc followed by a line, the arguments are swapped, because GetPoLC
                    // takes the line first.
                    lfs = GetPoLC(F2, F1, false);
                }
                else if (Fnext.T == 3)
                {
                    F2.B = 360;
                    lfs = GetPoCC(F2, F1);
                }
            }
            return lfs;
        }


        private void NCTextPaint(string Text, int ShowL, PaintEventArgs e)
        {
            int n1 = (int)(171.42857142857142 * dScale);
            int n2 = (this.Height - (int)(57.142857142857146 * dScale) - n1) / (int)(22.857142857142858 * dScale);

            g = e.Graphics;
            Font font1 = new Font("ＭＳ ゴシック", 14f);
            char[] spliter = { '\r', '\n' };
            string[] lines;

            // Removing empty entries stops the CR LF pairs from creating blank rows.
            lines = Text.Split(spliter, StringSplitOptions.RemoveEmptyEntries);

            int lineCount = lines.Length;
            int firstLine = 0;


            if (ShowL == 0)
            {
                if (lineCount >= n2)
                {
                    firstLine = lineCount - n2;
                }
                else
                {
                    firstLine = 0;
                }
            }
            else
            {
                firstLine = (lineCount - n2) - ShowL;
            }

            for (int i = 0; i < n2; i++)
            {
                // firstLine can be negative when there are fewer lines than rows and ShowL is set.
                // This check skips rows that have no line.
                if (i + firstLine < lineCount & i + firstLine >= 0)
                {
                    g.DrawString(lines[i + firstLine], font1, Brushes.DimGray, (int)(17.142857142857142 * dScale), (int)((PLC200 + 40 * i) / 1.75 * dScale));
                }
            }
            font1.Dispose();

        }

        /// <summary>
        /// Builds text such as " T03 D..." followed by the operation name, with the tool number
        /// padded to two digits. Zero tool number or diameter leaves that word out, and the leading
        /// space is trimmed at the end.
        /// </summary>
        private string GetToolComment()
        {
            int Tno = this.fNC.cT01;
            double ToolD = this.fNC.cToolD;            

            string ret = "";
            if (Tno != 0)
            {
                ret = ret + " T" + Tno.ToString("00");
            }
            if (ToolD != 0)
            {
                ret = ret + " D" + NCString(ToolD);
            }
            if (cutOperation == SideCont) ret += " SIDE MILLING";
            else if (cutOperation == SideSingle) ret += " SIDE MILLING";
            else if (cutOperation == flatCut) ret += " FACE MILLING";
            else if (cutOperation == MojiCut) ret += " ENGRAVING";
            else if (cutOperation == HoleCut)
            {
                // A cycle code of 81 or 83 is named drilling, 84 tapping and 86 boring. Any other
                // hole cycle adds no name.
                if (fNC.cG80 == 81 | fNC.cG80 == 83) ret += " DRILLING";
                else if (fNC.cG80 == 84) ret += " TAPPING";
                else if (fNC.cG80 == 86) ret += " BORING";
            }

            return ret.Trim();
        }




    }
}
