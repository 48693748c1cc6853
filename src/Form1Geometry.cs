/*
 * Draws a list of figures onto the form and provides the plane geometry used to build, measure,
 * trim, snap and store them. A figure is a Figure whose T field picks its kind: 1 point, 2 line, 3
 * arc or circle, and 4 a line painted by DrawFigList only. X,Y is a line's start or an arc's
 * centre, R its length or radius, A its direction or start angle in degrees, and B an arc's
 * counter-clockwise sweep. Painting converts world positions with ConvRealToFormd or
 * ConvRealToFormf and writes the current Graphics into the shared field g. FitFigArea reads
 * FigureList through GetFigPo, sets DrawPara's zoom and centre, then invalidates. ChkAndStoreFigG
 * appends to FigureList.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Paints each figure in fList whose Apens layer has draw set, using that layer's pen.
        /// Positions are converted in double and cast to float only at each GDI+ call. The point
        /// marker size comes from dScaled, not dScale. Unlike DrawFigList and DrawFigListd, a
        /// circle is tried even when R is zero or negative. Type 4 figures are not drawn here.
        /// </summary>
        private void DrawFigListLayerd(List<Figure> fList, LayerPen[] Apens, PaintEventArgs e)
        {
            g = e.Graphics;
            Figure p0 = new Figure();
            Figure p1 = new Figure();
            double L;

            foreach (Figure f1 in fList)
            {
                // f1.Layer indexes Apens directly. This lookup sits outside every try, so a layer
                // value outside the array throws and ends the whole paint.
                if (Apens[f1.Layer].draw)
                {
                    /** f1.T = 1 : point **/
                    if (f1.T == 1)
                    {
                        Figure pPf = new Figure
                        {
                            X = f1.X,
                            Y = f1.Y,
                        };
                        // L is a half-size in form units. The marker is a ring of radius L round
                        // the point plus an aqua square inset 2 px. For example, dScaled = 1.4
                        // gives L = 4: an 8 px ring and a 5 px square (2*L - 3) starting 2 px
                        // inside its top-left edge.
                        L = 2.857142857142857 * dScaled;
                        p0 = ConvRealToFormd(pPf);
                        // The empty catch drops a GDI+ call that fails, for example on a
                        // non-positive width or height. One bad figure then does not stop the rest
                        // of the list from painting.
                        try
                        {
                            g.DrawArc(Apens[f1.Layer].LPen, (float)(p0.X - L), (float)(p0.Y - L), (float)(2.0 * L), (float)(2.0 * L), 0, 360);
                            g.FillRectangle(Brushes.Aqua, (float)(p0.X - L + 2), (float)(p0.Y - L + 2), (float)(2.0 * L - 3), (float)(2.0 * L - 3));
                        }
                        catch
                        { }
                        ;
                    }
                    /** f1.T = 2 : Line **/
                    if (f1.T == 2)
                    {
                        // GetPoLSt and GetPoLEn give the line's world start and end; only their
                        // form images are drawn.
                        Figure p3 = GetPoLSt(f1);
                        Figure p4 = GetPoLEn(f1);
                        p0 = ConvRealToFormd(p3);
                        p1 = ConvRealToFormd(p4);
                        if (p0 != p1)
                        {
                            try
                            {
                                g.DrawLine(Apens[f1.Layer].LPen, (float)p0.X, (float)p0.Y, (float)p1.X, (float)p1.Y);
                            }
                            catch
                            { }
                            ;
                        }
                    }
                    /** f1.T = 3 : Circle **/
                    if (f1.T == 3)
                    {
                        // The arc's bounding square is given by two world corners. The form image
                        // of (X-R, Y+R) is the rectangle origin, and the form image of (X+R, Y-R)
                        // minus that origin gives the width and height.
                        Figure pSt = new Figure
                        {
                            X = f1.X - f1.R,
                            Y = f1.Y + f1.R,
                        };
                        Figure pEn = new Figure
                        {
                            X = f1.X + f1.R,
                            Y = f1.Y - f1.R,
                        };
                        p0 = ConvRealToFormd(pSt);
                        p1 = ConvRealToFormd(pEn);
                        if (p0 != p1)
                        {
                            try
                            {
                                // GDI+ DrawArc measures angles clockwise on screen, so A and B are
                                // negated to draw the world's counter-clockwise arc. For example,
                                // A = 0 and B = 90 become start 0 and sweep -90, which runs from
                                // the right-hand rim point upward on screen.
                                g.DrawArc(Apens[f1.Layer].LPen, (float)p0.X, (float)p0.Y, (float)(p1.X - p0.X), (float)(p1.Y - p0.Y), -(float)f1.A, -(float)f1.B);
                            }
                            catch
                            { }
                            ;
                        }
                        Figure pPf = new Figure
                        {
                            X = f1.X,
                            Y = f1.Y,
                        };
                        p0 = ConvRealToFormd(pPf);
                        // The circle under the mouse gets a centre cross of four 5 px strokes,
                        // each stopping 2 px short of the centre, which leaves a 4 px gap.
                        if (f1 == LastCircleOnMouse)
                        {
                            try
                            {
                                g.DrawLine(Apens[f1.Layer].LPen, (float)(p0.X - 7.0), (float)(p0.Y), (float)(p0.X - 2.0), (float)(p0.Y));
                                g.DrawLine(Apens[f1.Layer].LPen, (float)(p0.X + 2.0), (float)(p0.Y), (float)(p0.X + 7.0), (float)(p0.Y));
                                g.DrawLine(Apens[f1.Layer].LPen, (float)(p0.X), (float)(p0.Y - 7.0), (float)(p0.X), (float)(p0.Y - 2.0));
                                g.DrawLine(Apens[f1.Layer].LPen, (float)(p0.X), (float)(p0.Y + 2.0), (float)(p0.X), (float)(p0.Y + 7.0));
                            }
                            catch
                            { }
                            ;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Single-pen float version of the painter. Its point marker uses dScale, and a circle is
        /// drawn only when R &gt; 0. The hover cross appears only when G &lt; 9000. Type 4 figures
        /// are drawn as lines coloured by Z.
        /// </summary>
        private void DrawFigList(List<Figure> fList, Pen pen, PaintEventArgs e)
        {
            g = e.Graphics;
            PointF p0, p1;

            foreach (Figure f1 in fList)
            {
                /** f1.T = 1 : point **/
                if (f1.T == 1)
                {
                    Figure pPf = new Figure
                    {
                        X = f1.X,
                        Y = f1.Y,
                    };
                    // Same marker geometry as the double version: a ring of half-size L and an
                    // aqua square inset 2 px.
                    float L = 2.857143f * dScale;
                    p0 = ConvRealToFormf(pPf);
                    try
                    {
                        g.DrawArc(pen, p0.X - L, p0.Y - L, 2.0f * L, 2.0f * L, 0f, 360f);
                        g.FillRectangle(Brushes.Aqua, p0.X - L + 2, p0.Y - L + 2, 2.0f * L - 3, 2.0f * L - 3);
                    } catch {};
                }

                /** f1.T = 2 : Line **/
                if (f1.T == 2)
                {
                    Figure p3 = GetPoLSt(f1);
                    Figure p4 = GetPoLEn(f1);
                        p0 = ConvRealToFormf(p3);
                    p1 = ConvRealToFormf(p4);
                   // PointF compares by value, so a line whose two ends land on the same form
                   // position is skipped rather than passed to GDI+.
                   if (p0 != p1)
                   {
                        try {
                        g.DrawLine(pen, p0.X, p0.Y, p1.X, p1.Y);
                            } catch {};
                    }
                }
                /** f1.T = 3 : Circle **/
                if (f1.T == 3 && f1.R > 0.0)
                {
                    Figure pSt = new Figure
                    {
                        X = f1.X - f1.R,
                        Y = f1.Y + f1.R,
                    };
                    Figure pEn = new Figure
                    {
                        X = f1.X + f1.R,
                        Y = f1.Y - f1.R,
                    };
                    p0 = ConvRealToFormf(pSt);
                    p1 = ConvRealToFormf(pEn);
                    // The bounding box shrinks to zero when both corners map to the same form
                    // point; the arc is then skipped instead of letting DrawArc reject a zero
                    // size.
                    if (p0 != p1)
                    {
                        try
                        {
                            g.DrawArc(pen, p0.X, p0.Y, p1.X - p0.X, p1.Y - p0.Y, -(float)f1.A, -(float)f1.B);
                        }
                        catch { };
                    }
                    Figure pPf = new Figure
                    {
                        X = f1.X,
                        Y = f1.Y,
                    };
                    p0 = ConvRealToFormf(pPf);
                    // Hovered circles whose G is 9000 or more get no centre cross in this painter.
                    if (f1 == LastCircleOnMouse && f1.G < 9000)
                    {
                       try
                        {
                        g.DrawLine(pen, p0.X - 7.0f, p0.Y, p0.X - 2.0f, p0.Y);
                        g.DrawLine(pen, p0.X + 2.0f, p0.Y, p0.X + 7.0f, p0.Y);
                        g.DrawLine(pen, p0.X, p0.Y - 7.0f, p0.X, p0.Y - 2.0f);
                        g.DrawLine(pen, p0.X, p0.Y + 2.0f, p0.X, p0.Y + 7.0f);

                            } catch {};
                    }
                }
                /** f1.T = 4 : Regression **/
                if (f1.T == 4)
                {
                    Figure p3 = GetPoLSt(f1);
                    Figure p4 = GetPoLEn(f1);
                    p0 = ConvRealToFormf(p3);
                    p1 = ConvRealToFormf(p4);
                    if (p0 != p1)
                    {
                        try
                        {
                            // Z above 0.5 draws blue, and anything else draws red. The colour is
                            // written into the caller's pen, so it stays on that pen for later
                            // figures in this loop and after the method returns.
                            if(f1.Z>0.5)
                            {
                                pen.Color =Color.Blue;
                                g.DrawLine(pen, p0.X, p0.Y, p1.X, p1.Y);
                            }
                            else
                            {
                                pen.Color = Color.Red;
                                g.DrawLine(pen, p0.X, p0.Y, p1.X, p1.Y);
                            }
                        }
                        catch
                        {
                        };
                    }
                }

            }
        }


        /// <summary>
        /// Single-pen double-precision painter. It draws points, lines, and circles with R &gt; 0
        /// the same way as DrawFigList. It does not draw type 4 figures, and its hover cross does
        /// not check G.
        /// </summary>
        private void DrawFigListd(List<Figure> fList, Pen pen, PaintEventArgs e)
        {
            g = e.Graphics;
            Figure p0=new Figure();
            Figure p1=new Figure();
            double L;

            foreach (Figure f1 in fList)
            {
                /** f1.T = 1 : point **/
                if (f1.T == 1)
                {
                    Figure pPf = new Figure
                    {
                        X = f1.X,
                        Y = f1.Y,
                    };
                    L = 2.857142857142857 * dScale;
                    p0 = ConvRealToFormd(pPf);
                    try
                    {
                        g.DrawArc(pen, (float)(p0.X - L), (float)(p0.Y - L), (float)(2.0 * L), (float)(2.0 * L), 0, 360);
                        g.FillRectangle(Brushes.Aqua, (float)(p0.X - L + 2), (float)(p0.Y - L + 2), (float)(2.0 * L - 3), (float)(2.0 * L - 3));
                    }
                    catch { };
                }

                /** f1.T = 2 : Line **/
                if (f1.T == 2)
                {
                    Figure p3 = GetPoLSt(f1);
                    Figure p4 = GetPoLEn(f1);
                    p0 = ConvRealToFormd(p3);
                    p1 = ConvRealToFormd(p4);
                    if (p0 != p1)
                    {
                        try
                        {
                            g.DrawLine(pen, (float)p0.X, (float)p0.Y, (float)p1.X, (float)p1.Y);
                        }
                        catch { };
                    }
                }
                /** f1.T = 3 : Circle **/
                if (f1.T == 3 && f1.R > 0.0)
                {
                    Figure pSt = new Figure
                    {
                        X = f1.X - f1.R,
                        Y = f1.Y + f1.R,
                    };
                    Figure pEn = new Figure
                    {
                        X = f1.X + f1.R,
                        Y = f1.Y - f1.R,
                    };
                    p0 = ConvRealToFormd(pSt);
                    p1 = ConvRealToFormd(pEn);
                    if (p0 != p1)
                    {
                        try
                        {
                            g.DrawArc(pen, (float)p0.X, (float)p0.Y, (float)(p1.X - p0.X), (float)(p1.Y - p0.Y), -(float)f1.A, -(float)f1.B);
                        }
                        catch { };
                    }
                    Figure pPf = new Figure
                    {
                        X = f1.X,
                        Y = f1.Y,
                    };
                    p0 = ConvRealToFormd(pPf);
                    if (f1 == LastCircleOnMouse)
                    {
                        try
                        {
                            g.DrawLine(pen, (float)(p0.X - 7.0), (float)(p0.Y), (float)(p0.X - 2.0), (float)(p0.Y));
                            g.DrawLine(pen, (float)(p0.X + 2.0), (float)(p0.Y), (float)(p0.X + 7.0), (float)(p0.Y));
                            g.DrawLine(pen, (float)(p0.X), (float)(p0.Y - 7.0), (float)(p0.X), (float)(p0.Y - 2.0));
                            g.DrawLine(pen, (float)(p0.X), (float)(p0.Y + 2.0), (float)(p0.X), (float)(p0.Y + 7.0));
                        }
                        catch { };
                    }
                }

            }
        }

        /// <summary>
        /// Outlines and tints the rectangle spanned by two pixel corners, first point to second.
        /// Only a drag down-right (x1 &gt;= x0 and y1 &gt;= y0) gives a green tint and returns
        /// true. Every other direction is normalised to a positive width and height, tinted red,
        /// and returns false. With any count other than two, nothing is drawn and false is
        /// returned. For example, (50,60) then (10,20) draws x=10, y=20, w=40, h=40 in red.
        /// </summary>
        private bool DrawRectInt(List<Point> plist, PaintEventArgs e)
        {
            bool whole = false;
            Pen p = new Pen(Color.Black, 1);
            if (plist.Count == 2)
            {
                // Alpha 10 of 255 keeps the tint faint, so figures under the rectangle stay
                // visible.
                SolidBrush b = new SolidBrush(Color.FromArgb(10, 0, 255, 0));
                int x = plist[0].X;
                int y = plist[0].Y;
                int w = plist[1].X - plist[0].X;
                int h = plist[1].Y - plist[0].Y;
                whole = true;
                // Second point above and to the right: the top edge comes from plist[1] and the
                // height from y0 - y1.
                if ((plist[0].X <= plist[1].X) && (plist[1].Y < plist[0].Y))
                {
                    x = plist[0].X;
                    y = plist[1].Y;
                    w = plist[1].X - plist[0].X;
                    h = plist[0].Y - plist[1].Y;
                    b.Color = Color.FromArgb(10, 255, 0, 0);
                    whole = false;
                }
                else if ((plist[0].X > plist[1].X) && (plist[1].Y >= plist[0].Y))
                {
                    x = plist[1].X;
                    y = plist[0].Y;
                    w = plist[0].X - plist[1].X;
                    h = plist[1].Y - plist[0].Y;
                    b.Color = Color.FromArgb(10, 255, 0, 0);
                    whole = false;
                }
                else if ((plist[0].X > plist[1].X) && (plist[1].Y < plist[0].Y))
                {
                    x = plist[1].X;
                    y = plist[1].Y;
                    w = plist[0].X - plist[1].X;
                    h = plist[0].Y - plist[1].Y;
                    b.Color = Color.FromArgb(10, 255, 0, 0);
                    whole = false;
                }
                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Graphics.FillRectangle(b, x, y, w, h);
                b.Dispose();
            }
            p.Dispose();
            return whole;
        }

        /// <summary>
        /// Returns a new list built in one of two ways. In mode 9 with a near figure, it copies
        /// FigureList and, when FigCandList holds exactly one candidate, replaces figureOnMouse by
        /// the parts of it not covered by that candidate. Otherwise it returns listFrom minus every
        /// figure IsSameFigure matches in listExtract, keeping order. In mode 9, listFrom and
        /// listExtract are not read.
        /// </summary>
        private List<Figure> ExtractFig(List<Figure> listFrom, List<Figure> listExtract)
        {
            List<Figure> listResult = new List<Figure>();

            if (Drawmode == 9 && NearFig > 0)
            {
                CopyFigList(FigureList, listResult);
                if (FigCandList.Count == 1)
                {
                    Figure f1 = figureOnMouse;
                    Figure fe = FigCandList[0];
                    // f1 is taken out of the copy first; only its leftover pieces are added back.
                    listResult.Remove(f1);
                    if (f1.T == 2)
                    {
                        // For a line, the gap from f1's start to fe's start and the gap from fe's
                        // end to f1's end become new lines. For example, f1 (0,0)-(10,0) and fe
                        // (3,0)-(6,0) leave (0,0)-(3,0) and (6,0)-(10,0).
                        if (GetPoLSt(f1) != GetPoLSt(fe))
                        {
                            Figure fx = GetLiPP(GetPoLSt(f1), GetPoLSt(fe));
                            // Pieces of length 1e-8 or less are not kept.
                            if (fx.R > 0.00000001) listResult.Add(fx);
                        }
                        if (GetPoLEn(f1) != GetPoLEn(fe))
                        {
                            Figure fx = GetLiPP(GetPoLEn(fe), GetPoLEn(f1));
                            if (fx.R > 0.00000001) listResult.Add(fx);
                        }
                    }
                    if (f1.T == 3)
                    {
                        Figure fx = new Figure
                        {
                            T = f1.T,
                            X = f1.X,
                            Y = f1.Y,
                            R = f1.R,
                            A = f1.A,
                            B = f1.B,
                        };
                        // A full circle has no fixed start, so its only leftover is one arc
                        // starting where fe ends. For example, fe A=30 B=60 leaves A=90 B=300.
                        if (f1.B > 359.99999999)
                        {
                            fx.A = (fe.A + fe.B) % 360.0;
                            fx.B = 360.0 - fe.B;
                            if (fx.B > minValue)
                                listResult.Add(fx);
                        }
                        else
                        {
                            // When fe starts before f1 in degrees, fe.A is moved up a turn so both
                            // arcs share one angle range. This changes the candidate object inside
                            // FigCandList itself.
                            if (f1.A > fe.A + minValue)
                                fe.A = fe.A + 360.0;
                            // The leading piece runs from f1's start to fe's start.
                            if (fe.A > f1.A + minValue)
                            {
                                fx.B = fe.A - f1.A;
                                listResult.Add(fx);
                            }
                            // The trailing piece runs from fe's end to f1's end. For example, f1
                            // 30..150 and fe 60..100 give a lead of A=30 B=30 and a trail of A=100
                            // B=50. A wrapped case, f1 A=350 B=40 with fe A=10 B=10, gives A=350
                            // B=20 and A=20 B=10.
                            if (f1.A  + f1.B > fe.A + fe.B + minValue)
                            {
                                Figure fy = new Figure
                                {
                                    T = 3,
                                    X = f1.X,
                                    Y = f1.Y,
                                    R = f1.R,
                                    A = f1.A,
                                    B = f1.B,
                                };
                                fy.A = (fe.A + fe.B)%360.0;
                                fy.B = f1.B - fe.A + f1.A -fe.B;
                                listResult.Add(fy);
                            }
                        }
                    }
                }
            }
            else
            {
                // Plain set difference, comparing every pair, so the cost is listFrom.Count times
                // listExtract.Count.
                foreach (Figure s in listFrom)
                {
                    bool FigExt = false;
                    foreach (Figure f in listExtract)
                    {
                        if (IsSameFigure(s, f))
                        {
                            FigExt = true;
                            break;
                        }
                    }
                    if (FigExt == false)
                    {
                        listResult.Add(s);
                    }
                }
            }
            return listResult;
        }

        /// <summary>
        /// Returns the direction from p0 to p1 in degrees within [0,360). Atan is always taken of
        /// the smaller component over the larger, so the divisor is never the near-zero component.
        /// Each branch then adds the quadrant offset. For example, (1,1) gives 45, (0,-1) gives
        /// 270, and (-2,1) gives 153.4. Two equal points give 0.
        /// </summary>
        private double GetAngPP(Figure p0, Figure p1)
        {
            double a = 0.0;
            double px = p1.X - p0.X;
            double py = p1.Y - p0.Y;
            if (Math.Abs(px) > Math.Abs(py))
            {
                if (px > 0.0)
                {
                    a = Math.Atan(py / px) / (PiDev180);
                    // Atan gives (-45,45) here, so negative results are wrapped into (315,360).
                    if (a < 0.0) a += 360.0;
                } else if (px < 0.0)
                {
                    a = Math.Atan(py / px) / (PiDev180) + 180.0;
                }
            }
            else
            {
                if(py > 0.0)
                {
                    a = Math.Atan(-px / py) / (PiDev180) + 90.0;
                }
                else if(py < 0.0)
                {
                    a = Math.Atan(-px / py) / (PiDev180) + 270.0;
                }
            }
            return a;
        }

        /// <summary>
        /// Returns an arc's centre; any other figure type gives the origin.
        /// </summary>
        private Figure GetPoCCtr(Figure c)
        {
            Figure ret = new Figure
            {
                X = 0.0,
                Y = 0.0,
            };
            if (c.T == 3)
            {
                ret.X = c.X;
                ret.Y = c.Y;
            }
            return ret;
        }

        /// <summary>
        /// Zooms and centres the view on all of FigureList. Only points from GetFigPo count, so
        /// type 1 figures add nothing. The zoom is quantised to powers of 1.2 around MagBase. The
        /// scale bar is then recomputed and a repaint requested.
        /// </summary>
        private void FitFigArea()
        {
            // graphicのAREAをフィットする。                

            double vxmax = double.MinValue;
            // If no key point is found, max stays at MinValue and min at MaxValue. Their
            // difference overflows to infinity, so the extent test below fails and the view
            // resets.
            double vxmin = double.MaxValue;
            double vymax = double.MinValue, vymin = double.MaxValue;//xyの最大最小を見つける
            Figure pymax, pymin;
            double dx, dy;
            foreach (Figure fig in FigureList)
            {
                foreach (Figure pt in GetFigPo(fig))
                {
                    if (pt.X > vxmax) vxmax = pt.X;
                    if (pt.Y > vymax) vymax = pt.Y;
                    if (pt.X < vxmin) vxmin = pt.X;
                    if (pt.Y < vymin) vymin = pt.Y;
                }
            }
            pymax = new Figure { T = 1, X = vxmax, Y = vymax }; ;
            pymin = new Figure { T = 1, X = vxmin, Y = vymin };
            dx = Math.Abs(pymax.X - pymin.X);
            dy = Math.Abs(pymax.Y - pymin.Y);
            // Extents of 999999 or more, or an empty list, fall back to index 0 centred on the
            // origin.
            if (dx < 999999.0 && dy < 999999.0)
            {
                double cx = (pymax.X + pymin.X) / 2.0;
                double cy = (pymax.Y + pymin.Y) / 2.0;
                // FormCenterX * 2 spans the form. Dividing by 1.8 times the extent leaves the
                // drawing about 1/1.8 of the form, and the smaller of the two axis ratios is kept.
                double wx = DrawPara.FormCenterX * 2.0 / (dx * 1.8);
                double wy = DrawPara.FormCenterY * 2.0 / (dy * 1.8);
                double wratio;
                if (wx > wy)
                {
                    wratio = wy / DrawPara.MagBase;
                }
                else
                {
                    wratio = wx / (DrawPara.MagBase);
                }
                // The cast truncates toward zero. For example, a ratio of 2 gives log1.2(2) =
                // 3.80, so index 3 and MagBase*1.728. A ratio of 0.5 gives -3.80, so index -3 and
                // 0.579*MagBase. That is at most 1.2 times the fitted ratio, which the 1.8 margin
                // still covers.
                DrawPara.MagIndex = (int)(Math.Log(wratio) / Math.Log(1.2));
                DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);
                DrawPara.CenterX = cx;
                DrawPara.CenterY = cy;
            }
            else
            {
                DrawPara.MagIndex = 0;
                DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);
                DrawPara.CenterX = 0.0;
                DrawPara.CenterY = 0.0;
            };
            ScaleBarS = getScaleBar();
            Invalidate();
        }

        /// <summary>
        /// Midpoint of the line's start (X,Y) and its end from GetPoLEn.
        /// </summary>
        private Figure GetPoLCtr(Figure L)
        {
            Figure cPoint = new Figure
            {
                X = (L.X + GetPoLEn(L).X) / 2.0,
                Y = (L.Y + GetPoLEn(L).Y) / 2.0
            };
            return cPoint;
        }

        /// <summary>
        /// Full circle centred on p0 passing through p1. A is set to p1's direction, so the
        /// circle's start point is p1.
        /// </summary>
        private Figure GetCiPP(Figure p0, Figure p1)
        {
            Figure Circle = new Figure
            {
                T = 3,
                X = p0.X,
                Y = p0.Y,
                R = GetDistPP(p0, p1),
                A = GetAngPP(p0, p1),
                B = 360.0,
            };
            return Circle;
        }
        /// <summary>
        /// Finds the circle through three points as the crossing of the perpendicular bisectors of
        /// P1P2 and P1P3. When FullCircle is false, it cuts the circle down to the arc from P1 to
        /// P2 that passes through P3. If P3 lies within minValue of line P1P2, or GetPoLL does not
        /// return exactly one crossing, a default Figure is returned.
        /// </summary>
        private Figure GetCi3P(Figure P1, Figure P2, Figure P3, bool FullCircle)
        {
            Figure Circle = new Figure();
            Figure L = GetLiPP(P1, P2);
            if (GetDistPL(P3, L, false).Y > minValue)
            {
                Figure L1 = GetLiPP(P1, P3);
                Figure pkarino = new Figure(); ;
                pkarino.T = 2;
                // Each bisector starts at its chord's midpoint (start plus R/2 along A) and points
                // 90 degrees off the chord.
                pkarino.X = L.X + L.R / 2.0 * Math.Cos(L.A * PiDev180);
                pkarino.Y = L.Y + L.R / 2.0 * Math.Sin(L.A * PiDev180);
                pkarino.A = L.A + 90.0;
                pkarino.R = 100.0;
                Figure pkarino1 = new Figure(); ;
                pkarino1.T = 2;
                pkarino1.X = L1.X + L1.R / 2.0 * Math.Cos(L1.A * PiDev180);
                pkarino1.Y = L1.Y + L1.R / 2.0 * Math.Sin(L1.A * PiDev180);
                pkarino1.A = L1.A + 90.0;
                pkarino1.R = 100.0;
                List<Figure> cPoint = GetPoLL(pkarino, pkarino1, false);
                if (cPoint.Count == 1)
                {
                    Circle = GetCiPP(cPoint[0], P1);
                    if (!FullCircle)
                    {
                        Figure C = cPoint[0];
                        double ang1 = GetAngPP(C, P1);
                        double ang2 = GetAngPP(C, P2);
                        double ang3 = GetAngPP(C, P3);
                        // These are counter-clockwise angles from P3 to P2 and from P3 to P1. If
                        // P1 comes first going round from P3, the arc runs counter-clockwise from
                        // P2 to P1. Otherwise it runs from P1 to P2, and either way P3 is inside.
                        // For example, P1 at 0, P2 at 180 and P3 at 90 give ang23 = 90 and ang13 =
                        // 270, so A = 0 and B = 180.
                        double ang23 = ang2 - ang3;
                        double ang13 = ang1 - ang3;
                        if (ang23 < 0.0) ang23 += 360.0;
                        if (ang13 < 0.0) ang13 += 360.0;
                        if (ang23 > ang13)
                        {
                            Circle.A = ang2;
                            if (ang1 > ang2) Circle.B = ang1 - ang2;
                            else Circle.B = ang1 - ang2 + 360.0;
                        }
                        else
                        {
                            Circle.A = ang1;
                            if (ang2 > ang1) Circle.B = ang2 - ang1;
                            else Circle.B = ang2 - ang1 + 360.0;
                        }
                    }
                }
            }
            return Circle;
        }
        /// <summary>
        /// Full circle of radius R centred on p1. It copies p1 first, so p1's other fields are
        /// carried over.
        /// </summary>
        private Figure GetCiPR(Figure p1, double R)
        {
            Figure f = new Figure();
            CopyFig(p1, f);
            f.T = 3;
            f.R = R;
            f.A = 0.0;
            f.B = 360.0;
            return f;
        }
        /// <summary>
        /// Finds the circle of radius R1 through p1 and p2 and returns it split at those points
        /// into two arcs. Centres come from crossing radius-R1 circles about each point, and the
        /// crossing nearer pDammy is chosen. If the circles do not give two crossings, the list is
        /// empty.
        /// </summary>
        private List<Figure> GetCiPPR(Figure p1, Figure p2, Figure pDammy, double R1)
        {
            List<Figure> arcs = new List<Figure>();
            Figure p1ad = new Figure();
            CopyFig(p1, p1ad);
            // The helper points lie R1 to the right of p1 and p2, so GetCiPP builds circles of
            // radius exactly R1.
            p1ad.X = p1.X + R1;
            Figure f1Ci1 = GetCiPP(p1, p1ad);
            Figure p2ad = new Figure();
            CopyFig(p2, p2ad);
            p2ad.X = p2ad.X + R1;
            Figure f2Ci2 = GetCiPP(p2, p2ad);

            List<Figure> cPoint2 = GetPoCC(f1Ci1, f2Ci2);
            if (cPoint2.Count > 1)
            {
                // When the second crossing is nearer pDammy, it is copied over the first, so
                // cPoint2[0] always holds the chosen centre.
                if (GetDistPP(cPoint2[0], pDammy) > GetDistPP(cPoint2[1], pDammy))
                    CopyFig(cPoint2[1], cPoint2[0]);
                Figure LT1 = GetLiPP(cPoint2[0], p1);
                Figure LT2 = GetLiPP(cPoint2[0], p2);
                Figure f1 = GetCiPP(cPoint2[0], p1);
                // f1 runs counter-clockwise from p1 to p2 and f2 from p2 back to p1, so together
                // they cover the circle. For example, p1 (0,0), p2 (2,0), R1 = sqrt(2) and centre
                // (1,1) give f1 A=225 B=90 and f2 A=315 B=270.
                f1.B = (LT2.A - LT1.A + 360.0) % 360.0;
                Figure f2 = GetCiPP(cPoint2[0], p2);
                f2.B = (LT1.A - LT2.A + 360.0) % 360.0;

                arcs.Add(f1);
                arcs.Add(f2);
            }
            return arcs;
        }
        /// <summary>
        /// Expresses point in the line's own frame by rotating about the line start by -A. X is the
        /// distance along the line, B is the signed offset (positive to the left of the direction),
        /// and Y is its absolute value. For example, line (0,0) A=0 R=10 and point (12,3) give
        /// X=12, B=3 and Y=3.
        /// </summary>
        private Figure GetDistPL(Figure point, Figure line, bool real)
        {
            Figure ret = new Figure
            {
                X = (point.X - line.X) * Math.Cos(-line.A * PiDev180) - (point.Y - line.Y) * Math.Sin(-line.A * PiDev180),
                B = (point.X - line.X) * Math.Sin(-line.A * PiDev180) + (point.Y - line.Y) * Math.Cos(-line.A * PiDev180)
            };
            ret.Y = Math.Abs(ret.B);
            // With real set, a foot of perpendicular before the start or past the end (by more
            // than minValue) makes Y maxValue, so off-segment points never count as near.
            if (((ret.X < -0.00000001) || (ret.X > line.R + minValue)) && real)
            {
                ret.Y = maxValue;
            }
            return ret;
        }
        /// <summary>
        /// Signed radial distance from Po to the circle's rim: positive outside, negative inside.
        /// With real set, a point whose direction from the centre is outside A..A+B gets
        /// double.MaxValue.
        /// </summary>
        private double GetDistPC(Figure Po, Figure Ci, bool real)
        {
            double ret = GetDistPP(Po, Ci) - Ci.R;
            if (real)
            {
                double ang = GetLiPP(Ci, Po).A;
                // The direction is lifted a turn when below A, so arcs crossing 0 degrees work.
                // For example, arc A=300 B=90 and a point at 20 degrees test 380, which is within
                // 300..390.
                if (Ci.A > ang) ang += 360.0;
                if (ang < Ci.A || ang > Ci.A + Ci.B)
                {
                    ret = double.MaxValue;
                }
            }
            return ret;
        }
        private double GetDistPP(Figure p0, Figure p1)
        {
            return Math.Sqrt((p0.X - p1.X) * (p0.X - p1.X) + (p0.Y - p1.Y) * (p0.Y - p1.Y));
        }
        /// <summary>
        /// Key points of a figure: a line's two ends; for an arc each of the 0/90/180/270 degree
        /// rim points that lies on the arc, then the arc's start and end points. The centre is
        /// built but not listed, so window selection and the fit take only the figure's extent.
        /// </summary>
        private List<Figure> GetFigPo(Figure f1)
        {
            // Clearing a new list has no effect; the result starts empty either way.
            List<Figure> ret = new List<Figure>();
            ret.Clear();
            if (f1.T == 2)
            {
                // A line's start point carries G=1 and D=0, while its end comes from GetPoLEn.
                Figure p0 = new Figure{
                    T=1,
                    D=0,
                    X = f1.X,
                    Y = f1.Y,
                    G=1};
                Figure p1 = GetPoLEn(f1);
                ret.Add(p0);
                ret.Add(p1);
            }
            if (f1.T == 3)
            {
                Figure p0 = new Figure();
                p0.T = 1;
                // For arc points, G and D hold X and Y times 1e6 truncated to int.
                p0.G = (int)(f1.X * 1000000.0);
                p0.X = f1.X;
                p0.Y = f1.Y;
                p0.D = (int)(f1.Y * 1000000.0);

                Figure pj = new Figure
                {
                    T = 1,
                    X = f1.X + f1.R,
                    Y = f1.Y,
                    G = (int)((f1.X + f1.R) * 1000000.0),
                    D = (int)((+f1.Y + 0.0) * 1000000.0),
                };
                // A rim point is listed only if IsAngInCi puts its angle on the arc, so a partial
                // arc's extent does not include rim points it never reaches.
                if (IsAngInCi(0.0, f1))
                {
                    ret.Add(pj);
                }
                Figure pi = new Figure
                {
                    T = 1,
                    X = f1.X,
                    Y = f1.Y + f1.R,
                    G = (int)((f1.X + 0.0) * 1000000.0),
                    D = (int)((f1.Y + f1.R) * 1000000.0),
                };
                if (IsAngInCi(90.0, f1)) ret.Add(pi);
                Figure pf = new Figure
                {
                    T = 1,
                    X = f1.X - f1.R,
                    Y = f1.Y,
                    G = (int)((f1.X - f1.R) * 1000000.0),
                    D = (int)((f1.Y + 0.0) * 1000000.0),
                };
                if (IsAngInCi(180.0, f1)) ret.Add(pf);
                Figure pd = new Figure
                {
                    T = 1,
                    X = f1.X,
                    Y = f1.Y - f1.R,
                    G = (int)((f1.X + 0.0) * 1000000.0),
                    D = (int)((f1.Y - f1.R) * 1000000.0),
                };
                if (IsAngInCi(270.0, f1)) ret.Add(pd);
                // Start and end points are always added. For a full circle they coincide, which is
                // harmless for the bounding box.
                double xs = f1.X + f1.R * Math.Cos(f1.A * PiDev180);
                double ys = f1.Y + f1.R * Math.Sin(f1.A * PiDev180);
                Figure p1 = new Figure
                {
                    T = 1,
                    X = xs,
                    Y = ys,
                    G = (int)(xs * 1000000.0),
                    D = (int)(ys * 1000000.0),
                };
                ret.Add(p1);
                xs = f1.X + f1.R * Math.Cos((f1.A + f1.B) * PiDev180);
                ys = f1.Y + f1.R * Math.Sin((f1.A + f1.B) * PiDev180);
                Figure p2 = new Figure()
                {
                    T = 1,
                    X = xs,
                    Y = ys,
                    G = (int)(xs * 1000000.0),
                    D = (int)(ys * 1000000.0),
                };
                ret.Add(p2);
            }
            return ret;
        }

        /// <summary>
        /// Makes a line's direction fall below 180 degrees by rebuilding it from end to start. For
        /// example, (0,0) A=270 R=5 becomes (0,-5) A=90. Otherwise the same object is returned, not
        /// a copy.
        /// </summary>
        private Figure GetLiNormal(Figure Li)
        {
            Figure ret = Li;
            if (Li.A > 179.99999999)
            {
                ret = GetLiPP(GetPoLEn(Li), GetPoLSt(Li));
            }
            return ret;
        }

        /// <summary>
        /// Normalises f and adds it to FigureList unless its length or radius is about zero or
        /// IsFigExist finds it. The return value is false only for the zero size (or a negative
        /// radius); a duplicate still returns true.
        /// </summary>
        private bool ChkAndStoreFigG(Figure f, int g)
        {
            bool R = true;
            if (f.T == 2)
            {
                // Lines pointing 180 degrees or more are rebuilt reversed, and 360 is folded to 0.
                // f then refers to a new Figure, so the caller's object is not the one stored.
                if (f.A > 179.99999999)
                {
                    f = GetLiPP(GetPoLEn(f), GetPoLSt(f));
                    if (f.A > 359.99999999) f.A -= 360.0;
                }
                if (Math.Abs(f.R) < minValue)
                    R = false;
            }
            if (f.T == 3)
            {
                // A sweep within minValue of 360 becomes the canonical full circle A=0, B=360.
                if (Math.Abs(f.B - 360.0) < minValue)
                {
                    f.A = 0.0;
                    f.B = 360.0;
                }
                if (f.R < minValue)
                    R = false;
                // A slightly negative start angle is lifted by one turn only.
                if (f.A < -0.00000001) f.A += 360.0;
            }
            // Magnitudes below 1e-11 are stored as exactly 0, so rounding residue does not survive
            // into the stored figure.
            if (Math.Abs(f.X) < 0.00000000001) f.X = 0.0;
            if (Math.Abs(f.Y) < 0.00000000001) f.Y = 0.0;
            if (Math.Abs(f.R) < 0.00000000001) f.R = 0.0;
            if (Math.Abs(f.A) < 0.00000000001) f.A = 0.0;
            if (Math.Abs(f.B) < 0.00000000001) f.B = 0.0;
            f.G = g;
            if (IsFigExist(f, FigureList) == false && R  )
            {
                // The layer is the first active pen in the order 1, 3, 4, 2. If none is active,
                // the figure keeps the Layer it came with.
                if (APen[1].active)
                {
                    f.Layer = 1;
                }
                else if (APen[3].active)
                {
                    f.Layer = 3;
                }
                else if (APen[4].active)
                {
                    f.Layer = 4;
                }
                else if (APen[2].active)
                {
                    f.Layer = 2;
                } 

                FigureList.Add(f);
                // Any stored figure clears DataSaveOK, marking the drawing as unsaved.
                DataSaveOK = false;
            }
            return R;
        }
        /// <summary>
        /// Stores with group value 0.
        /// </summary>
        private bool ChkAndStoreFig(Figure f)
        {
            return ChkAndStoreFigG(f, 0);
        }
        /// <summary>
        /// Line from p0 to p1: start p0, length from GetDistPP, direction from GetAngPP. Equal
        /// points give R = 0 and A = 0.
        /// </summary>
        private Figure GetLiPP(Figure p0, Figure p1)
        {
            Figure Line = new Figure
            {
                T = 2,
                X = p0.X,
                Y = p0.Y,
                R = GetDistPP(p0, p1),
                A = GetAngPP(p0, p1),
                B = 0.0,
            };

            return Line;
        }

        /// <summary>
        /// Builds the line p0 to p1 and, when dev &gt; 1, snaps its angle and length. Candidate
        /// angles are every multiple of dev, and each reference figure's angle plus its quarter
        /// turns. With exactly two references, their mean angle and its quarter turns are added
        /// too. G of the result records which kind of candidate was taken.
        /// </summary>
        private Figure GetLiPPA(Figure p0, Figure p1, double dev, List<Figure> figures)
        // Get Last (Start Point to End Pont) Line from p0 to p1  with
        // Aligned by 45 Degree.

        {

            Figure Line = new Figure
            {
                T = 2,
                X = p0.X,
                Y = p0.Y,
                R = GetDistPP(p0, p1),
                A = GetAngPP(p0, p1),
                B = 0.0,
            };
            if (dev > 1.0)
            {
                List<Figure> xc = new List<Figure>();
                Figure fx1;

                // 角度スナップの基準を提供
                for (int j1 = 0; j1 < 361.0 / dev; j1++)
                {
                    // D is the sort key. For grid angles it is the angle truncated to whole
                    // degrees before scaling, so for dev = 22.5 the keys are 0, 2200000, 4500000.
                    // The loop runs while j1 < 361/dev, so 360 itself is included when dev divides
                    // it.
                    fx1 = new Figure
                    {
                        A = dev * j1,
                        G=0,
                        D=(int)(dev * j1)*100000,
                    };

                    // Grid tags: 10 for 0, 180 and 360; 11 for 90 and 270; 12 for every other grid
                    // angle.
                    if (fx1.A % 180.0 == 0.0)
                    {
                        fx1.G = 10;//横線基準
                    }
                    else if (fx1.A % 90 == 0.0)
                    {
                        fx1.G = 11;//縦線基準
                    }
                    else
                    {
                        fx1.G = 12;//０度線基準
                    }
                    xc.Add(fx1);
                }

                // 参照点をもとに基準を作成
                if (figures.Count > 0)
                {
                    // Reference figures add their own direction and its reverse tagged 7, and the
                    // two perpendiculars tagged 6.
                    foreach (Figure s1 in figures)
                    {
                        fx1 = new Figure
                        {
                            A = GetNrmAng(s1.A),
                            D = (int)(GetNrmAng(s1.A) * 100000.0),
                            G = 7,
                        };//参照点0度
                        xc.Add(fx1);
                        fx1 = new Figure
                        {
                            A = GetNrmAng(s1.A+180.0),
                            D = (int)(GetNrmAng(s1.A + 180.0) * 100000.0),
                            G = 7,
                        };//参照点180度
                        xc.Add(fx1);
                        fx1 = new Figure
                        {
                            A = GetNrmAng(s1.A + 90.0),
                            D = (int)(GetNrmAng(s1.A + 90.0) * 100000.0),
                            G = 6,
                        };//参照点90度
                        xc.Add(fx1);
                        fx1 = new Figure
                        {
                            A = GetNrmAng(s1.A + 270.0),
                            D = (int)(GetNrmAng(s1.A + 270.0) * 100000.0),
                            G = 6,
                        };//参照点270度
                        xc.Add(fx1);

                    }
                    //２点指定
                    if (figures.Count == 2)
                    {
                        // The plain average of the two reference angles is used. For example, 10
                        // and 350 give 180.
                        double ang3 = (figures[0].A + figures[1].A) / 2.0;
                        fx1 = new Figure
                        {
                            A = GetNrmAng(ang3),
                            D = (int)(GetNrmAng(ang3) * 100000.0),
                            G = 9,
                        }; //2参照点の平均線0度
                        xc.Add(fx1);
                        fx1 = new Figure
                        {
                            A = GetNrmAng(ang3 + 180.0),
                            D = (int)(GetNrmAng(ang3 + 180.0) * 100000.0),
                            G = 9,
                        }; //2参照点の平均線180度
                        xc.Add(fx1);
                        fx1 = new Figure
                        {
                            A = GetNrmAng(ang3 + 90.0),
                            D = (int)(GetNrmAng(ang3 + 90.0) * 100000.0),
                            G = 9,
                        }; //2参照点の平均線90度
                        xc.Add(fx1);
                        fx1 = new Figure
                        {
                            A = GetNrmAng(ang3 + 270.0),
                            D = (int)(GetNrmAng(ang3 + 270.0) * 100000.0),
                            G = 9,
                        }; //2参照点の平均線270度
                        xc.Add(fx1);
                    }
                }

                // 角度スナップの処理
                xc.Sort((Figure a, Figure b) => { return (a.D - b.D); });//Asecに並べ替え小さい順
                int inx = 0;
                int rinx = 0;
                double dif0 = 720.0;
                // Finds the candidate whose angle is closest to the line's. rinx is 1-based, and
                // on a tie the earlier candidate in sorted order is kept. The difference is not
                // wrapped, so 359 is nearest to a 360 candidate rather than 0.
                foreach (Figure fx2 in xc)
                {
                    inx++;
                   double difx = Math.Abs(fx2.A - Line.A);
                    if (difx < dif0)
                    {
                        dif0 = difx;
                        rinx = inx;
                    }
                }
                // numSet[3] is scaled by dScale and divided by the zoom to give a world distance.
                // Dividing by R and PiDev180 turns it into the angle that moves the line's end by
                // that distance. For example, 0.5 world units on a 10-unit line allow 2.86
                // degrees. A zero-length line divides by zero, so the threshold becomes infinite.
                double refang = numSet[3] / 1.75 * dScale / DrawPara.Magnitude;
                if ((dif0 < refang / Line.R / PiDev180) && (xc.Count > 0))
                {
                    Line.A = xc[rinx - 1].A;
                    if (Line.A == 360.0) Line.A = 0.0;
                    Line.G = xc[rinx - 1].G;
                }

                // 長さ寸法のスナップ処理
                double x1 = numSet[4];
                // Length snaps to the nearest multiple of numSet[4] when within minD. For example,
                // step 5 and R = 9.98 give 10.
                if (Math.Abs(Line.R - (int)(Line.R / x1 + 0.5) * x1) < minD)
                    Line.R = (int)(Line.R / x1 + 0.5) * x1;
            }

            return Line;
        }

        /// <summary>
        /// Returns the 1-based position in fList of the figure nearest p within minD, or 0 if none
        /// is near. Only layers with refer set are looked at, and point figures are ignored. minr
        /// is shared across all tests, so a later figure must be strictly closer to win.
        /// </summary>
        private int GetNearFig(List<Figure> fList, Figure p)
        {
            double minr = double.MaxValue;
            int rindex = 0;
            int findex = 0;
            Figure e = new Figure();
            foreach (Figure f1 in fList)
            {
                findex++;
                if (APen[f1.Layer].refer)
                {

                    Figure L2,L1;
                    double angle2, d1, d2;
                    switch (f1.T)
                    {
                        case 2: //Line
                            L2 = GetDistPL(p, f1, false);
                            d1 = L2.X;
                            d2 = L2.Y;
                            // A line hits when the foot of the perpendicular lies within minD of
                            // the segment's span and the perpendicular distance is under minD.
                            if (d1 > -minD && d1 < f1.R + minD && d2 < minr && d2 < minD)
                            {
                                rindex = findex;
                                minr = d2;
                            }
                            break;
                        case 3: //Circle
                            e.X = f1.X;
                            e.Y = f1.Y;
                            L1 = GetLiPP(e, p);
                            angle2 = L1.A;
                            // A click within minD of an arc's centre picks that arc, whatever its
                            // angles.
                            if (L1.R < minr && L1.R < minD)
                            {
                                rindex = findex;
                                minr = L1.R;
                            }
                            d2 = Math.Abs(L1.R - f1.R);
                            if (d2 < minr && d2 < minD)
                            {
                                // dA1 is the angle equivalent of numSet[1] pixels at this radius;
                                // it widens the arc's angle range at both ends. For example, arc
                                // A=350 B=40, a point at 5 degrees and dA1 = 1 test 365 and hit.
                                double dA1 = numSet[1] / 1.75 * dScale/ DrawPara.Magnitude / f1.R / PiDev180; 
                                if(angle2 < f1.A - dA1)
                                {
                                    angle2 += 360.0;
                                }
                                if (angle2 + dA1 >= f1.A && angle2 - dA1 <= f1.A + f1.B)
                                {
                                    rindex = findex;
                                    minr = d2;
                                }
                            }
                            break;
                    }
                }
            }
            return rindex;
        }

        /// <summary>
        /// Wraps an angle into [0,360) by whole turns. For example, -450 gives 270 and 725 gives 5.
        /// The loops run once per turn, so very large angles take proportionally longer.
        /// </summary>
        private double GetNrmAng(double a)
        {
            double a1 = a;
            for (; a1 >= 360.0; a1 -= 360.0) ;
            for (; a1 < 0.0; a1 += 360.0) ;
            return a1;
        }

        /// <summary>
        /// Returns a copy of the arc with its radius moved toward Point by Offset. The radius grows
        /// when Point is outside the circle by more than minValue, and shrinks when it is inside.
        /// For example, R = 10, Point 15 from the centre and Offset 2 give R = 12.
        /// </summary>
        private Figure GetOfsCi(Figure Circle, Figure Point, double Offset)
        {
            Figure ret = new Figure
            {
                T = 3,
                X = Circle.X,
                Y = Circle.Y,
                R = Circle.R,
                A = Circle.A,
                B = Circle.B
            };
            Figure Line2 = GetLiPP(GetPoCCtr(Circle), Point);
            if (Line2.R > Circle.R + minValue)
            {
                ret.R += Offset;
            }
            else if (Line2.R < Circle.R - minValue)
            {
                // An offset larger than the radius leaves a negative R, which ChkAndStoreFigG
                // refuses to store.
                ret.R -= Offset;
            }
            else
            {
                // A point on the rim (within minValue) gives radius 0, which ChkAndStoreFigG also
                // refuses to store.
                ret.R = 0.0;
            }
            return ret;
        }

    }
}
