/*
 * Routes mouse clicks on the drawing form into the current drawing or editing mode. A left click
 * records the click position, then picks a branch by Drawmode, where DrawStatus (0, PLC100, PLC200
 * and similar values) tracks how far a multi-click operation has got. Committed figures go into
 * FigureList through ChkAndStoreFig or ChkAndStoreFigG, or are added directly, and most commits
 * are followed by PushFigureList. FigSelectList holds the figures an operation works on, and
 * FigPreviewList holds previewed figures that a later click turns into stored ones. After the mode
 * branch, the left-click path empties AuxLine, PointOnMouse, FigCandList and FigPreviewList, and
 * both buttons end with a repaint. A right click goes to sub_mouse_right_Click, which in NC mode
 * steps back through NC paths or leaves the mode, and in other modes clears NC data and reselects
 * the input text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static koutenII_V1.Form1;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// Left clicks run in a fixed order: store the click, save the view center, run the
        /// Drawmode branch, then empty the helper lists. Every left click ends by emptying
        /// FigPreviewList, so any preview a branch leaves in place lasts only until the end of this
        /// handler and has to be rebuilt for the next step.
        /// </summary>
        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            var shiftCheck = (ModifierKeys & Keys.Shift) > 0;
            // The raw pixel position of the click is kept in PoMouse and also assigned to
            // PoMouseMem. The branches below work with pMouse and pOnMouse rather than these pixel
            // values.
            PoMouse.X = e.X;
            PoMouse.Y = e.Y;
            this.PoMouseMem = PoMouse;
            if (e.Button == MouseButtons.Left)
            {
                // The view center at the moment of the click goes into CenterMem before any branch
                // runs. This matters because the origin branch further down changes
                // DrawPara.CenterX and CenterY.
                CenterMem.X = DrawPara.CenterX;
                CenterMem.Y = DrawPara.CenterY;
                // Rectangle selection is tested before the mode branches. As a result, any mode
                // whose PointShow entry is not 2 starts a selection rectangle instead of its own
                // step when nothing is selected or previewed, no figure is near the mouse, and the
                // mode is not comment or arrow.
                if (this.PointShow[Drawmode] != 2 && FigSelectList.Count == 0 && FigPreviewList.Count == 0 && NearFig == 0 && !(Drawmode == dComment) && !(Drawmode == dArrow))
                {
                    // The first click stores one corner. With exactly one corner stored, this
                    // click does nothing here, because the second corner is added elsewhere. Once
                    // two corners exist, the click runs the selection and resets both corners and
                    // the point selection.
                    if (selRectangle.Count == 0)
                    {
                        selRectangle.Add(PoMouse);
                    }

                    else if (selRectangle.Count == 2)
                    {
                        SelectFigure(selectWhole, FigSelectList);
                        PointSelectList.Clear();
                        selRectangle.Clear();
                    }
                }
                else if (Drawmode == dMove || Drawmode == dFCopy)
                {
                    // Move and copy take two clicks after figures are selected. The first click
                    // sets the base point. The next click, once a preview exists, commits the
                    // moved or copied figures.
                    if (FigPreviewList.Count > 0)
                    {
                        if (Drawmode == dMove)
                        {
                            // For a move, the selected originals are removed first, and the
                            // previewed figures then take their place with their own group
                            // numbers.
                            foreach (Figure fig in FigSelectList)
                                FigureList.Remove(fig);

                            foreach (Figure fig in FigPreviewList)
                            {
                                ChkAndStoreFigG(fig, fig.G);
                            }
                        }
                        else
                        {
                            // For a copy, the originals stay in FigureList. The figures returned
                            // by SetNewGroup for the preview are stored beside them.
                            foreach (Figure figc in SetNewGroup(FigPreviewList))
                            {
                                ChkAndStoreFigG(figc, figc.G);
                            }
                        }
                        // When chkBox[cCopyConOpe] is set in mode 20, only the preview is dropped
                        // and the selection stays, so further clicks keep placing copies. Every
                        // other case ends the operation.
                        if (chkBox[cCopyConOpe] && Drawmode == dFCopy)
                        {
                            FigPreviewList.Clear();
                        }
                        else
                        {
                            FigSelectList.Clear();
                            FigPreviewList.Clear();
                            DrawStatus = 0;
                        }
                        // The stored state is pushed after both move and copy, whichever clear-up
                        // branch ran above.
                        PushFigureList();
                    }

                    else if (FigSelectList.Count > 0)
                    {
                        // With a selection but no preview yet, this click sets the base point. A
                        // snapped nearby point is copied through Fcopy; otherwise the raw mouse
                        // point is used. DrawStatus PLC100 marks that the base point is set.
                        DrawStatus = PLC100;
                        if (NearPoint > 0)
                            D_1P = Fcopy(pOnMouse);
                        else
                            D_1P = pMouse;
                    }

                    else
                    {
                        //FigSelectListに中心線を追加
                        SaveNearFig();
                    }
                }

                else if (Drawmode == dSelect)
                {
                    if (NearFig > 0)
                    {
                        // A figure with G equal to 0 is toggled on its own. A figure with any
                        // other G value makes the click toggle every figure in FigureList that
                        // shares that G.
                        if (figureOnMouse.G == 0)
                        {
                            if (IsFigExist(figureOnMouse, FigSelectList))
                                FigSelectList.Remove(figureOnMouse);
                            else
                            {
                                FigSelectList.Add(figureOnMouse);
                                // settform runs only when a figure is added to the selection, not
                                // when one is removed.
                                settform();
                            }

                            //平行直線の接続
                            if (FigSelectList.Count == 2)
                            {
                                // Two selected lines can be joined only when both have T equal to
                                // 2, their A values differ by less than minValue, and the end of
                                // one touches the start of the other. For example, f1 from (0,0)
                                // to (10,0) and f2 from (10,0) to (20,0) give f1p2 equal to f2p1,
                                // so Lcon gets one line from (0,0) to (20,0). Lines that meet
                                // start to start or end to end are not offered a join.
                                var f1 = FigSelectList[0];
                                var f2 = FigSelectList[1];
                                if (f1.T == 2 && f2.T == 2 && Math.Abs(f1.A - f2.A) < Form1.minValue)
                                {
                                    var f1p1 = GetPoLSt(f1); var f1p2 = GetPoLEn(f1);
                                    var f2p1 = GetPoLSt(f2); var f2p2 = GetPoLEn(f2);
                                    var Lcon = new List<Figure>(); //追加する直線
                                    if (isSamePP(f1p1, f2p2))
                                        Lcon.Add(GetLiPP(f1p2, f2p1));
                                    else if (isSamePP(f1p2, f2p1))
                                        Lcon.Add(GetLiPP(f1p1, f2p2));
                                    if (Lcon.Count > 0) //追加する直線
                                    {
                                        // The join happens only after the user confirms in the
                                        // dialog. On OK both lines are replaced by the joined line
                                        // and the selection is cleared. On any other result,
                                        // FigureList and the two-line selection stay as they are.
                                        Form2 f = new Form2()
                                        {
                                            caption = "直線の接続",
                                            message = "２直線を接続できます",
                                            question = "1本の直線にしますか？",
                                            StartPosition = FormStartPosition.CenterParent //親フォームの中央
                                        };
                                        f.ShowDialog();
                                        if (f.DialogResult == DialogResult.OK)
                                        {
                                            FigureList.Remove(f1);
                                            FigureList.Remove(f2);
                                            ChkAndStoreFig(Lcon[0]);
                                            PushFigureList();
                                            FigSelectList.Clear();
                                        }
                                        // The dialog is disposed explicitly because it was shown
                                        // modally with ShowDialog.
                                        f.Dispose();
                                    }
                                }
                            }
                        }
                        else //指定したかたまりをFigSelectListに入力する。2回目は除く。
                        {
                            // Each member of the group is toggled on its own. If a group was only
                            // partly selected, the selected members are removed and the others are
                            // added, rather than the whole group switching together.
                            foreach (Figure candidate in FigureList)
                            {
                                if (candidate.G == figureOnMouse.G)
                                {
                                    if (IsFigExist(candidate, FigSelectList))
                                        FigSelectList.Remove(candidate);
                                    else
                                        FigSelectList.Add(candidate);
                                }
                            }
                        }
                    }
                }

                else if (Drawmode == dNcPGM) //干渉チェック
                                             //マウスでクリックした際の動作は
                                             //Form1_MouseClickの中に入れ、sub_mouse_right_Clickはキーボードで
                                             //クリアする際に通す
                {
                    // In NC path mode the left click is handled entirely by subMouse_Click_dNcPGM,
                    // and the shared clean-up below still runs afterwards.
                    subMouse_Click_dNcPGM();
                }

                else if (Drawmode == dLine)
                {
                    // A second click with a preview stores the line. GetMargedLineLL looks for a
                    // stored line that the previewed line continues, and a result with more than
                    // two entries means such a line was found.
                    if (DrawStatus == PLC100 && FigPreviewList.Count > 0) //１回目クリック->１ 
                    {
                        //シングル座標読み込み
                        var fBase = FigPreviewList[0];
                        List<Figure> LC = GetMargedLineLL(fBase);

                        //連続でない場合は、Figureの例１をそのまま、格納する。 
                        //LC.Capacityは１のため、直線が連続した場合のみ、
                        //LC[0]：直線をまとめたもの、LC[1]:除外する直線、LC[2]:除外した残り
                        if (LC.Count > 2)
                        {
                            // With chkBox[cConectLine] the existing line is replaced by the merged
                            // line. Otherwise only the remaining part is stored. In both cases
                            // NcLastPoint is set to the end of what was added.
                            if (chkBox[cConectLine])
                            {
                                FigureList.Remove(LC[1]);
                                ChkAndStoreFig(LC[0]);
                                NcLastPoint = GetPoLEn(LC[0]);
                            }

                            else
                            {
                                NcLastPoint = GetPoLEn(LC[2]);
                                ChkAndStoreFig(LC[2]);
                            }
                        }

                        else
                        {
                            // When no stored line is continued, the previewed line is stored
                            // unchanged and its end point becomes NcLastPoint.
                            NcLastPoint = GetPoLEn(FigPreviewList[0]);
                            ChkAndStoreFig(FigPreviewList[0]);
                        }

                        // chkBox[cLineConOpe] keeps the preview and drawing state, so lines chain
                        // from the last end point.
                        if (chkBox[cLineConOpe] == false)
                        {
                            FigPreviewList.Clear();
                            DrawStatus = 0;
                        }
                        // The figure list is pushed whether or not chained drawing keeps
                        // DrawStatus at PLC100.
                        PushFigureList();

                        //プロンプトの表示座標の更新
                        ShowPromptIput();
                        timer2.Enabled = true;

                        // The next segment starts at the end of the line just added. D_1P takes
                        // NcLastPoint with G reset to 0, and D_1PlList is left holding only the
                        // base line of this step.
                        D_1P = NcLastPoint;
                        D_1P.G = 0;
                        D_1PlList.Clear();
                        D_1PlList.Add(fBase);

                        //角R出力、面取り後、他の座標パラメータをクリア
                        ClearPromptIput();
                    }

                    else if (FtLL.S)
                    {
                        // With FtLL.S set, a click stores the first previewed figure. Unless
                        // chained drawing is on, the click also resets DrawStatus and clears
                        // FtLL.S.
                        if (FigPreviewList.Count > 0)
                        {
                            ChkAndStoreFig(FigPreviewList[0]);
                            FigPreviewList.Clear();
                            PushFigureList();
                            timer2.Enabled = true;

                            if (chkBox[cLineConOpe] == false)
                            {
                                FigPreviewList.Clear();
                                DrawStatus = 0;
                                FtLL.S = false;
                            }
                        }
                    }

                    else //１回目クリック
                    {
                        // The first click picks the start point in a fixed order. A nearby point
                        // wins first, then a line under the mouse, then a circle under the mouse,
                        // and otherwise the raw mouse point is used. Every path ends with
                        // DrawStatus set to PLC100.
                        if (NearFig > 0)
                        {
                            if (NearPoint > 0)//近傍の点がある場合は点を取る
                            {
                                // The snapped point is copied through Fcopy before its B, D and G
                                // fields are overwritten below.
                                D_1P = Fcopy(pOnMouse);
                                if (figureOnMouse.T == 2)//近傍の図形が直線の場合垂線を取る
                                {
                                    // On a line, B takes the line's angle A and D takes NearFig.
                                    // D_1PlList collects every stored line for which GetDistPL
                                    // gives a Y value below minValue at the start point.
                                    D_1P.B = figureOnMouse.A;
                                    D_1P.D = NearFig;
                                    D_1PlList.Clear();
                                    foreach (Figure fig in FigureList)
                                    {
                                        if (fig.T == 2 && (GetDistPL(D_1P, fig, true).Y < minValue))
                                            D_1PlList.Add(fig);
                                    }
                                }
                                else if (figureOnMouse.T == 3)//近傍の図形が円の場合領円中心への垂線を取る
                                {
                                    // On a circle, B takes the angle of the line from the circle
                                    // center to the picked point, and that line becomes the only
                                    // entry of D_1PlList.
                                    Figure fLi = GetLiPP(GetPoCCtr(figureOnMouse), D_1P);
                                    D_1P.B = fLi.A;
                                    D_1PlList.Clear();
                                    D_1PlList.Add(fLi);
                                }
                                D_1P.G = 0;
                            }
                            else if (figureOnMouse.T == 2) //垂線を取る
                            {
                                // Without a nearby point, the mouse position is moved onto the
                                // line by GetPoOnLi, and B takes the line's angle.
                                D_1P = GetPoOnLi(pMouse, figureOnMouse);
                                D_1P.B = figureOnMouse.A;
                                D_1P.G = 0;
                            }
                            else if (figureOnMouse.T == 3) //接線を取る
                            {
                                // On a circle, the start is moved onto the circle and B takes the
                                // radial angle. G is set to 1 here, unlike the other first-click
                                // cases, and C_1P keeps the circle for the following step.
                                D_1P = GetPoOnCi(pMouse, figureOnMouse);
                                Figure fLi = GetLiPP(GetPoCCtr(figureOnMouse), D_1P);
                                D_1P.B = fLi.A;
                                D_1P.G = 1;
                                D_1P.D = NearFig;
                                C_1P = figureOnMouse;
                            }
                        }
                        else
                            D_1P = pMouse;
                        DrawStatus = PLC100;
                    }
                }

                else if (Drawmode == dArrow)
                {
                    // The second click stores the previewed arrow figures in LArrow with Z set to
                    // 1, and it does not touch FigureList.
                    if (DrawStatus == PLC100 && FigPreviewList.Count > 0)
                    {
                        foreach (Figure fig in FigPreviewList)
                        {
                            fig.Z = 1;
                            LArrow.Add(fig);
                        }
                        timer2.Enabled = true;
                        ClearPromptIput();
                        DrawStatus = 0;
                    }
                    else                //１回目クリック
                    {
                        // The first click looks for arrows with Z above 0.5. If any are found they
                        // are deleted and no new arrow is started; otherwise this click becomes
                        // the arrow's start point.
                        bool flg = false;   //指示線選択フラグ
                        var FigList = new List<Figure>();
                        if (LArrow.Count > 0)
                        {
                            foreach (Figure fig in LArrow)
                            {
                                //選択した指示線
                                if (fig.Z > 0.5)
                                {
                                    FigList.Add(fig);
                                    flg = true;
                                }
                            }

                            //選択した指示線を削除
                            foreach (Figure fig in FigList)
                            {
                                LArrow.Remove(fig);
                            }
                        }

                        if (flg == false)
                        {
                            D_1P = pMouse;
                            DrawStatus = PLC100; //２回目のクリックに移動
                        }
                    }
                }

                else if (Drawmode == dRectangle)
                {
                    // When both FtRH.S and FtRW.S are set and at least four preview figures exist,
                    // a click stores the previewed rectangle. This branch does not look at
                    // DrawStatus.
                    if (FtRH.S && FtRW.S && FigPreviewList.Count > 3)
                    {
                        //四角の作成
                        foreach (Figure fig in FigPreviewList)
                        {
                            ChkAndStoreFig(fig);
                        }
                        FigPreviewList.Clear();
                        PushFigureList();
                        key_inputClear();
                        ShowPromptIput();
                    }

                    else if (DrawStatus == PLC100) //２回目クリック
                    {
                        if (NearPoint > 0)
                            pMouse = pOnMouse;
                        // If the two corners are identical, no rectangle is made. DrawStatus is
                        // still reset, so the next click starts over.
                        if (!IsSameFigure(D_1P, pMouse))
                        {
                            //四角作成
                            var FigureS = GetRectangleList(D_1P, pMouse, true);
                            foreach (Figure fig in FigureS)
                            {
                                ChkAndStoreFig(fig);
                                timer2.Enabled = true;
                            }
                            PushFigureList();
                        }
                        DrawStatus = 0;
                        ClearPromptIput();
                        this.Invalidate();
                    }

                    else //１回目のクリック
                    {
                        DrawStatus = PLC100;
                        if (NearPoint > 0) //近傍の点を取る
                            D_1P = Fcopy(pOnMouse);
                        else
                            D_1P = pMouse;
                    }
                }

                else if (Drawmode == dCircle)
                {
                    // The snap applies to both circle clicks. A nearby point replaces pMouse, with
                    // G reset to 0.
                    if (NearPoint > 0) //近傍に点がある場合はその点を使う
                    {
                        pMouse = Fcopy(pOnMouse);
                        pMouse.G = 0;
                    }
                    if (DrawStatus == PLC100) //２回目のクリック
                    {
                        // While ShiftMem is set, a second click does nothing and DrawStatus stays
                        // at PLC100.
                        if (!ShiftMem)
                        {
                            // Without a typed radius, the circle is built by GetCiPP from the
                            // first click point and this one. With a typed radius, the previewed
                            // circle is stored instead.
                            if (FtCR.S == false)
                            {
                                //円を作る
                                Figure fig = GetCiPP(D_1P, pMouse);
                                ChkAndStoreFig(fig);
                                PushFigureList();
                                timer2.Enabled = true;
                            }
                            else if (FigPreviewList.Count > 0)
                            {
                                ChkAndStoreFig(FigPreviewList[0]);
                                PushFigureList();
                                timer2.Enabled = true;
                            }
                            DrawStatus = 0;
                            // The radius text is selected so the next value typed replaces it.
                            tCR.SelectAll(); //半径入力のテキストを選択する
                            ClearPromptIput();
                            this.Invalidate();
                        }
                    }
                    else if (FtCR.S) //半径指定の場合
                    {
                        if (!ShiftMem)
                        {
                            if (FigPreviewList.Count > 0)
                            {
                                Figure figp = FigPreviewList[0];
                                ChkAndStoreFig(figp);
                                FigPreviewList.Clear();
                                PushFigureList();
                                timer2.Enabled = true;
                            }

                            // Chained drawing keeps the radius mode active. Otherwise the click
                            // leaves the radius mode and resets DrawStatus.
                            if (chkBox[cLineConOpe] == false)
                            {
                                FigPreviewList.Clear();
                                DrawStatus = 0;
                                FtCR.S = false;
                            }
                        }
                        else
                        {
                            CopyFig(pMouse, D_1P);
                            DrawStatus = PLC100;
                        }
                    }
                    else //１回目
                    {
                        // The first click only records the start point, and it is already snapped
                        // above.
                        DrawStatus = PLC100;
                        D_1P = pMouse;
                    }
                }

                else if (Drawmode == dCircle3P)
                {
                    // Three-point circle mode runs: first point, then second point, then a click
                    // that stores the previewed circle. Both click points are added to
                    // FigSelectList as markers, which are cleared once it is stored.
                    if (DrawStatus == PLC200)
                    {
                        if (FigPreviewList.Count > 0)
                        {
                            Figure figp = FigPreviewList[0];
                            ChkAndStoreFig(figp);
                            FigPreviewList.Clear();
                            PushFigureList();
                            DrawStatus = 0;
                            FigSelectList.Clear();
                        }
                    }
                    else if (DrawStatus == PLC100 & !FtCR.S)
                    {
                        DrawStatus = PLC200;
                        if (NearPoint > 0) //近傍に点がある場合はその点を使う
                            D_2P = Fcopy(pOnMouse);
                        else
                            D_2P = pMouse;
                        FigSelectList.Add(D_2P); //クリック地点
                    }

                    else if (DrawStatus == PLC100 & FtCR.S & FigPreviewList.Count > 0)
                    {
                        if (FigPreviewList.Count > 0)
                        {
                            Figure figp = FigPreviewList[0];
                            ChkAndStoreFig(figp);
                            FigPreviewList.Clear();
                            PushFigureList();
                            timer2.Enabled = true;
                        }
                        if (chkBox[cLineConOpe] == false)
                        {
                            FigPreviewList.Clear();
                            DrawStatus = 0;
                            FtCR.S = false;
                        }
                    }

                    else //１回目のクリック
                    {
                        DrawStatus = PLC100;
                        if (NearPoint > 0) //近傍の点を取る
                            D_1P = Fcopy(pOnMouse);
                        else
                            D_1P = pMouse;
                        FigSelectList.Add(D_1P); //クリック地点
                    }
                }

                else if (Drawmode == 5) //KeyBoard入力
                {
                    // Mode 5 stores the preview only while DrawStatus is 0 and then moves to
                    // PLC200, so later clicks are ignored until DrawStatus is reset elsewhere.
                    if (DrawStatus == 0 & FigPreviewList.Count > 0)
                    {
                        // The loop finds the smallest G above 9000 and below 10000, and the new
                        // batch gets one less. For example, existing groups 9999 and 9998 give
                        // 9997, and with no such group the batch gets 9999. The figures are added
                        // directly to FigureList without going through ChkAndStoreFig.
                        var gMax = 10000;
                        foreach (Figure fmax in FigureList)
                        {
                            if (fmax.G > 9000 && fmax.G < gMax) //9000番台の処理
                                gMax = fmax.G;
                        }
                        gMax--;
                        foreach (Figure fig in FigPreviewList)
                        {
                            fig.G = gMax;
                            FigureList.Add(fig);
                        }
                        PushFigureList();
                        FigPreviewList.Clear();
                        DrawStatus = PLC200;
                    }
                }

                else if (Drawmode == dEdge || Drawmode == dChamfer || Drawmode == dFillet)
                {
                    // Edge, chamfer and fillet act only when a figure is under the mouse. The
                    // first click saves that figure, and the second click commits the preview.
                    if (NearFig > 0)
                    {
                        if (DrawStatus == 0)
                        {//１回目
                            SaveNearFig();
                        }
                        else
                        {
                            if ((DrawStatus == Line1status || DrawStatus == Ci1status) && FigPreviewList.Count > 0) //２回目
                            {
                                // Before the previewed figures are stored, FigureList is rebuilt
                                // from ExtractFig of FigureList and noShowFigureList, which were
                                // kept out of view during the preview.
                                var fListN = ExtractFig(FigureList, noShowFigureList);
                                CopyFigList(fListN, FigureList);

                                //延長した直線を、リストに追加して、FigureListに保存
                                foreach (Figure fig in FigPreviewList)
                                {
                                    ChkAndStoreFig(fig);
                                }
                                PushFigureList();
                                noShowFigureList.Clear();
                                FigSelectList.Clear();
                                PointSelectList.Clear();
                                FigPreviewList.Clear();
                                DrawStatus = 0;
                            }
                            else
                            {
                                // A second click without a usable preview or status cancels the
                                // operation: the selection and preview are cleared and DrawStatus
                                // returns to 0.
                                FigSelectList.Clear();
                                FigPreviewList.Clear();
                                DrawStatus = 0;
                            }
                        }
                    }
                }

                //成分削除
                else if (Drawmode == dTrim)
                {
                    // Trim acts only when exactly one candidate piece exists. The clicked figure
                    // is removed, and the parts of it outside the candidate fig2 are stored again.
                    if (FigCandList.Count == 1)
                    {
                        var fig1 = figureOnMouse;
                        var fig2 = FigCandList[0];
                        FigureList.Remove(figureOnMouse);

                        // For a line, the piece from fig1's start to fig2's start and the piece
                        // from fig2's end to fig1's end are kept. Each piece is kept only if its
                        // endpoints differ and its length R exceeds minValue. Example: fig1
                        // (0,0)-(10,0) with fig2 (3,0)-(6,0) keeps (0,0)-(3,0) and (6,0)-(10,0).
                        if (fig1.T == 2) //直線からの削除
                        {
                            if (GetPoLSt(fig1) != GetPoLSt(fig2))
                            {
                                var fig = GetLiPP(GetPoLSt(fig1), GetPoLSt(fig2));
                                if (fig.R > minValue)
                                    ChkAndStoreFig(GetLiNormal(fig));
                            }
                            if (GetPoLEn(fig1) != GetPoLEn(fig2))

                            {
                                Figure fig = GetLiPP(GetPoLEn(fig2), GetPoLEn(fig1));
                                if (fig.R > minValue)
                                    ChkAndStoreFig(GetLiNormal(fig));
                            }
                            PushFigureList();
                        }

                        else if (fig1.T == 3) //円弧からの削除
                        {
                            // figa starts as a copy of the clicked arc's fields, so it can be cut
                            // down to the piece that remains.
                            Figure figa = new Figure()
                            {
                                T = fig1.T,
                                X = fig1.X,
                                Y = fig1.Y,
                                R = fig1.R,
                                A = fig1.A,
                                B = fig1.B,
                                Layer = fig1.Layer
                            };

                            //削除円弧とクリック円弧がほぼ同一の場合は削除_2024/08/03
                            if (fig1.B > 359.99999999)
                            {
                                figa.A = (fig2.A + fig2.B) % 360;
                                figa.B = 360 - fig2.B;

                                //残存図形に基づいて図形を追加
                                if (figa.B > minValue)
                                    ChkAndStoreFig(figa);
                            }
                            else
                            {
                                // If the deleted arc starts before the clicked arc, 360 is added
                                // to fig2.A so both angles count in the same turn. The leading
                                // piece then runs from fig1.A to fig2.A.
                                if (fig1.A > fig2.A + minValue)
                                    fig2.A += 360.0;
                                if (fig2.A > fig1.A + minValue)
                                {
                                    figa.B = fig2.A - fig1.A;
                                    ChkAndStoreFig(figa);
                                }
                                // The trailing piece runs from the end of the deleted arc to the
                                // end of the clicked arc. Example: fig1 with A=0 and B=180, and
                                // fig2 with A=60 and B=30, give figa with B=60 and figb with A=90
                                // and B=90.
                                if (fig1.A + fig1.B > fig2.A + fig2.B + minValue)
                                {
                                    Figure figb = new Figure()
                                    {
                                        T = 3,
                                        X = fig1.X,
                                        Y = fig1.Y,
                                        R = fig1.R,
                                        A = fig1.A,
                                        B = fig1.B,
                                        Layer = fig1.Layer
                                    };
                                    figb.A = (fig2.A + fig2.B) % 360;
                                    figb.B = fig1.B - fig2.A + fig1.A - fig2.B;
                                    ChkAndStoreFig(figb);
                                }
                            }

                            PushFigureList();
                        }
                    }
                }

                else if (Drawmode == dOffset) //DrawOffset
                {
                    // A click with DrawStatus set stores the first offset candidate and resets the
                    // state. The check below still runs afterwards, so the same click on another
                    // figure starts the next offset.
                    if (DrawStatus != 0) //プレビューからの選択
                    {
                        if (FigCandList.Count > 0)
                        {
                            ChkAndStoreFig(FigCandList[0]);
                            PushFigureList();
                            FigCandList.Clear();
                            FigSelectList.Clear();
                            PointSelectList.Clear();
                            DrawStatus = 0;
                        }
                    }

                    //クリック位置の線分を選択
                    if (NearFig > 0)
                    {
                        // The figure under the mouse becomes the only selection, and DrawStatus
                        // records whether it is a line or a circle.
                        FigSelectList.Clear();
                        PointSelectList.Clear();
                        FigSelectList.Add(figureOnMouse);
                        if (figureOnMouse.T == 2)
                            DrawStatus = Line1status;
                        else if (figureOnMouse.T == 3)
                            DrawStatus = Ci1status;
                    }
                }

                //PLCポイントで作られた図形を図面の中央に移動
                else if (Drawmode == dOrigin)
                {
                    // Setting the origin needs DrawStatus 0 and a snapped point on a figure. Every
                    // figure is rebuilt shifted by minus that point, so the point becomes (0,0).
                    if (DrawStatus == 0 && NearFig > 0 && NearPoint > 0)
                    {
                        D_1P = pOnMouse;
                        var FigureS = new List<Figure>();
                        foreach (Figure fig in FigureList)
                        {
                            // New Figure objects are built with T, R, A, B, G, D and Layer copied
                            // over, and only X and Y shifted.
                            var fig1 = new Figure()
                            {
                                T = fig.T,
                                X = fig.X - D_1P.X,
                                Y = fig.Y - D_1P.Y,
                                R = fig.R,
                                A = fig.A,
                                B = fig.B,
                                G = fig.G,
                                D = fig.D,
                                Layer = fig.Layer
                            };
                            FigureS.Add(fig1);
                        }
                        if (FigureList.Count == FigureS.Count)
                        {
                            // The old figures are removed from the end toward the start, and the
                            // shifted ones are then appended in the same order.
                            for (int i = FigureList.Count - 1; i >= 0; i--)
                                FigureList.Remove(FigureList[i]);

                            foreach (Figure fig in FigureS)
                            {
                                FigureList.Add(fig);
                            }
                        }
                        // DrawPara's center is moved by the same offset, and then the scale bar is
                        // recomputed.
                        DrawPara.CenterX -= D_1P.X;
                        DrawPara.CenterY -= D_1P.Y;
                        ScaleBarS = getScaleBar();
                        PushFigureList();
                        // The menu highlight is moved before and after Drawmode goes back to
                        // DrawmodeMem, so the origin mode ends after a single use.
                        PaintMenu(Drawmode, colors[cMenuFloor]);
                        Drawmode = DrawmodeMem;
                        PaintMenu(Drawmode, colors[cMenuSel]);
                    }
                }

                else if (Drawmode == dMillor)//鏡像
                {
                    if (FigPreviewList.Count > 0)
                    {
                        // The originals are removed, and the mirror preview is regenerated from
                        // figureOnMouse. The mirrored figures and the originals under groups from
                        // SetNewGroup are then stored, so both sides end up in FigureList.
                        foreach (Figure fig in FigSelectList)
                        {
                            FigureList.Remove(fig);
                        }
                        GetPrevMillorToLi(figureOnMouse, true);
                        foreach (Figure fig in FigPreviewList)
                        {
                            ChkAndStoreFigG(fig, fig.G);
                        }

                        var FLG = SetNewGroup(FigSelectList);
                        foreach (Figure fig in FLG)
                        {
                            ChkAndStoreFigG(fig, fig.G);
                        }
                        PushFigureList();
                        FigPreviewList.Clear();
                        FigSelectList.Clear();
                    }
                }

                else if (Drawmode == dPcopy)
                {
                    // Grid copy removes the originals and adds FtXMulti.V times FtYMulti.V shifted
                    // copies. The copy at t=0 and u=0 sits where the originals were, so it stands
                    // in for them. Example: 3 by 2 with pitches 10 and 5 places copies at X
                    // offsets 0, 10 and 20 and Y offsets 0 and 5, which is six sets.
                    if (FigPreviewList.Count > 0)
                    {
                        foreach (Figure fig in FigSelectList)
                        {
                            FigureList.Remove(fig);
                        }
                        progressBar1.Visible = true;

                        if (FtXMulti.S && FtYMulti.S && FtXPitch.S && FtYPitch.S)
                        {
                            FigPreviewList.Clear();
                            for (int t = 0; t < FtXMulti.V; t++)
                            {
                                progressBar1.Value = (int)(t / FtXMulti.V * 100);
                                for (int u = 0; u < FtYMulti.V; u++)
                                {
                                    FigPreviewList.Clear();

                                    //FigPreviewListの移動
                                    foreach (Figure fig in SetNewGroup(FigSelectList))
                                    {
                                        // A fresh Figure is built for each copy, so changing X and
                                        // Y does not move the figures returned by SetNewGroup.
                                        Figure fig1 = new Figure()
                                        {
                                            T = fig.T,
                                            X = fig.X,
                                            Y = fig.Y,
                                            R = fig.R,
                                            A = fig.A,
                                            B = fig.B,
                                            G = fig.G
                                        };
                                        fig1.X = fig1.X + t * FtXPitch.V;
                                        fig1.Y = fig1.Y + u * FtYPitch.V;
                                        FigPreviewList.Add(fig1);
                                    }

                                    //プレビューFiguresからコピー
                                    foreach (Figure fig in FigPreviewList)
                                    {
                                        // These copies get Layer 1 and are added directly, without
                                        // going through ChkAndStoreFig.
                                        fig.Layer = 1;
                                        FigureList.Add(fig);
                                    }
                                }
                            }
                            progressBar1.Visible = false;
                        }
                        PushFigureList();
                        FigPreviewList.Clear();
                        FigSelectList.Clear();
                    }
                    else
                    {
                        SaveNearFig();
                        this.Invalidate();
                    }
                }

                else if (Drawmode == dRotate)//回転
                {
                    // Rotation replaces the selected figures. Lines rotate both endpoints about
                    // pMouse, snapped to a nearby point. Arcs rotate their center and add the
                    // angle to A, normalized by GetNrmAng, while R and B stay unchanged.
                    if (FigPreviewList.Count > 0)
                    {
                        foreach (Figure fig in FigSelectList)
                        {
                            FigureList.Remove(fig);
                        }

                        if (FtRotate.S)
                        {
                            FigPreviewList.Clear();
                            var FLG = SetNewGroup(FigSelectList);
                            if (NearPoint > 0)
                                pMouse = pOnMouse;
                            foreach (Figure fig in FLG)
                            {
                                Figure fig1 = new Figure();
                                if (fig.T == 2)
                                {
                                    Figure pstart = GetPoLSt(fig); Figure pend = GetPoLEn(fig);
                                    fig1 = GetLiPP(RotatePoint(pstart, pMouse, FtRotate.V), RotatePoint(pend, pMouse, FtRotate.V));
                                    fig1.G = fig.G;
                                }
                                if (fig.T == 3)
                                {
                                    fig1.T = fig.T; fig1.R = fig.R; fig1.B = fig.B;
                                    Figure pcter = RotatePoint(GetPoCCtr(fig), pMouse, FtRotate.V);
                                    var ang1st = GetNrmAng(fig.A + FtRotate.V);
                                    fig1.X = pcter.X; fig1.Y = pcter.Y; fig1.A = ang1st;
                                    fig1.G = fig.G;
                                }
                                FigPreviewList.Add(fig1);
                            }
                        }
                        foreach (Figure fig in FigPreviewList)
                        {
                            ChkAndStoreFigG(fig, fig.G);
                        }
                        PushFigureList();
                        FigSelectList.Clear();
                    }
                }

                else if (Drawmode == dRcopy) //回転多重
                {
                    // The rotation center is snapped to a nearby point before any copies are
                    // built.
                    if (NearPoint > 0) //近傍に点がある場合はその点を使う
                        pMouse = pOnMouse;

                    if (FigPreviewList.Count > 0)

                    {
                        foreach (Figure fig in FigSelectList)
                        {
                            FigureList.Remove(fig);
                        }
                        {
                            //回転コピー

                            if (FtRMulti.S && FtRPitch.S)
                            {
                                // The copies run from i=0, so the first one is at angle 0 and
                                // takes the place of the removed originals. Example: FtRMulti.V=4
                                // with FtRPitch.V=90 gives copies at 0, 90, 180 and 270 degrees.
                                for (int i = 0; i < FtRMulti.V; i++)
                                {
                                    FigPreviewList.Clear();

                                    //FigureからFigPreviewListまでコピー
                                    foreach (Figure fig in SetNewGroup(FigSelectList))
                                    {
                                        Figure fig1 = new Figure();
                                        //コピー元の図形の要素ごとに作る
                                        if (fig.T == 2)
                                        {
                                            double angl = i * FtRPitch.V;
                                            Figure pstart = GetPoLSt(fig); Figure pend = GetPoLEn(fig);
                                            fig1 = GetLiPP(RotatePoint(pstart, pMouse, angl), RotatePoint(pend, pMouse, angl));
                                            fig1.G = fig.G;
                                        }
                                        if (fig.T == 3)
                                        {
                                            fig1.T = fig.T; fig1.R = fig.R; fig1.B = fig.B; fig1.G = fig.G;
                                            Figure pcter = RotatePoint(GetPoCCtr(fig), pMouse, i * FtRPitch.V);
                                            var ang1st = GetNrmAng(fig.A + i * FtRPitch.V);
                                            fig1.X = pcter.X; fig1.Y = pcter.Y; fig1.A = ang1st; fig1.G = fig.G;
                                        }
                                        FigPreviewList.Add(fig1);
                                    }

                                    //プレビューFiguresからコピー
                                    foreach (Figure fig in FigPreviewList)
                                    {
                                        ChkAndStoreFigG(fig, fig.G);
                                    }
                                }
                            }
                            PushFigureList();
                            FigSelectList.Clear();
                            FigPreviewList.Clear();
                        }
                    }

                    else //FigPreviewListが空のとき、FigSelectListに図形をセットする
                    {
                        SaveNearFig();
                    }
                }

                else if (Drawmode == dMagnify) //座標変更
                {
                    if (FigPreviewList.Count > 0) //2回目以降
                    {
                        // Coordinate change commits only when the preview has the same number of
                        // figures as the selection; otherwise the preview is dropped. In both
                        // cases the mode returns to DrawmodeMem.
                        if (FigSelectList.Count == FigPreviewList.Count)
                        {
                            for (int i = FigSelectList.Count - 1; i >= 0; i--)
                            {
                                FigureList.Remove(FigSelectList[i]);
                            }
                            foreach (Figure fig in FigPreviewList)
                            {
                                ChkAndStoreFigG(fig, fig.G);
                            }
                        }
                        FigSelectList.Clear();
                        FigPreviewList.Clear();
                        Drawmode = DrawmodeMem;
                        PaintMenu(dMagnify, colors[cMenuFloor]);
                        PaintMenu(Drawmode, colors[cMenuSel]);
                        PushFigureList();
                    }
                }

                else if (Drawmode == dMeasure) //測定
                {
                    // The first measuring click records a snapped point, a line, an arc or the raw
                    // mouse point, each with its own DrawStatus. Any later click resets DrawStatus
                    // and clears the trace.
                    if (DrawStatus == 0)
                    {
                        if (NearPoint > 0)
                        {
                            DrawStatus = PLC100;
                            D_1P = Fcopy(pOnMouse);
                        }
                        else if (NearFig > 0)
                        {
                            if (figureOnMouse.T == 2)
                            {
                                DrawStatus = Line1status;
                                CopyFig(figureOnMouse, D_1P);
                                FigSelectList.Clear();
                                FigSelectList.Add(figureOnMouse);
                            }
                            else if (figureOnMouse.T == 3)
                            {
                                DrawStatus = Ci1status;
                                CopyFig(figureOnMouse, D_1P);
                            }
                        }
                        else
                        {
                            DrawStatus = PLC100;
                            D_1P = pMouse;
                        }
                    }
                    else
                    {
                        DrawStatus = 0;
                        CutterTrace.Clear(); //トレースを消す。
                    }
                }

                else if (Drawmode == dComment)  //コメント
                {
                    // Non-empty text becomes a new Comment in Lcom. The input is then cleared and
                    // focus goes back to tChar with its text selected.
                    if (comment1.sComment != "")
                    {
                        Comment com = new Comment()
                        {
                            sComment = comment1.sComment,
                            Point = comment1.Point,
                            X = comment1.X,
                            Y = comment1.Y
                        };

                        Lcom.Add(com);
                        comment1.sComment = "";
                        FtChar.S = false;
                        tChar.Focus();
                        tChar.SelectAll(); //「上1行削除」などのにより更新するテキストを選択
                    }

                    //文章を書かないまま消す場合は、コメントと黄色の矢印を削除
                    else
                    {
                        // With no text, the first comment marked delCand is removed. The break
                        // stops the foreach right away, because continuing after Remove would make
                        // the enumerator throw.
                        foreach (Comment com in Lcom)
                        {
                            if (com.delCand == true)
                            {
                                Lcom.Remove(com);
                                break;
                            }
                        }
                    }
                }

                // These helper lists hold hover-time data, so they are emptied after every left
                // click whatever the mode.
                AuxLine.Clear();
                PointOnMouse.Clear();
                FigCandList.Clear();
                FigPreviewList.Clear();
            }

            else if (e.Button == MouseButtons.Right)
            {
                // The right click goes through sub_mouse_right_Click, which is also used outside
                // this handler.
                sub_mouse_right_Click();
            }
            this.Invalidate();
        }

        /// <summary>
        /// In NC mode, right clicks step back one stage at a time. The last path is removed, then
        /// the start point is dropped, then NC mode is left. In the other modes, the handler clears
        /// NC data and reselects the input boxes.
        /// </summary>
        private void sub_mouse_right_Click()
        {
            if (Drawmode == dNcPGM)
            {
                // For outside or inside cuts without chkBox[cNcDataAllClear], a right click
                // removes the last tool path. The end point is taken from the path now last, and
                // the NC code is rebuilt.
                if (cutOperation == SideSingle | cutOperation == flatCut) //外形カット v or 内形 w
                {
                    if (!chkBox[cNcDataAllClear])
                    {
                        // The last NC path is removed, and the selection, preview and trace are
                        // cleared.
                        if (NcData.Count > 0)
                        {
                            //最後の１単位を削除
                            var lastPath = NcData[NcData.Count - 1];
                            NcData.Remove(lastPath);

                            FigSelectList.Clear();
                            FigPreviewList.Clear();
                            CutterTrace.Clear();

                            // If paths remain, the end point comes from the new last path, the NC
                            // code is rebuilt, and a trace line from that point to the mouse is
                            // added again. If none remain, DrawStatus drops to 0.
                            if (NcData.Count > 0)
                            {
                                NcLastPoint = NcData[NcData.Count - 1].LastPo;
                                NCConvert();
                                CutterTrace.Add(GetLiPP(NcLastPoint, pMouse));
                            }
                            else
                            {
                                DrawStatus = 0;
                            }
                            SideSingleInOpe = true;
                        }
                        else if (NcData.Count == 0 && DrawStatus == PLC100)
                        {
                            FigSelectList.Clear();
                            FigCandList.Clear();
                            NcDataClear();
                            FigSelectList.Clear();
                            FigPreviewList.Clear();
                            DrawStatus = 0;

                            CutterTrace.Clear();
                            NCConvert();
                        }

                        else if (NcData.Count == 0 && DrawStatus == 0)
                        {
                            CutterTrace.Clear();
                            PaintMenu(Drawmode, colors[cMenuFloor]);
                            Drawmode = DrawmodeMem;
                            fNC.Hide();
                            PaintMenu(Drawmode, colors[cMenuSel]);
                        }
                    }

                    else //離れスイッチ -----------
                    {
                        // With chkBox[cNcDataAllClear], a right click after a start point resets
                        // all NC data and the start state.
                        if (DrawStatus == PLC100 || DrawStatus == PLC111)
                        {
                            NcData.Clear();
                            NcText1 = "";
                            DrawStatus = 0; FigSelectList.Clear(); FigPreviewList.Clear();
                            CutterTrace.Clear();
                            ShowInfo.Clear();
                        }

                        else
                        {
                            DrawStatus = 0;
                            NcData.Clear();
                            NcText1 = "";
                            FigSelectList.Clear();
                            CutterTrace.Clear();
                            PaintMenu(Drawmode, colors[cMenuFloor]);
                            Drawmode = DrawmodeMem;
                            fNC.Hide();
                            PaintMenu(Drawmode, colors[cMenuSel]);
                        }
                    }
                }
                else if (cutOperation == HoleCut) //NCコメントv or文章w
                {
                    // For hole cuts, the NC data is cleared. The mode is also left only when
                    // DrawStatus is 0.
                    if (DrawStatus == 0)
                    {
                        NcDataClear();
                        //NC管理を閉じる
                        PaintMenu(Drawmode, colors[cMenuFloor]);
                        Drawmode = DrawmodeMem;
                        fNC.Hide();
                        PaintMenu(Drawmode, colors[cMenuSel]);
                    }
                    else
                    {
                        NcDataClear();
                    }
                }
                else
                {
                    // The other cut operations behave like the clear-all setting. A pending start
                    // point is reset, and otherwise NC mode is left.
                    if (DrawStatus == PLC100 || DrawStatus == PLC111) //v
                    {
                        NcData.Clear();
                        NcText1 = "";
                        DrawStatus = 0;
                        FigSelectList.Clear();
                        FigPreviewList.Clear();
                        CutterTrace.Clear();
                        ShowInfo.Clear();
                    }

                    else //w
                    {
                        NcData.Clear();
                        NcText1 = "";
                        FigSelectList.Clear();
                        CutterTrace.Clear();
                        PaintMenu(Drawmode, colors[cMenuFloor]);
                        Drawmode = DrawmodeMem;
                        fNC.Hide();
                        PaintMenu(Drawmode, colors[cMenuSel]);
                    }
                }
            }
            else //Formみ含まない
            {
                // Outside NC mode, a right click still clears the NC data through NcDataClear.
                NcDataClear();
                // The radius text is selected so the next value typed replaces it.
                if (Drawmode == dCircle) //円描画は右クリックのVでtCR変更不可
                {
                    tCR.SelectAll();
                }
                // In mode 5, the tChar text is selected so the next input replaces it. FtChar.S is
                // then cleared for every mode just after this block.
                if (Drawmode == 5)//文字入力は右クリックのVでtChar変更不可
                {
                    FtChar.S = false;
                    tChar.SelectAll();
                }
                FtChar.S = false;
            }
            this.Invalidate();
        }
    }
}
