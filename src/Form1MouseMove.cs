/*
 * Handles each mouse move over the drawing form. It first turns the pixel position into drawing
 * coordinates and snaps them to the nearest figure or point. It then rebuilds the preview for the
 * active Drawmode and DrawStatus before Invalidate requests a repaint. Shared fields carry state
 * between events and into other handlers: PoMem suppresses repeats, NearFig and NearPoint hold
 * 1-based indices (0 meaning none), and D_1P, D_2P, FigSelectList and PointSelectList are the
 * anchors that previews are built from. Snapping must run before the mode branches, because every
 * branch reads the pMouse, pOnMouse, figureOnMouse and NearPoint values it leaves behind. Previews
 * go into FigPreviewList, FigCandList, CutterTrace, selRectangle, text boxes or comment objects,
 * depending on the mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once per mouse-move event. Nothing is carried over locally, but the shared fields
        /// it rewrites (pMouse, pOnMouse, NearFig, NearPoint, the candidate, preview and
        /// hidden-figure lists) are what later clicks and key handlers see, so the last move before
        /// a click decides what that click works on.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // PoMouse keeps the raw form pixel position, and pMouse below is its
            // drawing-coordinate counterpart. Later steps that work in pixels use PoMouse: the
            // mouse extension display, the rectangle selection end and the comment placement.
            PoMouse.X = e.X;
            PoMouse.Y = e.Y;
            // A repeat event at the same pixel position returns here, before any snapping or
            // preview work. Every preview list then stays exactly as the previous event left it.
            if (PoMem == PoMouse) { return; }
            PoMem = PoMouse;
            // Both operators are the non-short-circuit kind, so this is true only in dCircle or
            // dCircle3P with FtCR.S set. The only difference between the two conversions is the
            // third argument passed to ConvFormToRealf.
            if ((Drawmode == dCircle | Drawmode == dCircle3P) & FtCR.S == true)
            {//rev214 円描画でCRに入力がある時は近接点の検出をしない
                pMouse = ConvFormToRealf(e.X, e.Y, false);
            }//rev214e
            else
            {
                pMouse = ConvFormToRealf(e.X, e.Y, true);
            }
            // pMouse.A is cleared on every event. It is set to 1 only when pMouse is taken from a
            // snapped point, and the line-drawing branch below reads 0 as "not snapped" before
            // pulling the pointer onto its construction line.
            pMouse.A = 0;
            //
            if (FigPreviewList.Count == 0 && FigSelectList.Count == 0 && FigCandList.Count == 0 && selRectangle.Count == 0 && CutterTrace.Count == 0 && DrawStatus == 0)
            {//rev185 rev191.021
                this.ContextMenuStrip = contextMenuStrip1;//rev180
            }
            else
            {
                this.ContextMenuStrip = null;//rev180
            }
            // The previous hover result is kept so that the transition from "a figure is near" to
            // "nothing is near" can be detected just below.
            NearFigOld = NearFig;//rev194.006
            // GetNearFig returns a 1-based index into FigureList, with 0 for nothing near. That is
            // why every read below subtracts 1, and why the test "NearFig > 0" guards each use of
            // figureOnMouse.
            NearFig = GetNearFig(FigureList, pMouse);//rev194.006
            if (NearFigOld > 0 & NearFig == 0)
            {//rev111_e5 NearFigが見当たらなくなった時NearPointをクリアする
                NearPoint = 0;
                FigCandList.Clear();
                PointCandItem.Clear();
            }

            // From here on pOnMouse.A acts as a flag for the rest of the handler: 1 after a point
            // snap, 0 otherwise. The final step of the method compares it with 0.5.
            pOnMouse.A = 0;
            //$0184 NearFig and Drawmode conditional
            if (NearFig > 0)
            {
                // figureOnMouse refers to the FigureList entry itself, not to a copy. Mode
                // branches below pass it directly to helpers and into noShowFigureList.
                figureOnMouse = FigureList[NearFig - 1];
                if (figureOnMouse.T == 3)
                {   //rev171b おもに45°位相面取角の円弧の中心点でスナップしないための対策
                    LastCircleOnMouse = figureOnMouse;
                    // lastCentetPointMem keeps the fields of the last hovered figure whose T is 3,
                    // with its own T forced to 1. The candidate step further down offers it as a
                    // second point alongside the snapped one.
                    CopyFig(LastCircleOnMouse, lastCentetPointMem);
                    lastCentetPointMem.T = 1;
                }
                // figm starts as an empty Figure. It is replaced by a projection only when the
                // hovered figure is a line or a circle.
                Figure figm = new Figure();
                // FigCandList is rebuilt on each move. The hovered figure goes first, then every
                // FigureList entry whose G equals its nonzero G, so a grouped figure brings its
                // whole group along. Because the hovered figure is itself in FigureList and
                // matches its own G, the loop adds it a second time.
                FigCandList.Clear();
                FigCandList.Add(figureOnMouse);
                if (figureOnMouse.G != 0)
                {
                    foreach (Figure fl in FigureList)
                    {
                        if (fl.G == figureOnMouse.G) { FigCandList.Add(fl); }
                    }
                }//rev186s
                // GetPoNearest works on pMouse, the hovered figure and PoOnSelectedFig. Its result
                // is used as a 1-based index into PoOnSelectedFig, with 0 meaning that no point
                // was close enough to snap to.
                NearPoint = GetPoNearest(pMouse, figureOnMouse, PoOnSelectedFig, true);//click位置に最も近いポイントNcPGM
                if (NearPoint > 0)
                {
                    // From here on pMouse carries the snapped point's coordinates. Every mode
                    // branch below therefore works on the snapped position rather than on the raw
                    // pointer.
                    pOnMouse = PoOnSelectedFig[NearPoint - 1];
                    pMouse = Fcopy(pOnMouse);
                    pOnMouse.A = 1;
                    // When PointShow for the current mode is anything other than 1, selectPoint is
                    // cut down to just the snapped point. With PointShow 1 it keeps whatever it
                    // held before.
                    if (PointShow[Drawmode] != 1)
                    {
                        selectPoint.Clear();
                        selectPoint.Add(pOnMouse);
                    }
                    // PointOnMouse is rewritten only when the snapped point differs from the last
                    // one. It then holds the new point followed by the previous one. pOnMouseOld
                    // is updated afterwards, so the comparison on the next event uses this point.
                    if (!isSameFig(pOnMouse, pOnMouseOld))
                    {
                        PointOnMouse.Clear();
                        PointOnMouse.Add(pOnMouse);
                        PointOnMouse.Add(pOnMouseOld);
                        pOnMouseOld = Fcopy(pOnMouse);
                    }
                    // The condition reduces to: PointShow is 2, or PointShow is 3 with at least
                    // one selected figure. Example: PointShow 3 with an empty FigSelectList skips
                    // the candidate copy, so PointCandItem keeps its old contents.
                    if ((PointShow[Drawmode] == 3 || PointShow[Drawmode] == 2) && ((FigSelectList.Count > 0 && PointShow[Drawmode] == 3) ||
                        (PointShow[Drawmode] == 2)))//circle & line candidate
                    {//rev186
                        // PointCandItem first receives all of the hovered figure's candidate
                        // points. When the snap flag is set, it is cut down to the snapped point
                        // followed by lastCentetPointMem. Line mode later reads entry 0 of this
                        // list as an end point on circles.
                        CopyFigList(PoOnSelectedFig, PointCandItem);
                        if (pOnMouse.A > 0.5)
                        {//円や点線の中心と接合するのはMouseEctentionで行う。
                            pMouse = Fcopy(pOnMouse);
                            pMouse.A = 1;
                            PointCandItem.Clear();
                            PointCandItem.Add(pOnMouse);
                            PointCandItem.Add(lastCentetPointMem);
                            ShowMouseExtention(pOnMouse, PoMouse);//rev185
                        }
                    }
                }
                else
                {
                    // A figure is near but none of its points is. The snapped position is zeroed,
                    // and pMouse is projected onto the hovered line or circle so that it slides
                    // along that figure. Any mouse extension and selected point left over from an
                    // earlier snap are cleared.
                    pOnMouse.X = 0;
                    pOnMouse.Y = 0;
                    pOnMouse.A = 0;
                    // This condition is the same as the candidate test in the snapped branch:
                    // PointShow 2, or PointShow 3 with a selection.
                    if (PointShow[Drawmode] == 2 || (PointShow[Drawmode] == 3 && FigSelectList.Count > 0))
                    {
                        CopyFigList(PoOnSelectedFig, PointCandItem);
                    }
                    if (figureOnMouse.T == tLine)
                    {
                        figm = GetPoOnLi(pMouse, figureOnMouse);
                    }
                    else if (figureOnMouse.T == tCircle)
                    {
                        figm = GetPoOnCi(pMouse, figureOnMouse);
                    }//rev185s
                    // The projection computed above overwrites pMouse, so the mode branches below
                    // see a pointer that lies on the hovered figure.
                    CopyFig(figm, pMouse);
                    ClearMouseExtention();
                    pOnMouse.A = 0;
                    selectPoint.Clear();
                }
            }
            else
            {
                // Nothing is near, so all hover state is dropped. This includes the figures that
                // mode previews hid through noShowFigureList and the flag that hides the
                // selection, so the whole drawing is shown again on the next repaint.
                pOnMouse.X = 0;
                pOnMouse.Y = 0;
                pOnMouse.A = 0;
                selectPoint.Clear();
                MouseLastPointTreatment();
                noShowSelectFigs = false;//rev194.006
                noShowFigureList.Clear();
                FigCandList.Clear();
                ClearMouseExtention();
            }
            // Rectangle selection takes over only when the mode allows it, no step is in progress
            // and nothing is selected. In that case every mode-specific preview below is skipped
            // for this event.
            if (RectangleSelect[Drawmode] == 1 && DrawStatus == 0 && FigSelectList.Count == 0)
            {//rev170 DrwStatus None
                // selRectangle is kept at no more than two entries. The first entry is the anchor,
                // which this handler never adds. The second is replaced by the current pixel
                // position on every move. An empty list means no drag has begun, so nothing is
                // added.
                if (selRectangle.Count > 0)
                {
                    if (selRectangle.Count == 2)
                    {
                        selRectangle.Remove(selRectangle[1]);
                    }
                    selRectangle.Add(PoMouse);
                }
            }
            else
            {
                // NC program mode hands its whole preview to subMouse_Move_dNcPGM.
                if (Drawmode == dNcPGM)
                {
                    subMouse_Move_dNcPGM();
                }
                else if (Drawmode == dLine)//
                {//rev190
                    // In line mode, DrawStatus 0 is the state before the start point is placed.
                    // The only preview it shows is the prediction used when a length has been
                    // typed.
                    if (DrawStatus == 0)
                    {
                        //$0183 predicting Fillet
                        if (FtLL.S == true)
                        {
                            // With a typed length, PLpre is a trial line from pMouse to a point
                            // FtLL.V further along X. It is placed in the preview at once and then
                            // tested against every figure for a nearby match.
                            List<Figure> NearListL = new List<Figure>();
                            Figure PLpre = new Figure();
                            Figure PoM = new Figure { X = pMouse.X + FtLL.V, Y = pMouse.Y };
                            PLpre = GetLiPP(pMouse, PoM);
                            FigPreviewList.Clear();
                            FigPreviewList.Add(PLpre);
                            //
                            NearListL.Clear();
                            // PLpre is already in FigPreviewList. Figure is a reference type (its
                            // fields are assigned through foreach variables in this method), so
                            // setting A here also changes the line that is already being
                            // previewed.
                            if (FtLA.S == true)
                            {
                                PLpre.A = FtLA.V;
                            }
                            // Each figure is scored on a copy so that FigureList is not touched.
                            // The score Z is the absolute difference between the Y part of
                            // GetDistPL(figure, PLpre) and the figure's R. A figure is kept only
                            // when IsAngInCi accepts the angle from the figure to the projection
                            // of its copy onto PLpre.
                            foreach (Figure fg in FigureList)
                            {
                                Figure CPfig = Fcopy(fg);
                                CPfig.Z = Math.Abs(GetDistPL(fg, PLpre, true).Y - fg.R);
                                Figure PoPan = GetPoOnLi(CPfig, PLpre);
                                if (IsAngInCi(GetAngPP(fg, PoPan), fg))
                                { NearListL.Add(CPfig); }
                            }
                            // The comparer sorts by Z times 1000, truncated to int. Example: Z
                            // values 0.0121 and 0.0129 both become 12 and tie, while 0.011 becomes
                            // 11 and sorts first. List.Sort is not stable, so tied entries may
                            // come out in either order.
                            NearListL.Sort(
                                delegate (Figure a, Figure b)//$0175
                                {
                                    return ((int)(a.Z * 1000) - (int)(b.Z * 1000));
                                });
                            Figure PWfig = new Figure();
                            List<Figure> Lpan = new List<Figure>();
                            // Only the best candidate is used, and only when its score is below
                            // minD. PLpre is offset by that candidate's distance gap through
                            // GetOfsLi. The crossing with the candidate is shown as well when
                            // GetPoLC returns exactly one point; with zero or two points, only the
                            // offset line is previewed.
                            if (NearListL.Count > 0 && NearListL[0].Z < minD)
                            {
                                double dis = GetDistPL(GetPoCCtr(NearListL[0]), PLpre, true).Y - NearListL[0].R;
                                PWfig = GetOfsLi(PLpre, NearListL[0], dis);
                                Lpan = GetPoLC(PWfig, NearListL[0], true);
                                FigPreviewList.Clear();
                                FigPreviewList.Add(PWfig);

                                if (Lpan.Count == 1)
                                {
                                    FigPreviewList.Add(Lpan[0]);
                                }
                            }
                        }
                    }
                    else if (DrawStatus == PLC100)
                    {
                        // In PLC100 the start D_1P is fixed. aPoN is rebuilt on each move as the
                        // line from D_1P to the end D1Pn. D1Pn begins as a copy of pMouse and is
                        // replaced by a snapped or projected point when a figure is near.
                        Figure aPoN = new Figure();
                        Figure D1Pn = new Figure();
                        CopyFig(pMouse, D1Pn);
                        // D_1P.A is cleared before each rebuild, so no value from a previous event
                        // is carried into the lines built from D_1P.
                        D_1P.A = 0;
                        if (NearFig > 0)
                        {
                            if (figureOnMouse.T == tLine)
                            {
                                // On a hovered line, a snapped point becomes the end directly.
                                // Without one, the end is the pointer projected onto that line.
                                if (NearPoint > 0)
                                {
                                    D1Pn = pOnMouse;
                                    aPoN = GetLiPP(D_1P, D1Pn);//rev186
                                    // When D_1P.G is 1, the start point is not fixed. GetPoTantoC
                                    // returns two candidate points from the end D1Pn and C_1P. The
                                    // one nearer the current D_1P becomes the new start (on a tie,
                                    // the first wins) and the line is rebuilt. Any count other
                                    // than 2 leaves the start as it is.
                                    if (D_1P.G == 1)
                                    {
                                        List<Figure> lfg = GetPoTantoC(D1Pn, C_1P);
                                        if (lfg.Count == 2)
                                        {
                                            if (GetDistPP(lfg[0], D_1P) <= GetDistPP(lfg[1], D_1P))
                                            {
                                                D_1P.X = lfg[0].X;
                                                D_1P.Y = lfg[0].Y;
                                            }
                                            else
                                            {
                                                D_1P.X = lfg[1].X;
                                                D_1P.Y = lfg[1].Y;
                                            }
                                            aPoN = GetLiPP(D_1P, D1Pn);//rev186
                                        }
                                    }
                                }
                                else
                                {
                                    // The end is the pointer projected onto the hovered line. The
                                    // same start adjustment for D_1P.G 1 follows.
                                    D1Pn = GetPoOnLi(pMouse, figureOnMouse); aPoN = GetLiPP(D_1P, D1Pn);//rev186
                                    if (D_1P.G == 1)
                                    {//rev183$
                                        List<Figure> lfg = GetPoTantoC(D1Pn, C_1P);
                                        if (lfg.Count == 2)
                                        {
                                            if (GetDistPP(lfg[0], D_1P) <= GetDistPP(lfg[1], D_1P))
                                            {
                                                D_1P.X = lfg[0].X;
                                                D_1P.Y = lfg[0].Y;
                                            }
                                            else
                                            {
                                                D_1P.X = lfg[1].X;
                                                D_1P.Y = lfg[1].Y;
                                            }
                                            aPoN = GetLiPP(D_1P, D1Pn);//rev186
                                        }
                                    }//rev183
                                }
                            }
                            else if (figureOnMouse.T == tCircle)
                            {
                                if (NearPoint > 0)
                                {
                                    // On a hovered circle with a snapped point, a point whose G is
                                    // 8, combined with a start whose G is 1, sends the
                                    // construction to GetlineTantoCC using D_1P, C_1P, the point
                                    // and the circle. Every other combination builds a plain line
                                    // to a candidate point.
                                    Figure DfPn = pOnMouse;
                                    if (DfPn.G == 8 & D_1P.G == 1)//rev215 Dfpn.G==8→in Ci
                                    {
                                        CopyFig(GetlineTantoCC(D_1P, C_1P, DfPn, figureOnMouse), aPoN);
                                    }
                                    else//rev215e
                                    {
                                        // The end comes from the first PointCandItem entry, not
                                        // from pOnMouse. When the PointShow condition held, the
                                        // snap step above left the snapped point first in that
                                        // list.
                                        D1Pn = PointCandItem[0];
                                        aPoN = GetLiPP(D_1P, D1Pn);//rev186
                                    }
                                }
                                else
                                {
                                    // With no snapped point, the end is the pointer projected onto
                                    // the hovered circle.
                                    D1Pn = GetPoOnCi(pMouse, figureOnMouse);
                                    aPoN = GetLiPP(D_1P, D1Pn);//rev186
                                }
                            }
                        }
                        else
                        {
                            // With no figure near, GetLiPPA builds the line from D_1P toward the
                            // unsnapped end, using numSet[dLine] and D_1PlList. The G value it
                            // sets on aPoN decides, further down, whether the mouse extension is
                            // shown.
                            aPoN = GetLiPPA(D_1P, D1Pn, numSet[dLine], D_1PlList);//rev171b
                            // An A of 0 on pMouse means no point snap happened, so the pointer is
                            // pulled onto the constructed line. A snapped pMouse is left where it
                            // is.
                            if (pMouse.A == 0)
                            {
                                Figure ff = GetPoOnLi(pMouse, aPoN);
                                pMouse.X = ff.X; pMouse.Y = ff.Y;
                            }
                            // This is the same two-candidate start adjustment as in the
                            // hovered-line branches, applied here to the unsnapped end.
                            if (D_1P.G == 1)
                            {
                                List<Figure> lfg = GetPoTantoC(D1Pn, C_1P);
                                if (lfg.Count == 2)
                                {
                                    if (GetDistPP(lfg[0], D_1P) <= GetDistPP(lfg[1], D_1P))
                                    {
                                        D_1P.X = lfg[0].X;
                                        D_1P.Y = lfg[0].Y;
                                    }
                                    else
                                    {
                                        D_1P.X = lfg[1].X;
                                        D_1P.Y = lfg[1].Y;
                                    }
                                    aPoN = GetLiPP(D_1P, D1Pn);//rev186
                                }
                            }//rev183
                        }
                        // A typed length replaces the computed R, so the line keeps that length
                        // while still following the pointer's direction. Either way, tLL shows R
                        // with three decimals: 12.34567 is shown as "12.346".
                        if (FtLL.S == true)
                        {
                            aPoN.R = FtLL.V;
                        }
                        else { pictureBox1.Focus(); }   //rev191.014e  フォーカスを外すことで、その後のキー入力でtextbox2へ移動しないように        
                        tLL.Text = aPoN.R.ToString("0.000");
                        tLL.SelectAll();
                        // A typed angle replaces A in the same way. Only a computed angle is
                        // written back to tLA, so text the user is typing there is not overwritten
                        // while the mouse moves.
                        if (FtLA.S == true)
                        {
                            aPoN.A = FtLA.V;
                        }
                        else
                        {
                            tLA.Text = aPoN.A.ToString("0.000");
                        }
                        tLA.SelectAll();
                        // NcLastPoint takes the end of the final line, after all length and angle
                        // overrides have been applied.
                        NcLastPoint = GetPoLEn(aPoN);
                        FigPreviewList.Clear();
                        FigPreviewList.Add(aPoN);
                        // G values 6, 7, 9, 10, 11 and 12 on the built line are the ones that
                        // bring up the mouse extension display, which is anchored at the pixel
                        // position PoMouse.
                        if (aPoN.G == 7 || aPoN.G == 6 || aPoN.G == 9 || aPoN.G == 11 || aPoN.G == 10 || aPoN.G == 12)
                        {
                            ShowMouseExtention(aPoN, PoMouse);//rev185
                        }
                    }
                }
                else if (Drawmode == dArrow)//rev179
                {
                    if (DrawStatus == 0)
                    {
                        // Before an arrow is started, each arrow in LArrow gets B, the distance
                        // from pMouse to its start point. The list is then sorted by B, scaled by
                        // 1000 and truncated to int, so distances within 0.001 of each other may
                        // swap places.
                        foreach (Figure fg in LArrow)
                        {
                            fg.B = GetDistPP(pMouse, GetPoLSt(fg));
                        }
                        LArrow.Sort(
                              delegate (Figure a, Figure b)//$0175
                              {
                                  return ((int)(a.B * 1000) - (int)(b.B * 1000));
                              });
                        // Each arrow whose own X and Y lie within 3 × minD of the pointer gets Z
                        // 1, and every other arrow gets 0. Example: minD 0.5 gives a reach of 1.5
                        // drawing units.
                        foreach (Figure fg in LArrow)
                        {
                            if (GetDistPP(fg, pMouse) < 3 * minD)
                            {
                                fg.Z = 1;
                            }
                            else
                            {
                                fg.Z = 0;
                            }
                        }
                    }
                    else if (DrawStatus == PLC100)
                    {
                        // The arrow preview is three figures: the line from D_1P to the pointer
                        // with T set to 4, plus two copies whose R is 2 × minD and whose A is the
                        // line's A plus 30 and minus 30.
                        Figure li = new Figure();
                        Figure a1 = new Figure();
                        Figure a2 = new Figure();
                        li = GetLiPP(D_1P, pMouse);
                        li.T = 4;
                        a1 = Fcopy(li);
                        a1.R = minD * 2;
                        a2 = Fcopy(a1);
                        a2.A += 30;
                        a1.A -= 30;
                        FigPreviewList.Clear();
                        FigPreviewList.Add(li);
                        FigPreviewList.Add(a1);
                        FigPreviewList.Add(a2);
                    }
                }
                else if (Drawmode == dCircle)//円
                { //rev154 //rev157//rev190
                    // In circle mode, DrawStatus 0 means no centre has been placed yet. A preview
                    // is produced only when a value has been typed into the CR field.
                    if (DrawStatus == 0)
                    {
                        //$0178 predicting Fillet R
                        if (FtCR.S == true)//R of mouse cross is positive DD
                        {
                            // Without Shift, the preview tries to fit the typed value against
                            // nearby figures. With Shift held, the final else of this block simply
                            // draws GetCiPR at a point FtCR.V below the pointer.
                            if (!ShiftMem)//shiftを押してポイントした数値で予測する
                            {
                                // ic counts FigureList entries, so each candidate can record its
                                // 0-based source index in D as ic − 1.
                                int ic = 0;
                                List<Figure> PWpanC = new List<Figure>();
                                Figure PWpan = new Figure();
                                List<Figure> NearListC_D = new List<Figure>();
                                Figure NearCfig = new Figure();
                                double[] cpd = new double[3];
                                foreach (Figure fg in FigureList)//rev210
                                {
                                    ic++;
                                    // A line is considered only when the pointer is more than
                                    // minValue away from it. The line is offset by FtCR.V toward
                                    // the pointer, and the pointer's distance to that offset
                                    // becomes Z. A result equal to maxValue is treated as no
                                    // distance, and the line is skipped.
                                    if (fg.T == tLine)
                                    {
                                        if (GetDistPL(pMouse, fg, false).Y > minValue)
                                        {
                                            NearCfig = GetOfsLi(fg, pMouse, FtCR.V);
                                            Figure fgc = new Figure();
                                            CopyFig(fg, fgc);
                                            double T = GetDistPL(pMouse, NearCfig, true).Y;
                                            if (T != maxValue)
                                            {
                                                fgc.Z = T;
                                                fgc.D = ic - 1;
                                                NearListC_D.Add(fgc);
                                            }
                                        }
                                    }
                                    else if (fg.T == tCircle)
                                    {
                                        // Each circle can give up to three candidates. With V =
                                        // FtCR.V and d the distance from its centre to the
                                        // pointer: G 0 scores |R + V − d|, G 1 scores |R − V − d|
                                        // and G 2 scores |−R + V − d|. Example with R 10 and V 2:
                                        // d 12.1 gives 0.1, 4.1 and 20.1, so G 0 wins; d 7.9 gives
                                        // 4.1, 0.1 and 15.9, so G 1 wins.
                                        cpd[0] = Math.Abs((fg.R + FtCR.V) - GetDistPP(GetPoCCtr(fg), pMouse));//R + P1.R
                                        Figure cpdfg = new Figure();
                                        CopyFig(fg, cpdfg);
                                        // cpdfg is a new Figure, so setting G, Z and D on it
                                        // leaves the FigureList entry untouched. A circle whose
                                        // angle test fails adds none of its three candidates.
                                        cpdfg.Z = cpd[0]; cpdfg.G = 0; cpdfg.D = ic - 1;
                                        if (IsAngInCi(GetAngPP(fg, pMouse), fg))
                                        {
                                            NearListC_D.Add(cpdfg);
                                        }
                                        cpd[1] = Math.Abs((fg.R - FtCR.V) - GetDistPP(GetPoCCtr(fg), pMouse));//R - P1.R
                                        Figure cpdfgA = new Figure();
                                        CopyFig(fg, cpdfgA);
                                        cpdfgA.Z = cpd[1]; cpdfgA.G = 1; cpdfgA.D = ic - 1;
                                        if (IsAngInCi(GetAngPP(fg, pMouse), fg))
                                        {
                                            NearListC_D.Add(cpdfgA);
                                        }
                                        // The third score picks the case where V exceeds R.
                                        // Example with R 2 and V 10: d 8.1 scores 3.9 for G 0,
                                        // 16.1 for G 1 and 0.1 for G 2, so G 2 wins.
                                        cpd[2] = Math.Abs((-fg.R + FtCR.V) - GetDistPP(GetPoCCtr(fg), pMouse));//-R + P1.R
                                        Figure cpdfgB = new Figure();
                                        CopyFig(fg, cpdfgB);
                                        cpdfgB.Z = cpd[2]; cpdfgB.G = 2; cpdfgB.D = ic - 1;
                                        // For G 2 the IsAngInCi test swaps the arguments to
                                        // GetAngPP, taking the pointer first and the centre
                                        // second, unlike the G 0 and G 1 tests.
                                        if (IsAngInCi(GetAngPP(pMouse, fg), fg))
                                        {
                                            NearListC_D.Add(cpdfgB);
                                        }
                                    }
                                }
                                // This is the same truncated ×1000 ordering used elsewhere in this
                                // method. Index 0 holds the lowest score, and ties within 0.001
                                // may come out in either order.
                                NearListC_D.Sort(
                                      delegate (Figure a, Figure b)//$0175
                                      {
                                          return ((int)(a.Z * 1000) - (int)(b.Z * 1000));
                                      });
                                Figure cfgD1 = new Figure();
                                Figure cfgD2 = new Figure();
                                // nearCount counts how many of the two nearest candidates lie within
                                // minD. 2 fits a circle between two figures, 1 makes it tangent to
                                // one, and 0 leaves a free circle at the pointer.
                                int nearCount = 0;
                                if (NearListC_D.Count > 0)
                                {
                                    // The second candidate is examined only when the first is
                                    // below minD, and it must also be below minD. Example with
                                    // minD 0.5: scores 0.1 and 0.7 give nearCount 1, and scores
                                    // 0.1 and 0.3 give nearCount 2.
                                    if (NearListC_D[0].Z < minD)
                                    {
                                        cfgD1 = NearListC_D[0];
                                        nearCount = 1;
                                        if (NearListC_D.Count > 1)
                                        {
                                            if (NearListC_D[1].Z < minD)
                                            {
                                                cfgD2 = NearListC_D[1];
                                                nearCount = 2;
                                            }
                                        }
                                    }
                                    if (nearCount == 2)
                                    {//rev227//rev228Lsl,LslANN orignU,DnU
                                        // Two lines, compared by the literal T value 2. Equal A
                                        // values take the midpoint route; unequal ones intersect
                                        // the two offset lines.
                                        if (cfgD1.T == 2 & cfgD2.T == 2)
                                        {//rev233302
                                            if (cfgD1.A == cfgD2.A)//rev233 3の角度が同じ
                                            {
                                                // With equal A, the pointer is projected onto both
                                                // lines, and GetCiPR with FtCR.V is centred on the
                                                // midpoint of the segment joining the two
                                                // projections. For each line, the first point
                                                // GetPoLC finds with that circle is appended when
                                                // there is one.
                                                Figure Pk1 = GetPoOnLi(pMouse, cfgD1);
                                                Figure Pk2 = GetPoOnLi(pMouse, cfgD2);
                                                Figure cfgLine = GetLiPP(Pk1, Pk2);
                                                Figure clLiCtr = GetPoLCtr(cfgLine);
                                                Figure cCfgLiCt = GetCiPR(clLiCtr, FtCR.V);
                                                List<Figure> cCfgLiCtpC1 = GetPoLC(cfgD1, cCfgLiCt, false);
                                                List<Figure> cCfgLiCtpC2 = GetPoLC(cfgD2, cCfgLiCt, false);
                                                FigPreviewList.Clear();
                                                FigPreviewList.Add(cCfgLiCt);
                                                if (cCfgLiCtpC1.Count > 0)
                                                {
                                                    FigPreviewList.Add(cCfgLiCtpC1[0]);
                                                }
                                                if (cCfgLiCtpC2.Count > 0)
                                                {
                                                    FigPreviewList.Add(cCfgLiCtpC2[0]);
                                                }
                                            }
                                            else
                                            {
                                                // With unequal A, each line is offset by FtCR.V
                                                // toward the pointer. A single intersection of the
                                                // two offsets becomes the centre. Zero intersections
                                                // leave FigPreviewList as the previous event left
                                                // it, because it is cleared only on success.
                                                PWpanC = GetPoLL(GetOfsLi(cfgD1, pMouse, FtCR.V), GetOfsLi(cfgD2, pMouse, FtCR.V), true);
                                                if (PWpanC.Count == 1)
                                                {//rev233 302
                                                    Figure Pap = PWpanC[0];
                                                    Figure cm1 = GetCiPR(Pap, FtCR.V);
                                                    List<Figure> cfgd1 = GetPoLC(cfgD1, cm1, false);
                                                    List<Figure> cfgd2 = GetPoLC(cfgD2, cm1, false);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(GetCiPR(Pap, FtCR.V));
                                                    if (cfgd1.Count > 0)
                                                    {
                                                        FigPreviewList.Add(cfgd1[0]);
                                                    }
                                                    if (cfgd2.Count > 0)
                                                    {
                                                        FigPreviewList.Add(cfgd2[0]);
                                                    }
                                                }
                                            }
                                        }
                                        else if ((cfgD2.T == 2 & cfgD1.T == 3) | (cfgD1.T == 2 & cfgD2.T == 3))//rev233 line i cir
                                        {
                                            if (cfgD2.T == tCircle)
                                            {//rev233 1->Ci　2->line
                                                // The swap moves field values between the two
                                                // candidate copies instead of swapping references.
                                                // That is enough here, because neither object is a
                                                // FigureList entry. Afterwards cfgD1 is the circle
                                                // and cfgD2 the line.
                                                Figure tCm = new Figure();
                                                CopyFig(cfgD2, tCm);
                                                CopyFig(cfgD1, cfgD2);
                                                CopyFig(tCm, cfgD1);
                                            }
                                            // cfgD1.G records which score matched, and it selects
                                            // the helper circle whose crossing with the line,
                                            // offset toward the pointer, gives the centre. G 0
                                            // offsets the circle toward the pointer by FtCR.V. G 2
                                            // uses FtCR.V − R, so R 2 and V 10 give 8. G 1 uses R
                                            // − FtCR.V, so R 10 and V 2 give 8.
                                            switch (cfgD1.G)
                                            {
                                                case 0:
                                                    // The line is offset by FtCR.V on the pointer's
                                                    // side, and the circle is offset toward the pointer,
                                                    // so the centre is sought on the side where the
                                                    // pointer is.
                                                    Figure cfgD1Lr = GetOfsLi(cfgD2, pMouse, FtCR.V);//rev233 接線より離れたところにPmouseを置いて計算する
                                                    Figure cfgD1Cr = GetOfsCi(cfgD1, pMouse, FtCR.V);//rev233
                                                    cfgD1Cr.A = 0; cfgD1Cr.B = 360;
                                                    PWpanC = GetPoLC(cfgD1Lr, cfgD1Cr, true);
                                                    if (PWpanC.Count > 0)//rev242xA.2
                                                    {
                                                        PWpan = PWpanC[0];
                                                        if (PWpanC.Count > 1)//rev230$6$7
                                                        {
                                                            // Of two crossings, the one nearer the pointer
                                                            // becomes the centre; on a tie the first is kept.
                                                            if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                            {
                                                                PWpan = PWpanC[1];
                                                            }
                                                            else
                                                            {
                                                                PWpan = PWpanC[0];
                                                            }
                                                        }
                                                        //rev210
                                                        Figure z1 = GetCiPR(PWpan, FtCR.V);
                                                        // The preview is the new circle plus, when found,
                                                        // its first crossing with the original circle
                                                        // (GetPoCC) and with the original line (GetPoLC).
                                                        List<Figure> zC1 = GetPoCC(cfgD1, z1);
                                                        List<Figure> zL2 = GetPoLC(cfgD2, z1, false);
                                                        FigPreviewList.Clear();
                                                        FigPreviewList.Add(GetCiPR(PWpan, FtCR.V));
                                                        if (zC1.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zC1[0]);
                                                        }
                                                        if (zL2.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zL2[0]);
                                                        }//rev210e
                                                    }
                                                    break;
                                                case 2:
                                                    Figure cfgD2Lr = GetOfsLi(cfgD2, pMouse, FtCR.V);//rev233
                                                    Figure cfgD2Cr = new Figure();
                                                    CopyFig(cfgD1, cfgD2Cr);
                                                    // The helper is a copy of the hovered circle with R
                                                    // replaced by FtCR.V − R. A and B are then set to 0
                                                    // and 360 before the crossing.
                                                    cfgD2Cr.R = FtCR.V - cfgD1.R;
                                                    cfgD2Cr.A = 0; cfgD2Cr.B = 360;
                                                    PWpanC = GetPoLC(cfgD2Lr, cfgD2Cr, true);
                                                    // Two crossings take the one nearer the pointer, and
                                                    // a single crossing is used as it is. With none, the
                                                    // preview from the previous event remains.
                                                    if (PWpanC.Count > 1)
                                                    {
                                                        PWpan = PWpanC[0];
                                                        //rev230$6$7
                                                        if (PWpanC.Count > 1)
                                                        {
                                                            if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                            {
                                                                PWpan = PWpanC[1];
                                                            }
                                                            else
                                                            {
                                                                PWpan = PWpanC[0];
                                                            }
                                                        }
                                                        Figure z1 = GetCiPR(PWpan, FtCR.V);
                                                        List<Figure> zC1 = GetPoCC(cfgD1, z1);
                                                        List<Figure> zL2 = GetPoLC(cfgD2, z1, false);
                                                        FigPreviewList.Clear();
                                                        FigPreviewList.Add(GetCiPR(PWpan, FtCR.V));
                                                        if (zC1.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zC1[0]);
                                                        }
                                                        if (zL2.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zL2[0]);
                                                        }
                                                    }
                                                    else if (PWpanC.Count > 0)//rev242xA.2
                                                    {
                                                        PWpan = PWpanC[0];
                                                        Figure z1 = GetCiPR(PWpan, FtCR.V);
                                                        List<Figure> zC1 = GetPoCC(cfgD1, z1);
                                                        List<Figure> zL2 = GetPoLC(cfgD2, z1, false);
                                                        FigPreviewList.Clear();
                                                        FigPreviewList.Add(GetCiPR(PWpan, FtCR.V));
                                                        if (zC1.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zC1[0]);
                                                        }
                                                        if (zL2.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zL2[0]);
                                                        }//rev210e
                                                    }
                                                    break;
                                                case 1:
                                                    Figure cfgD3Lr = GetOfsLi(cfgD2, pMouse, FtCR.V);//rev233
                                                    Figure cfgD3Cr = new Figure();
                                                    CopyFig(cfgD1, cfgD3Cr);
                                                    // The helper keeps the hovered circle's fields but
                                                    // takes R − FtCR.V. Example: R 10 and V 2 give 8.
                                                    cfgD3Cr.R = cfgD1.R - FtCR.V;
                                                    cfgD3Cr.A = 0; cfgD3Cr.B = 360;
                                                    PWpanC = GetPoLC(cfgD3Lr, cfgD3Cr, true);
                                                    if (PWpanC.Count > 0)//rev242xA.2
                                                    {
                                                        PWpan = PWpanC[0];
                                                        //rev230$6$7
                                                        if (PWpanC.Count > 1)
                                                        {
                                                            if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                            {
                                                                PWpan = PWpanC[1];
                                                            }
                                                            else
                                                            {
                                                                PWpan = PWpanC[0];
                                                            }
                                                        }
                                                        Figure z1 = GetCiPR(PWpan, FtCR.V);
                                                        List<Figure> zC1 = GetPoCC(cfgD1, z1);
                                                        List<Figure> zL2 = GetPoLC(cfgD2, z1, false);
                                                        FigPreviewList.Clear();
                                                        FigPreviewList.Add(GetCiPR(PWpan, FtCR.V));
                                                        if (zC1.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zC1[0]);
                                                        }
                                                        if (zL2.Count > 0)
                                                        {
                                                            FigPreviewList.Add(zL2[0]);
                                                        }//rev210e
                                                    }
                                                    break;
                                            }
                                        }
                                        else if (cfgD1.T == 3 & cfgD2.T == 3)//rev234
                                        {
                                            // With G 0 on both circles, each helper is its circle
                                            // with FtCR.V added to R. Example: R1 3, R2 5 and V 2
                                            // give helpers of 5 and 7. The preview updates only
                                            // when GetPoCC returns two crossings, and the one
                                            // nearer the pointer is used.
                                            if (cfgD1.G == 0 & cfgD2.G == 0)//Llp2J
                                            {
                                                Figure cfgD1Cr = new Figure();
                                                CopyFig(cfgD1, cfgD1Cr);
                                                cfgD1Cr.R += FtCR.V;
                                                cfgD1Cr.A = 0; cfgD1Cr.B = 360;
                                                Figure cfgD2Cr = new Figure();
                                                CopyFig(cfgD2, cfgD2Cr);
                                                cfgD2Cr.R += FtCR.V;//rev235orginal
                                                cfgD2Cr.A = 0; cfgD2Cr.B = 360;
                                                PWpanC = GetPoCC(cfgD1Cr, cfgD2Cr);
                                                if (PWpanC.Count > 1)
                                                {//rev230$6$7
                                                    if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                    {
                                                        PWpan = PWpanC[1];
                                                    }
                                                    else
                                                    {
                                                        PWpan = PWpanC[0];
                                                    }
                                                    Figure z1 = GetCiPR(PWpan, FtCR.V);
                                                    List<Figure> zC1 = GetPoCC(cfgD1, z1);
                                                    List<Figure> zC2 = GetPoCC(cfgD2, z1);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(GetCiPR(PWpan, FtCR.V));
                                                    if (zC1.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC1[0]);
                                                    }
                                                    if (zC2.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC2[0]);
                                                    }
                                                }
                                            }
                                            else if (cfgD1.G == 0 & cfgD2.G == 2 | cfgD1.G == 2 & cfgD2.G == 0)//Llp2L
                                            {
                                                if (cfgD1.G == 2)
                                                {
                                                    Figure tCm = new Figure();
                                                    CopyFig(cfgD2, tCm);
                                                    CopyFig(cfgD1, cfgD2);
                                                    CopyFig(tCm, cfgD1);
                                                }
                                                Figure cfgD1Cr = new Figure();
                                                CopyFig(cfgD1, cfgD1Cr);
                                                cfgD1Cr.R = FtCR.V + cfgD1.R;
                                                cfgD1Cr.A = 0; cfgD1Cr.B = 360;
                                                Figure cfgD2Cr = new Figure();
                                                CopyFig(cfgD2, cfgD2Cr);
                                                cfgD2Cr.R = FtCR.V - cfgD2.R;
                                                cfgD2Cr.A = 0; cfgD2Cr.B = 360;
                                                PWpanC = GetPoCC(cfgD1Cr, cfgD2Cr);
                                                if (PWpanC.Count > 1)
                                                {
                                                    //rev230$6$7
                                                    if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                    {
                                                        PWpan = PWpanC[1];
                                                    }
                                                    else
                                                    {
                                                        PWpan = PWpanC[0];
                                                    }
                                                    Figure z1 = GetCiPR(PWpan, FtCR.V);
                                                    List<Figure> zC1 = GetPoCC(cfgD1, z1);
                                                    List<Figure> zC2 = GetPoCC(cfgD2, z1);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(GetCiPR(PWpan, FtCR.V));
                                                    if (zC1.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC1[0]);
                                                    }
                                                    if (zC2.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC2[0]);
                                                    }
                                                }
                                            }
                                            // These ifs are not chained with else, but each one
                                            // tests a different pair of G values, and a swap only
                                            // reorders a pair. So at most one of them runs on a
                                            // given move.
                                            if (cfgD1.G == 2 & cfgD2.G == 2)//Llp2LANN
                                            {
                                                // Both circles had their third score win, so both
                                                // helpers take FtCR.V − R. Example: R1 1, R2 2 and V
                                                // 6 give 5 and 4.
                                                Figure cfgD1Cr = new Figure();
                                                CopyFig(cfgD1, cfgD1Cr);
                                                cfgD1Cr.R = FtCR.V - cfgD1.R;
                                                cfgD1Cr.A = 0; cfgD1Cr.B = 360;
                                                Figure cfgD2Cr = new Figure();
                                                CopyFig(cfgD2, cfgD2Cr);
                                                cfgD2Cr.R = FtCR.V - cfgD2.R;
                                                cfgD2Cr.A = 0; cfgD2Cr.B = 360;
                                                PWpanC = GetPoCC(cfgD1Cr, cfgD2Cr);
                                                if (PWpanC.Count > 1)
                                                {
                                                    //rev230$6$7
                                                    if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                    {
                                                        PWpan = PWpanC[1];
                                                    }
                                                    else
                                                    {
                                                        PWpan = PWpanC[0];
                                                    }
                                                    Figure z1 = GetCiPR(PWpan, FtCR.V);
                                                    List<Figure> zC1 = GetPoCC(cfgD1, z1);
                                                    List<Figure> zC2 = GetPoCC(cfgD2, z1);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(GetCiPR(PWpan, FtCR.V));
                                                    if (zC1.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC1[0]);
                                                    }
                                                    if (zC2.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC2[0]);
                                                    }
                                                }
                                            }
                                            if (cfgD1.G == 1 & cfgD2.G == 1)
                                            {//Llp2JANN
                                                // With G 1 on both circles, each helper comes from
                                                // GetOfsCi toward the pointer by FtCR.V. The new
                                                // circle is then built directly at the chosen
                                                // crossing.
                                                Figure cfgDANNr = GetOfsCi(cfgD1, pMouse, FtCR.V);
                                                cfgDANNr.A = 0; cfgDANNr.B = 360;

                                                Figure cfgDANNL = GetOfsCi(cfgD2, pMouse, FtCR.V);
                                                cfgDANNL.A = 0; cfgDANNL.B = 360;

                                                Figure pAN = new Figure();
                                                PWpanC = GetPoCC(cfgDANNr, cfgDANNL);
                                                if (PWpanC.Count > 1)
                                                {
                                                    if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                    {
                                                        pAN = GetCiPR(PWpanC[1], FtCR.V);
                                                    }
                                                    else
                                                    {
                                                        pAN = GetCiPR(PWpanC[0], FtCR.V);
                                                    }
                                                    List<Figure> zC1 = GetPoCC(cfgD1, pAN);
                                                    List<Figure> zC2 = GetPoCC(cfgD2, pAN);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(pAN);
                                                    if (zC1.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC1[0]);
                                                    }
                                                    if (zC2.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC2[0]);
                                                    }
                                                }
                                            }
                                            // G 1 paired with G 0. The swap leaves cfgD1 as the G
                                            // 1 candidate, and both helpers are offsets toward the
                                            // pointer by FtCR.V.
                                            if (cfgD1.G == 1 & cfgD2.G == 0 | cfgD2.G == 1 & cfgD1.G == 0)
                                            {//Llp2JL外接ANN
                                                Figure cfgDANNr;
                                                Figure cfgDANNL;
                                                if (cfgD1.G == 0)
                                                {
                                                    Figure tCm = new Figure();
                                                    CopyFig(cfgD2, tCm);
                                                    CopyFig(cfgD1, cfgD2);
                                                    CopyFig(tCm, cfgD1);
                                                }
                                                cfgDANNr = GetOfsCi(cfgD1, pMouse, FtCR.V);
                                                cfgDANNr.A = 0; cfgDANNr.B = 360;
                                                cfgDANNL = GetOfsCi(cfgD2, pMouse, FtCR.V);
                                                cfgDANNL.A = 0; cfgDANNL.B = 360;
                                                Figure pAN = new Figure();
                                                PWpanC = GetPoCC(cfgDANNr, cfgDANNL);
                                                if (PWpanC.Count > 1)
                                                {
                                                    if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                    {
                                                        pAN = GetCiPR(PWpanC[1], FtCR.V);
                                                    }
                                                    else
                                                    {
                                                        pAN = GetCiPR(PWpanC[0], FtCR.V);
                                                    }
                                                    List<Figure> zC1 = GetPoCC(cfgD1, pAN);
                                                    List<Figure> zC2 = GetPoCC(cfgD2, pAN);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(pAN);
                                                    if (zC1.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC1[0]);
                                                    }
                                                    if (zC2.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC2[0]);
                                                    }
                                                }
                                            }
                                            // G 1 paired with G 2. After the swap, cfgD1 (G 1) is
                                            // offset toward the pointer, while cfgD2 (G 2) gets a
                                            // helper of FtCR.V − R2 around its own position.
                                            if (cfgD1.G == 1 & cfgD2.G == 2 | cfgD2.G == 1 & cfgD1.G == 2)
                                            {//Llp2JL内接ANN
                                                Figure cfgDANNr;
                                                Figure cfgDANNL;
                                                if (cfgD1.G == 2)
                                                {
                                                    Figure tCm = new Figure();
                                                    CopyFig(cfgD2, tCm);
                                                    CopyFig(cfgD1, cfgD2);
                                                    CopyFig(tCm, cfgD1);
                                                }
                                                cfgDANNr = GetOfsCi(cfgD1, pMouse, FtCR.V);
                                                cfgDANNr.A = 0; cfgDANNr.B = 360;
                                                cfgDANNL = GetCiPR(cfgD2, FtCR.V - cfgD2.R);
                                                cfgDANNL.A = 0; cfgDANNL.B = 360;
                                                Figure pAN = new Figure();
                                                PWpanC = GetPoCC(cfgDANNr, cfgDANNL);
                                                if (PWpanC.Count > 1)
                                                {
                                                    if (GetDistPP(PWpanC[0], pMouse) > GetDistPP(PWpanC[1], pMouse))
                                                    {
                                                        pAN = GetCiPR(PWpanC[1], FtCR.V);
                                                    }
                                                    else
                                                    {
                                                        pAN = GetCiPR(PWpanC[0], FtCR.V);
                                                    }
                                                    List<Figure> zC1 = GetPoCC(cfgD1, pAN);
                                                    List<Figure> zC2 = GetPoCC(cfgD2, pAN);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(pAN);
                                                    if (zC1.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC1[0]);
                                                    }
                                                    if (zC2.Count > 0)
                                                    {
                                                        FigPreviewList.Add(zC2[0]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (nearCount == 1)//R is positive
                                    {
                                        // One near line. The pointer's foot on the line, aPicn, is
                                        // shown as the contact. The foot-to-pointer line gets R =
                                        // FtCR.V, and its end becomes the centre passed to
                                        // GetCiPR.
                                        if (cfgD1.T == 2)
                                        {
                                            Figure aPicn = GetPoOnLi(pMouse, cfgD1);
                                            Figure PoLF = GetLiPP(aPicn, pMouse);
                                            //rev191.0
                                            PoLF.R = FtCR.V;
                                            Figure PoRp = GetPoLEn(PoLF);
                                            FigPreviewList.Clear();
                                            FigPreviewList.Add(GetCiPR(PoRp, FtCR.V));
                                            FigPreviewList.Add(aPicn);
                                        }
                                        else if (cfgD1.T == 3)
                                        {
                                            // One near circle, with the construction chosen by
                                            // which score matched (G 0, 2 or 1). Each case
                                            // finishes by showing GetCiPR with FtCR.V at the
                                            // derived centre, plus one contact point.
                                            switch (cfgD1.G)
                                            {
                                                case 0:
                                                    // G 0: the pointer is projected onto the circle. The
                                                    // line from that projection to the pointer gets R =
                                                    // FtCR.V, and its end is the centre.
                                                    Figure aPicany = GetPoOnCi(pMouse, cfgD1);
                                                    Figure POnC1 = GetLiPP(aPicany, pMouse);
                                                    POnC1.R = FtCR.V;
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(GetCiPR(GetPoLEn(POnC1), FtCR.V));
                                                    FigPreviewList.Add(aPicany);
                                                    break;
                                                case 2:
                                                    // G 2: the line runs from the pointer to the hovered
                                                    // circle, and its R is extended by the circle's R.
                                                    // Its end is then used as the start of a second line
                                                    // back to the pointer, whose R is set to FtCR.V. The
                                                    // end of that second line is the centre, and its
                                                    // start is shown as the contact.
                                                    Figure POnC3 = GetLiPP(pMouse, cfgD1);
                                                    POnC3.R += cfgD1.R;
                                                    Figure POnOC2 = GetLiPP(GetPoLEn(POnC3), pMouse);
                                                    POnOC2.R = FtCR.V;
                                                    Figure COnLI = GetCiPR(GetPoLEn(POnOC2), FtCR.V);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(COnLI);
                                                    FigPreviewList.Add(GetPoLSt(POnOC2));
                                                    break;
                                                case 1:
                                                    // G 1: the line runs from the hovered circle to the
                                                    // pointer with R set to the circle's R, giving
                                                    // POnO4. A line from POnO4 back to the circle, with
                                                    // R set to FtCR.V, has the centre at its end.
                                                    Figure POnC4 = GetLiPP(cfgD1, pMouse);
                                                    POnC4.R = cfgD1.R;
                                                    Figure POnO4 = GetPoLEn(POnC4);
                                                    Figure POn4 = GetLiPP(POnO4, cfgD1);
                                                    POn4.R = FtCR.V;
                                                    Figure CCin4 = GetPoLEn(POn4);
                                                    FigPreviewList.Clear();
                                                    FigPreviewList.Add(GetCiPR(CCin4, FtCR.V));
                                                    FigPreviewList.Add(GetPoLSt(POnO4));
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no near candidate, the preview is a plain GetCiPR
                                        // circle with FtCR.V. Without Shift it is centred at
                                        // pMouse; with Shift it is shifted down by FtCR.V.
                                        if (!ShiftMem)
                                        {
                                            FigPreviewList.Clear();
                                            FigPreviewList.Add(GetCiPR(pMouse, FtCR.V));
                                        }
                                        else
                                        {//修正5.2-HU19E05
                                            FigPreviewList.Clear();
                                            // ff is the same object as pMouse, because Figure is a
                                            // reference type. Subtracting FtCR.V from ff.Y
                                            // therefore moves pMouse for the rest of this event,
                                            // unless the final snap step replaces pMouse.
                                            Figure ff = pMouse;
                                            ff.Y -= FtCR.V;
                                            FigPreviewList.Add(GetCiPR(ff, FtCR.V));
                                        }
                                    }
                                    //rev191.011
                                }
                                else
                                {
                                    // Reached when no figure produced any candidate at all. The
                                    // preview is the same free circle as with nearCount 0.
                                    if (!ShiftMem)
                                    {
                                        FigPreviewList.Clear();
                                        FigPreviewList.Add(GetCiPR(pMouse, FtCR.V));
                                    }
                                    else
                                    {//修正5.2-HU19E05
                                        FigPreviewList.Clear();
                                        Figure ff = pMouse;
                                        ff.Y -= FtCR.V;
                                        FigPreviewList.Add(GetCiPR(ff, FtCR.V));
                                    }
                                }
                            }
                            else
                            {
                                // Shift held: the same downward shift of pMouse by FtCR.V, with no
                                // search for nearby figures at all.
                                FigPreviewList.Clear();
                                Figure ff = pMouse;
                                ff.Y -= FtCR.V;
                                FigPreviewList.Add(GetCiPR(ff, FtCR.V));
                            }
                        }
                    }
                    else if (DrawStatus == PLC100)//if R is entered
                    {
                        // Once the centre D_1P is placed, a typed value fixes the circle. Without
                        // one, GetCiPP builds the circle from D_1P and the pointer, and NCString
                        // writes its R into tCR.
                        if (FtCR.S == true)
                        {
                            Figure cfg = GetCiPR(D_1P, FtCR.V);
                            FigPreviewList.Clear();
                            FigPreviewList.Add(cfg);
                        }
                        else
                        {
                            Figure cfg = GetCiPP(D_1P, pMouse);
                            FigPreviewList.Clear();
                            FigPreviewList.Add(cfg);
                            tCR.Text = NCString(cfg.R);
                            tCR.SelectAll();
                        }
                    }
                }
                else if (Drawmode == dCircle3P)//Circle by 2P&R
                {
                    if (DrawStatus == PLC200)
                    {
                        if (FtCR.S == false)
                        {
                            Figure pNA = new Figure();
                            // GetCi3P builds a circle from the two placed points and the pointer.
                            // It is previewed only when its R is above 0; otherwise FigPreviewList
                            // keeps the previous preview.
                            pNA = GetCi3P(D_1P, D_2P, pMouse, true);
                            if (pNA.R > 0)
                            {
                                FigPreviewList.Clear();
                                FigPreviewList.Add(pNA);
                            }
                        }
                        else
                        {
                            // With a typed value, GetCiPPR returns the candidate circles. Only a
                            // result of exactly two is used, and the circle whose |GetDistPC| to
                            // the pointer is smaller is previewed. im is 1-based, and on a tie the
                            // strict comparison keeps the earlier circle. Example: distances 0.4
                            // and 0.2 give im 2.
                            List<Figure> lfg = GetCiPPR(D_1P, D_2P, pMouse, FtCR.V);
                            if (lfg.Count == 2)
                            {
                                FigPreviewList.Clear();
                                double dmin = double.MaxValue; int i = 0, im = 0;
                                foreach (Figure f in lfg)
                                {
                                    i++;
                                    if (Math.Abs(GetDistPC(pMouse, f, true)) < dmin)
                                    {
                                        dmin = Math.Abs(GetDistPC(pMouse, f, true));
                                        im = i;
                                    }
                                }
                                if (im > 0)
                                { FigPreviewList.Add(lfg[im - 1]); }
                            }//
                        }
                    }
                    else if (DrawStatus == PLC100 & FtCR.S == true)//if R is entered
                    {
                        // pt runs from D_1P toward the pointer with R = FtCR.V. cfgpR is the
                        // GetCiPP circle built from pt's end and D_1P, and it is previewed
                        // immediately as the fallback.
                        Figure pt = GetLiPP(D_1P, pMouse);
                        pt.R = FtCR.V;
                        Figure cfgpR = GetCiPP(GetPoLEn(pt), D_1P);//rev230xx
                        FigPreviewList.Clear();
                        FigPreviewList.Add(cfgpR);

                        // The scoring matches circle mode, but distances are measured from cfgpR
                        // instead of from the pointer. Here lines are not skipped when the pointer
                        // lies on them.
                        int ic = 0;
                        List<Figure> NearListC_D = new List<Figure>();
                        double[] cpd = new double[3];
                        Figure aPi = new Figure();
                        foreach (Figure fg in FigureList)
                        {
                            ic++;
                            if (fg.T == tLine)
                            {
                                aPi = GetOfsLi(fg, cfgpR, FtCR.V);
                                Figure fgc = new Figure();
                                CopyFig(fg, fgc);
                                double T = GetDistPL(cfgpR, aPi, true).Y;
                                if (T != maxValue)
                                {
                                    fgc.Z = T;
                                    fgc.D = ic - 1;
                                    NearListC_D.Add(fgc);
                                }
                            }
                            else if (fg.T == tCircle)
                            {
                                cpd[0] = Math.Abs((fg.R + FtCR.V) - GetDistPP(fg, cfgpR));//R + P1.R
                                Figure cpdfg = new Figure();
                                CopyFig(fg, cpdfg);
                                cpdfg.Z = cpd[0]; cpdfg.G = 0; cpdfg.D = ic - 1;
                                if (IsAngInCi(GetAngPP(fg, cfgpR), fg))
                                {
                                    NearListC_D.Add(cpdfg);
                                }
                                cpd[1] = Math.Abs((fg.R - FtCR.V) - GetDistPP(fg, cfgpR));//R - P1.R
                                Figure cpdfgA = new Figure();
                                CopyFig(fg, cpdfgA);
                                cpdfgA.Z = cpd[1]; cpdfgA.G = 1; cpdfgA.D = ic - 1;
                                if (IsAngInCi(GetAngPP(fg, cfgpR), fg))
                                {
                                    NearListC_D.Add(cpdfgA);
                                }
                                cpd[2] = Math.Abs((-fg.R + FtCR.V) - GetDistPP(fg, cfgpR));//-R + P1.R
                                Figure cpdfgB = new Figure();
                                CopyFig(fg, cpdfgB);
                                cpdfgB.Z = cpd[2]; cpdfgB.G = 2; cpdfgB.D = ic - 1;
                                if (IsAngInCi(GetAngPP(cfgpR, fg), fg))
                                {
                                    NearListC_D.Add(cpdfgB);
                                }
                            }
                        }
                        NearListC_D.Sort(
                              delegate (Figure a, Figure b)//$0175
                              {
                                  return ((int)(a.Z * 1000) - (int)(b.Z * 1000));
                              });
                        //rev230cnm
                        List<Figure> oB1 = new List<Figure>();
                        List<Figure> oB3 = new List<Figure>();
                        // Only the best candidate is used, and only below minD. Otherwise the
                        // fallback cfgpR preview is restored.
                        if (NearListC_D.Count > 0)
                        {
                            Figure nco = NearListC_D[0];
                            if (nco.Z < minD)
                            {
                                Figure cLN;
                                if (nco.T == tLine)
                                {
                                    // For a line, the offset toward the pointer is crossed with a
                                    // GetCiPR circle of cfgpR.R around D_1P. Any crossing
                                    // therefore lies cfgpR.R from D_1P, and a new circle there
                                    // passes through D_1P as cfgpR does.
                                    cLN = GetOfsLi(nco, pMouse, FtCR.V);
                                    oB1 = GetPoLC(cLN, GetCiPR(D_1P, cfgpR.R), true);//rev235origanl
                                    if (oB1.Count > 0)//rev229$5
                                    {
                                        if (oB1.Count > 1)
                                        {
                                            if (GetDistPP(oB1[0], pMouse) > GetDistPP(oB1[1], pMouse))
                                            {
                                                // CopyFig overwrites the first crossing with the
                                                // nearer second one, so the code after it reads only
                                                // index 0.
                                                CopyFig(oB1[1], oB1[0]);
                                            }
                                        }//rev230xx
                                        Figure cLNR = GetCiPR(oB1[0], FtCR.V);
                                        oB3 = GetPoLC(nco, cLNR, true);
                                        FigPreviewList.Clear();
                                        FigPreviewList.Add(cLNR);
                                        if (oB3.Count > 0)
                                        {
                                            FigPreviewList.Add(oB3[0]);
                                            // tarc is a field assigned from GetCiPPR using the
                                            // contact, D_1P and the pointer. It is updated only
                                            // when a contact exists, so otherwise it keeps its
                                            // previous value.
                                            tarc = GetCiPPR(oB3[0], D_1P, pMouse, cfgpR.R);
                                        }
                                    }
                                }
                                else if (nco.T == tCircle)
                                {
                                    // For a near circle, the centre is a crossing between a
                                    // GetCiPR circle of FtCR.V around D_1P and a helper: G 0 and G
                                    // 1 offset the hovered circle by FtCR.V on D_1P's side, and G
                                    // 2 uses FtCR.V − R. Two crossings pick the one nearer the
                                    // pointer.
                                    switch (nco.G)
                                    {
                                        case 0:
                                            cLN = GetCiPR(D_1P, FtCR.V);
                                            Figure cCl0 = GetOfsCi(nco, D_1P, FtCR.V);
                                            oB1 = GetPoCC(cLN, cCl0);
                                            if (oB1.Count > 0)
                                            {
                                                if (oB1.Count > 1)
                                                {
                                                    if (GetDistPP(oB1[0], pMouse) > GetDistPP(oB1[1], pMouse))
                                                    {
                                                        CopyFig(oB1[1], oB1[0]);
                                                    }
                                                }
                                                Figure oB4 = GetCiPR(oB1[0], FtCR.V);
                                                List<Figure> oB5 = GetPoCC(oB4, nco);
                                                FigPreviewList.Clear();
                                                FigPreviewList.Add(oB4);
                                                if (oB5.Count > 0)
                                                {
                                                    FigPreviewList.Add(oB5[0]);
                                                }
                                            }
                                            break;
                                        case 2:
                                            cLN = GetCiPR(D_1P, FtCR.V);
                                            Figure cCl2 = GetCiPR(nco, FtCR.V - nco.R);
                                            oB1 = GetPoCC(cLN, cCl2);
                                            if (oB1.Count > 0)//rev229$5
                                            {
                                                if (oB1.Count > 1)
                                                {
                                                    if (GetDistPP(oB1[0], pMouse) > GetDistPP(oB1[1], pMouse))
                                                    {
                                                        CopyFig(oB1[1], oB1[0]);
                                                    }
                                                }
                                                Figure oB4 = GetCiPR(oB1[0], FtCR.V);
                                                List<Figure> oB5 = GetPoCC(oB4, nco);
                                                FigPreviewList.Clear();
                                                FigPreviewList.Add(oB4);
                                                if (oB5.Count > 0)
                                                {
                                                    FigPreviewList.Add(oB5[0]);
                                                }
                                            }
                                            break;
                                        case 1:
                                            cLN = GetCiPR(D_1P, FtCR.V);
                                            Figure cCl1 = GetOfsCi(nco, D_1P, FtCR.V);
                                            oB1 = GetPoCC(cLN, cCl1);
                                            if (oB1.Count > 0)//rev229$5
                                            {
                                                if (oB1.Count > 1)
                                                {
                                                    if (GetDistPP(oB1[0], pMouse) > GetDistPP(oB1[1], pMouse))
                                                    {
                                                        CopyFig(oB1[1], oB1[0]);
                                                    }
                                                }
                                                Figure oB4 = GetCiPR(oB1[0], FtCR.V);
                                                List<Figure> oB5 = GetPoCC(oB4, nco);
                                                FigPreviewList.Clear();
                                                FigPreviewList.Add(oB4);
                                                if (oB5.Count > 0)
                                                {
                                                    FigPreviewList.Add(oB5[0]);
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                FigPreviewList.Clear();
                                FigPreviewList.Add(cfgpR);
                            }
                        }
                    }
                }
                else
                {
                    // Drawmode 5 is tested as a literal. A text preview is built at the pointer
                    // only while nothing is in progress and FtChar.S is set.
                    if (Drawmode == 5)//Character
                    {
                        if (DrawStatus == 0 & FtChar.S == true)
                        {
                            tChar.TextAlign = HorizontalAlignment.Left;//rev180
                            try
                            {
                                string input = tChar.Text;
                                double p1tmp = 0;
                                // sc scales every glyph coordinate. Example: FtCH.V 5 gives 0.5.
                                double sc = FtCH.V / 10;
                                FigPreviewList.Clear();
                                double tx = pMouse.X; double ty = pMouse.Y;

                                Figure prevC = new Figure();
                                double chH = 0;
                                double chW;

                                // DC caches the glyph figures for the current text, and DCmem the
                                // text they were built from. Font1 is scanned again only when the
                                // text changes, so most moves just reposition the cached strokes.
                                if (input != DCmem)
                                {
                                    DC.Clear();
                                    for (int i = 0; i < input.Length; i++)
                                    {
                                        // char.Parse on a one-character substring returns that
                                        // char, which widens to its UTF-16 code. Example: 'A'
                                        // gives 65, and every Font1 entry whose D equals 65 is
                                        // copied into DC in font order.
                                        int ichar = char.Parse(input.Substring(i, 1));
                                        foreach (Figure f in Font1)//rev180
                                        {
                                            Figure cw = Fcopy(f);
                                            if (cw.D == ichar) { DC.Add(cw); }
                                        }
                                    }
                                    DCmem = input;
                                }

                                chW = 0;
                                FigPreviewList.Clear();
                                // Entries of DC steer the layout rather than being drawn. The
                                // tests on R are exact double comparisons, so the font data must
                                // hold exactly 0.3 or 0.5 for these markers to be recognised.
                                foreach (Figure f in DC)
                                {
                                    Figure DCC = Fcopy(f);
                                    if (DCC.R == 0.3 & DCC.T == tCircle)    //space
                                    {
                                        // Each space marker moves the pen by its Z, and chW sits
                                        // half a Z back from the new pen position. Example with Z
                                        // 6: the first space gives p1tmp 6 and chW 3, the second
                                        // gives 12 and 9. chH takes the marker's X.
                                        p1tmp += DCC.Z;
                                        chW = p1tmp - DCC.Z / 2;//rev185 cursor position 
                                        chH = DCC.X;
                                    }
                                    else if (DCC.R == 0.5 & DCC.T == tCircle)   //init
                                    {
                                        // prevC is the reference point for the stroke ordering
                                        // below. Each init marker resets it to its own position.
                                        prevC = Fcopy(DCC);
                                    }
                                    else
                                    {
                                        if (DCC.T == tLine)//rev219
                                        {
                                            // Z records the stroke direction. If the start is
                                            // farther from prevC than the end, Z is 1 and prevC
                                            // moves to the start; otherwise Z is 0 and prevC moves
                                            // to the end. Each stroke is thus chained from the one
                                            // before it.
                                            if (GetDistPP(prevC, GetPoLSt(DCC)) > GetDistPP(prevC, GetPoLEn(DCC)))
                                            {
                                                DCC.Z = 1;//TogglePointがPlEndの時1
                                                prevC = GetPoLSt(DCC);
                                            }
                                            else
                                            {
                                                DCC.Z = 0;
                                                prevC = GetPoLEn(DCC);
                                            }
                                        }
                                        else if (DCC.T == tCircle)
                                        {
                                            if (GetDistPP(prevC, GetPoCSt(DCC)) > GetDistPP(prevC, GetPoCEn(DCC)))
                                            {
                                                DCC.Z = 1;//TogglePointがPlEndの時1
                                                prevC = GetPoCSt(DCC);
                                            }
                                            else
                                            {
                                                DCC.Z = 0;
                                                prevC = GetPoCEn(DCC);
                                            }
                                        }

                                        // Glyph coordinates are scaled and placed at the pointer.
                                        // Example: sc 0.5, tx 100, chW 3, chH 2 and glyph X 4 give
                                        // 2 + 1.5 + 100 + 1 = 104.5. Y is only scaled and shifted
                                        // by ty.
                                        DCC.X = DCC.X * sc + chW * sc + tx + chH * sc;//rev230$5$24
                                        DCC.Y = DCC.Y * sc + ty;
                                        DCC.R = DCC.R * sc;
                                        // Each preview stroke is tagged with G 9999, D 0 and Layer
                                        // 1, whatever its values were in the font.
                                        DCC.G = 9999;
                                        DCC.D = 0;
                                        DCC.Layer = 1;
                                        FigPreviewList.Add(DCC);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }//190s--**
                    }
                    else if (Drawmode == dRectangle)//rectangle
                    {
                        // With both sizes typed, the preview is a rectangle from pMouse to a
                        // corner FtRW.V and FtRH.V away, built by GetRectangleList even before a
                        // first click.
                        if (FtRH.S == true && FtRW.S == true)
                        {
                            Figure PoMr = new Figure { T = 1, X = pMouse.X + FtRW.V, Y = pMouse.Y + FtRH.V };
                            List<Figure> LrLine = GetRectangleList(pMouse, PoMr, false);
                            FigPreviewList.Clear();
                            foreach (Figure l in LrLine)
                            {
                                FigPreviewList.Add(l);
                            }
                        }
                        else if (DrawStatus == PLC100)
                        {
                            // After the first corner, the rectangle runs from D_1P to the pointer.
                            // The boxes show absolute sizes: D_1P (0,0) with the pointer at (3,−4)
                            // gives tRH "4.000" and tRW "3.000".
                            List<Figure> LrLine = GetRectangleList(D_1P, pMouse, false);
                            FigPreviewList.Clear();
                            foreach (Figure l in LrLine)
                            {
                                FigPreviewList.Add(l);
                            }
                            pictureBox1.Focus();//rev191.014e
                            tRH.Text = Math.Abs(D_1P.Y - pMouse.Y).ToString("0.000");
                            tRW.Text = Math.Abs(D_1P.X - pMouse.X).ToString("0.000");
                        }
                    }
                    else if (Drawmode == dChamfer)//Chamfering 45
                    {
                        // In Chamfer mode with a line already picked, the hovered figure decides
                        // the preview. Both figures are put in noShowFigureList so that only the
                        // preview shows where they were.
                        if (DrawStatus == Line1status)
                        {
                            if (NearFig > 0)
                            {
                                Figure FigSel = FigSelectList[0];
                                Figure FigOnMouse = figureOnMouse;
                                // The line case compares the picked and hovered figures with
                                // IsSameFigure, while the circle case below compares references. A
                                // T value of 2 is tested as a literal here.
                                if (IsSameFigure(FigSel, FigOnMouse) == false && FigOnMouse.T == 2)//rev233
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];//rev191.047 operator->
                                    Figure Li1p = PointSelectList[0];
                                    Figure Li2 = figureOnMouse;
                                    noShowFigureList.Add(Li1);
                                    noShowFigureList.Add(Li2);
                                    // The two lines are intersected, and GetLiMod rebuilds each
                                    // one to end at the crossing, keeping the side marked by the
                                    // pick point or by the pointer.
                                    List<Figure> lLC = GetPoLL(Li1, Li2, false);
                                    if (lLC.Count > 0)
                                    {
                                        Figure pC = lLC[0];
                                        Figure pout = GetLiMod(Li1, Li1p, pC);
                                        Figure pout2 = GetLiMod(Li2, pMouse, pC);
                                        // The chamfer size FtCC.V is taken off both rebuilt lines.
                                        // The preview appears only when both R values are still
                                        // above minValue; otherwise it stays cleared.
                                        pout.R -= FtCC.V; pout2.R -= FtCC.V;
                                        if (pout.R > minValue && pout2.R > minValue)//rev170
                                        {
                                            FigPreviewList.Add(pout);
                                            FigPreviewList.Add(pout2);
                                            // The closing segment joins the ends of the two
                                            // shortened lines, and it is added only when its own R
                                            // exceeds minValue.
                                            Figure pA = GetLiPP(GetPoLEn(pout), GetPoLEn(pout2));
                                            if (pA.R > minValue)
                                            {
                                                FigPreviewList.Add(pA);
                                            }
                                            noShowSelectFigs = true; //rev230forcont
                                        }
                                    }
                                }
                                else if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tCircle
                                    && figureOnMouse.B < 359.99999999)
                                {
                                    // Line with circle: only a circle whose B is below
                                    // 359.99999999 qualifies. GetChamferLC receives the picked
                                    // line with its pick point first, then the hovered circle with
                                    // the pointer.
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];
                                    Figure Li1p = PointSelectList[0];
                                    Figure Ci = figureOnMouse;
                                    Figure CiP = pMouse;
                                    noShowFigureList.Add(Li1);
                                    noShowFigureList.Add(Ci);
                                    noShowSelectFigs = true;//rev229$5
                                    foreach (Figure Fc in GetChamferLC(Li1, Li1p, Ci, CiP, FtCC.V))
                                    { FigPreviewList.Add(Fc); }
                                }

                            }
                            else
                            {
                                noShowFigureList.Clear();
                                FigPreviewList.Clear();
                                noShowSelectFigs = false;//rev194.006
                            }
                        }
                        else if (DrawStatus == Ci1status)//rev172n13
                        {
                            // With a circle picked first, the line case passes the hovered line as
                            // the first pair to GetChamferLC. The picked circle must also have B
                            // below 359.99999999.
                            if (NearFig > 0)
                            {
                                if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tLine && FigSelectList[0].B < 359.99999999)
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];//rev21858  Ci->Li
                                    Figure Li1p = PointSelectList[0];
                                    Figure Ci = figureOnMouse;
                                    Figure CiP = pMouse;
                                    noShowFigureList.Add(Ci);
                                    noShowFigureList.Add(Li1);
                                    noShowSelectFigs = true;
                                    foreach (Figure Fc in GetChamferLC(Ci, CiP, Li1, Li1p, FtCC.V))
                                    { FigPreviewList.Add(Fc); }
                                }
                                // This is a separate if, not an else, but it tests T as tCircle
                                // while the previous one tests tLine, so at most one of them
                                // builds the preview. GetChamferCC takes the picked pair first.
                                if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tCircle && FigSelectList[0].B < 359.99999999
                                    && figureOnMouse.B < 359.99999999)//rev234
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    noShowFigureList.Add(FigSelectList[0]);
                                    noShowFigureList.Add(figureOnMouse);
                                    noShowSelectFigs = true;
                                    foreach (Figure Fc in GetChamferCC(FigSelectList[0], PointSelectList[0], figureOnMouse, pMouse, FtCC.V))
                                    { FigPreviewList.Add(Fc); }
                                }
                            }
                            else
                            {
                                noShowFigureList.Clear();
                                FigPreviewList.Clear();
                                noShowSelectFigs = false;//rev194.006
                            }
                        }
                    }
                    else if (Drawmode == dFillet)//Fillet
                    {
                        // Fillet previews follow the same pattern as Chamfer, with FtRF.V as the
                        // value passed to the fillet helpers.
                        if (DrawStatus == Line1status)
                        {
                            if (NearFig > 0)
                            {
                                if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tLine)
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];
                                    Figure Li1p = PointSelectList[0];
                                    Figure Li2 = figureOnMouse;
                                    noShowFigureList.Add(Li1);
                                    noShowFigureList.Add(Li2); //rev229$5
                                    noShowSelectFigs = true;
                                    // For two lines the selection is hidden even when GetFilletLL
                                    // returns nothing. In the circle cases below, it is hidden
                                    // only when a result exists.
                                    foreach (Figure Fc in GetFilletLL(Li1, Li1p, Li2, pMouse, FtRF.V))
                                    { FigPreviewList.Add(Fc); }
                                }
                                else if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tCircle
                                    && figureOnMouse.B < 359.99999999)
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];
                                    Figure Li1p = PointSelectList[0];
                                    Figure Ci = figureOnMouse;
                                    Figure CiP = pMouse;
                                    noShowFigureList.Add(Li1);
                                    noShowFigureList.Add(Ci);
                                    // noShowFigureList is filled before the result is known. When
                                    // GetFilletLC returns nothing, the two figures stay hidden
                                    // while noShowSelectFigs is left unchanged.
                                    List<Figure> lLC = GetFilletLC(Li1, Li1p, Ci, CiP, FtRF.V);
                                    if (lLC.Count > 0)
                                    {
                                        foreach (Figure Fc in lLC)
                                        { FigPreviewList.Add(Fc); }
                                        noShowSelectFigs = true;//rev194.006
                                    }
                                }
                            }
                            else
                            {
                                FigPreviewList.Clear();
                                noShowFigureList.Clear();
                            }
                        }
                        else if (DrawStatus == Ci1status)
                        {
                            if (NearFig > 0)
                            {
                                if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tLine && FigSelectList[0].B < 359.99999999)
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];
                                    Figure Li1p = PointSelectList[0];
                                    Figure Ci = figureOnMouse;
                                    Figure CiP = pMouse;
                                    noShowFigureList.Add(Ci);
                                    noShowFigureList.Add(Li1);
                                    List<Figure> lLC = GetFilletLC(Ci, CiP, Li1, Li1p, FtRF.V);
                                    if (lLC.Count > 0)
                                    {
                                        foreach (Figure Fc in lLC)
                                        { FigPreviewList.Add(Fc); }
                                        noShowSelectFigs = true;
                                    }
                                }
                                else if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tCircle
                                    && FigSelectList[0].B < 359.99999999 && figureOnMouse.B < 359.99999999)//rev234
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure cA = FigSelectList[0];
                                    Figure cAp = PointSelectList[0];
                                    Figure cB = figureOnMouse;
                                    Figure cBp = pMouse;
                                    noShowFigureList.Add(cB);
                                    noShowFigureList.Add(cA);
                                    // The hovered circle and the pointer are passed as the first
                                    // pair, before the picked circle and its pick point.
                                    List<Figure> lf = GetFilletCC(cB, cBp, cA, cAp, FtRF.V);
                                    if (lf.Count > 0)
                                    {
                                        foreach (Figure fg in lf)
                                        { FigPreviewList.Add(fg); }
                                        noShowSelectFigs = true; //rev229$5
                                    }
                                }
                            }
                            else
                            {
                                FigPreviewList.Clear();
                                noShowFigureList.Clear();
                            }
                        }
                    }
                    else if (Drawmode == dEdge)//CHAMFering Edge
                    {
                        // Edge mode reuses the chamfer construction for two lines, but without
                        // shortening, so the preview is just the two lines rebuilt to meet at
                        // their crossing.
                        if (DrawStatus == Line1status)
                        {
                            if (NearFig > 0)
                            {
                                if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == 2)
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];//rev191.047 operator->
                                    Figure Li1p = PointSelectList[0];
                                    Figure Li2 = figureOnMouse;
                                    noShowFigureList.Add(Li1);
                                    noShowFigureList.Add(Li2);//rev228
                                    List<Figure> lLC = GetPoLL(Li1, Li2, false);
                                    if (lLC.Count > 0)
                                    {
                                        Figure pC = lLC[0];
                                        Figure pout = GetLiMod(Li1, Li1p, pC);
                                        Figure pout2 = GetLiMod(Li2, pMouse, pC);
                                        if (Drawmode == dEdge)
                                        {
                                            FigPreviewList.Add(pout);
                                            FigPreviewList.Add(pout2);
                                        }
                                        noShowSelectFigs = true;
                                    }
                                }
                                else if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tCircle
                                    && figureOnMouse.B < 359.99999999)
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];
                                    Figure Li1p = PointSelectList[0];
                                    Figure Ci = figureOnMouse;
                                    // GetEdgeLC takes no size value. Its result is previewed as it
                                    // is, after the two figures are hidden.
                                    List<Figure> lLC = GetEdgeLC(Li1, Li1p, Ci, pMouse);
                                    noShowFigureList.Add(Li1);
                                    noShowFigureList.Add(Ci);
                                    noShowSelectFigs = true;//rev224000
                                    foreach (Figure Fc in lLC)
                                    { FigPreviewList.Add(Fc); }
                                }
                            }
                            else
                            {
                                FigPreviewList.Clear();
                                noShowFigureList.Clear();
                            }
                        }
                        else if (DrawStatus == Ci1status)
                        {
                            if (NearFig > 0)
                            {
                                if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == 2 && FigSelectList[0].B < 359.99999999)
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    Figure Li1 = FigSelectList[0];
                                    Figure Li1p = PointSelectList[0];
                                    Figure Ci = figureOnMouse;
                                    Figure CiP = pMouse;
                                    noShowFigureList.Add(Ci);
                                    noShowFigureList.Add(Li1);
                                    // The circle and the line are added to noShowFigureList a
                                    // second time after GetEdgeLC. That has no effect on which
                                    // figures are hidden.
                                    List<Figure> lLC = GetEdgeLC(Ci, CiP, Li1, Li1p);
                                    noShowFigureList.Add(Ci);
                                    noShowFigureList.Add(Li1);//rev228
                                    noShowSelectFigs = true;//rev224000
                                    foreach (Figure Fc in lLC)
                                    { FigPreviewList.Add(Fc); }
                                }

                                if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == tCircle
                                    && FigSelectList[0].B < 359.99999999 && figureOnMouse.B < 359.99999999)//rev273
                                {
                                    FigPreviewList.Clear();
                                    noShowFigureList.Clear();
                                    noShowFigureList.Add(FigSelectList[0]);
                                    noShowFigureList.Add(figureOnMouse);
                                    noShowSelectFigs = true;
                                    foreach (Figure Fc in GetEdgeCC(FigSelectList[0], PointSelectList[0], figureOnMouse, pMouse))
                                    { FigPreviewList.Add(Fc); }
                                }
                            }
                            else
                            {
                                FigPreviewList.Clear();
                                noShowFigureList.Clear();
                            }
                        }
                    }
                    else if (Drawmode == dTrim)//Divide
                    {
                        // In trim mode with a figure near, FigCandList holds only the part
                        // returned by GetPartFigOnMouse. A part whose T is 0 leaves the list
                        // empty.
                        if (DrawStatus == 0 && NearFig > 0)
                        {
                            FigCandList.Clear();
                            Figure pd = GetPartFigOnMouse();
                            if (pd.T != 0)
                            {//rev191.037
                                FigCandList.Add(pd);
                            }
                        }
                    }
                    else if (Drawmode == dOffset)//Offset
                    {
                        // Offset previews go into FigCandList, not FigPreviewList. They appear
                        // only with a typed distance, and GetOfsLi or GetOfsCi offsets toward the
                        // pointer's side.
                        if (DrawStatus == Line1status)
                        {
                            if (FtOff.S == true)
                            {
                                Figure f = GetOfsLi(FigSelectList[0], pMouse, FtOff.V);
                                FigCandList.Clear();
                                FigCandList.Add(f);
                            }
                        }
                        else if (DrawStatus == Ci1status)
                        {
                            if (FtOff.S == true)
                            {
                                Figure f = GetOfsCi(FigSelectList[0], pMouse, FtOff.V);
                                FigCandList.Clear();
                                FigCandList.Add(f);
                            }
                        }
                    }
                    else if (Drawmode == dMove || Drawmode == dFCopy)//Move & copy
                    {
                        // The displacement runs from D_1P to the snapped point when one exists,
                        // otherwise to the pointer. Example: D_1P (10,10) and a pointer at (13,6)
                        // give dx 3 and dy −4.
                        if (DrawStatus == PLC100)
                        {
                            double dx;
                            double dy;
                            if (NearPoint > 0)
                            {
                                dx = pOnMouse.X - D_1P.X;
                                dy = pOnMouse.Y - D_1P.Y;
                            }
                            else
                            {
                                dx = pMouse.X - D_1P.X;
                                dy = pMouse.Y - D_1P.Y;
                            }
                            FigPreviewList.Clear();
                            // Each selected figure is previewed as a new Figure filled by CopyFig,
                            // with only its X and Y shifted. The selection itself is not moved.
                            foreach (Figure f in FigSelectList)
                            {
                                Figure f2 = new Figure();
                                CopyFig(f, f2);
                                f2.X += dx;
                                f2.Y += dy;
                                FigPreviewList.Add(f2);
                            }
                        }
                    }
                    else if (Drawmode == dOrigin)
                    { }//rev190
                    else if (Drawmode == dMillor)
                    {
                        // A mirror preview needs a selection and a hovered line. GetPrevMillorToLi
                        // receives that line, and any other state clears the preview.
                        if (NearFig > 0 && FigSelectList.Count > 0 && figureOnMouse.T == tLine)
                        {
                            GetPrevMillorToLi(figureOnMouse, false);
                        }
                        else
                        {
                            FigPreviewList.Clear();
                        }
                    }
                    else if (Drawmode == dGroup)
                    { }
                    else if (Drawmode == dRotate)//Rotate
                    {
                        if (FigSelectList.Count > 0)
                        {
                            // Rotation, radial copy and magnify all take the snapped point as
                            // their reference when one exists. Because CopyFig writes into pMouse,
                            // the snapped position is also what remains in pMouse afterwards.
                            if (NearPoint > 0)
                            {
                                CopyFig(pOnMouse, pMouse);
                            }
                            RotatePreview(pMouse);
                        }
                    }
                    else if (Drawmode == dPcopy)//Parametric Copy
                    {
                        if (FigSelectList.Count > 0)
                        {
                            // Parametric copy previews only with a selection. PcopyPreview takes
                            // no pointer argument.
                            PcopyPreview();
                        }
                    }
                    else if (Drawmode == dRcopy)//Radial copy
                    {
                        if (NearPoint > 0)
                        {
                            CopyFig(pOnMouse, pMouse);
                        }
                        RcopyPreview(pMouse);
                    }
                    else if (Drawmode == dMagnify)//Zoom in
                    {
                        if (NearPoint > 0)
                        {
                            CopyFig(pOnMouse, pMouse);
                        }
                        MagnifyPreview(pMouse);
                    }
                    else if (Drawmode == dMeasure)//Measure
                    {
                        if (DrawStatus == PLC100)
                        {
                            // The measured segment runs from D_1P to the pointer through GetLiPPA,
                            // with the literal 15 and CrossLine. Its arrow figures go into
                            // CutterTrace, which also keeps the context menu detached on the next
                            // move.
                            Figure ppA = GetLiPPA(D_1P, pMouse, 15, CrossLine);
                            if (ppA.G == 7 || ppA.G == 6 || ppA.G == 9 || ppA.G == 11 || ppA.G == 10 || ppA.G == 12)
                            {
                                ShowMouseExtention(ppA, PoMouse);//rev185
                            }
                            List<Figure> lv = GetArrowFigure(ppA, "", false);
                            CutterTrace.Clear();
                            foreach (Figure v in lv) { CutterTrace.Add(v); }

                            // Measurements show four decimals for length, and four for angle in
                            // this branch only. The parallel and radial branches show the angle
                            // with three.
                            tLL.Text = ppA.R.ToString("0.0000");
                            tLA.Text = ppA.A.ToString("0.0000");
                            pictureBox1.Focus();
                        }
                        else if (DrawStatus == Line1status)//Parallel
                        {
                            // For a picked line, the pointer is projected onto it, and the segment
                            // from that foot to the pointer is measured and drawn as arrows.
                            Figure lfg = GetPoOnLi(pMouse, D_1P);
                            Figure lfg2 = GetLiPP(lfg, pMouse);
                            CutterTrace.Clear();
                            foreach (Figure l in GetArrowFigure(lfg2, "", false)) { CutterTrace.Add(l); }

                            tLL.Text = lfg2.R.ToString("0.0000");
                            tLA.Text = lfg2.A.ToString("0.000");
                            pictureBox1.Focus();
                        }
                        else if (DrawStatus == Ci1status)//Radial
                        {
                            // For a picked circle, the measured segment runs from the pointer's
                            // projection on the circle to the pointer.
                            Figure pon = GetPoOnCi(pMouse, D_1P);
                            Figure ppLC = GetLiPP(pon, pMouse);
                            CutterTrace.Clear();
                            foreach (Figure v in GetArrowFigure(ppLC, "", false)) { CutterTrace.Add(v); }

                            tLL.Text = ppLC.R.ToString("0.0000");
                            tLA.Text = ppLC.A.ToString("0.000");
                            pictureBox1.Focus();
                        }
                        else
                        {
                            // With nothing picked, both boxes are reset to zero in the same
                            // formats as the other branches.
                            tLL.Text = 0.ToString("0.0000");
                            tLA.Text = 0.ToString("0.000");
                            pictureBox1.Focus();
                        }
                    }
                    else if (Drawmode == dComment)//Comment
                    {//rev160
                        if (FtChar.S == true)
                        {
                            // The text size is scaled before placing the comment. Example: FtCH.V
                            // 10 gives scale 28.345, so Point becomes 28 and Y sits (int)18.85 =
                            // 18 pixels above the pointer. X is 5 pixels to its right.
                            double scale = FtCH.V * 2.8345;//rev173
                            comment1.sComment = tChar.Text;
                            comment1.X = PoMouse.X + 5;
                            comment1.Y = PoMouse.Y - (int)(1.33 * scale / 2);
                            comment1.Point = (int)scale;//rev170
                        }
                        else
                        {
                            // Comment positions are in pixels, so each one is converted with
                            // snapping off before its distance to pMouse is measured. Every
                            // delCand flag is cleared first, so at most one comment is marked
                            // below.
                            foreach (Comment com in Lcom)
                            {
                                Figure cPoM = ConvFormToRealf(com.X, com.Y, false);
                                com.DtoM = GetDistPP(cPoM, pMouse);
                                com.delCand = false;
                            }
                            Lcom.Sort(
                               delegate (Comment a, Comment b)//$0175
                               {
                                   // The comparer subtracts truncated distances, so 19.9 and 19.1
                                   // both count as 19 and may come out in either order.
                                   return ((int)a.DtoM - (int)b.DtoM);
                               });
                            if (Lcom.Count > 0)
                            {
                                // Only the nearest comment can become a deletion candidate, and
                                // only when its distance is under 20 drawing units. Example: 19.9
                                // qualifies and 20.0 does not.
                                if (Lcom[0].DtoM < 20)//rev111
                                { Lcom[0].delCand = true; }
                            }
                        }
                    }
                }
            }
            // Invalidate only requests a repaint, after every list and field above has been
            // updated for this event.
            this.Invalidate();
            // After a point snap, pMouse is reset to the snapped point at the very end. This
            // undoes any change a mode branch made to pMouse, such as the downward shift in circle
            // mode, so the next click sees the snapped position.
            if (pOnMouse.A > 0.5)
            {//円や点線の中心と接合するのはMouseEctentionで行う。
                pMouse = Fcopy(pOnMouse);
            }
        }
    }
}
