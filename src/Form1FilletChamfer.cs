/*
 * Edits and previews the drawing's figures on the main form: rectangle selection,
 * copy/rotate/scale previews, corner fillets, chamfers and plain corner joins between lines and
 * arcs, cutter-offset paths with direction arrows, group renumbering and printing. Figures share
 * one class and are told apart by T: 1 is a point, 2 a line held as start X,Y with length R and
 * direction A, and 3 an arc held as center X,Y, radius R, start angle A and sweep B, all angles in
 * degrees, as the way these methods build, scale and draw them shows. Selection fills a caller's
 * list from FigureList, and the previews rebuild FigPreviewList from FigSelectList. Each corner
 * method first finds the corner point and then hands it to GetLiMod or GetCiMod, which trim a
 * figure at that point while keeping the part on the user's pick point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Rebuilds selected from the two drag corners in selRectangle; with any other count the
        /// list is just left empty. A figure is taken when every point GetFigPo gives for it lies
        /// strictly inside the rectangle; when sWhole is false, lines and arcs cut by any rectangle
        /// edge are added too.
        /// </summary>
        private void SelectFigure(bool sWhole, List<Figure> selected)
        {
            selected.Clear();
            if (selRectangle.Count == 2)
            {
                double max, min, maxh, minh;

                List<Figure> PoDragSet = new List<Figure>();//2点
                Figure Po1, Po2, Po3, Po4;//4角(同じ座標あり）
                // selRectangle holds form coordinates, so both corners are converted to drawing
                // coordinates before any comparison with figure points.
                PoDragSet.Add(ConvFormToRealf(selRectangle[0].X, selRectangle[0].Y, false));
                PoDragSet.Add(ConvFormToRealf(selRectangle[1].X, selRectangle[1].Y, false));
                // Po3 and Po4 are the two corners the user did not drag to, built by swapping X
                // and Y between the drag points, so Po1, Po4, Po2, Po3 walk round the rectangle.
                Po3 = new Figure { T = 1, X = PoDragSet[0].X, Y = PoDragSet[1].Y };
                Po4 = new Figure { T = 1, X = PoDragSet[1].X, Y = PoDragSet[0].Y };
                Po1 = PoDragSet[0];
                Po2 = PoDragSet[1];

                // Orders the bounds so the drag direction does not matter; dragging from (10,5) to
                // (2,8) gives min 2, max 10, minh 5, maxh 8.
                if (PoDragSet[1].X >= PoDragSet[0].X) { max = PoDragSet[1].X; min = PoDragSet[0].X; }
                else { max = PoDragSet[0].X; min = PoDragSet[1].X; }
                if (PoDragSet[1].Y >= PoDragSet[0].Y) { maxh = PoDragSet[1].Y; minh = PoDragSet[0].Y; }
                else { maxh = PoDragSet[0].Y; minh = PoDragSet[1].Y; }

                foreach (Figure f in FigureList)
                {
                    // Figures on inactive layers are skipped here and in every edge pass below.
                    if (APen[f.Layer].active)
                    {
                        List<Figure> PoF = GetFigPo(f);
                        // After sorting, the first and last entries give the figure's X extent;
                        // the tests are strict, so a point lying exactly on an edge does not count
                        // as inside.
                        PoF.Sort(new Comparison<Figure>((Figure a, Figure b) => a.X.CompareTo(b.X)));
                        if ((PoF[0].X > min) && (PoF[PoF.Count - 1].X < max))
                        {
                            PoF.Sort(new Comparison<Figure>((Figure a, Figure b) => a.Y.CompareTo(b.Y)));
                            if ((PoF[0].Y > minh) && (PoF[PoF.Count - 1].Y < maxh))
                            {
                                selected.Add(f);
                            }
                        }
                    }
                }
                // Crossing mode: each of the four rectangle edges is turned into a line and tested
                // against every line (T 2) and arc (T 3); points are never picked this way.
                if (!sWhole)
                {
                    Figure L = GetLiPP(Po1, Po4);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active)
                        {
                            bool CrossFlg = false;
                            if (f.T == 2) CrossFlg = IsCrossPoLL(L, f, true);
                            if (f.T == 3) CrossFlg = IsCrossPoLC(L, f, true);
                            if (CrossFlg)
                            {
                                // A figure already inside, or cut by an earlier edge, is not added
                                // a second time.
                                if (!IsSameFigureInList(f, selected)) selected.Add(f);
                            }
                        }
                    }
                    L = GetLiPP(Po4, Po2);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active)
                        {
                            bool CrossFlg = false;
                            if (f.T == 2) CrossFlg = IsCrossPoLL(L, f, true);
                            if (f.T == 3) CrossFlg = IsCrossPoLC(L, f, true);
                            if (CrossFlg)
                            {
                                if (!IsSameFigureInList(f, selected)) selected.Add(f);
                            }
                        }
                    }
                    L = GetLiPP(Po2, Po3);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active)
                        {
                            bool CrossFlg = false;
                            if (f.T == 2) CrossFlg = IsCrossPoLL(L, f, true);
                            if (f.T == 3) CrossFlg = IsCrossPoLC(L, f, true);
                            if (CrossFlg)
                            {
                                if (!IsSameFigureInList(f, selected)) selected.Add(f);
                            }
                        }
                    }
                    L = GetLiPP(Po3, Po1);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active)
                        {
                            bool CrossFlg = false;
                            if (f.T == 2) CrossFlg = IsCrossPoLL(L, f, true);
                            if (f.T == 3) CrossFlg = IsCrossPoLC(L, f, true);
                            if (CrossFlg)
                            {
                                if (!IsSameFigureInList(f, selected)) selected.Add(f);
                            }
                        }
                    }
                }
            }
        }

//***************　図形複写プレビュー*********************

        private void PcopyPreview()
        {
            // Only runs when all four inputs report S; otherwise the previous preview is left as
            // it is.
            if (FtXMulti.S && FtYMulti.S && FtXPitch.S && FtYPitch.S)
            {
                FigPreviewList.Clear();
                // Builds an i by r grid of copies and skips (0,0) because that cell is the
                // selection itself; 3 by 2 with pitches 10 and 5 gives five copies per figure,
                // shifted by up to 20 in X and 5 in Y.
                for (int i = 0; i < FtXMulti.V; i++)
                {
                    for (int r = 0; r < FtYMulti.V; r++)
                    {
                        if (!(r == 0 && i == 0))
                        {
                            foreach (Figure f in FigSelectList)
                            {
                                Figure add = new Figure
                                {
                                    T = f.T,
                                    X = f.X,
                                    Y = f.Y,
                                    R = f.R,
                                    A = f.A,
                                    B = f.B
                                };
                                // Shifting only X,Y works for lines and arcs alike, since both
                                // keep their position there and their shape in R, A and B.
                                add.X = add.X + (i * FtXPitch.V);
                                add.Y = add.Y + (r * FtYPitch.V);
                                FigPreviewList.Add(add);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rotated copies about PcopyCenter; i starts at 1 so the original is left out, and with
        /// Multi 4 and pitch 90 copies appear at 90, 180 and 270 degrees.
        /// </summary>
        private void RcopyPreview(Figure PcopyCenter)
        {
            if (FtRMulti.S && FtRPitch.S)
            {
                FigPreviewList.Clear();
                // １要素毎に繰り返すのではなく Multi回数毎に繰り返すように
                for (int i = 1; i < FtRMulti.V; i++)
                {
                    foreach (Figure f in FigSelectList)
                    {
                        Figure add = new Figure();
                        // A line is rotated by moving both of its ends and rebuilding it, which
                        // gives the new start point and direction together.
                        if (f.T == 2)
                        {
                            double angle = i * FtRPitch.V;
                            Figure st = GetPoLSt(f);
                            Figure en = GetPoLEn(f);
                            add = GetLiPP(RotatePoint(st, PcopyCenter, angle), RotatePoint(en, PcopyCenter, angle));
                        }
                        // An arc keeps its radius and sweep; only its center moves, and its start
                        // angle turns by the same angle and is normalised. Figures of any other
                        // type go into the preview as a default Figure.
                        if (f.T == 3)
                        {
                            add.T = f.T;
                            add.R = f.R;
                            add.B = f.B;
                            add.G = f.G;
                            Figure NewCenter = RotatePoint(GetPoCCtr(f), PcopyCenter, i * FtRPitch.V);
                            double NewSstAngle = GetNrmAng(f.A + i * FtRPitch.V);
                            add.X = NewCenter.X;
                            add.Y = NewCenter.Y;
                            add.A = NewSstAngle;
                        }
                        FigPreviewList.Add(add);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the rotated copy preview but with one angle, FtRotate.V, and with each figure's
        /// group kept.
        /// </summary>
        private void RotatePreview(Figure PRotateCenter)
        {
            if (FtRotate.S)
            {
                FigPreviewList.Clear();
                foreach (Figure f in FigSelectList)
                {
                    Figure add = new Figure();
                    if (f.T == 2)
                    {
                        double angle = FtRotate.V;
                        Figure st = GetPoLSt(f);
                        Figure en = GetPoLEn(f);
                        add = GetLiPP(RotatePoint(st, PRotateCenter, angle), RotatePoint(en, PRotateCenter, angle));
                        add.G = f.G;

                    }
                    if (f.T == 3)
                    {
                        add.T = f.T;
                        add.R = f.R;
                        add.B = f.B;
                        Figure NewCenter = RotatePoint(GetPoCCtr(f), PRotateCenter, FtRotate.V);
                        double NewSstAngle = GetNrmAng(f.A + FtRotate.V);
                        add.X = NewCenter.X;
                        add.Y = NewCenter.Y;
                        add.A = NewSstAngle;
                        add.G = f.G;
                    }
                    FigPreviewList.Add(add);
                }
            }
        }
//**************図形拡大縮小プレビュー**********
        private void MagnifyPreview(Figure Mc)
        {
            // Scales positions about Mc by dm and scales R, so line lengths and arc radii grow
            // together while A and B stay, keeping directions and sweeps; with Mc (0,0) and dm 2,
            // a line from (1,1) of length 3 becomes one from (2,2) of length 6.
            double dm = FtMag.V;
            FigPreviewList.Clear();
            foreach (Figure f in FigSelectList)
            {
                Figure add = new Figure
                {
                    T = f.T,
                    X = (f.X - Mc.X) * dm + Mc.X,
                    Y = (f.Y - Mc.Y) * dm + Mc.Y,
                    R = f.R * dm,
                    A = f.A,
                    B = f.B,
                    G = f.G,
                    D = f.D
                };
                FigPreviewList.Add(add);
            }
        }
//******************************
        private double getAngleDeference(double a, double b)
        {
            // Folds the difference of two directions onto its distance from the nearest multiple
            // of 90, giving 0 to 45; 30 and 0 give 30, 70 and 0 give 20, and parallel or square
            // lines give 0.
            double angle;
            angle = Math.Abs(a - b);
            angle %= 360;
            if (angle > 180) angle -= 180;
            if (angle > 90) angle -= 90;
            if (angle > 45) angle -= 90;
            return Math.Abs(angle);
        }

        /// <summary>
        /// 図形の接線を円弧の中心に向かって延ばしてできる直線と円交点（先端）を返す
        /// </summary>
        /// <param name="p1">交点  無限直線指定用（始点）</param>
        /// <param name="c1">図形 交点 無限直線指定用（円中心）</param>
        /// <param name="p2">交点 設定済み（始点）</param>
        /// <param name="c2">図形 交点 設定済み（円中心）</param>
        /// <returns></returns>
        private Figure GetlineTantoCC(Figure p1, Figure c1, Figure p2, Figure c2)
        {
            //外側交点を求める

            double tmpR = c1.R - c2.R;
            // tmpR is the absolute difference of the radii and r1 their sum; lines from c1's
            // center to the points GetPoTantoC gives on circles of these radii around c2 are the
            // candidate lines.
            if (tmpR < 0) tmpR *= -1;
            double r1 = c1.R + c2.R;
            Figure tmpCi = new Figure { T = 3, X = c2.X, Y = c2.Y, R = r1, B = 360 };
            List<Figure> Pout = GetPoTantoC(GetPoCCtr(c1), tmpCi);
            Figure[] f = new Figure[4];
            if (Pout.Count == 2)
            {
                f[0] = GetLiPP(GetPoCCtr(c1), Pout[0]);
                f[1] = GetLiPP(GetPoCCtr(c1), Pout[1]);
            }

            //内側交点を求める
            int lineCount = 2;
            // When the radii are equal there is no difference circle, so the center-to-center line
            // stands as the third candidate, being parallel to the equal circles' outer tangents.
            if (tmpR != 0)
            {
                tmpCi = new Figure { T = 3, X = c2.X, Y = c2.Y, R = tmpR, B = 360 };
                Pout = GetPoTantoC(GetPoCCtr(c1), tmpCi);
                if (Pout.Count == 2)
                {
                    f[2] = GetLiPP(GetPoCCtr(c1), Pout[0]);
                    f[3] = GetLiPP(GetPoCCtr(c1), Pout[1]);
                    lineCount = 4;
                }
            }
            else
            {
                f[2] = GetLiPP(GetPoCCtr(c1), GetPoCCtr(c2));
                lineCount = 3;
            }

            //一番角度差の少ないところを求める
            Figure t = GetLiPP(p1, p2);
            // Picks the candidate whose direction lies nearest, modulo 90, to the line from p1 to
            // p2; candidates left null because GetPoTantoC did not return two points are skipped.
            double dmin = double.MaxValue;
            int best = 0;
            for (int s = 0; s < lineCount; s++)
            {
                if (f[s] != null)
                {
                    double x = getAngleDeference(t.A, f[s].A);
                    if (x < dmin)
                    {
                        dmin = x;
                        best = s;
                    }
                }
            }
            // The chosen line runs through c1's center, so it is offset by c1's radius, with p1
            // passed as the side reference.
            return (GetOfsLi(f[best], p1, c1.R));//有限線を設定
        }

        /// <summary>
        /// Gives the groups in fList fresh numbers above every group in FigureList, so pasted
        /// figures do not join existing groups; the figures are changed in place.
        /// </summary>
        private List<Figure> SetNewGroup(List<Figure> fList)
        {
            List<int> Grp = new List<int>();
            foreach (Figure f in fList)
            {
                if (f.G != 0)
                {
                    bool add = true;
                    // Distinct nonzero groups are kept in first-seen order; 0 means no group.
                    foreach (int n in Grp)
                    {
                        if (f.G == n) add = false;
                    }
                    if (add) Grp.Add(f.G);
                }
            }
            // Example: groups 5, 0, 5, 2 with a highest FigureList group of 7 give gap 8, so group
            // 5 becomes 8 and group 2 becomes 9; the result lists the two 8s, then the 9, then the
            // ungrouped figure.
            int gap = GetNewGroupNum();
            List<Figure> newlist = new List<Figure>();
            int grpn = 0;
            foreach (int n in Grp)
            {
                foreach (Figure f in fList)
                {
                    if (f.G == n)
                    {
                        f.G = gap + grpn;
                        newlist.Add(f);
                    }
                }
                grpn += 1;
            }
            foreach (Figure f in fList)
            {
                if (f.G == 0) newlist.Add(f);
            }
            return newlist;
        }

        private int GetNewGroupNum()
        {
            // Starts from 0, so an empty FigureList, or one with no positive group, gives 1.
            int maxgrpnum = 0;
            foreach (Figure f in FigureList)
            {
                if (f.G > maxgrpnum) maxgrpnum = f.G;
            }
            maxgrpnum++;
            return maxgrpnum;
        }


        private List<Figure> GetArrowFigure(Figure F, string G02, bool DoubleSide)
        {
            // Returns F followed by two short lines per arrowhead; G02 is trimmed first so padded
            // codes still match.
            G02 = G02.Trim();
            List<Figure> FList = new List<Figure>() { F };
            // The size is divided by the display magnitude so the arrowhead keeps the same
            // on-screen size at any zoom.
            double ArrowleSize = (8.571428571428571 * dScale) / DrawPara.Magnitude;
            // For a line, both barbs start at its end and point back at 180 plus or minus 30 from
            // its direction; the double-sided form adds barbs at the start along A plus or minus
            // 30.
            if (F.T == 2)
            {
                Figure tmp = GetPoLEn(F);
                tmp.T = 2;
                tmp.R = ArrowleSize;
                tmp.A = F.A + 210;
                FList.Add(tmp);
                Figure tmp2 = GetPoLEn(F);
                tmp2.T = 2;
                tmp2.R = ArrowleSize;
                tmp2.A = F.A + 150;
                FList.Add(tmp2);
                if (DoubleSide)
                {

                    Figure tmp3 = GetPoLSt(F);
                    tmp3.T = 2;
                    tmp3.R = ArrowleSize;
                    tmp3.A = F.A + 30;
                    FList.Add(tmp3);
                    Figure tmp4 = GetPoLSt(F);
                    tmp4.T = 2;
                    tmp4.R = ArrowleSize;
                    tmp4.A = F.A - 30;
                    FList.Add(tmp4);
                }
            }
            else if (F.T == 3)
            {
                // Arcs are held counterclockwise, so G02 travel finishes at the stored start,
                // where the travel direction is A-90; the barbs lie at A+90 plus or minus 30, back
                // along that path. The operator is a non-short-circuit or, which gives the same
                // result here.
                if (G02 == "G02" | DoubleSide)
                {
                    Figure tmp = GetPoCSt(F);
                    tmp.T = 2;
                    tmp.R = ArrowleSize;
                    tmp.A = F.A + 90 + 30;
                    FList.Add(tmp);
                    Figure tmp2 = GetPoCSt(F);
                    tmp2.T = 2;
                    tmp2.R = ArrowleSize;
                    tmp2.A = F.A + 90 - 30;
                    FList.Add(tmp2);
                }
                // G03 travel finishes at the stored end angle A+B with direction A+B+90, so the
                // barbs point back along A+B-90 plus or minus 30.
                if (G02 == "G03" | DoubleSide)
                {
                    Figure tmp3 = GetPoCEn(F);
                    tmp3.T = 2;
                    tmp3.R = ArrowleSize;
                    tmp3.A = F.A + F.B - 90 + 30;
                    FList.Add(tmp3);
                    Figure tmp4 = GetPoCEn(F);
                    tmp4.T = 2;
                    tmp4.R = ArrowleSize;
                    tmp4.A = F.A + F.B - 90 - 30;
                    FList.Add(tmp4);
                }
            }
            return (FList);
        }

        /// <summary>
        /// The offset figure gets a single arrowhead at the place where its travel finishes.
        /// </summary>
        private List<Figure> GetOffsetPath(Figure F, Figure Pst, string G02, string G41, double CutterD)
        {
            Figure figOfs = GetFigureOffset(F, Pst, G02, G41, CutterD);
            return GetArrowFigure(figOfs, G02, false);
        }

        /// <summary>
        /// Moves a line or arc sideways by half of CutterD for cutter compensation, with G41 on the
        /// left of travel and G42 on the right; other figure types come back as a default Figure.
        /// </summary>
        private Figure GetFigureOffset(Figure F, Figure Pst, string G02, string G41, double CutterD)
        {
            G02 = G02.Trim();
            G41 = G41.Trim();
            Figure ans = new Figure();
            Figure f1 = new Figure();//選択した図形
            Figure f2 = new Figure();//オフセットに必要な情報の一部
            if (F.T == 2)
            {//直線
                // Makes f1 run away from Pst; any Pst that does not match the start is treated as
                // the end, so the line is reversed.
                if (isSamePP(GetPoLSt(F), Pst))
                {
                    f1 = GetLiPP(GetPoLSt(F), GetPoLEn(F));
                }
                else
                {
                    f1 = GetLiPP(GetPoLEn(F), GetPoLSt(F));
                }

                // f2 is a copy of f1 turned 90 degrees toward the compensation side with length
                // CutterD/2, so its end point is f1's start pushed sideways. Example: a line (0,0)
                // to (10,0) from (0,0) with G41 and D 4 becomes (0,2) to (10,2).
                CopyFig(f1, f2);
                if (G41 == "G41")
                {
                    f2.A = f2.A + 90;
                }
                if (G41 == "G42")
                {
                    f2.A = f2.A - 90;
                }
                f2.R = CutterD / 2.0;
                Figure po1 = GetPoLEn(f2);
                f1.X = po1.X;
                f1.Y = po1.Y;
                ans = f1;
            }
            // Only the radius changes: clockwise travel with the cutter on the left lies outside
            // the arc, so G02 with G41 or G03 with G42 grows it, and the other pairs shrink it.
            // Center and angles stay put.
            if (F.T == 3)//円弧
            {
                CopyFig(F, f1);
                if (G02 == "G02")
                {
                    if (G41 == "G41") f1.R = f1.R + CutterD / 2;
                    if (G41 == "G42") f1.R = f1.R - CutterD / 2;
                }
                if (G02 == "G03")
                {
                    if (G41 == "G41") f1.R = f1.R - CutterD / 2;
                    if (G41 == "G42") f1.R = f1.R + CutterD / 2;
                }
                ans = f1;
            }
            return ans;
        }

        /// <summary>
        /// For a line, Start picks the stored start; for an arc, G03 keeps the stored start and end
        /// order and G02 swaps them, because G02 runs the stored arc backwards. Any other code or
        /// type gives a default Figure.
        /// </summary>
        private Figure GetPoFigSt(Figure f, string G01, bool Start)
        {
            Figure p = new Figure();
            if (f.T == 2)
            {//直線
                if (Start)
                {
                    p = GetPoLSt(f);
                }
                else
                {
                    p = GetPoLEn(f);
                }
            }
            if (f.T == 3)
            {//円弧
                if (G01 == "G02")
                {
                    if (!Start)
                    {
                        p = GetPoCSt(f);
                    }
                    else
                    {
                        p = GetPoCEn(f);
                    }
                }
                if (G01 == "G03")
                {
                    if (!Start)
                    {
                        p = GetPoCEn(f);
                    }
                    else
                    {
                        p = GetPoCSt(f);
                    }
                }
            }
            return p;
        }

        private double GetNormalAngle(double angle)
        {
            double ang = 0.0;
            // The cast truncates toward zero, so a negative angle needs 360 added: 725 gives 5,
            // -30 gives 330, and -360 gives 360 rather than 0.
            int n = (int)(angle / 360.0);
            ang = angle - (n * 360);
            if (angle < 0)
            {
                ang += 360.0;
            }
            return ang;
        }

        private double GetRoundmm(double value)
        {
            double ans;
            // Rounds to one decimal place, half away from zero, by shifting 0.5 before the
            // truncating cast: 1.25 gives 1.3 and -1.25 gives -1.3.
            if (value > 0)
            {
                ans = (int)((value * 10.0) + 0.5) / 10.0;
            }
            else
            {
                ans = (int)((value * 10.0) - 0.5) / 10.0;
            }
            return ans;
        }

        private Figure GetFigLG41(Figure L, Figure Ps, int G41, double CutterR)
        {
            Figure f = new Figure();
            Figure NewL = new Figure();
            Figure st = GetPoLSt(L);
            Figure en = GetPoLEn(L);
            if (isSamePP(GetPoLSt(L), Ps))
            {
                NewL = GetLiPP(Ps, en);
            }
            else
            {
                NewL = GetLiPP(Ps, st);
            }
            double TmpAngle = 0.0;
            if (G41 == 41)
            {
                TmpAngle = (L.A + 90) * PiDev180;
            }
            else
            {
                TmpAngle = (L.A - 90) * PiDev180;
            }
            NewL.X = NewL.X + CutterR * Math.Cos(TmpAngle);
            NewL.Y = NewL.Y + CutterR * Math.Sin(TmpAngle);
            return f;
        }

        private Figure GetFigCG41(Figure C, Figure Ps, int G41, double CutterR)
        {
            Figure f = new Figure();
            Figure NewC = new Figure();
            Figure st = GetPoCSt(C);
            Figure en = GetPoCEn(C);
            bool StFlg = isSamePP(Ps, st);
            return f;
        }

        //9/20作成
        private List<Figure> GetFilletCC(Figure C1, Figure P1, Figure C2, Figure P2, double fillet)
        {
            // Returns trimmed C1, trimmed C2 and the fillet arc in that order, or an empty list
            // when the arcs do not meet or no contact points are found.
            List<Figure> ans = new List<Figure>();
            //交点Pの計算　中心からフィレット半径差のところにあるので外側にフィレット半径の円を描いてその交点で計算できる。
            //Pは中心座標なのでPを通ってフィレット半径の円を描いて一番近いほうのを求める
            if (GetPoCC(C1, C2).Count == 0) return ans;//円が交差しないときは仕方がないので無視

            // The fillet center lies at the fillet radius from both circles, so it is an
            // intersection of the two circles offset by that radius, each toward the other
            // figure's pick point.
            Figure fc1 = GetOfsCi(C1, P2, fillet);//角側についての円
            Figure fc2 = GetOfsCi(C2, P1, fillet);
            List<Figure> fcc = GetPoCC(fc1, fc2);
            Figure P = new Figure();
            if (fcc.Count > 0)
            {
                P = fcc[0];
                // Of two candidate centers, the one nearer P2 is used.
                if ((fcc.Count > 1) && GetDistPP(P2, fcc[0]) > GetDistPP(P2, fcc[1]))
                    P = fcc[1];
            }

            //フィレット円を作る
            Figure Fc = P;
            // Fc is the same object as P, so that intersection point becomes the fillet circle in
            // place.
            Fc.T = 3;
            Fc.R = fillet;
            Fc.A = 0;
            Fc.B = 360;

            //接点を求める
            List<Figure> Po1 = GetPoCC(C1, Fc);
            List<Figure> Po2 = GetPoCC(C2, Fc);
            if (Po1.Count > 0 && Po2.Count > 0)
            {
                // Each arc is trimmed to its contact point, keeping the side its pick point is on.
                Figure tmp1 = GetCiMod(C1, P1, Po1[0]);
                ans.Add(tmp1);
                Figure tmp2 = GetCiMod(C2, P2, Po2[0]);
                ans.Add(tmp2);

                double st1 = GetAngPP(GetPoCCtr(Fc), Po1[0]);
                double st2 = GetAngPP(GetPoCCtr(Fc), Po2[0]);
                // Puts st1 at or below st2, then takes the shorter counterclockwise span between
                // the contacts. Example: st1 10 and st2 300 differ by 290, so the arc starts at
                // 300 with sweep 70; st1 350 and st2 20 give start -10 and sweep 30.
                if (st2 < st1) st1 -= 360.0;
                if ((st2 - st1) < 180)
                {
                    Fc.A = st1;
                    Fc.B = st2 - st1;
                }
                else
                {
                    Fc.A = st2;
                    Fc.B = st1 - st2 + 360;
                }
                ans.Add(Fc);
            }
            return ans;
        }

        private List<Figure> GetFilletLC(Figure L1, Figure P1, Figure C2, Figure P2, double fillet)
        {
            List<Figure> ans = new List<Figure>();
            //交点Pの計算　中心からフィレット半径差のところにあるので外側にフィレット半径の円を描いてその交点で計算できる。
            //Pは中心座標なのでPを通ってフィレット半径の円を描いて一番近いほうのを求める
            //LとCの交点を求める

            List<Figure> pp = GetPoLC(L1, C2, false);
            if (pp.Count == 0)
                return ans;
            // The line is first cut at the first crossing so the offset below works on the piece
            // that reaches the corner.
            L1 = GetLiMod(L1, P1, pp[0]);
            // The line is offset toward the arc's pick point and the arc toward the line's pick
            // point; where the two offsets meet is a point at the fillet radius from both, and of
            // two such points the one nearer P2 becomes the center.
            Figure fl = GetOfsLi(L1, P2, fillet);//直線側オフセット
            Figure fc = GetOfsCi(C2, P1, fillet);//円側オフセット
            List<Figure> flc = GetPoLC(fl, fc, false);
            Figure P = new Figure();
            if (flc.Count > 0)
            {
                P = flc[0];
                if ((flc.Count > 1) && GetDistPP(P2, flc[0]) > GetDistPP(P2, flc[1]))
                    P = flc[1];
            }

            //フィレット円を作る
            Figure Fc = P;
            Fc.T = 3;
            Fc.R = fillet;
            Fc.A = 0;
            Fc.B = 360;

            //接点を求める
            List<Figure> Po1 = GetPoLC(L1, Fc, false);
            List<Figure> Po2 = GetPoCC(C2, Fc);
            if (Po1.Count > 0 && Po2.Count > 0)
            {
                // Returns the line, then the arc, then the fillet arc, all trimmed to the contact
                // points; the fillet angles are chosen the same way as in GetFilletCC.
                Figure tmp1 = GetLiMod(L1, P1, Po1[0]); ans.Add(tmp1);
                Figure tmp2 = GetCiMod(C2, P2, Po2[0]); ans.Add(tmp2);

                double st1 = GetAngPP(GetPoCCtr(Fc), Po1[0]);
                double st2 = GetAngPP(GetPoCCtr(Fc), Po2[0]);
                if (st2 < st1) st1 -= 360.0;
                if ((st2 - st1) < 180)
                {
                    Fc.A = st1;
                    Fc.B = st2 - st1;
                }
                else
                {
                    Fc.A = st2;
                    Fc.B = st1 - st2 + 360;
                }
                ans.Add(Fc);
            }
            return ans;
        }

        private List<Figure> GetFilletLL(Figure L1, Figure P1, Figure L2, Figure P2, double fillet)
        {
            List<Figure> ans = new List<Figure>();
            //交点Pの計算　中心からフィレット半径差のところにあるので外側にフィレット半径の円を描いてその交点で計算できる。
            //Pは中心座標なのでPを通ってフィレット半径の円を描いて一番近いほうのを求める
            //直線と直線の距離は接点と中心との距離なのでオフセットの長さを作ってその交点出せばいいかも
            //L1とL2の交点を求める
            List<Figure> pp = GetPoLL(L1, L2, false);
            if (pp.Count == 0)
                return ans;
            // Both lines are cut back to the corner first, so each offset is a finite segment on
            // the inside of the corner.
            L1 = GetLiMod(L1, P1, pp[0]);
            L2 = GetLiMod(L2, P2, pp[0]);
            Figure F1 = GetOfsLi(L1, P2, fillet);//直線側オフセット
            Figure F2 = GetOfsLi(L2, P1, fillet);//直線側オフセット
            Figure P = new Figure();
            // The two offsets meet at the one point lying at the fillet radius from both lines,
            // which becomes the fillet center.
            List<Figure> ff = GetPoLL(F1, F2, false);
            if (ff.Count > 0)
            {
                P = ff[0];

                //フィレット円を作る
                Figure Fc = P;
                Fc.T = 3;
                Fc.R = fillet;
                Fc.A = 0;
                Fc.B = 360;

                //接点を求める
                List<Figure> Po1 = GetPoLC(L1, Fc, false);
                List<Figure> Po2 = GetPoLC(L2, Fc, true);
                if (Po1.Count > 0 && Po2.Count > 0)
                {
                    Figure tmp1 = GetLiMod(L1, P1, Po1[0]); ans.Add(tmp1);
                    Figure tmp2 = GetLiMod(L2, P2, Po2[0]); ans.Add(tmp2);

                    double st1 = GetAngPP(GetPoCCtr(Fc), Po1[0]);
                    double st2 = GetAngPP(GetPoCCtr(Fc), Po2[0]);
                    if (st2 < st1) st1 -= 360.0;
                    if ((st2 - st1) < 180)
                    {
                        Fc.A = st1;
                        Fc.B = st2 - st1;
                    }
                    else
                    {
                        Fc.A = st2;
                        Fc.B = st1 - st2 + 360;
                    }
                    ans.Add(Fc);
                }
            }
            return ans;
        }

        //2021/4/21作成
        private List<Figure> GetChamferCC(Figure C1, Figure P1, Figure C2, Figure P2, double cham)
        {
            List<Figure> ans = new List<Figure>();
            // Of two crossings, the one nearer P1 is the corner.
            List<Figure> pp = GetPoCC(C1, C2);//交点Pの計算　中心からフィレット半径差のところにあるので外側にフィレット半径の円を描いてその交点で計算できる。
            if (pp.Count == 0) return ans;
            Figure p = pp[0];//Pは中心座標なのでPを通ってフィレット半径の円を描いて一番近いほうのを求める
            if ((pp.Count == 2) && GetDistPP(P1, pp[0]) > GetDistPP(P1, pp[1])) p = pp[1];
            Figure fc = new Figure { T = 3, X = p.X, Y = p.Y, R = cham, A = 0, B = 360 };//面取り円を作る

            // The chamfer circle of radius cham around the corner meets each trimmed arc once, at
            // the chamfer end, or there is no chamfer. So cham is a straight distance from the
            // corner, not a length along the arc.
            Figure pcc1 = GetCiMod(C1, P1, p);//矩形を作る心配はあるが砂時計はないであろう前提
            if (pcc1.A < 0) pcc1.A += 360;

            // A single crossing of the chamfer circle with the trimmed arc is where the chamfer
            // starts, and the arc is cut back to it.
            List<Figure> ppp = GetPoCC(fc, pcc1);
            if (ppp.Count == 1) pcc1 = GetCiMod(C1, P1, ppp[0]);
            ans.Add(pcc1);
            Figure pcc2 = GetCiMod(C2, P2, p);
            if (pcc2.A < 0) pcc2.A += 360;

            List<Figure> pppp = GetPoCC(fc, pcc2);
            if (pppp.Count == 1) pcc2 = GetCiMod(C2, P2, pppp[0]);
            ans.Add(pcc2);

            // If the chamfer circle misses either trimmed arc, nothing is returned and the trimmed
            // arcs are dropped; otherwise the result is both arcs and then the chamfer line.
            if (ppp.Count == 0 || pppp.Count == 0) return new List<Figure>();
            Figure chamferLine = GetLiPP(ppp[0], pppp[0]);
            ans.Add(chamferLine);

            return ans;
        }
        private List<Figure> GetChamferLC(Figure L1, Figure P1, Figure C2, Figure P2, double cham)
        {
            List<Figure> ans = new List<Figure>();
            //交点Pの計算　中心からフィレット半径差のところにあるので外側にフィレット半径の円を描いてその交点で計算できる。
            //Pは中心座標なのでPを通ってフィレット半径の円を描いて一番近いほうのを求める
            //LとCの交点を求める
            List<Figure> pp = GetPoLC(L1, C2, false);
            if (pp.Count == 0)
                return ans;

            Figure p = pp[0];
            // The corner is the crossing nearer the arc's pick point.
            if ((pp.Count == 2) && GetDistPP(P2, pp[0]) > GetDistPP(P2, pp[1])) p = pp[1];
            Figure fl = GetLiMod(L1, P1, p);//直線側
            // GetLiMod builds the line from its kept end to the corner, so lowering its length R
            // moves the line's end back from the corner by cham.
            fl.R -= cham;
            ans.Add(fl);

            Figure fc = new Figure { T = 3, X = p.X, Y = p.Y, R = cham, A = 0, B = 360 };//面取り円を作る
            List<Figure> ppp = GetPoCC(C2, fc);
            // An empty list is returned, dropping the line already added, when the chamfer circle
            // misses the arc or cham uses up nearly all of the line.
            if (ppp.Count == 0 || fl.R < minValue) return new List<Figure>();
            Figure p1 = new Figure();
            // Of two crossings with the arc, the one nearer P2 is where the chamfer meets the arc.
            if (ppp.Count > 1)
            {
                p1 = ppp[0];
                if (GetDistPP(ppp[0], P2) > GetDistPP(ppp[1], P2)) p1 = ppp[1];
            }

            Figure pp1 = GetCiMod(C2, P2, p1);
            // The chamfer runs from the shortened line's end to that point; the result is line,
            // arc, chamfer line.
            Figure chamferLine = GetLiPP(GetPoLEn(fl), p1);

            ans.Add(pp1);
            ans.Add(chamferLine);

            return ans;
        }
        /// <summary>
        /// Joins a line and an arc at their crossing nearer P2 with no fillet or chamfer, trimming
        /// or extending both to that one point.
        /// </summary>
        private List<Figure> GetEdgeLC(Figure L1, Figure P1, Figure C2, Figure P2)
        {
            List<Figure> ans = new List<Figure>();
            List<Figure> pp = GetPoLC(L1, C2, false);//LとCの交点を求める
            if (pp.Count == 0)
                return ans;

            Figure p = pp[0];
            if ((pp.Count == 2) && GetDistPP(P2, pp[0]) > GetDistPP(P2, pp[1])) p = pp[1];
            Figure fl = GetLiMod(L1, P1, p);
            ans.Add(fl);
            Figure pp1 = GetCiMod(C2, P2, p);
            ans.Add(pp1);
            return ans;
        }

        /// <summary>
        /// Same as GetEdgeLC for two arcs, with the corner chosen as the crossing nearer P1.
        /// </summary>
        private List<Figure> GetEdgeCC(Figure C1, Figure P1, Figure C2, Figure P2)
        {
            List<Figure> ans = new List<Figure>();
            List<Figure> pp = GetPoCC(C1, C2);
            if (pp.Count == 0) return ans;
            Figure p = pp[0];
            if ((pp.Count == 2) && GetDistPP(P1, pp[0]) > GetDistPP(P1, pp[1])) p = pp[1];
            Figure pc1 = GetCiMod(C1, P1, p); ans.Add(pc1);
            Figure pc2 = GetCiMod(C2, P2, p); ans.Add(pc2);
            return ans;
        }

        private Figure GetCiMod(Figure Cselect, Figure Pselect, Figure Pcross)
        {
            Figure ans = new Figure();//ランダムに選んだ円弧の始点終点は線と逆になっているかもしれない
                                      //選択した円弧の始点と終点の角度を調べて
                                      //交点角度につなげる
            CopyFig(Cselect, ans);//すべてのデータを置き換える
            // Measures the start, end, pick and crossing angles about the center; any above the
            // end angle is lowered by 360, so all sit within one turn ending at e, and a larger
            // value means closer to the end going counterclockwise.
            Figure pc = GetPoCCtr(Cselect);
            double s = GetAngPP(pc, GetPoCSt(Cselect));
            double e = GetAngPP(pc, GetPoCEn(Cselect));
            double sp = GetAngPP(pc, Pselect);
            double ep = GetAngPP(pc, Pcross);
            if (sp > e) sp -= 360;
            if (ep > e) ep -= 360;
            if (s > e) s -= 360;
            // A crossing past the pick moves the end and keeps A; otherwise the start moves to the
            // crossing and the end stays. Example: for an arc from 0 to 90 picked at 45, a
            // crossing at 70 gives 0 to 70, and a crossing at 20 gives 20 to 90.
            if (ep > sp)
            {//角度差のほうが狭い　前半を使う
                ans.B = ep - s;
                //A Bのみ変更
            }
            else
            {//角度差条件が異なる　後半を使う
                ans.A = ep;
                ans.B = e - ep;
                // A start set just above e-360 would make a sweep of almost a full turn, so it is
                // brought back near 0.
                if (ans.B > 359.99999999) //切り替えて差が半周過ぎ
                    ans.B -= 360;
            }
            //円の角度は0~360
            if (ans.A < 0) ans.A += 360;
            return ans;
        }
        private Figure GetLiMod(Figure LSelect, Figure PSelect, Figure PCross)
        {
            Figure ans = new Figure();

            // Both positions are compared with 0 and with the line's length R, so their X values
            // act as distances along the line from its start.
            Figure pcp = GetDistPL(PCross, LSelect, false);
            Figure psp = GetDistPL(PSelect, LSelect, false);

            if (pcp.X < 0)
            {//ぶっちゃけ起こりえないことだけど　傷つけてまうから消さずに残しておこ
                ans = GetLiPP(GetPoLEn(LSelect), PCross);
            }
            else if (pcp.X > -minValue && pcp.X < psp.X + minValue)
            {
                ans = GetLiPP(GetPoLEn(LSelect), PCross);
            }
            else if (pcp.X > psp.X - minValue && pcp.X < LSelect.R + minValue)
            {
                ans = GetLiPP(GetPoLSt(LSelect), PCross);
            }
            else if (pcp.X > LSelect.R - minValue)
            {
                ans = GetLiPP(GetPoLSt(LSelect), PCross);
            }
            return ans;
        }

        private void PrintFigList(List<Figure> fList, Color color, float Pensize,
                                  float shiftX, float shiftY, PrintPageEventArgs e)
        {
            // Converts with the screen mapping, then scales by 0.8/dScale and shifts onto the
            // page; the shared field g is set to the page's Graphics.
            float printScale = 0.8f / dScale;
            Pen p = new Pen(color, Pensize);
            g = e.Graphics;
            PointF c, f;
            foreach (Figure Fig in fList)
            {
                if (Fig.T == 1)
                {
                    Figure a = new Figure { X = Fig.X, Y = Fig.Y };
                    // A point is drawn as a small circle with an aqua fill; its size grows with
                    // dScale instead of shrinking with printScale.
                    float rr = 2.85714285714f * dScale;
                    c = ConvRealToFormf(a);//c.X c.Y
                    c.X = c.X * printScale + shiftX;
                    c.Y = c.Y * printScale + shiftY;
                    try
                    {
                        g.DrawArc(p, c.X - rr, c.Y - rr,
                            2.0f * rr, 2.0f * rr, 0, 360);
                        g.FillRectangle(Brushes.Aqua, c.X - rr + 2, c.Y - rr + 2, 2 * rr - 3, 2 * rr - 3);
                    }
                    catch { }
                }
                if (Fig.T == 2)
                {
                    Figure po1 = GetPoLSt(Fig);
                    Figure po2 = GetPoLEn(Fig);
                    c = ConvRealToFormf(po1);
                    c.X = c.X * printScale + shiftX;
                    c.Y = c.Y * printScale + shiftY;
                    f = ConvRealToFormf(po2);
                    f.X = f.X * printScale + shiftX;
                    f.Y = f.Y * printScale + shiftY;
                    // Lines whose two ends land on the same page point are not drawn.
                    if (c != f)
                    {
                        try
                        {
                            g.DrawLine(p, c.X, c.Y, f.X, f.Y);
                        }
                        catch { }
                    }
                }
                if (Fig.T == 3)
                {
                    // The arc's bounding box comes from its top-left and bottom-right corners in
                    // drawing space, where Y grows upward, so after conversion c is top-left and f
                    // bottom-right.
                    Figure f1 = new Figure { X = Fig.X - Fig.R, Y = Fig.Y + Fig.R };
                    Figure f2 = new Figure { X = Fig.X + Fig.R, Y = Fig.Y - Fig.R };
                    c = ConvRealToFormf(f1);
                    c.X = c.X * printScale + shiftX;
                    c.Y = c.Y * printScale + shiftY;
                    f = ConvRealToFormf(f2);
                    f.X = f.X * printScale + shiftX;
                    f.Y = f.Y * printScale + shiftY;
                    if (c != f)
                    {
                        try
                        {
                            // GDI+ measures angles clockwise, so the counterclockwise start and
                            // sweep are negated; drawing errors are ignored so one bad figure does
                            // not stop the page.
                            g.DrawArc(p, c.X, c.Y, f.X - c.X, f.Y - c.Y, (-(float)Fig.A), (-(float)Fig.B));
                        }
                        catch { }
                    }
                }
            }
            p.Dispose();
        }

        private double GetAngFP(Figure f, Figure p, bool AngleToOutside)
        {
            // 9999 marks a point that is neither end of the figure and is passed back unchanged.
            double ans = 9999;
            if (f.T == 2)
            {
                // At a line's end its own direction points outward, and at its start the outward
                // direction is the reverse.
                if (isSamePP(p, GetPoLEn(f))) ans = f.A;
                else if (isSamePP(p, GetPoLSt(f))) ans = f.A + 180;
            }
            if (f.T == 3)
            {
                // For an arc, the counterclockwise tangent at the end is the radius angle plus 90,
                // and the outward direction at the start is the radius angle minus 90; a start at
                // radius angle 0 gives -90, which wraps to 270.
                if (isSamePP(p, GetPoCEn(f))) ans = GetAngPP(GetPoCCtr(f), GetPoCEn(f)) + 90;
                else if (isSamePP(p, GetPoCSt(f))) ans = GetAngPP(GetPoCCtr(f), GetPoCSt(f)) - 90;
                if (ans < minValue) ans += 360;
                if (ans > 359.99999999 && ans != 9999) ans -= 360;
            }
            // Reverses the result to point into the figure: a line with A 30 seen from its start
            // gives 210 outward, and 390 wraps to 30 inward.
            if (!AngleToOutside && ans != 9999)
            {
                ans += 180;
                if (ans > 359.99999999) ans -= 360;
            }
            return ans;
        }

        private double GetAngleDifference(double a, double b)
        {
            // Gives the smaller angle between two directions, from 0 to 180, for inputs in 0 to
            // 360; 350 and 10 give 20.
            double ans = Math.Abs(a - b);
            if (ans > 180) ans = ans - 360;
            return (Math.Abs(ans));
        }
    }
}
