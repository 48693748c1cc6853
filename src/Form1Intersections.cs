/*
 * Geometry helpers for a 2-D drafting form. They compute crossings between lines and arcs, end
 * points, perpendicular feet, tangent points, mirror images and rotations, and use them to snap
 * the mouse to candidate points and to toggle figure selection. Every shape is a Figure whose T is
 * 1 for the points built here, 2 for a line and 3 for an arc. A line is a start X,Y with length R
 * and direction A in degrees; an arc is a centre X,Y with radius R that sweeps B degrees from A.
 * GetPoLL, GetPoLC and GetPoCC are the intersection core, and GetPoNearest gathers their results
 * plus mode-dependent construction points into a list sorted by D, then returns the 1-based index
 * of the one to snap to. SaveNearFig reads NearFig, figureOnMouse and PointCandItem, updates
 * FigSelectList and PointSelectList, and derives DrawStatus from how many lines and arcs are
 * selected.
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
        //各種モード定義
        //Drawmode 2:線と線の交点と線のトレース
        //Drawmode 3:作図半径の入力待ち
        private const int linecrosspointmode = 2;
        private const int radiusmode = 3;
        /// <summary>
        /// In this mode, with DrawStatus at PLC200, GetPoNearest offers the points where a circle
        /// through D_1P and D_2P would touch the picked line or arc.
        /// </summary>
        private const int circle3pointmode = 21;

        //DrawStatus 0:入力待ち　10:直線が１本選択されている状態
        //           20:直線が２本選択されている状態
        //           1:円弧が１本選択されている状態
        //           2:円弧が２本選択されている状態
        private const int waitstatus = 0, Line1status = 10, Line2status = 20;
        /// <summary>
        /// SaveNearFig sets exactly these five values from the counts of selected lines and arcs;
        /// any other mix leaves DrawStatus as it was.
        /// </summary>
        private const int Ci1status = 1, Ci2status = 2;

        //試験用
        private Figure GetOfsLi(Figure Line, Figure Point, double Offset)
        {
            // Copies the line and shifts it by Offset along one of its normals, picking the side
            // from the sign of the B value GetDistPL returns for Point. A point on the line within
            // minValue gives an unshifted copy with R = 0.
            Figure l = new Figure()
            {
                T = 2,
                X = Line.X,
                Y = Line.Y,
                R = Line.R,
                A = Line.A,
            };
            //直線と点の位置から計算する線分の方向を決める。
            Figure d = GetDistPL(Point, Line, true);
            // A + 90 is the left-hand normal of direction A and A + 270 the right-hand one; e.g. A
            // = 0 and Offset = 2 move the start from (0,0) to (0,2) or to (0,-2).
            if (d.B > minValue)
            {
                l.X += Offset * Math.Cos((Line.A + 90) * PiDev180);
                l.Y += Offset * Math.Sin((Line.A + 90) * PiDev180);
            }
            else if (d.B < -minValue)
            {
                l.X += Offset * Math.Cos((Line.A + 270) * PiDev180);
                l.Y += Offset * Math.Sin((Line.A + 270) * PiDev180);
            }
            else
            {
                l.R = 0;
            }

            return l;
        }
        //2円のなす交点　c1,c2 円
        private List<Figure> GetPoCC(Figure c1, Figure c2)
        {
            // Crossings of two arcs as point Figures: zero, one or two entries, and an empty list
            // for concentric circles.
            List<Figure> fResult = new List<Figure>();
            Figure P1 = new Figure();
            Figure P2 = new Figure();

            //2円の中心を結ぶ線
            Figure lr = GetLiPP(GetPoCCtr(c1), GetPoCCtr(c2));
            //接点がある場合
            if (Math.Abs(lr.R - c1.R - c2.R) < minValue)
            {
                // lr.R is the centre distance. When it equals c1.R + c2.R within minValue the
                // circles touch from outside, and the single point lies c1.R along the centre line
                // from c1; no arc-range test is made on it.
                P1.T = 1;
                P1.X = c1.R * Math.Cos(lr.A * PiDev180) + c1.X;
                P1.Y = c1.R * Math.Sin(lr.A * PiDev180) + c1.Y;
                fResult.Add(P1);
            }
            else
            {
                //一般の場合
                double sx, sy, a, b, c;
                // Moves c1's centre to the origin. Subtracting x²+y²=r1² from (x-sx)²+(y-sy)²=r2²
                // leaves the straight line a·x + b·y = c through both crossings, with c =
                // (sx²+sy²+r1²-r2²)/2.
                sx = c2.X - c1.X;
                sy = c2.Y - c1.Y;
                a = sx; b = sy;
                // Example: c1 at (0,0) with r 5 and c2 at (6,0) with r 5 give a = 6, b = 0, c =
                // 18, so the line is x = 3.
                c = (sx * sx + sy * sy + c1.R * c1.R - c2.R * c2.R) / 2;

                //2円の交点を通る直線上の２点を求め、その直線と円の交点を返す
                if (Math.Abs(a) > minValue && Math.Abs(b) > minValue)
                {
                    // Two points at x = -1 and x = 1, with y = (c - a·x)/b, define the line for
                    // GetLiPP. Horizontal and vertical lines go to the next branches, so no
                    // division by a near-zero value happens.
                    P1.X = -1;
                    P1.Y = (a / b) * 1 + c / b;

                    P2.X = 1;
                    P2.Y = (-a / b) * 1 + c / b;
                }
                else if (Math.Abs(a) < minValue && Math.Abs(b) > minValue)
                {
                    P1.X = -1;
                    P1.Y = c / b;

                    P2.X = 1;
                    P2.Y = c / b;

                }
                else if (Math.Abs(a) > minValue && Math.Abs(b) < minValue)
                {
                    P1.X = c / a;
                    P1.Y = -1;

                    P2.X = c / a;
                    P2.Y = 1;
                }
                else
                {
                    // a and b both near zero means the centres coincide; no crossing line exists,
                    // so the empty list is returned.
                    return fResult;
                }
                // KL's own length does not matter, because GetPoLC is called with real = false,
                // which ignores the segment extent.
                Figure KL = GetLiPP(P1, P2);
                // c2 is shifted into the same frame with c1 at the origin. Keeping A and B lets
                // GetPoLC still drop points outside c2's arc range; c1's range is not tested here.
                Figure c0 = new Figure()
                {
                    T = 3,
                    X = c2.X - c1.X,
                    Y = c2.Y - c1.Y,
                    R = c2.R,
                    A = c2.A,
                    B = c2.B
                };

                // In the example, the line x = 3 meets the shifted c2 (centre (6,0), r 5) at
                // (3,±4), which the loop below moves back by c1's centre.
                fResult = GetPoLC(KL, c0, false);
                //c1の中心位置が原点なので全体の座標軸を動かす。
                foreach (Figure f in fResult)
                {
                    f.X += c1.X;
                    f.Y += c1.Y;
                }
            }
            return fResult;
        }
        //直線と円の交点
        //l0  直線
        //c0  円
        //評価実部のみ対象
        private List<Figure> GetPoLC(Figure l0, Figure c0, bool real)
        {
            // Crossings of line l0 with arc c0, each tested against the arc's A to A+B range. With
            // real = true a point must also lie on the segment (0 to l0.R along it); with real =
            // false the line is unbounded.
            List<Figure> fResult = new List<Figure>();
            fResult.Clear();
            // GetDistPL's X and Y serve here as the distance along l0 and the distance from l0 to
            // the centre. When that distance equals the radius the line is a tangent and only the
            // touch point is returned. This branch checks the segment extent even when real is
            // false, and otherwise falls to the general formula.
            Figure f = GetDistPL(GetPoCCtr(c0), l0, false);

            //直線l0上に垂線の足ができる場合
            if ((f.X > -minValue) && (f.X < l0.R + minValue) && (Math.Abs(f.Y - c0.R) < minValue))
            {
                //接点である場合、解は１つ
                Figure P0 = new Figure()
                {
                    T = 1,
                    X = f.X * Math.Cos(l0.A * PiDev180) + l0.X,
                    Y = f.X * Math.Sin(l0.A * PiDev180) + l0.Y
                };
                if (IsAngInCi(GetAngPP(GetPoCCtr(c0), P0), c0))
                    fResult.Add(P0);

            }

            else
            {
                double a, b, c, d, r, y0, x0, x1, y1;
                Figure P1 = new Figure();
                Figure P2 = new Figure();

                // The segment's end points give the implicit line a·x + b·y + c = 0, with a = y1 -
                // y0 and b = x0 - x1; the start point satisfies it by construction.
                Figure lE = GetPoLEn(l0);    //lE:線分終点座標
                x0 = l0.X;                    //x0:線分始点座標
                y0 = l0.Y;
                x1 = lE.X;
                y1 = lE.Y;
                a = y1 - y0;
                b = x0 - x1;
                c = -(y1 - y0) * x0 + (x1 - x0) * y0;
                // d is that expression at the centre: the signed centre distance times the segment
                // length sqrt(r). So p = r·(R² - distance²), and its sign tells a miss (< 0), a
                // touch (0) or two crossings (> 0). A zero-length l0 gives r = p = 0 and no point.
                d = a * c0.X + b * c0.Y + c;
                r = a * a + b * b;
                double p = r * c0.R * c0.R - d * d;

                //交点がある場合
                if ((r > 0) && (p >= 0))
                {
                    P1.T = 1;
                    // The perpendicular foot is the centre minus (a, b)·d/r, and the crossings sit
                    // sqrt(p)/r·(b, -a) either side of it. Example: l0 from (0,0) with length 10
                    // and A 0, and centre (5,0) with r 3, give a = 0, b = -10, d = 0, r = 100, p =
                    // 900, so P1 = (2,0) and P2 = (8,0).
                    P1.X = (-a * d + b * Math.Sqrt(p)) / r + c0.X;
                    P1.Y = (-b * d - a * Math.Sqrt(p)) / r + c0.Y;
                    // G = 3 marks a crossing, and GetPoNearest prefers such points when it picks
                    // the snap target.
                    P1.G = 3;
                    //線分上（ｌ0.AX.AY)-P1.XP1.Yの位置関係
                    x0 = P1.X - l0.X;
                    y0 = P1.Y - l0.Y;
                    // ss rotates the offset from l0's start by -A, which gives the distance along
                    // the line; 0 to l0.R means on the segment (2 and 8 in the example).
                    double ss = x0 * Math.Cos(-l0.A * PiDev180) - y0 * Math.Sin(-l0.A * PiDev180);
                    //ssは直線上で線分中に含まれることを示す
                    if (((ss > -minValue) && (ss < l0.R + minValue)) || (!real))
                    {
                        //交点が円弧中に含まれるかどうかの判定
                        Figure Cp = GetPoCCtr(c0);
                        double ang = GetAngPP(Cp, P1);
                        if (IsAngInCi(ang, c0))
                        {
                            fResult.Add(P1);
                        }
                    }

                }
                //２次式の判別式＞０２つの交点を持つ⇒交点ある
                if (p > 0)
                {
                    // The second crossing exists only for p > 0, so a touching line (p = 0) yields
                    // one point; it passes through the same segment and arc tests as P1.
                    P2.T = 1;
                    P2.X = (-a * d - b * Math.Sqrt(p)) / r + c0.X;
                    P2.Y = (-b * d + a * Math.Sqrt(p)) / r + c0.Y;
                    P2.G = 3;
                    x0 = P2.X - l0.X;
                    y0 = P2.Y - l0.Y;
                    double ss = x0 * Math.Cos(-l0.A * PiDev180) - y0 * Math.Sin(-l0.A * PiDev180);
                    if (((ss + minValue > 0) && (ss < l0.R + minValue)) || (!real))
                    {
                        //交点が円弧中に含まれるかどうかの判定
                        Figure Cp = GetPoCCtr(c0);
                        double ang = GetAngPP(Cp, P2);
                        if (IsAngInCi(ang, c0))
                        {
                            fResult.Add(P2);
                        }
                    }
                }
            }

            return fResult;
        }
        //線と線の交点　１点のOutput方式
        private List<Figure> GetPoLL(Figure Li1, Figure Li2, bool real)
        {
            // Returns at most one point: the crossing of two T = 2 lines. It returns an empty list
            // when either input is not a line, when the lines are parallel, or, with real = true,
            // when the crossing is off either segment.
            List<Figure> fResult = new List<Figure>();
            //直線の場合
            if ((Li1.T == 2) && (Li2.T == 2))
            {
                Figure Li1St = GetPoLSt(Li1);
                Figure Li1En = GetPoLEn(Li1);
                Figure Li2St = GetPoLSt(Li2);
                Figure Li2En = GetPoLEn(Li2);

                //交点座標計算
                //計算で求めた媒介変数
                double x;
                double y;
                //０で割ってオーバフローしないように
                double xc;

                // With r and s as the direction vectors of Li1 and Li2 and xc = r × s, x/xc is the
                // fraction along Li1 from its start and y/xc the fraction along Li2 measured back
                // from its end. Example: Li1 (0,0)-(2,0) and Li2 (1,-1)-(1,3) give x = 4, y = 6,
                // xc = 8, i.e. 0.5 and 0.75, both at (1,0).
                x = (Li2En.Y - Li2St.Y) * (Li2En.X - Li1St.X) - (Li2En.X - Li2St.X) * (Li2En.Y - Li1St.Y);
                y = (Li1En.X - Li1St.X) * (Li2En.Y - Li1St.Y) - (Li1En.Y - Li1St.Y) * (Li2En.X - Li1St.X);
                // xc is zero for parallel or collinear lines. It grows with both lengths, so the
                // minValue cut-off below applies to that product and not to the angle alone.
                xc = (Li1En.X - Li1St.X) * (Li2En.Y - Li2St.Y) - (Li1En.Y - Li1St.Y) * (Li2En.X - Li2St.X);

                //媒介変数が０～１の間ならば交点がある。これより小さくしてはいけない。
                //小さくすると線分の範囲外でも交点が存在したとしてOutputしてしまう
                if ((xc > minValue) || (xc < -minValue))
                {
                    x /= xc;
                    y /= xc;

                    if (real)
                    {
                        // Both fractions must lie in 0 to 1 with slack; the upper bound is a fixed
                        // 1.00000001, not minValue.
                        if (x >= -minValue && x <= 1.00000001 && y >= -minValue && y <= 1.00000001)
                        {     //交点がある場合

                            // G = 0 marks an on-segment crossing and G = 1 (below) an
                            // extended-line one; the point is computed along Li1 in both cases.
                            Figure f = new Figure()
                            {
                                T = 1,
                                X = Li1St.X + x * (Li1En.X - Li1St.X),
                                Y = Li1St.Y + x * (Li1En.Y - Li1St.Y),
                                G = 0
                            };
                            fResult.Clear();
                            fResult.Add(f);
                        }
                    }
                    else
                    {   //　延長線上の交点も出力する。
                        Figure f = new Figure()
                        {
                            T = 1,
                            X = Li1St.X + x * (Li1En.X - Li1St.X),
                            Y = Li1St.Y + x * (Li1En.Y - Li1St.Y),
                            G = 1
                        };
                        fResult.Clear();
                        fResult.Add(f);
                    }
                }
            }
            return fResult;

        }
        //円弧の終点
        private Figure GetPoCEn(Figure Ci)
        {
            //円弧の終点
            Figure f = GetPoCCtr(Ci);
            // End point of the arc: centre plus R in direction A + B, matching GetPoCSt's start at
            // angle A.
            f.X += Ci.R * Math.Cos((Ci.A + Ci.B) * PiDev180);
            f.Y += Ci.R * Math.Sin((Ci.A + Ci.B) * PiDev180);
            return f;
        }

        //円弧の始点
        private Figure GetPoCSt(Figure Ci)
        {
            // Start point of the arc: centre plus R at angle A.
            Figure f = GetPoCCtr(Ci);
            f.X += Ci.R * Math.Cos(Ci.A * PiDev180);
            f.Y += Ci.R * Math.Sin(Ci.A * PiDev180);
            return f;
        }

        //直線の終点
        private Figure GetPoLEn(Figure l)
        {
            // End = start + R·(cos A, sin A), tagged G = 1; e.g. start (1,1), R 2 and A 90 give
            // (1,3).
            return new Figure()
            {
                T = 1,
                X = l.X + l.R * Math.Cos(l.A * PiDev180),
                Y = l.Y + l.R * Math.Sin(l.A * PiDev180),
                G = 1
            };
        }

        //直線の始点
        private Figure GetPoLSt(Figure l)
        {
            // Only T, X and Y are set, so the other fields keep their Figure defaults.
            return new Figure()
            {
                T = 1,
                X = l.X,
                Y = l.Y
            };
        }
        //ミラーリング
        private void GetPrevMillorToLi(Figure MillorLine, bool NewGroup)
        {
            // Fills FigPreviewList with mirror images of the selected figures about MillorLine,
            // after clearing the old preview. NewGroup decides whether the work copy comes from
            // SetNewGroup or from a plain CopyFigList of FigSelectList.
            List<Figure> TempList = new List<Figure>();
            if (NewGroup)
            {
                TempList = SetNewGroup(FigSelectList);
            }
            else
            {
                CopyFigList(FigSelectList, TempList);
            }
            FigPreviewList.Clear();
            foreach (Figure f in TempList)
            {
                Figure pf = new Figure();
                // A line is rebuilt from its mirrored start and end points and keeps its group G.
                if (f.T == 2)
                {
                    Figure PSL = GetPoMillorLi(GetPoLSt(f), MillorLine);
                    Figure PEL = GetPoMillorLi(GetPoLEn(f), MillorLine);
                    pf = GetLiPP(PSL, PEL);
                    pf.G = f.G;
                }
                else if (f.T == 3)
                {
                    // For an arc, the centre and the end point are mirrored. A reflection reverses
                    // the sweep direction, so the image of the old end sits at the start of the
                    // mirrored sweep, and copying B keeps the sweep length.
                    Figure PSC = GetPoMillorLi(GetPoCCtr(f), MillorLine);
                    Figure PEC = GetPoMillorLi(GetPoCEn(f), MillorLine);
                    pf = GetCiPP(PSC, PEC);
                    pf.B = f.B;
                    pf.G = f.G;
                }


                // Any other T adds a default Figure, so the preview keeps one entry per source
                // figure.
                FigPreviewList.Add(pf);
            }


        }
        //ミラーリングの線分を立てる
        private Figure GetPoMillorLi(Figure Ps, Figure MillorLine)
        {
            // Reflects Ps across MillorLine by doubling the segment from Ps to its perpendicular
            // foot and returning its end. Example: Ps (2,3) and the x-axis give foot (2,0); the
            // segment of length 3 is doubled to 6 and ends at (2,-3).
            Figure fReturn = new Figure();
            fReturn = GetLiPP(Ps, GetPoOnLi(Ps, MillorLine));
            fReturn.R *= 2;
            return GetPoLEn(fReturn);

        }
        //最近接点を出力する
        //pmouse : 選択したマウス座標
        //f1     : 最近接点を求める図形
        //CP     : 候補点リスト
        //MP     : 基本座標を出力するかどうか　直線：距離が半分の点、円：円弧中心　通常Mouseで使う
        //        そのほかでは呼ばれていない
        //最近接書点を １つ返す、図形が重ならない時はその図形の基本座標
        //returnが0すなわち最近接点見つからない場合の処理は０はその図形の基本座標
        //最後に呼ばれている :mousemove(最近接座標を出力するため) pmouseが選択座標
        private int GetPoNearest(Figure pmouse, Figure f1, List<Figure> CP, bool MP)
        {   //pmouse マウスの座標
            //f1     判定対象
            // CP    最近接点
            // MP    中心を出力するか
            if (programStop)
            {
                // A set programStop is reset to false on entry.
                programStop = !programStop;
            }
            //最近接点
            CP.Clear();

            // index counts CP positions from 1. nearest and nearestCross stay 0 when no candidate
            // is close enough, and 0 is the "not found" result.
            int index, nearest, nearestCross;

            //直線の場合
            if (f1.T == 2)
            {
                //直線の基本座標はCPの最初つまりl0の始点。
                Figure P0 = new Figure()
                {
                    T = 1,
                    D = 0,
                    X = f1.X,
                    Y = f1.Y,
                    G = 1
                };
                // Candidates for a line are its start (D 0), its end (D = length × 100000) and,
                // with MP, its midpoint (G 2). D is the sort key: distance from the start times
                // 100000, truncated to int, e.g. a length of 2.5 gives 250000.
                Figure P1 = GetPoLEn(f1);
                P1.D = (int)(f1.R * 100000);
                P1.G = 1;
                //直線の中点
                Figure P2 = new Figure()
                {
                    T = 1,
                    D = 0,
                    X = (P0.X + P1.X) / 2,
                    Y = (P0.Y + P1.Y) / 2,
                    G = 2
                };

                CP.Add(P0);
                CP.Add(P1);
                if (MP)
                {
                    CP.Add(P2);
                }
                //図形名f:Point
                Figure Dispf = new Figure();
                //すべての図形分ループ
                foreach (Figure f in FigureList)
                {
                    //有効なレイヤーの図形のみ対象
                    if (APen[f.Layer].active)
                    {
                        // Only figures on layers whose APen entry is active contribute, and for
                        // each one its crossings with f1 within both extents are collected.
                        List<Figure> a = new List<Figure>();
                        if (f.T == 2)
                        {
                            //直線と直線の交点
                            a = GetPoLL(f1, f, true);
                        }
                        else if (f.T == 3)
                        {
                            //直線と円弧の交点
                            a = GetPoLC(f1, f, true);

                            // An arc's centre is also offered when it lies exactly on f1, that is,
                            // when GetDistPL's Y is 0.
                            Dispf = GetPoCCtr(f);

                            if (f1.T == 2)
                            {
                                //選択された直線から作図中の中心を出力するかを決める
                                if (Math.Abs(GetDistPL(Dispf, f1, true).Y) > 0)
                                {
                                    Dispf = null;
                                }

                            }
                            else if (f1.T == 3)
                            {
                                if (Math.Abs(GetDistPC(Dispf, f1, false)) > 0)
                                {
                                    Dispf = null;
                                }

                            }
                            if (Dispf != null)
                            {
                                a.Add(Dispf);

                            }
                        }
                        //求めた候補点について直線の始点からの距離を求める。値はD
                        foreach (Figure f2 in a)
                        {
                            // Each candidate's D is its distance from f1's start on the same
                            // 100000 scale. A distance of 0 becomes 1 so it sorts after the start
                            // point itself, and a distance beyond f.R (the other figure's R) by
                            // more than minValue loses 1.
                            Figure l2 = GetLiPP(P0, f2);
                            int length;
                            if (l2.R < minValue)
                            {
                                length = 1;
                            }
                            else if (l2.R > f.R + minValue)
                            {
                                length = (int)(l2.R * 100000 + 0.5) - 1;
                            }
                            else
                            {
                                length = (int)(l2.R * 100000 + 0.5);
                            }
                            f2.T = 1;
                            f2.D = length;
                            f2.G = 3;
                            CP.Add(f2);
                        }
                    }
                }
                //補助線がある場合
                if (Drawmode == linecrosspointmode && AuxLine.Count > 0)
                {
                    // In cross-point mode, the first auxiliary line is crossed with f1 as
                    // unbounded lines, and the result is tagged as a crossing.
                    List<Figure> WK = new List<Figure>();
                    WK = GetPoLL(AuxLine[0], f1, false);
                    if (WK.Count > 0)
                    {
                        WK[0].G = 3;
                        CP.Add(WK[0]);
                    }
                }
                // With a first point D_1P picked (PLC100), its perpendicular foot on f1 is
                // offered, tagged G 6 in cross-point or measure mode and G 8 in radius mode.
                if ((Drawmode == linecrosspointmode || Drawmode == dMeasure) && DrawStatus == PLC100)
                {
                    Figure ft = GetPoOnLi(D_1P, f1);
                    ft.G = 6;
                    CP.Add(ft);
                }
                if (Drawmode == radiusmode && DrawStatus == PLC100)
                {
                    Figure ss = GetPoOnLi(D_1P, f1);
                    ss.G = 8;
                    CP.Add(ss);
                }
                // Finds where a circle through D_1P and D_2P touches line f1. If line D_1P-D_2P
                // meets f1 at X, the touch point T satisfies XT² = XD_1P·XD_2P, which is the
                // squared tangent length from X to tangps, the circle on diameter D_1P-D_2P. A
                // circle about X through that tangent point therefore cuts f1 at both possible
                // touch points, and the one nearer pMouse is kept. If X lies between the two
                // points, no tangent exists and nothing is offered.
                if (Drawmode == circle3pointmode && DrawStatus == PLC200)
                {
                    Figure cs1 = GetLiPP(D_1P, D_2P);
                    List<Figure> wk = GetPoLL(f1, cs1, false);
                    if (wk.Count > 0)
                    {
                        Figure tangps = GetCiPP(GetPoLCtr(cs1), D_1P);
                        List<Figure> ce1 = GetPoTantoC(wk[0], tangps);
                        if (ce1.Count > 0)
                        {
                            Figure tangps2 = GetCiPP(wk[0], ce1[0]);
                            List<Figure> wk2 = GetPoLC(f1, tangps2, true);
                            if (wk2.Count == 2)
                            {
                                if (GetDistPP(wk2[0], pMouse) < GetDistPP(wk2[1], pMouse))
                                {
                                    wk2[0].G = 8;
                                    CP.Add(wk2[0]);
                                }
                                else
                                {
                                    wk2[1].G = 8;
                                    CP.Add(wk2[1]);
                                }
                            }
                            else if (wk2.Count == 1)
                            {
                                wk2[0].G = 8;
                                CP.Add(wk2[0]);
                            }
                        }
                    }
                    else
                    {
                        //２点の中点から直線への垂線の足
                        Figure ss = GetPoOnLi(GetPoLCtr(cs1), f1);
                        // In the parallel case the wanted circle's centre is on the two points'
                        // perpendicular bisector, so it touches f1 straight below their midpoint.
                        ss.G = 8;
                        CP.Add(ss);
                    }
                }
                //近い順に候補点並び替え
                CP.Sort(delegate (Figure a, Figure b) { return a.D - b.D; });

            }

            //円弧の場合
            if (f1.T == 3)
            {
                //円弧の処理
                CP.Clear();

                //円弧の基本座標とする
                Figure P0 = new Figure()
                {
                    T = 1,
                    G = 4,
                    X = f1.X,
                    Y = f1.Y,
                    D = 0
                };
                // For an arc, the centre P0 (G 4) is the base point. With MP it is offered
                // together with each quadrant point (0, 90, 180, 270 degrees, G 5) that IsAngInCi
                // finds on the arc.
                if (MP)
                {   //中心と四分円点を出力
                    CP.Add(P0);
                    Figure P1 = new Figure()
                    {
                        T = 1,
                        X = f1.X + f1.R,
                        Y = f1.Y,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(0, f1))
                    {
                        CP.Add(P1);

                    }
                    Figure P2 = new Figure()
                    {
                        T = 1,
                        X = f1.X,
                        Y = f1.Y + f1.R,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(90, f1))
                    {
                        CP.Add(P2);
                    }
                    Figure P3 = new Figure()
                    {
                        T = 1,
                        X = f1.X - f1.R,
                        Y = f1.Y,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(180, f1))
                    {
                        CP.Add(P3);
                    }
                    Figure P4 = new Figure()
                    {
                        T = 1,
                        X = f1.X,
                        Y = f1.Y - f1.R,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(270, f1))
                    {
                        CP.Add(P4);
                    }
                }
                //円弧の始点終点
                if ((f1.B > 0 && f1.B < 360) || (!MP))
                {

                    // Start and end are added for a partial arc, or whenever MP is false. They are
                    // tagged G 1, or G 5 when B is exactly 360, and the end's D is B × 100000 so
                    // it sorts after the arc's crossings.
                    int ga = 5;
                    if (f1.B != 360)
                    {
                        ga = 1;
                    }

                    Figure P1 = new Figure()
                    {
                        T = 1,
                        X = f1.X + f1.R * Math.Cos(f1.A * PiDev180),
                        Y = f1.Y + f1.R * Math.Sin(f1.A * PiDev180),
                        G = ga,
                        D = 0
                    };
                    CP.Add(P1);

                    Figure P2 = new Figure()
                    {
                        T = 1,
                        D = (int)(f1.B * 100000 + 0.5),
                        X = f1.X + f1.R * Math.Cos((f1.A + f1.B) * PiDev180),
                        Y = f1.Y + f1.R * Math.Sin((f1.A + f1.B) * PiDev180),
                        G = ga
                    };

                    CP.Add(P2);
                }

                //すべての図形分
                foreach (Figure f in FigureList)
                {
                    //有効なレイヤーの図形のみ計算
                    if (APen[f.Layer].active)
                    {
                        List<Figure> a = new List<Figure>();
                        //図形が直線
                        if (f.T == 2)
                        {
                            //円弧と直線の交点
                            a = GetPoLC(f, f1, true);
                        }
                        //図形が円弧
                        else if (f.T == 3)
                        {
                            //円弧と円弧の交点
                            a = GetPoCC(f1, f);
                        }
                        //始点からの角度を求める
                        foreach (Figure f2 in a)
                        {
                            // Crossings sort by angle from the arc start: the direction from the
                            // centre minus A, lifted by 360 when negative, times 100000. Example:
                            // A = 30 and a crossing at 120 degrees give D = 9000000. An angle of 0
                            // becomes 1 so it sorts after the start, and values above 360 lose 1.
                            double ang, ang2;

                            ang = GetLiPP(P0, f2).A - f1.A;
                            if (ang < 0)
                            {
                                ang2 = ang + 360;
                            }
                            else
                            {
                                ang2 = ang;
                            }
                            int degree;
                            if (Math.Abs(ang2) < minValue)
                            {
                                degree = 1;
                            }
                            else if (ang2 > 360)
                            {
                                degree = (int)(ang2 * 100000 + 0.5) - 1;
                            }
                            else
                            {
                                degree = (int)(ang2 * 100000 + 0.5);
                            }
                            f2.G = 3;
                            f2.T = 1;
                            f2.D = degree;
                            CP.Add(f2);
                        }

                    }
                }

                //点からの接点
                if (Drawmode == linecrosspointmode && DrawStatus == PLC100)
                {

                    // With D_1P picked in cross-point mode, the tangent points from it to the arc
                    // are offered as G 8.
                    List<Figure> WK = new List<Figure>();
                    WK = GetPoTantoC(D_1P, f1);
                    foreach (Figure f in WK)
                    {
                        f.G = 8;
                        CP.Add(f);
                    }
                }
                if (Drawmode == linecrosspointmode && AuxLine.Count > 0)
                {
                    //補助線がある場合
                    List<Figure> WK = new List<Figure>();
                    // Unbounded crossing of the first auxiliary line with the arc; only the first
                    // point found is added, as a crossing.
                    WK = GetPoLC(AuxLine[0], f1, false);
                    if (WK.Count > 0)
                    {
                        WK[0].G = 3;
                        CP.Add(WK[0]);
                    }

                }
                //作図半径指定時　点と円弧中心を結ぶ線と円弧の交点
                if (Drawmode == radiusmode && DrawStatus == PLC100)
                {
                    // In radius mode, the unbounded line from D_1P through the centre meets the
                    // circle at its nearest and farthest points from D_1P, each kept only if it
                    // lies on the arc.
                    Figure ft = GetLiPP(D_1P, GetPoCCtr(f1));
                    List<Figure> wk = GetPoLC(ft, f1, false);
                    foreach (Figure f in wk)
                    {
                        f.G = 8;
                        CP.Add(f);
                    }

                }

                //２点と円弧に接する円の候補点
                if (Drawmode == circle3pointmode && DrawStatus == PLC200)
                {
                    // Circle through D_1P and D_2P touching f1, via the radical centre. Circle a
                    // passes through both points and f1's centre, and its common chord with f1
                    // meets line D_1P-D_2P at X. X has equal power to f1 and to every circle
                    // through the two points, so the tangent points from X to f1 are where such
                    // circles touch f1.
                    Figure cs1 = GetLiPP(D_1P, D_2P);
                    List<Figure> wk = GetPoLC(cs1, f1, false);
                    if (wk.Count == 0)
                    {
                        // The same steps run whether line D_1P-D_2P misses f1 (0 crossings) or
                        // cuts it (2 crossings); exactly one crossing offers nothing.
                        Figure a = GetCi3P(D_1P, D_2P, GetPoCCtr(f1), true);
                        List<Figure> points = GetPoCC(a, f1);

                        if (points.Count == 2)
                        {
                            List<Figure> points2 = GetPoLL(cs1, GetLiPP(points[0], points[1]), false);
                            if (points2.Count == 1)
                            {
                                List<Figure> points3 = GetPoTantoC(points2[0], f1);
                                if (points3.Count == 2)
                                {

                                    points3[0].G = 8;
                                    CP.Add(points3[0]);
                                    points3[1].G = 8;
                                    CP.Add(points3[1]);
                                }
                            }
                            else
                            {
                                // When the chord is parallel to line D_1P-D_2P, the symmetric
                                // answers lie on the line from the points' midpoint through f1's
                                // centre.
                                Figure cs2 = GetLiPP(GetPoLCtr(cs1), GetPoCCtr(f1));
                                List<Figure> wk2 = GetPoLC(cs2, f1, false);
                                if (wk2.Count == 2)
                                {
                                    wk2[0].G = 8;
                                    CP.Add(wk2[0]);
                                    wk2[1].G = 8;
                                    CP.Add(wk2[1]);
                                }
                            }
                        }
                    }
                    else if (wk.Count == 2)
                    {
                        //２点と円弧の中心を通る円と円弧の交点から求める。
                        Figure a = GetCi3P(D_1P, D_2P, GetPoCCtr(f1), true);
                        List<Figure> points = GetPoCC(a, f1);
                        if (points.Count == 2)
                        {
                            List<Figure> points2 = GetPoLL(cs1, GetLiPP(points[0], points[1]), false);
                            if (points2.Count == 1)
                            {
                                List<Figure> points3 = GetPoTantoC(points2[0], f1);
                                if (points3.Count == 2)
                                {
                                    points3[0].G = 8;
                                    CP.Add(points3[0]);
                                    points3[1].G = 8;
                                    CP.Add(points3[1]);

                                }
                            }
                            else
                            {
                                Figure cs2 = GetLiPP(GetPoLCtr(cs1), GetPoCCtr(f1));
                                List<Figure> wk2 = GetPoLC(cs2, f1, false);
                                if (wk2.Count == 2)
                                {
                                    wk2[0].G = 8;
                                    CP.Add(wk2[0]);
                                    wk2[1].G = 8;
                                    CP.Add(wk2[1]);
                                }
                            }
                        }
                        else if (points.Count != 1)
                        {
                            //２点の垂直二等分線と円弧の交点を使って３点円を作り直す
                            Figure cs4 = GetLiPP(GetPoLCtr(cs1), GetPoLSt(cs1));
                            // If circle a misses f1, a helper third point is taken on the
                            // perpendicular bisector of the two points, 2.5 times as far from
                            // their midpoint as the farther crossing of that bisector with f1, and
                            // the radical-centre steps are repeated with the new circle.
                            cs4.A = GetNrmAng(cs1.A + 90);
                            List<Figure> points2 = GetPoLC(cs4, f1, false);
                            if (points2.Count == 2)
                            {
                                Figure cir3p = new Figure();
                                Figure t1 = GetLiPP(GetPoLCtr(cs1), points2[0]);
                                Figure t2 = GetLiPP(GetPoLCtr(cs1), points2[1]);
                                if (t1.R > t2.R)
                                {
                                    t1.R *= 2.5;
                                    cir3p = GetCi3P(D_1P, D_2P, GetPoLEn(t1), true);
                                }
                                else
                                {
                                    t2.R *= 2.5;
                                    cir3p = GetCi3P(D_1P, D_2P, GetPoLEn(t2), true);
                                }
                                //交点
                                List<Figure> points3 = GetPoCC(f1, cir3p);
                                if (points3.Count == 2)
                                {
                                    List<Figure> points4 = GetPoLL(cs1, GetLiPP(points3[0], points3[1]), false);
                                    if (points4.Count == 1)
                                    {
                                        List<Figure> points5 = GetPoTantoC(points4[0], f1);
                                        if (points5.Count == 2)
                                        {
                                            points5[0].G = 8;
                                            CP.Add(points5[0]);
                                            points5[1].G = 8;
                                            CP.Add(points5[1]);
                                        }
                                    }
                                    else
                                    {
                                        // Parallel-chord fallback as above; cs5 is turned 90
                                        // degrees from the midpoint-to-end direction, so it runs
                                        // along the perpendicular bisector.
                                        Figure cs5 = GetLiPP(GetPoLCtr(cs1), GetPoLEn(cs1));
                                        cs5.A = GetNrmAng(cs5.A + 90);
                                        List<Figure> wk3 = GetPoLC(cs5, f1, false);
                                        if (wk3.Count == 2)
                                        {
                                            wk3[0].G = 8;
                                            CP.Add(wk3[0]);
                                            wk3[1].G = 8;
                                            CP.Add(wk3[1]);
                                        }
                                    }

                                }

                            }
                        }

                    }
                }
                //最近接点候補ソート
                CP.Sort(delegate (Figure a, Figure b) { return a.D - b.D; });
            }
            //候補点の中からマウスから最も近い点を求める。
            index = 0;
            // Scans the sorted candidates and keeps the last one within minD of pmouse, and a
            // close crossing (G 3) beats any other kind. Example: a start at index 1 and a
            // crossing at index 3, both within minD, return 3. If f1 is neither a line nor an arc,
            // CP is empty and 0 comes back.
            nearest = 0;
            nearestCross = 0;
            foreach (Figure f in CP)
            {
                index++;
                //候補点がマウスから所定の距離内にあればnearestとnearestCrossを書き換える
                if (GetDistPP(f, pmouse) < minD)
                {
                    if (f.G == 3)
                    {
                        nearestCross = index;
                    }
                    else
                    {
                        nearest = index;
                    }
                }
            }
            if (nearestCross > 0)
            {
                nearest = nearestCross;
            }
            return nearest;

        }
        //点から直線に下ろした垂線の足を求める
        private Figure GetPoOnLi(Figure point, Figure line)
        {
            // yd is the offset from the line start projected on direction A (x·cos A + y·sin A),
            // and the foot is start + yd along A, not clamped to the segment. Example: start
            // (0,0), A 0 and point (3,4) give (3,0); a point behind the start gives a negative yd.
            Figure fResult = new Figure();
            double yd = (point.X - line.X) * Math.Cos(-line.A * PiDev180) - (point.Y - line.Y) * Math.Sin(-line.A * PiDev180);
            fResult.X = yd * Math.Cos(line.A * PiDev180) + line.X;
            fResult.Y = yd * Math.Sin(line.A * PiDev180) + line.Y;
            fResult.T = 1;
            return fResult;
        }

        //点と円の中心をつなぐ線と円の交点を探す。
        private Figure GetPoOnCi(Figure p, Figure c)
        {
            // Builds a line from the centre with length R pointing at p and returns its end: the
            // point of the full circle nearest p, with no arc-range test.
            Figure c1 = new Figure()
            {
                T = 2,
                X = c.X,
                Y = c.Y,
                R = c.R,
                A = GetAngPP(c, p)
            };
            // 中心座標から点pの方向に半径分伸ばした点を返す。
            return GetPoLEn(c1);
        }
        //点pから円への接線の接点
        //返値は、接点の座標
        private List<Figure> GetPoTantoC(Figure p, Figure c)
        {
            // Tangent points from p to circle c. The list is empty when p is inside the circle, on
            // it, or within minValue outside it.
            List<Figure> fResult = new List<Figure>();

            double PtoO, x, sita1, sita2;
            Figure p1 = new Figure();
            Figure p2 = new Figure();
            PtoO = GetDistPP(p, GetPoCCtr(c));

            //接点が存在する場合
            if (PtoO > c.R + minValue)
            {
                // x is the tangent length, and sita1 the angle between the direction to the centre
                // and each tangent, converted back to degrees. Both points lie x from p at that
                // angle either side. Example: distance 5 and R 3 give x = 4 and about 36.87
                // degrees.
                x = Math.Sqrt(PtoO * PtoO - c.R * c.R);
                sita1 = Math.Acos(x / PtoO) / PiDev180;
                sita2 = GetAngPP(p, c) - sita1;
                sita1 = GetAngPP(p, c) + sita1;

                p1.T = 1;
                p1.X = x * Math.Cos(sita2 * PiDev180) + p.X;
                p1.Y = x * Math.Sin(sita2 * PiDev180) + p.Y;

                fResult.Add(p1);

                p2.T = 1;
                p2.X = x * Math.Cos(sita1 * PiDev180) + p.X;
                p2.Y = x * Math.Sin(sita1 * PiDev180) + p.Y;

                fResult.Add(p2);
            }
            return fResult;
        }
        // 2点を対角とする長方形の4辺
        private List<Figure> GetRectangleList(Figure pStart, Figure pDist, bool normal)
        {
            // Axis-aligned rectangle with pStart and pDist as opposite corners, returned as four
            // lines that go round corner to corner. Example: (0,0) and (4,3) give (0,0)-(4,0),
            // (4,0)-(4,3), (4,3)-(0,3), (0,3)-(0,0).
            List<Figure> fl = new List<Figure>();
            Figure p0 = GetLiPP(pStart, pDist);
            Figure p1 = GetPoLSt(p0);
            Figure p2 = GetPoLEn(p0);
            Figure p3 = new Figure()
            {
                X = p1.X,
                Y = p2.Y
            };
            Figure p4 = new Figure()
            {
                X = p2.X,
                Y = p1.Y
            };

            Figure l = GetLiPP(p1, p4);
            fl.Add(l);

            Figure ll = GetLiPP(p4, p2);
            fl.Add(ll);

            Figure lr = GetLiPP(p2, p3);
            fl.Add(lr);

            Figure lu = GetLiPP(p3, p1);
            fl.Add(lu);

            return fl;

        }
        private bool IsAngInCi(double Ang, Figure Ci)
        {
            // True when Ang lies in the sweep from A to A + B, with minValue slack. An Ang below A
            // is retried one turn higher, which covers sweeps that pass 360. Example: A 300, B 90
            // and Ang 10 test 370 <= 390 and pass.
            bool fResult = false;
            if (Ang >= Ci.A - minValue)
            {
                if (Ang <= Ci.A + Ci.B + minValue)
                {
                    fResult = true;
                }

            }
            else
            {
                if ((Ang + 360) <= Ci.A + Ci.B + minValue)
                {
                    fResult = true;
                }

            }
            return fResult;

        }
        //直線と円弧が交わっていればtrue
        private bool IsCrossPoLC(Figure l0, Figure c0, bool real)
        {
            // Asks GetPoLC with segment limits on, and is true for at least one crossing.
            bool fResult = false;
            if (GetPoLC(l0, c0, true).Count > 0)
            {
                fResult = true;
            }

            return fResult;

        }
        //２本の直線が交わっていればtrue
        private bool IsCrossPoLL(Figure Li1, Figure Li2, bool real)
        {
            // Asks GetPoLL with segment limits on, and is true when a crossing exists.
            bool fResult = false;
            if (GetPoLL(Li1, Li2, true).Count > 0)
            {
                fResult = true;
            }

            return fResult;

        }
        //リストに同じ図形が存在するかを判別する
        //選択済みの図形をユーザーがもう１回左クリックしたことで、選択を外す場合に活用する。
        private bool IsFigExist(Figure f, List<Figure> flist)
        {
            // Linear search with IsSameFigure that stops at the first match.
            bool fResult = false;
            foreach (Figure f1 in flist)
            {
                if (IsSameFigure(f, f1))
                {
                    fResult = true;
                    break;
                }

            }

            return fResult;
        }
        //実質図形の差異が無いこと
        private bool IsSameFigure(Figure f, Figure f1)
        {
            // Compares T, X, Y, R, A and B within minValue. G, D and Layer are not compared, so a
            // copy in another group or layer still counts as the same figure.
            bool fResult = false;
            if ((Math.Abs(f1.T - f.T) < minValue) &&
                (Math.Abs(f1.X - f.X) < minValue) &&
                (Math.Abs(f1.Y - f.Y) < minValue) &&
                (Math.Abs(f1.R - f.R) < minValue) &&
                (Math.Abs(f1.A - f.A) < minValue) &&
                (Math.Abs(f1.B - f.B) < minValue)
                )
            {
                fResult = true;
            }

            return fResult;
        }
        //図形の差異が無い
        private bool IsSameFigureInList(Figure f, List<Figure> fs)
        {
            // Same test as IsSameFigure, written inline for each list element.
            bool fResult = false;
            foreach (Figure f1 in fs)
            {
                if ((Math.Abs(f1.T - f.T) < minValue) &&
                    (Math.Abs(f1.X - f.X) < minValue) &&
                    (Math.Abs(f1.Y - f.Y) < minValue) &&
                    (Math.Abs(f1.R - f.R) < minValue) &&
                    (Math.Abs(f1.A - f.A) < minValue) &&
                    (Math.Abs(f1.B - f.B) < minValue)
                    )
                {
                    fResult = true;
                    break;
                }

            }

            return fResult;
        }
        //点を中心点の周りに回転する
        private Figure RotatePoint(Figure PTarget, Figure PCenter, double RotateAngle)
        {
            // Rotates the offset from PCenter by RotateAngle degrees, with positive angles turning
            // from +X towards +Y; e.g. (1,0) about the origin by 90 gives (0,1). Only X, Y and T
            // are set.
            Figure fResult = new Figure();

            double PTx1 = PTarget.X - PCenter.X;
            double PTy1 = PTarget.Y - PCenter.Y;

            fResult.X = PTx1 * Math.Cos(RotateAngle * PiDev180) - PTy1 * Math.Sin(RotateAngle * PiDev180) + PCenter.X;
            fResult.Y = PTx1 * Math.Sin(RotateAngle * PiDev180) + PTy1 * Math.Cos(RotateAngle * PiDev180) + PCenter.Y;
            fResult.T = 1;
            return fResult;
        }


        //選択された図形
        //マウスがクリックした図形
        //ユーザーがマウスクリックした図形を選択フィグに移動
        private void SaveNearFig()
        {
            // Toggles figureOnMouse in the selection when NearFig > 0, keeps PointSelectList in
            // step, then sets DrawStatus from the lines and arcs still selected.
            int lN, cN;
            //図形ある場合
            if (NearFig > 0)
            {
                Figure fg = figureOnMouse;
                //未選択の図形であれば選択に加える。
                if (IsFigExist(fg, FigSelectList) == false)
                {
                    FigSelectList.Add(fg);
                    Figure t2 = new Figure();
                    // The pick point stored with a new selection is the first PointCandItem entry
                    // if there is one; otherwise it is the mouse position dropped onto the line or
                    // pulled onto the circle.
                    if (PointCandItem.Count > 0)
                    {
                        t2 = PointCandItem[0];
                        t2.T = 1;
                    }
                    //点座標
                    else if (fg.T == 2)
                    {
                        t2 = GetPoOnLi(pMouse, figureOnMouse);
                    }
                    else if (fg.T == 3)
                    {
                        t2 = GetPoOnCi(pMouse, figureOnMouse);
                    }
                    // The first selected figure starts a fresh point list.
                    if (FigSelectList.Count == 1) PointSelectList.Clear();
                    PointSelectList.Add(t2);
                    // Adding a figure with a non-zero group G also adds every other figure of that
                    // group.
                    foreach (Figure f in FigureList)
                    {
                        if (f.G == fg.G && fg.G != 0 && IsFigExist(f, FigSelectList) == false)
                        {
                            FigSelectList.Add(f);
                        }
                    }
                }
                else
                {
                    // kount is the 1-based position of the match and removes the PointSelectList
                    // entry at that same position. The loop breaks right after Remove, because
                    // continuing a foreach over a list just changed would throw.
                    int kount = 0;
                    foreach (Figure f in FigSelectList)
                    {
                        kount += 1;
                        //選択済みの図形を選択から外す
                        if (IsSameFigure(f, figureOnMouse))
                        {
                            FigSelectList.Remove(f);
                            if (PointSelectList.Count >= kount)
                            {
                                PointSelectList.Remove(PointSelectList[kount - 1]);
                            }
                            break;
                        }
                    }
                    if (figureOnMouse.G != 0)
                    {
                        // Other members of the same non-zero group are gathered first and removed
                        // afterwards, for the same enumeration reason.
                        List<Figure> dwork = new List<Figure>();
                        foreach (Figure f in FigSelectList)
                        {
                            if (f.G == figureOnMouse.G && f.G != 0)
                            {
                                dwork.Add(f);
                            }
                        }
                        foreach (Figure f in dwork)
                        {
                            FigSelectList.Remove(f);
                        }

                    }
                }
            }
            // With no lines or arcs selected the status returns to waitstatus. One or two figures
            // of a single kind map to the Line or Ci statuses; any other mix, such as a line plus
            // an arc or three lines, leaves DrawStatus unchanged.
            lN = 0;
            cN = 0;
            foreach (Figure f in FigSelectList)
            {
                if (f.T == 2)
                {
                    lN += 1;
                }
                else if (f.T == 3)
                {
                    cN += 1;
                }
            }
            if (lN == 0 && cN == 0)
            {
                DrawStatus = waitstatus;
                return;
            }

            if (lN == 1 && cN == 0)
            {
                DrawStatus = Line1status;
            }

            if (lN == 2 && cN == 0)
            {
                DrawStatus = Line2status;
            }

            if (lN == 0 && cN == 1)
            {
                DrawStatus = Ci1status;
            }

            if (lN == 0 && cN == 2)
            {
                DrawStatus = Ci2status;
            }

        }




    }
}
