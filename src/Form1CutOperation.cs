/*
 * Turns the tool path list NcData into NC program text in three forms: contour paths with cutter
 * compensation (NCConvert), drilling cycles (NCConvertG81), and engraving of a figure list
 * (NCConvertMoji). Each form reads its words from getNcParameter, opens with GetAproachString, and
 * then builds one line per path. Words that are needed only once, such as G41, D, F, G98, Q and P,
 * are emitted on first use and then suppressed by a YET flag. The result is stored in NcText1,
 * copied to the clipboard when the checkbox is set, and the form is invalidated so it redraws.
 * NCConvertG81 and NCConvertMoji collect their text in the shared StringBuilder sb, so each one
 * clears it before it starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes one NC line per ToolPath in NcData and fills FigSelectList with the figures to
        /// highlight. Cutting paths become feed moves, and arcs get an R or I/J word. A travel move
        /// before a cut carries the compensation words, and a travel move after a cut cancels
        /// compensation with G40. It finishes by calling NcTrace, so the cutter trace matches the
        /// new program.
        /// </summary>
        private void NCConvert()
        {
            //NCをクリア
            NcDataMem.Clear();

            foreach (var item in NcData)
            {
                NcDataMem.Add(item);
            }

            ncPRM prm = getNcParameter();

            int ip = 0;

            string NcText = "";

            FigSelectList.Clear();

            // True when the previous path was a cut, so the next travel move must cancel
            // compensation with G40.
            bool G40Exist = false;

            // Motion words are modal, so a word equal to the previous path's word is left out. For
            // example, two G01 paths in a row give " G01" on the first line and nothing on the
            // second.
            string g01Last = "";

            bool G41YET = false;
            bool D01YET = false;
            bool FCodeYET = false;
            foreach (ToolPath tp in NcData)
            {
                string g01 = "";

                //G01は省略可能、前後一致は省略
                if (tp.sG01.Trim() != g01Last)
                {
                    g01 = " " + tp.sG01.Trim();
                }
                g01Last = tp.sG01.Trim();

                string G41str = "";
                // G41 is offered until the first cutting move sets G41YET. A G40 travel line
                // resets G41YET, so the next cut engages compensation again.
                if(G41YET == false) G41str = prm.sG41;

                string D01Str = "";
                if (D01YET == false) D01Str = prm.sD01;
                // The D offset word is only written together with G41. Once G41 is suppressed, D
                // is dropped as well.
                if (G41str == "") D01Str = "";

                string FCodeStr = "";
                if (FCodeYET == false) FCodeStr = prm.sFCode;

                ip++;
                //アプローチ
                if (ip == 1)
                {
                    Figure p1 = new Figure();
                    p1.T = 1;//P
                    p1.X = D_1P.X;
                    p1.Y = D_1P.Y;
                    FigSelectList.Add(p1);

                    Figure c1 = new Figure();
                    c1.T = 3;//C
                    c1.X = D_1P.X;
                    c1.Y = D_1P.Y;
                    c1.R = fNC.cToolD / 2;
                    c1.A = 0;
                    c1.B = 360;
                    FigSelectList.Add(c1);

                    NcText = GetAproachString(p1, prm, true); //一番最初のアプローチ
                }
                else
                {
                    //射出
                    double minTrace = 3 * minD;
                    // ip is 1-based here, so NcData[ip - 1] is tp itself. The escape applies to a
                    // non-cutting path after the second one whose start and end are closer than
                    // three times minD.
                    if (GetDistPP(tp.LastPo, tp.StartPo) < minTrace & NcData[ip - 1].CutPath == false & ip > 2)
                    {
                        // In single side and flat cut modes, leaving the material ends the
                        // in-operation state.
                        if (cutOperation == SideSingle | cutOperation == flatCut)
                            SideSingleInOpe = false;

                        NcText = NcText + GetEscapeString(prm);

                        Figure c3 = new Figure();
                        c3.T = 3;//C
                        c3.X = tp.LastPo.X;
                        c3.Y = tp.LastPo.Y;
                        c3.R = fNC.cToolD / 2;
                        c3.A = 0;
                        c3.B = 360;
                        FigSelectList.Add(c3);
                    }
                    //カッター軌跡
                    else if (tp.CutPath)
                    {
                        string RIJstr = "";
                        if (tp.SelFig.T == 3)
                        {
                            if (tp.SelFig.B > 180 & tp.SelFig.B < 359.99999999)
                            {
                                RIJstr = " R" + NCString(-tp.SelFig.R);
                            }
                            else if (tp.SelFig.B <= 180)
                            {
                                RIJstr = " R" + NCString(tp.SelFig.R);
                            }
                            else
                            {
                                RIJstr = " I" + NCString(tp.SelFig.X - tp.StartPo.X) + " J" + NCString(tp.SelFig.Y - tp.StartPo.Y);
                            }
                        }

                        // Word order is G41, motion, X, Y, arc word, D, F. Trim drops the leading
                        // space when the first words are empty.
                        NcText = NcText + (G41str+g01 + " X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + RIJstr + D01Str + FCodeStr).Trim() + Environment.NewLine;
                        

                        FCodeYET = true;
                        G41YET = true;
                    }
                    else
                    {
                        // This is a travel move. If another path follows and no cycle word sG80 is
                        // set, the next path decides the form of the line.
                        if (NcData.Count > ip & prm.sG80 == "")
                        {
                            // The travel move leads into a cut, so it carries G41 and D and acts
                            // as the compensation lead-in.
                            if (NcData[ip].CutPath)
                            {
                                NcText = NcText + (G41str+g01 + " X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + D01Str + FCodeStr).Trim() + Environment.NewLine;
                                FCodeYET = true;
                                G41YET = true;
                            }
                            else if (G40Exist == true)
                            {
                                NcText = NcText + ("G40" + g01 + " X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + FCodeStr).Trim() + Environment.NewLine;
                                FCodeYET = true;
                                G41YET = false;
                            }
                            else
                            {
                                NcText = NcText + ( g01 + " X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + FCodeStr).Trim() + Environment.NewLine;
                                FCodeYET = true;
                            }
                        }
                        else if (G40Exist == true)
                        {
                            NcText = NcText + ("G40" + g01 + " X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + FCodeStr).Trim() + Environment.NewLine;
                            FCodeYET = true;
                        }
                        else
                        {
                            NcText = NcText + ( g01 + " X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + FCodeStr).Trim() + Environment.NewLine;
                            FCodeYET = true;
                        }
                    }
                }
                // The path's own figure is added after any approach or escape markers.
                FigSelectList.Add(tp.SelFig);
                G40Exist = tp.CutPath;
            }

            NcText1 = NcText;

            // The clipboard is only touched when there is text and the copy checkbox is on.
            if(NcText1!=""&chkBox[cCopyClipBoard]) Clipboard.Clear();
            if(NcText1 != "" & chkBox[cCopyClipBoard]) Clipboard.SetText(NcText1);

            NcTrace();

            this.Invalidate();
        }

        /// <summary>
        /// Writes drilling-cycle NC for NcData. The first hole line carries the cycle word, the R
        /// and Z levels, the feed, Q and P. Later holes carry only X and Y, because the cycle stays
        /// modal. A short non-cutting path after the second one writes a retract, a home return and
        /// M30 or M01. Arrow figures for each path's SelFig radius are added to CutterTrace.
        /// </summary>
        private void NCConvertG81()
        {
                        //NCをクリア
            sb.Clear();

            ncPRM prm = getNcParameter();

            int ip = 0;

            string NcText = "";

            FigSelectList.Clear();

            bool G80YET = false;
            bool P200YET = false;
            bool Q20YET = false;

            bool G98YET = false;
            foreach (ToolPath tp in NcData)
            {

                string G98str = "";
                // Unlike the other words, sG98 is trimmed before use.
                if (G98YET == false) G98str = prm.sG98.Trim();

                string G80Str = "";
                if (G80YET == false) G80Str = prm.sG80;

                string P200Str = "";
                if (P200YET == false) P200Str = prm.sP200;

                string Q20Str = "";
                if (Q20YET == false) Q20Str = prm.sQ20;

                ip++;
                //アプローチ
                if (ip == 1)
                {
                    // The approach goes to the first path's start point, and its text goes
                    // straight into sb.
                    NcText = GetAproachString(tp.StartPo, prm, false); //一番最初のアプローチ
                    sb.Append(NcText);
                    NcText = "";
                }
                else
                {
                    //射出
                    double minTrace = 1 * minD;
                    // NcData[ip - 1] is tp itself, since ip is 1-based. The test threshold here is
                    // minD, not three times minD as in NCConvert.
                    if (GetDistPP(tp.LastPo, tp.StartPo) < minTrace & NcData[ip - 1].CutPath == false & ip > 2)
                    {
                        double zSafe = prm.sZSafe;
                        // 9999 marks an unset Z, so the retract falls back to 100.
                        if (zSafe == 9999)
                            zSafe = 100;

                        // G80 ends the cycle at the retract height. G91 G28 Z0.0 then sends Z home
                        // in incremental mode, and G49 cancels length compensation.
                        NcText = NcText + "G80 Z" + NCString(zSafe) + prm.sM09 + Environment.NewLine;
                        NcText = NcText + "G91 G28 G49 Z0.0" + prm.sM05 + Environment.NewLine;
                        // A nonzero cO0001 ends the program with M30; otherwise M01 gives an
                        // optional stop. The blank lines separate the program blocks.
                        if (fNC.cO0001 != 0)
                            NcText = NcText + "M30"  + Environment.NewLine + Environment.NewLine + Environment.NewLine;
                        else
                            NcText = NcText + "M01"  + Environment.NewLine + Environment.NewLine + Environment.NewLine;
                        sb.Append(NcText);
                        NcText = "";
                    }
                    //カッター軌跡
                    else if (tp.sG81.Trim() != "")
                    {
                        // A zero setting for Q or P removes that word even on the first hole.
                        if (fNC.cQ20 == 0) Q20Str = "";
                        if (fNC.cP200 == 0) P200Str = "";

                        if (G80YET == false)
                        {
                            // The first hole line takes its R level from sZAproach1 and its Z
                            // depth from sZAproach2.
                            NcText = NcText + (G98str + G80Str).Trim() + " X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + " R" + NCString(prm.sZAproach1) + " Z" + NCString(prm.sZAproach2) +  prm.sZApFeed2 + Q20Str + P200Str + Environment.NewLine;
                        }
                        else
                        {
                            NcText = NcText + "X" + NCString(tp.LastPo.X) + " Y" + NCString(tp.LastPo.Y) + Environment.NewLine;
                        }

                        // Every one-time word is now marked as written, so all further holes in
                        // this run use the short X Y form.
                        G80YET = true;
                        Q20YET = true;
                        G98YET = true;
                        P200YET = true;

                        Figure c3 = new Figure();
                        c3.T = 3;//C
                        c3.X = tp.LastPo.X;
                        c3.Y = tp.LastPo.Y;
                        // The marker circle uses this path's own toolDia, not the form's tool
                        // diameter.
                        c3.R = tp.toolDia / 2;
                        c3.A = 0;
                        c3.B = 360;
                        FigSelectList.Add(c3);

                        sb.Append(NcText);
                        NcText = "";
                    }

                    //作用半径
                    if (tp.SelFig.R != 0)
                    {
                        List<Figure> fl = GetArrowFigure(tp.SelFig, "", false);
                        foreach (Figure f in fl)
                        {
                            CutterTrace.Add(f);
                        }
                    }
                }
            }

            NcText1 = sb.ToString();

            if (NcText1 != "" & chkBox[cCopyClipBoard]) Clipboard.Clear();
            if (NcText1 != "" & chkBox[cCopyClipBoard]) Clipboard.SetText(NcText1);

            this.Invalidate();
        }

        /// <summary>
        /// Returns the motion word only when it differs from the previous call, or when forced is
        /// set. G01Mem is updated on every call, including forced ones.
        /// </summary>
        private string getG01(string G01, bool forced)
        {
            string ret = "";
            if (forced) ret = G01;
            else
                if (G01 != G01Mem) ret = G01;
                G01Mem = G01;

            return ret;
        }

        /// <summary>
        /// Writes engraving NC that cuts each figure of Lf in list order. Lines are cut with G01
        /// and arcs with G02 or G03 and a signed R. When a figure's Z is above 0.5, it is cut from
        /// its end to its start. A gap between figures is bridged by lifting to sZAproach1, moving
        /// in XY and plunging to sZAproach2. The program ends with the escape text.
        /// </summary>
        private void NCConvertMoji(List<Figure> Lf)
        {
            //NCをクリア
            sb.Clear();

            ncPRM prm = getNcParameter();

            int ip = 0;

            string NcText = "";

            FigSelectList.Clear();

            Figure F1 = new Figure();
            Figure F2 = new Figure();
            Figure Flast = new Figure();
            string G01 = " G01";
            double Rad = 0;

            // When Lf is empty, F2 keeps T 0, neither branch below runs, and the approach goes to
            // a new Figure whose coordinates are all zero.
            if (Lf.Count > 0)
            {
                F2 = Lf[0];
            }

            Figure F0 = new Figure();
            // The approach point is wherever the first figure is entered: its end when it is
            // reversed (Z > 0.5), otherwise its start.
            if (F2.T == 2)
            {
                if (F2.Z > 0.5)
                {
                    F0 = GetPoLEn(F2);
                }
                else
                {
                    F0 = GetPoLSt(F2);
                }
            }
            else if (F2.T == 3)
            {
                if (F2.Z > 0.5)
                {
                    F0 = GetPoCEn(F2);
                }
                else
                {
                    F0 = GetPoCSt(F2);
                }
            }

            F2 = Fcopy(F0);
            Flast = Fcopy(F2);

            NcText = GetAproachString(F2, prm, true); //一番最初のアプローチ

            sb.Append(NcText);

            FigSelectList.Clear();
            foreach (Figure f in Lf)
            {
                ip++;
                FigSelectList.Add(f);

                if (f.T == 2)
                {
                    G01 = " G01";
                    Rad = 0;
                    if (f.Z > 0.5)
                    {
                        F1 = GetPoLEn(f);
                        F2 = GetPoLSt(f);
                    }
                    else
                    {
                        F1 = GetPoLSt(f);
                        F2 = GetPoLEn(f);
                    }
                }
                else if (f.T == 3)
                {
                    // R is negative for sweeps over 180. For example, a 270 degree arc of radius 4
                    // gets R with -4.
                    Rad = f.R;
                    if (f.B > 180) Rad = -Rad;

                    // Arc angles run counter-clockwise from A. Cutting from end to start is
                    // therefore clockwise (G02), and cutting from start to end is
                    // counter-clockwise (G03).
                    if (f.Z > 0.5)
                    {
                        G01 = " G02";
                        F1 = GetPoCEn(f);
                        F2 = GetPoCSt(f);
                    }
                    else
                    {
                        G01 = " G03";
                        F1 = GetPoCSt(f);
                        F2 = GetPoCEn(f);
                    }
                }

                NcText = "";
                //切削店への移動
                if (GetDistPP(Flast, F1) > 0.01)
                {
                    NcText = NcText + (getG01(" G01", false) + " Z" + NCString(prm.sZAproach1) + prm.sZApFeed1).Trim() + Environment.NewLine;
                    NcText = NcText + (getG01(" G01", false) + " X" + NCString(F1.X) + " Y" + NCString(F1.Y)).Trim() + Environment.NewLine;
                    NcText = NcText + (getG01(" G01", false) + " Z" + NCString(prm.sZAproach2) + prm.sZApFeed2).Trim() + Environment.NewLine;
                }

                //切削移動

                string RS = " R" + NCString(Rad);
                // Lines carry Rad 0, so they get no R word.
                if (Rad == 0) RS = "";

                NcText = NcText + (getG01(G01, false) + " X" + NCString(F2.X) + " Y" + NCString(F2.Y) + RS).Trim() + Environment.NewLine;

                // Flast tracks where the tool is after each figure, for the gap test on the next
                // one.
                Flast = F2;

                sb.Append(NcText);
            }
            

            // After the last figure, the escape text lifts the tool away.
            NcText = GetEscapeString(prm);
            sb.Append(NcText);


            NcText1 = sb.ToString();


            if (NcText1 != "" & chkBox[cCopyClipBoard]) Clipboard.Clear();
            if (NcText1 != "" & chkBox[cCopyClipBoard]) Clipboard.SetText(NcText1);

            this.Invalidate();
        }
    }
}
