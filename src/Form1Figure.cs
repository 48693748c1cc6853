/*
 * Geometry helpers and data types for the drawing. The helpers split, merge and compare figures,
 * convert between drawing units and form pixels through DrawPara, and paint figure lists per
 * layer. GetPartFigOnMouse finds the piece of the figure under the mouse, bounded by its crossings
 * with the figures in FigureList. Figure is the shared record for points, lines and arcs, and Z
 * serves as a per-use sort key or direction flag. Comparisons use the tolerance minValue on each
 * value separately.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

//図形選択動作定義

namespace koutenII_V1
{
    public partial class Form1 : Form
    {

        public void aa()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Returns what is left of fFrom after fRemove is taken out of it. For a line or an arc,
        /// only one leftover piece survives; when both ends remain, the end piece overwrites the
        /// start piece.
        /// </summary>
        private Figure removePartFromFigure(Figure fFrom, Figure fRemove)
        {
            Figure f3 = Fcopy(fFrom);


            if (fFrom.T == 2)
            {
                // The leading piece runs from fFrom's start to fRemove's start. It is kept only if
                // it is longer than minValue.
                if (GetPoLSt(fFrom) != GetPoLSt(fRemove))
                {
                    Figure Li1 = GetLiPP(GetPoLSt(fFrom), GetPoLSt(fRemove));
                    if (Li1.R > minValue) f3 = (GetLiNormal(Li1));
                }
                if (GetPoLEn(fFrom) != GetPoLEn(fRemove))
                {
                    Figure Li2 = GetLiPP(GetPoLEn(fRemove), GetPoLEn(fFrom));
                    if (Li2.R > minValue) f3 = (GetLiNormal(Li2));
                }
            }
            else if (fFrom.T == 3)
            {
                Figure f2 = new Figure();
                f2.T = fFrom.T;
                f2.X = fFrom.X;
                f2.Y = fFrom.Y;
                f2.R = fFrom.R;
                f2.A = fFrom.A;
                f2.B = fFrom.B;
                f2.Layer = fFrom.Layer;

                // For a full circle, the leftover arc starts where the removed part ends and
                // covers the rest. Removing A 30, B 60 leaves A 90, B 300.
                if (fFrom.B > 359.99999999)
                {
                    f2.A = (fRemove.A + fRemove.B) % 360;
                    f2.B = 360 - fRemove.B;
                    if (f2.B > minValue) f3 = (f2);
                }
                else
                {
                    // The removed start is moved past 360 when it lies before fFrom's start. For
                    // example, fFrom A 350, B 40 and fRemove A 10, B 10 give a removed start of
                    // 370. The leading piece is then A 350, B 20, and the end piece is A 20, B 10.
                    if (fFrom.A > fRemove.A + minValue) fRemove.A += 360;

                    if (fRemove.A > fFrom.A + minValue)
                    {
                        f2.B = fRemove.A - fFrom.A;
                        f3 = (f2);
                    }
                    //残す角度
                    if (fFrom.A + fFrom.B > fRemove.A + fRemove.B + minValue)
                    {
                        Figure f1 = new Figure();
                        f1.T = 3;
                        f1.X = fFrom.X;
                        f1.Y = fFrom.Y;
                        f1.R = fFrom.R;
                        f1.A = fFrom.A;
                        f1.B = fFrom.B;
                        f1.Layer = fFrom.Layer;

                        f1.A = (fRemove.A + fRemove.B) % 360;
                        // The end piece's sweep is fFrom's end angle minus the removed end angle,
                        // with both taken after the wrap.
                        f1.B = fFrom.B - fRemove.A + fFrom.A - fRemove.B;
                        f3 = (f1);
                    }
                }
            }
            return f3;
        }

        /// <summary>
        /// Joins line with the first line in FigureList that has the same angle and shares an
        /// endpoint. It returns the joined line followed by the two originals, or an empty list
        /// when no match is found. For example, a line from (0,0) to (5,0) and a line from (5,0) to
        /// (8,0) give a line from (0,0) to (8,0).
        /// </summary>
        private List<Figure> GetMargedLineLL(Figure line)
        {
            List<Figure> ret = new List<Figure>();

            Figure line2 = GetLiNormal(line);

            foreach (Figure f in FigureList)
            {
                //接続できるか
                if (f.T == 2 & Math.Abs(f.A - line2.A) < minValue)
                {
                    Figure p1, p2, p3, p4 = new Figure();
                    p1 = GetPoLSt(f);
                    p2 = GetPoLEn(f);
                    p3 = GetPoLSt(line2);
                    p4 = GetPoLEn(line2);
                    // The joined line spans from the far end of one line to the far end of the
                    // other, in whichever order the shared point links them.
                    if (isSamePP(p1, p4))
                    {
                        Figure l2 = GetLiPP(p3, p2);
                        ret.Add(l2);
                    }
                    else if (isSamePP(p2, p3))
                    {
                        Figure l2 = GetLiPP(p1, p4);
                        ret.Add(l2);
                    }
                    if (ret.Count > 0)
                    {
                        ret.Add(f);
                        ret.Add(line2);
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Compares each coordinate separately within minValue, so the tolerance region is a
        /// square, not a circle.
        /// </summary>
        private bool isSamePP(Figure p1, Figure p2)
        {
            bool ret = false;
            if (Math.Abs(p1.X - p2.X) < minValue & Math.Abs(p1.Y - p2.Y) < minValue)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Z, G, D and Layer are not compared.
        /// </summary>
        private bool isSameFig(Figure f1, Figure f2)
        {
            bool ret = false;
            if (Math.Abs(f1.X - f2.X) < minValue & Math.Abs(f1.Y - f2.Y) < minValue & Math.Abs(f1.A - f2.A) < minValue & Math.Abs(f1.B - f2.B) < minValue & Math.Abs(f1.R - f2.R) < minValue & f1.T == f2.T)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// LFD receives the same Figure references, so later edits to a figure show in both lists.
        /// </summary>
        private void CopyFigList(List<Figure> LFS, List<Figure> LFD)
        {
            LFD.Clear();
            foreach (Figure f in LFS)
            {
                LFD.Add(f);
            }
        }

        private void CopyFig(Figure fFrom, Figure fTo)
        {
            fTo.T = fFrom.T;
            fTo.X = fFrom.X;
            fTo.Y = fFrom.Y;
            fTo.A = fFrom.A;
            fTo.B = fFrom.B;
            fTo.R = fFrom.R;
            fTo.Z = fFrom.Z;
            fTo.G = fFrom.G;
            fTo.D = fFrom.D;
            fTo.Layer = fFrom.Layer;
        }

        private Figure fCopy(Figure fFrom)
        {
            Figure toFig = new Figure
            {
                T = fFrom.T,
                X = fFrom.X,
                Y = fFrom.Y,
                A = fFrom.A,
                B = fFrom.B,
                R = fFrom.R,
                Z = fFrom.Z,
                G = fFrom.G,
                D = fFrom.D,
                Layer = fFrom.Layer
            };

            return toFig;
        }


        /// <summary>
        /// Maps a form pixel to drawing units: the offset from the form centre is divided by
        /// Magnitude and added to the view centre, with Y flipped because pixel Y grows downward.
        /// When formed is set, the result is rounded half away from zero to a multiple of
        /// minDisoUnit and passed through MouseGridTreatment. Otherwise the unrounded point is
        /// returned.
        /// </summary>
        private Figure ConvFormToRealf(int x, int y, bool formed)
        {
            Figure ret = new Figure();
            ret.T = 1;
            ret.X = (x - DrawPara.FormCenterX) / DrawPara.Magnitude + DrawPara.CenterX;
            ret.Y = (DrawPara.FormCenterY - y) / DrawPara.Magnitude + DrawPara.CenterY;

            double signX = 1;
            double valuex = ret.X;
            if(valuex < 0)
            {
                valuex = - valuex;
                signX = -1;
            }

            double signY = 1;
            double valuey = ret.Y;
            if (valuey < 0)
            {
                valuey = -valuey;
                signY = -1;
            }


            // The sign is split off first, so negative values round like positive ones. For
            // example, with a unit of 0.5, -1.3 gives 2.6 + 0.5, which truncates to 3 and yields
            // -1.5.
            valuex = (int)(valuex / minDisoUnit + 0.5) * minDisoUnit * signX;
            valuey = (int)(valuey / minDisoUnit + 0.5) * minDisoUnit * signY;
            
            
            
            
            
            if (formed)
            {
                ret.X = valuex;
                ret.Y = valuey;
                ret = MouseGridTreatment(ret);
            }
            return ret;
        }

        /// <summary>
        /// The inverse of ConvFormToRealf, without rounding. Y is flipped back into screen
        /// direction.
        /// </summary>
        private System.Drawing.PointF ConvRealToFormf(Figure Preal)
        {
            PointF pret = new PointF();

            pret.X = (float)(DrawPara.FormCenterX + (Preal.X - DrawPara.CenterX) * DrawPara.Magnitude);
            pret.Y = (float)(DrawPara.FormCenterY - (Preal.Y - DrawPara.CenterY) * DrawPara.Magnitude);

            return pret;
        }

        /// <summary>
        /// Same mapping as ConvRealToFormf but returned as a Figure. Its values pass through float,
        /// and T stays 0.
        /// </summary>
        private Figure ConvRealToFormd(Figure Preal)
        {
            Figure pret = new Figure();

            pret.X = (float)(DrawPara.FormCenterX + (Preal.X - DrawPara.CenterX) * DrawPara.Magnitude);
            pret.Y = (float)(DrawPara.FormCenterY - (Preal.Y - DrawPara.CenterY) * DrawPara.Magnitude);

            return pret;
        }
        /// <summary>
        /// Paints each figure whose layer has draw set, using that layer's pen. Points are drawn as
        /// a small ringed square, lines as segments, and arcs from their bounding square. Drawing
        /// errors are caught and ignored, so painting continues with the next figure.
        /// </summary>
        private void DrawFigListLayer(List<Figure> fList, LayerPen[] Apens, PaintEventArgs e)
        {
            g = e.Graphics;

            foreach (Figure f in fList)
            {
                if (Apens[f.Layer].draw)
                {
                    if (f.T == 1)
                    {
                        Figure f1 = new Figure();
                        f1.X = f.X;
                        f1.Y = f.Y;

                        // The point marker size scales with dScale, so it keeps its size on screen
                        // regardless of Magnitude.
                        float pr = 20f / 7 * this.dScale;
                        PointF pf1 = ConvRealToFormf(f1);

                        try
                        {
                            g.DrawArc(Apens[f.Layer].LPen, pf1.X - pr, pf1.Y - pr, 2 * pr, 2 * pr, 0, 360);
                            g.FillRectangle(Brushes.Aqua, pf1.X - pr + 2, pf1.Y - pr + 2, 2 * pr - 3, 2 * pr - 3);
                        }
                        catch
                        {
                        }
                    }

                    if (f.T == 2)
                    {
                        Figure p1, p2;
                        p1 = GetPoLSt(f);
                        p2 = GetPoLEn(f);
                        PointF pf1, pf2;
                        pf1 = ConvRealToFormf(p1);
                        pf2 = ConvRealToFormf(p2);

                        // Nothing is drawn when both ends map to the same pixel.
                        if (pf1 != pf2)
                        {
                            try
                            {
                                g.DrawLine(Apens[f.Layer].LPen, pf1.X, pf1.Y, pf2.X, pf2.Y);
                            }
                            catch
                            {
                            }
                        }

                    }

                    if (f.T == 3)
                    {
                        Figure p1, p2;
                        p1 = new Figure();
                        // The arc's bounding square runs from the top-left corner (X - R, Y + R)
                        // to the bottom-right corner (X + R, Y - R) in drawing units.
                        p1.X = f.X - f.R;
                        p1.Y = f.Y + f.R;
                        p2 = new Figure();
                        p2.X = f.X + f.R;
                        p2.Y = f.Y - f.R;

                        PointF pf1, pf2;
                        pf1 = ConvRealToFormf(p1);
                        pf2 = ConvRealToFormf(p2);

                        if (pf1 != pf2)
                        {
                            try
                            {
                                // The angles are negated because DrawArc measures clockwise on a
                                // downward Y axis, while A and B run counter-clockwise.
                                g.DrawArc(Apens[f.Layer].LPen, pf1.X, pf1.Y, pf2.X - pf1.X, pf2.Y - pf1.Y, -(float)f.A, -(float)f.B);
                            }
                            catch
                            {
                            }
                        }
                        p1.X = f.X;
                        p1.Y = f.Y;
                        pf1 = ConvRealToFormf(p1);
                        // A small centre cross marks the circle under the mouse, unless its G is
                        // 9000 or more.
                        if (f == LastCircleOnMouse & f.G < 9000)
                        {
                            try
                            {

                                g.DrawLine(Apens[f.Layer].LPen, pf1.X - 7, pf1.Y, pf1.X - 2, pf1.Y);
                                g.DrawLine(Apens[f.Layer].LPen, pf1.X + 2, pf1.Y, pf1.X + 7, pf1.Y);
                                g.DrawLine(Apens[f.Layer].LPen, pf1.X, pf1.Y - 7, pf1.X, pf1.Y - 2);
                                g.DrawLine(Apens[f.Layer].LPen, pf1.X, pf1.Y + 2, pf1.X, pf1.Y + 7);
                            }
                            catch
                            {
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Returns the piece of figureOnMouse that lies between the two crossings nearest the
        /// mouse. For a line, points are ordered by distance from its start. For an arc, they are
        /// ordered by angle. A default Figure (T 0) comes back when the target is neither kind, or
        /// when the mouse angle lies outside the arc.
        /// </summary>
        private Figure GetPartFigOnMouse()
        {
            Figure target = figureOnMouse; //任意
            Figure Lret = new Figure();

            if (target.T == 2)
            {
                List<Figure> lfcr = new List<Figure>();
                lfcr.Clear();

                Figure lfst = GetPoLSt(target);
                lfst.Z = 0;

                lfcr.Add(lfst);//直線の始点を登録

                Figure lfed = GetPoLEn(target);
                // The end point's key is the line length R, so it sorts last.
                lfed.Z = target.R;

                lfcr.Add(lfed);//直線の終点を登録


                //2直線の交点，規線との交点
                Figure pmst = GetPoOnLi(pMouse, target);
                // The mouse is projected onto the line, and its distance from the start is the key
                // it is compared with.
                pmst.Z = GetDistPP(pmst, GetPoLSt(target));

                foreach (Figure newFig in FigureList)
                {
                    if (newFig.T == 2)
                    {
                        List<Figure> lfst2 = GetPoLL(target, newFig, true);
                        foreach (Figure p2 in lfst2)
                        {
                            Figure f3 = Fcopy(p2);
                            f3.Z = GetDistPP(lfst, p2);
                            lfcr.Add(f3);
                        }
                    }

                    if (newFig.T == 3)
                    {
                        List<Figure> lfst2 = GetPoLC(target, newFig, true);
                        foreach (Figure p2 in lfst2)
                        {
                            Figure f3 = Fcopy(p2);
                            f3.Z = GetDistPP(lfst, p2);
                            lfcr.Add(f3);
                        }
                    }
                }
                // Points are sorted by Z, the distance along the line from its start.
                lfcr.Sort((Figure a, Figure b) => { return a.Z.CompareTo(b.Z); });

                // The first point past the mouse and the point before it bound the piece. For
                // example, on a line of length 10 crossed at 4 and 7, a mouse at 5 gives the piece
                // from 4 to 7.
                for (int i = 0; i < lfcr.Count; i++)
                {
                    if (lfcr[i].Z > pmst.Z)
                    {
                        Lret = GetLiPP(lfcr[i - 1], lfcr[i]);
                        break;
                    }
                }

                // When the mouse lies beyond every key, the last two points give the piece.
                if (lfcr[lfcr.Count - 1].Z <= pmst.Z)
                {
                    Lret = GetLiPP(lfcr[lfcr.Count - 2], lfcr[lfcr.Count - 1]);
                }

            }
            else if (target.T == 3)
            {
                List<Figure> lfcr = new List<Figure>();
                lfcr.Clear();

                Figure fcenter = new Figure();
                fcenter.T = 1;//点
                fcenter.X = target.X;
                fcenter.Y = target.Y;

                double angPo = GetAngPP(fcenter, GetPoOnCi(pMouse, target));
                double angEnd = angPo;
                // For a partial arc, angles below its start A get 360 added, so that keys grow
                // along the sweep from A.
                if (target.B != 360 & target.A > angPo + minValue) angEnd = angPo + 360;

                if (IsAngInCi(angPo, target))
                {
                    if (target.B != 360)
                    {
                        Figure tmpf = GetPoCSt(target);
                        tmpf.Z = GetAngPP(fcenter, tmpf);
                        lfcr.Add(tmpf);

                        Figure tmpf2 = GetPoCEn(target);
                        tmpf2.Z = GetAngPP(fcenter, tmpf2);
                        if (tmpf.Z > tmpf2.Z) tmpf2.Z += 360;
                        lfcr.Add(tmpf2);
                    }

                    GetPoOnCi(pMouse, target).Z = angPo;

                    foreach (Figure newFig in FigureList)
                    {
                        if (newFig.T == 2)
                        {
                            List<Figure> lfst2 = GetPoLC(newFig, target, true);
                            foreach (Figure p2 in lfst2)
                            {
                                double angTmp = GetAngPP(fcenter, p2);
                                if (IsAngInCi(angTmp, target))
                                {
                                    Figure f3 = Fcopy(p2);
                                    f3.Z = GetAngPP(fcenter, p2);
                                    if (target.B != 360 & target.A > f3.Z + minValue) f3.Z += 360;
                                    lfcr.Add(f3);
                                }
                            }
                        }

                        if (newFig.T == 3)//円弧に関して
                        {
                            List<Figure> lfst2 = GetPoCC(newFig, target);
                            foreach (Figure p2 in lfst2)
                            {
                                // A crossing with another arc counts only if it lies inside both
                                // arcs' sweeps.
                                double angTmp = GetAngPP(GetPoCCtr(newFig), p2);

                                if (IsAngInCi(angTmp, newFig))
                                {
                                    double angTmp2 = GetAngPP(fcenter, p2);
                                    if (IsAngInCi(angTmp2, target))
                                    {
                                        Figure f3 = Fcopy(p2);
                                        f3.Z = GetAngPP(fcenter, p2);
                                        if (target.B != 360 & target.A > f3.Z + minValue ) f3.Z += 360;
                                        lfcr.Add(f3);
                                    }
                                }
                            }


                        }
                    }

                    // Keys are compared as whole hundred-thousandths of a degree, so angles closer
                    // than that sort as equal.
                    lfcr.Sort((Figure a, Figure b) => { return (int)(a.Z * 100000) - (int)(b.Z * 100000); });


                    //円角度の始点角度を大円であるとき最小角度の角度の手前に持ってくる。
                    if (target.B == 360 & lfcr.Count > 1)
                    {
                        Figure f3 = Fcopy(lfcr[0]);
                        f3.Z += 360;
                        Figure f4 = Fcopy(lfcr[lfcr.Count - 1]);
                        f4.Z -= 360;

                        lfcr.Add(f3);
                        lfcr.Add(f4);
                    }

                    lfcr.Sort((Figure a, Figure b) => { return (int)(a.Z * 100000) - (int)(b.Z * 100000); });


                    // No crossings leave the whole target. A single crossing, which can only occur
                    // on a full circle, gives a full circle starting at that angle.
                    if (lfcr.Count == 0)
                    {
                        Lret = Fcopy(target);
                    }
                    else if (lfcr.Count == 1)
                    {
                        Lret = new Figure();
                        Lret.T = 3;
                        Lret.X = fcenter.X;
                        Lret.Y = fcenter.Y;
                        Lret.A = lfcr[0].Z;
                        Lret.B = 360;
                        Lret.R = target.R;
                        Lret.Z = lfcr[0].Z;

                    }
                    else
                    {
                        // The first key past the mouse angle ends the piece. With keys -160, 30,
                        // 200 and 390, a mouse at 100 gives A 30, B 170, and a mouse at 250 gives
                        // A 200, B 190.
                        for (int i = 1; i < lfcr.Count; i++)
                        {
                            if (lfcr[i].Z > angEnd - minValue)
                            {
                                Lret = new Figure
                                {
                                    T = 3,
                                    X = fcenter.X,
                                    Y = fcenter.Y,
                                    A = lfcr[i - 1].Z,
                                    B = lfcr[i].Z - lfcr[i - 1].Z,
                                    R = target.R
                                };
                                break;
                            }
                        }
                    }
                }
                
            }
                        
            return Lret;
        }






        /// <summary>
        /// A figure: T is 1 point, 2 line, 3 circle or arc, 4 arrow. A line starts at X,Y with
        /// length R and angle A; an arc has centre X,Y, radius R, start angle A and sweep B (360
        /// a full circle). G holds a snapped point's Fig_Type, Layer indexes APen.
        /// </summary>
        public class Figure
        {
            public int T;
            public double X;
            public double Y;
            public double R;
            public double A;
            public double B;
            /// <summary>
            /// Its meaning depends on the user: NCConvertMoji treats Z above 0.5 as "cut reversed",
            /// and GetPartFigOnMouse stores distance or angle keys in it.
            /// </summary>
            public double Z;
            public int G;
            public int D;
            public int Layer;
        }

        /// <summary>
        /// The snap kind held in a snapped point's G.
        /// </summary>
        public enum Fig_Type
        {
            Endpoint = 1,
            Centerpoint = 2,
            CrossPoint = 3,
            CenterPoint1 = 4,
            Circular90 = 5,
            RightAngle = 6,
            Parallel = 7,
            TansTo = 8,
            DevPoint = 9,
            HoriLine = 10,
            VertLine = 11,
            XAngLine = 12
        }

        /// <summary>
        /// A typed parameter: its value, and whether one was typed and read.
        /// </summary>
        public class Fprm
        {
            public double V;
            public bool S;
        }

        /// <summary>
        /// Pen and flags for one layer. DrawFigListLayer skips figures whose layer has draw unset.
        /// </summary>
        public class LayerPen
        {
            public Pen LPen;
            public bool active;
            public bool draw;
            public bool refer;
        }

        /// <summary>
        /// A comment written on the form at X,Y (pixels) in the font size Point.
        /// </summary>
        public class Comment
        {
            public int X;
            public int Y;
            public int Point;
            public string sComment = "";
            public bool delCand;
            public double DtoM;
        }

        /// <summary>
        /// Maps between drawing units and pixels: the drawing point CenterX, CenterY appears at
        /// pixel FormCenterX, FormCenterY, and Magnitude is the number of pixels per drawing unit.
        /// </summary>
        public class DrawParameter
        {
            public double CenterX;
            public double CenterY;
            public double MagBase;
            public double Magnitude;
            public int MagIndex;
            public int FormCenterX;
            public int FormCenterY;
        }
    }
}
