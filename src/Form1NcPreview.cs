/*
 * Builds the live machining preview as the mouse moves, choosing one branch from DrawStatus and
 * cutOperation. In the idle state it shows a tool-sized circle at the cursor, lists every figure
 * in a group for two-pass generation, or orders same-size circles into a hole sequence. In the
 * other states it previews a single cut on the figure under the cursor, or walks connected lines
 * and arcs into a continuous cut chain. Each branch refills the shared lists NcData, NcDataAuto,
 * NcDataTmp, FigPreviewList, ShowInfo and CutterTrace before calling a converter. The rubber-band
 * branches draw from CutterLastPoint, ShowInfo and NcLastPoint left by earlier calls. settform
 * dumps FigSelectList as text.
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
        /// プレビュー制御
        /// </summary>
        private void subMouse_Move_dNcPGM()
        {

            // Tolerance for the hole-ordering tie tests below: two distances or X values closer
            // than 1e-8 count as equal.
            const double minValue = 0.00000001;

            //  辺点の丸め込み 2022/03/23
            if (NearFig == 0)
            {
                // The cursor is rounded only when it is not over a figure (NearFig == 0). When it
                // is over one, the raw position is kept so the nearest-endpoint tests below
                // measure from the real cursor.
                pMouse.X = GetRoundmm(pMouse.X);
                pMouse.Y = GetRoundmm(pMouse.Y);
            }

            //  描画停止(プレビュー)
            if (DrawStatus == 0 & cutOperation != HoleCut & cutOperation != MojiCut)
            {

                //  辺モードON
                SideSingleInOpe = true;
                // Idle, with neither hole nor text cutting: both side modes are re-armed and all
                // pending path and preview data is dropped, so nothing from an earlier selection
                // is still drawn.
                SideContInOpe = true;

                //  描画情報初期化
                NcData.Clear();
                NcDataAuto.Clear();
                FigPreviewList.Clear();

                //  切削プレビュー(初期)
                Figure fFig = new Figure() { T = 3, X = pMouse.X, Y = pMouse.Y, R = fNC.cToolD / 2.0, A = 0.0, B = 360.0 };
                // The cutter footprint is a full circle (A 0 to B 360) of radius cToolD/2, for
                // example R 3 for a 6 mm tool. It becomes the only entry in CutterTrace.
                CutterTrace.Clear();
                CutterTrace.Add(fFig);

            }

            //  半自動切削
            else if (DrawStatus == 0 && cutOperation == MojiCut)
            {

                // Only figures whose group number is above 9900 take part in text cutting.
                // Anything else, or no figure near the cursor, falls to the else branch, which
                // blanks the preview.
                if (NearFig > 0 & figureOnMouse.G > 9900)
                {

                    //  図形情報
                    List<Figure> FigCandSameG = new List<Figure>();

                    //  描画情報を初期化
                    NcDataClear();

                    //////    y単位系の設定
                    getNcParameter();

                    int gNum = figureOnMouse.G;

                    //  プレビュー用の図形を取得
                    FigPreviewList.Clear();
                    // Every figure in FigureList that shares the hovered figure's group is both
                    // previewed and handed to NCConvertMoji, so the whole group is processed even
                    // though only one member is under the cursor.
                    foreach (Figure fFig in FigureList)
                    {
                        if (fFig.G == gNum)
                        {

                            FigCandSameG.Add(fFig);
                            FigPreviewList.Add(fFig);                   // プレビュー用図形に追加

                        }
                    }

                    //  ツーパス生成
                    NCConvertMoji(FigCandSameG);

                }
                else
                {
                    //  描画情報を初期化
                    FigPreviewList.Clear();
                    // With nothing valid under the cursor, the generated program text is emptied
                    // so no stale text-cut program remains shown.
                    NcText1 = "";
                }

                // The form is repainted in both cases so the preview list change shows at once.
                this.Invalidate();

            }

            //  全自動切削
            else if (DrawStatus == 0 & cutOperation == HoleCut)
            {

                //  マウスに近い図形の輪郭情報を取得(自動切削用)
                if (NearFig > 0 & figureOnMouse.T == 3)
                {

                    //  描画情報を初期化
                    NcDataClear();

                    //  y単位系の設定
                    ncPRM Mac = getNcParameter();

                    //  工具径
                    double fToolD = figureOnMouse.R;

                    //  グループ番号
                    int gNum = figureOnMouse.G;

                    // FigCandSameR holds the unsorted candidates and FigCandOrdered receives them
                    // in visiting order. Each candidate moves from the first list to the second
                    // exactly once.
                    List<Figure> FigCandSameR = new List<Figure>();
                    List<Figure> FigCandOrdered = new List<Figure>();

                    //  基準図形と同じ輪郭のグループ番号を検索
                    double rFig = figureOnMouse.R;
                    foreach (Figure Fig in FigureList)
                    {
                        // Candidates must match the hovered circle's group and radius exactly and
                        // be full circles (A 0, B 360). Arcs and circles of other sizes in the
                        // same group are skipped.
                        if (Fig.G == gNum & Fig.T == 3 & Fig.R == rFig && Fig.A == 0f && Fig.B == 360f)      //　円のみ
                        {
                            // Z is reused as a scratch distance. This overwrites the Z field of
                            // the matching figures in FigureList itself, since the same objects
                            // are added to the list.
                            Fig.Z = GetDistPP(figureOnMouse, Fig);
                            FigCandSameR.Add(Fig);
                        }
                    }

                    Figure fFig = new Figure();

                    // Greedy nearest-neighbour ordering. Each pass sorts by distance to the last
                    // chosen hole, takes one, and recomputes the distances. Example: reference at
                    // (0,0), holes at (0,0), (10,0) and (-10,0). (0,0) is picked first with Z 0.
                    // Both others then sit at 10, and the tie rule takes (10,0). (-10,0) is added
                    // last after the loop.
                    while (FigCandSameR.Count > 1)
                    {

                        Figure candFig = new Figure();
                        FigCandSameR.Sort((a, b) => a.Z.CompareTo(b.Z));

                        // A strictly nearer first entry wins. On an equal distance the entry with
                        // the larger X is taken: index 1 when index 0 has the smaller X, otherwise
                        // index 0. The result therefore does not depend on the order Sort leaves
                        // the tied pair in.
                        if (FigCandSameR[0].Z < FigCandSameR[1].Z - minValue)
                        {
                            candFig = FigCandSameR[0];
                        }
                        else if (FigCandSameR[0].X < FigCandSameR[1].X - minValue)
                        {
                            candFig = FigCandSameR[1];
                        }
                        else
                        {
                            candFig = FigCandSameR[0];
                        }

                        // A copy of the chosen hole is kept as the reference point for the next
                        // distance pass, so the Z rewrite below never touches it.
                        fFig = Fcopy(candFig);

                        FigCandOrdered.Add(candFig);

                        // The chosen figure is removed by reference, so only that exact object
                        // leaves the list even when another circle has the same values.
                        FigCandSameR.Remove(candFig);

                        foreach (Figure f in FigCandSameR)
                        {
                            f.Z = GetDistPP(fFig, f);
                        }

                    }

                    // The loop stops at one remaining candidate, which needs no comparison and is
                    // appended as the final hole. With zero candidates nothing is added.
                    if (FigCandSameR.Count > 0)
                    {
                        FigCandOrdered.Add(FigCandSameR[0]);
                    }

                    //  工具移動
                    NcDataAuto.Clear();

                    // The first entry is a zero-length rapid (G00) at a copy of the hovered
                    // circle. It fixes the program's start position before the hole moves.
                    ToolPath fPath = new ToolPath();

                    //  切削開始位置に移動
                    Figure toolPoint = Fcopy(figureOnMouse);

                    // A line from a point to itself serves as the selected figure for a move that
                    // covers no distance.
                    fPath.SelFig = GetLiPP(toolPoint, toolPoint);
                    fPath.StartPo = toolPoint;
                    fPath.LastPo = toolPoint;
                    fPath.CutPath = false;                                  // レーザーOFF
                    fPath.sG01 = "G00";
                    fPath.sG41 = "G41";
                    fPath.sG81 = Mac.sG80.Trim();
                    fPath.CutPath = false;                                  // モード判定 切削=ON/切削=OFF
                    fPath.toolDia = fToolD;
                    NcDataAuto.Add(fPath);

                    // NcLastPoint is form-level state. After this branch it holds the last hole,
                    // and the side-cut lead-in code below also starts from it.
                    NcLastPoint = toolPoint;

                    //  輪郭に沿ってデータを作成 
                    foreach (Figure Fig in FigCandOrdered)
                    {

                        ToolPath pPath = new ToolPath();

                        // Each hole becomes a non-cutting G00 move from the previous position to
                        // the circle itself. LastPo is the circle figure, so its X and Y (the
                        // centre) are the target, and sG81 carries the machine's cancel code from
                        // the parameters.
                        pPath.SelFig = GetLiPP(NcLastPoint, Fig);    // 選択▲↓
                        pPath.StartPo = NcLastPoint;
                        pPath.LastPo = Fig;
                        pPath.CutPath = false;                            // レーザーOFF
                        pPath.sG01 = "G00";                               // 特殊：空打ちであるので、G00
                        pPath.sG41 = "G41";
                        pPath.sG81 = Mac.sG80.Trim();
                        pPath.CutPath = false;
                        pPath.toolDia = fToolD;
                        NcDataAuto.Add(pPath);

            			// A copy is stored so that later edits of NcLastPoint do not alter the
            			// circle object held in FigureList.
            			NcLastPoint = Fcopy(Fig);                     // 切削終点

                    }

                    //  切削終点に移動
                    ToolPath ePath = new ToolPath();

                    // A closing zero-length move at the last hole ends the sequence at that hole.
                    ePath.SelFig = GetLiPP(NcLastPoint, NcLastPoint);  // 選択▲↓
                    ePath.StartPo = NcLastPoint;
                    ePath.LastPo = NcLastPoint;
                    ePath.CutPath = false;                            // レーザーOFF
                    ePath.sG01 = "G00";                               // 特殊：空打ちであるので、G00
                    ePath.sG41 = "G41";
                    ePath.sG81 = Mac.sG80.Trim();
                    ePath.CutPath = false;
                    ePath.toolDia = fToolD;
                    NcDataAuto.Add(ePath);

                    //  切削軌跡
                    CutterTrace.Clear();

                    // NcData is rebuilt entry by entry from NcDataAuto before NCConvertG81 runs,
                    // so the converter sees only this hole sequence.
                    NcData.Clear();
                    foreach (ToolPath ToolPassData in NcDataAuto)
                    {
                        NcData.Add(ToolPassData);
                    }

                    NCConvertG81();

                }
                else
                {
                    // No circle under the cursor: all hole data is cleared and single-side mode is
                    // re-armed, as in the idle reset above.
                    NcDataClear();

                    //  辺モードON
                    SideSingleInOpe = true;

                    //  描画情報初期化
                    NcData.Clear();
                    NcDataAuto.Clear();
                    FigPreviewList.Clear();
                }


            }

            //  Ｘ - Ｙ(絶対値指令) モード
            else if (DrawStatus == PLC111 && cutOperation == SideCont)
            {

                //  マウスの現在地
                pMouse.X = GetRoundmm(pMouse.X);
                pMouse.Y = GetRoundmm(pMouse.Y);

                Figure fFig = new Figure() { T = 3, X = pMouse.X, Y = pMouse.Y, R = fNC.cToolD / 2.0, A = 0.0, B = 360.0 };
                // Rubber band from CutterLastPoint, which the chain-selection branch sets to the
                // start of the last offset segment, to the rounded cursor.
                Figure pFig = GetLiPP(CutterLastPoint, pMouse);

                CutterTrace.Clear();

                //  単辺点モード以外がプレビューリスト
                if (SideContInOpe)
                {
                    // The band and cursor circle are drawn only while continuous-side operation is
                    // active. The stored offset chain in ShowInfo is appended either way.
                    CutterTrace.Add(fFig);
                    CutterTrace.Add(pFig);
                }
                foreach (Figure Fig in ShowInfo)
                {
                    CutterTrace.Add(Fig);
                }

            }
            else if (DrawStatus == PLC111 && cutOperation == HoleCut)
            {

                //  マウスの現在地
                pMouse.X = GetRoundmm(pMouse.X);
                pMouse.Y = GetRoundmm(pMouse.Y);

                // During hole cutting only the stored ShowInfo figures are redrawn. No cursor
                // footprint is added.
                CutterTrace.Clear();

                foreach (Figure Fig in ShowInfo)
                {
                    CutterTrace.Add(Fig);
                }

            }

            //  Ｘ - Ｙ(絶対値指令) モード
            else if (DrawStatus == PLC100 && ((cutOperation == SideSingle) | cutOperation == flatCut))
            {
                //  描画情報を初期化
                CutterTrace.Clear();
                // NcDataTmp holds only this preview's tentative lead-in and cut, so it is emptied
                // on every mouse move before being refilled.
                NcDataTmp.Clear();

                string CutDir = "";                     // 切削方法　指定なし編集用
                // The compensation code is built from the numeric parameter with two digits: 41
                // gives "G41", 42 gives "G42".
                string sG41 = "G" + fNC.cG41.ToString("00");

                //  選択形状保存用
                List<Figure> PoFigTemp = new List<Figure>();

                //  切削領域決定
                double cToolDiameter = fNC.cToolD;


    			//  点と線：線への垂線
                if (NearFig > 0 & cutOperation == SideSingle)
                {

                    FigCandList.Clear();

                    //  切削補間選択▲↓

            		Figure fFig = GetPartFigOnMouse ();
            		Figure stPo = new Figure() ;
            		Figure enPo = new Figure() ;
            		bool lastIsCut = false ;
            		// A pending cut means the last NcData entry cut material. The new segment must
            		// then be oriented from NcLastPoint instead of from the cursor.
            		if (NcData.Count > 0 && NcData [NcData.Count - 1].CutPath) {
            			lastIsCut = true ;
            		}

            		// With no pending cut, the endpoint nearer the cursor becomes the start. For
            		// figure types other than 2 and 3, stPo and enPo stay as fresh Figure objects
            		// and CutDir stays empty.
            		if (!lastIsCut) {
            			//  指令がなければ選択図形から出発点と終了点を求める
            			if (fFig.T == 2) {
            				//  直線
            				if (GetDistPP(pMouse,GetPoLSt(fFig))  < GetDistPP(pMouse,GetPoLEn(fFig))) {
            					//  始点から使う
            					stPo = GetPoLSt (fFig) ;
            					enPo = GetPoLEn (fFig) ;
            					CutDir = "G01" ;
            				} else {
            					//  終点から使う(始点終点を反鋺E
            					stPo = GetPoLEn (fFig) ;
            					enPo = GetPoLSt (fFig) ;
            					CutDir = "G01" ;
            				}
            			}
            			// An arc used from its start is cut G03 (start to end). Used from its end
            			// it is reversed and cut G02.
            			if (fFig.T == 3) {
            				//  円、円弧
            				if (GetDistPP(pMouse,GetPoCSt(fFig))  < GetDistPP(pMouse,GetPoCEn(fFig))) {
            					//  始点から使う
            					stPo = GetPoCSt (fFig) ;
            					enPo = GetPoCEn (fFig) ;
            					CutDir = "G03" ;
            				} else {
            					//  終点から使う(始点終点を反鋺E
            					stPo = GetPoCEn (fFig) ;
            					enPo = GetPoCSt (fFig) ;
            					CutDir = "G02" ;
            				}
            			}

            		} else {
            			//  指令があれば
            			if (fFig.T == 2) {
            				//  直線
            				if (GetDistPP(NcLastPoint,GetPoLSt(fFig))  < GetDistPP(NcLastPoint,GetPoLEn(fFig))) {
            					//  始点から使う
            					stPo = GetPoLSt (fFig) ;
            					enPo = GetPoLEn (fFig) ;
            					CutDir = "G01" ;
            				} else {
            					//  終点から使う(始点終点を反鋺E
            					stPo = GetPoLEn (fFig) ;
            					enPo = GetPoLSt (fFig) ;
            					CutDir = "G01" ;
            				}
            			}

            			// After a cut, lines and arcs continue from whichever endpoint is nearer
            			// NcLastPoint. A full circle has no distinct nearer end, so the cursor
            			// angle picks the direction instead.
            			if (fFig.T == 3) {
            				//  円、円弧
            				if (fFig.B != 360.0) {
            					//  円弧
            					if (GetDistPP(NcLastPoint,GetPoCSt(fFig))  < GetDistPP(NcLastPoint,GetPoCEn(fFig))) {
            						//  始点から使う
            						stPo = GetPoCSt (fFig) ;
            						enPo = GetPoCEn (fFig) ;
            						CutDir = "G03" ;
            					} else {
            						//  終点から使う(始点終点を反鋺E
            						stPo = GetPoCEn (fFig) ;
            						enPo = GetPoCSt (fFig) ;
            						CutDir = "G02" ;
            					}
            				} else {
            					//  円
            					double ang = GetAngPP(GetPoCCtr(fFig),pMouse) ;
            					// The angle from the circle's start angle A to the cursor, wrapped
            					// to 0–360, decides the direction. Example: A 30, cursor at 90
            					// gives 300, which is not below 180, so start to end with G03.
            					// Cursor at 300 gives 90, so end to start with G02.
            					double stangle = (360.0 + fFig.A - ang) % 360.0 ;
            					if (stangle < 180.0) {
            						//  始点から使う
            						stPo = GetPoCEn (fFig) ;
            						enPo = GetPoCSt (fFig) ;
            						CutDir = "G02" ;
            					} else {
            						//  終点から使う(始点終点を反鋺E
            						stPo = GetPoCSt (fFig) ;
            						enPo = GetPoCEn (fFig) ;
            						CutDir = "G03" ;
            					}
            				}
            			}
            		}

            		//  座標値決定▲↓
            		bool hasLeadIn = false;     // start path flug
            		Figure CutStartPath = NcLastPoint ;
            		// If the tool is not already at the chosen start, a non-cutting G01 lead-in
            		// from NcLastPoint to stPo is queued ahead of the cut. hasLeadIn records this
            		// for the marker drawing below.
            		if (!isSamePP (NcLastPoint, stPo)) {
            			//  始点指令の挿入
            			hasLeadIn = true;      // start path exist
            			ToolPath InData = new ToolPath();
            			InData.CutPath = false;
            			InData.StartPo = NcLastPoint;
            			InData.SelFig = GetLiPP(NcLastPoint, stPo);
            			InData.LastPo = stPo;
            			InData.sG01 = "G01";
            			InData.sG41 = sG41;
            			InData.toolDia = cToolDiameter;
            			NcDataTmp.Add(InData);

            			CutStartPath = stPo;
            			// This arrow list is replaced by the offset path below. The lead-in arrow
            			// is drawn separately from NcDataTmp[0] when hasLeadIn is set.
            			PoFigTemp = GetArrowFigure(InData.SelFig,"G01",false) ;
            		}
                    // The cut starts at stPo when a lead-in was added, otherwise at NcLastPoint,
                    // which isSamePP has just matched to stPo.
                    ToolPath CutData = new ToolPath();
            		CutData.CutPath = true;   // 切削か否か？
            		CutData.StartPo = CutStartPath ;
            		CutData.SelFig = fFig;
            		CutData.LastPo = enPo;
            		CutData.sG01 = CutDir;
            		CutData.sG41 = sG41;
            		CutData.toolDia = cToolDiameter;
            		NcDataTmp.Add(CutData);

                    // 仮想形状
            	    PoFigTemp = GetOffsetPath(fFig, CutStartPath, CutDir, sG41, cToolDiameter);

                    // 表示
                    foreach (Figure f in PoFigTemp)
                    {
                        CutterTrace.Add(f);
                    }

                    // マーカー表示追加   
                    List<Figure> arrowFigs = new List<Figure>();
                    Figure spFig = new Figure();
                    // Markers are added only when an offset path exists and a lead-in was created.
                    // The arrow runs from the lead-in start to the first offset segment's start,
                    // and a tool circle is placed there.
                    if (PoFigTemp.Count > 0)
                    {
                        if (hasLeadIn)
                        {
                            //  引出し線あり
                            if (CutData.SelFig.T==2)
                            {
                                arrowFigs = GetArrowFigure(GetLiPP(NcDataTmp[0].StartPo, GetPoLSt(PoFigTemp[0])), "G01", false);
                                spFig = new Figure() { T = 3, X = GetPoLSt(PoFigTemp[0]).X, Y = GetPoLSt(PoFigTemp[0]).Y, R = fNC.cToolD / 2.0, A = 0.0, B = 360.0 };
                            }
                            else
                            {
                                // For a reversed arc (G02) the tool enters at the offset arc's end
                                // point, so the marker uses GetPoCEn. Otherwise it uses GetPoCSt.
                                if (CutDir == "G02")
                                {
                                    arrowFigs = GetArrowFigure(GetLiPP(NcDataTmp[0].StartPo, GetPoCEn(PoFigTemp[0])), CutDir, false);
                                    spFig = new Figure() { T = 3, X = GetPoCEn(PoFigTemp[0]).X, Y = GetPoCEn(PoFigTemp[0]).Y, R = fNC.cToolD / 2.0, A = 0.0, B = 360.0 };

                                }
                                else
                                {
                                    arrowFigs = GetArrowFigure(GetLiPP(NcDataTmp[0].StartPo, GetPoCSt(PoFigTemp[0])), CutDir, false);
                                    spFig = new Figure() { T = 3, X = GetPoCSt(PoFigTemp[0]).X, Y = GetPoCSt(PoFigTemp[0]).Y, R = fNC.cToolD / 2.0, A = 0.0, B = 360.0 };

                                }
                            }
                            foreach (Figure f in arrowFigs)
                            {
                                CutterTrace.Add(f);
                            }
                            CutterTrace.Add(spFig);
                        }
                    }

            	} 
                else 
                {
    
                    //  引出し線のみ追加
                    ToolPath InData = new ToolPath();
                    // With no figure to cut, or in flat-cut mode, only a non-cutting lead-in from
                    // NcLastPoint to the cursor is queued, so the preview shows a straight
                    // approach.
                    InData.CutPath = false;
                    InData.StartPo = NcLastPoint;
                    InData.SelFig = GetLiPP(NcLastPoint, pMouse);
                    InData.LastPo = pMouse;
                    InData.sG01 = "G01";
                    InData.sG41 = sG41;
                    InData.toolDia = cToolDiameter;
                    NcDataTmp.Add(InData);

                    // The approach line and cursor footprint are drawn only while single-side
                    // operation is active, though the lead-in is queued regardless.
                    if (SideSingleInOpe)　// 選択を終了する条件追加20150414
                    {
                        {
                            CutterTrace.Add(GetLiPP(NcLastPoint, pMouse));
                        }

                        Figure fFig = new Figure() { T = 3, X = pMouse.X, Y = pMouse.Y, R = fNC.cToolD / 2.0, A = 0.0, B = 360.0 };
                        CutterTrace.Add(fFig);
                    }
                }

                //  NC再生成追加
                NCConvert();

                //  表示
                foreach (Figure Fig in ShowInfo)
                {
                    CutterTrace.Add(Fig);
                }
            }

            //  図形選択モード
            else if (DrawStatus == PLC100 && cutOperation == SideCont)
            {

                Figure cFig = new Figure ();
                List<Figure> oFigL = new List<Figure>();
                // nextPoint and nextG are filled at index choPoints.Count right after each Add, so
                // indices 1 and 2 hold the two possible continuations and index 0 is never used.
                Figure[] nextPoint = new Figure[3] ;
                string[] nextG = new string[3] ;

                    if (NearFig > 0)
                    {

                        ShowInfo.Clear();   // シャープエッジ解消に使わないと止まる 2022/3/24

                        int cG41 = fNC.cG41;
                        double cToolD = fNC.cToolD;

                        List<Figure> FigureWork = new List<Figure>();
                        List<Figure> choPoints = new List<Figure>() ;

                        // The search walks FigureWork, filled by CopyFigList from FigureList,
                        // instead of FigureList itself.
                        CopyFigList(FigureList, FigureWork);
                        Figure startFig = new Figure ();

                        //  初期起点
                        Figure branchPo = new Figure () { T = 1, X = 9999.0, Y = 9999.0 };      //  円の始点終点には使わない
                        // enPo tracks the current free end of the chain. branchPo starts at a far
                        // sentinel (9999, 9999), so the first stop test cannot match it until a
                        // real junction is recorded.
                        Figure enPo = new Figure () ;
                        Figure enPo2 = new Figure () ;
                        Figure cFPo = new Figure () ;

                        string motionG = "" ;
                        bool isLinking = true ;

                        //  図形情報初期化
                        FigPreviewList.Clear();

                        //  選択された図形から切り込み位置を決める
                        //  線分の始点と終点
                        if (figureOnMouse.T == 2)
                        {

                            // The endpoint nearer the cursor becomes the entry point. A strict >
                            // sends equal distances to the start point.
                            if (GetDistPP(GetPoLSt(figureOnMouse), pMouse) > GetDistPP(GetPoLEn(figureOnMouse), pMouse))
                            {
                                //  終点から使う(始点終点を反鋺E
                                startFig = GetPoLEn(figureOnMouse);
                                enPo = GetPoLSt(figureOnMouse);
                                motionG = " G01" ;
                            }
                            else
                            {
                                //  始点から使う
                                startFig = GetPoLSt(figureOnMouse);
                                enPo = GetPoLEn(figureOnMouse);
                                motionG = " G01" ;

                            }

                        }
                        //  円弧始点終点
                        else if (figureOnMouse.T == 3)
                        {

                            // As in single-side mode, an arc entered from its end is reversed and
                            // cut G02, otherwise it is cut G03.
                            if (GetDistPP(GetPoCSt(figureOnMouse), pMouse) > GetDistPP(GetPoCEn(figureOnMouse), pMouse))
                            {
                                //  終点から使う(始点終点を反鋺E
                                startFig = GetPoCEn(figureOnMouse);
                                enPo = GetPoCSt(figureOnMouse);
                                motionG = "G02";
                            }
                            else
                            {
                                //  始点から使う
                                startFig = GetPoCSt(figureOnMouse);
                                enPo = GetPoCEn(figureOnMouse);
                                motionG = "G03";

                            }
                        }

                        // cFig is the figure just traversed. The link search skips it by reference
                        // so the chain does not step back onto it.
                        cFig = figureOnMouse;

                        //  描画情報初期化
                        NcDataAuto.Clear();

                        //  切削開始位置に空打ち移動
                        ToolPath cPath = new ToolPath ();
                        // The chain always begins with a zero-length G00 at D_1P, then a
                        // non-cutting G01 lead-in to the entry point, then the cut of the hovered
                        // figure.
                        cPath.SelFig = GetLiPP(D_1P, D_1P);
                        cPath.StartPo = D_1P;
                        cPath.LastPo = D_1P;
                        cPath.CutPath = false;
                        cPath.sG01 = "G00";
                        cPath.sG41 = "G41";
                        cPath.CutPath = false;
                        cPath.toolDia = fNC.cToolD;
                        NcDataAuto.Add(cPath);

            			//  始点へ引出し線を挿入
            			ToolPath pPath = new ToolPath();
            			pPath.SelFig = GetLiPP(D_1P, startFig);         // 選択▲↓
            			pPath.StartPo = D_1P;                           // 切削始点
            			pPath.LastPo = startFig;             	    // 切削終点
            			pPath.CutPath = false;
            			pPath.sG01 = "G01";
            			pPath.sG41 = "G41";
            			pPath.CutPath = false;
            			pPath.toolDia = fNC.cToolD;
            			NcDataAuto.Add(pPath);



                        //  切削開始
                        string sG41 = "G" + cG41.ToString("00");
                        ToolPath fPath = new ToolPath ();
                        fPath.SelFig = figureOnMouse;
                        fPath.StartPo = startFig;
                        fPath.LastPo = enPo;
                        fPath.CutPath = true;
                        fPath.sG01 = motionG;
                        fPath.sG41 = sG41;
                        fPath.toolDia = fNC.cToolD;
                        NcDataAuto.Add(fPath);

                        // 仮想図形表示
                        oFigL = GetOffsetPath(fPath.SelFig,fPath.StartPo, motionG, "G" + cG41.ToString("00"), cToolD);
                        
                        foreach(Figure f in oFigL)
                        {
                            ShowInfo.Add(f) ;
                        }

                        if (oFigL.Count > 0)
                        {
                            // The tool circle and approach line are drawn to the offset path's
                            // start, not to the drawn figure's endpoint, so the preview shows
                            // where the compensated cutter really enters.
                            Figure startFig2 = GetPoFigSt(oFigL[0], motionG, true );
                            cFPo = new Figure(){ T=3, X = startFig2.X, Y = startFig2.Y, R=fNC.cToolD/2.0,A=0.0,B=360.0} ;
                            Figure cutpoint = GetLiPP(D_1P, startFig2);
                            ShowInfo.Add(cutpoint);
                            ShowInfo.Add(cFPo);
                            // CutterLastPoint is left at the start of the newest offset segment.
                            // The PLC111 branch later draws its rubber band from there.
                            CutterLastPoint = GetPoFigSt(oFigL[0], motionG,false);   // 軌跡の始点に仮想工具を表示
                        }

                        // (Loop バック)------------連動処理表示プレビュー---
                        while (isLinking) 
                        {
                            //  連結先を探す
                            foreach (Figure src in FigureWork)
                            {
                				//  始線、終点を調べる
                				if (choPoints.Count < 2) {
                					// Each pass collects at most two figures, other than cFig,
                					// that touch the free end enPo. Any further touching figures
                					// are ignored in FigureWork order.
                					motionG = "G00" ;
                					if (src.T == 2) {		//  直線を調べる
                						// A line whose end meets enPo is walked end to start, and
                						// one whose start meets is walked start to end. Both are
                						// cut G01.
                						if(isSamePP(GetPoLEn(src),enPo) && (Object.ReferenceEquals(src, cFig) == false))	{
                							//  鏡像反転
                							choPoints.Add(src) ;
                							nextPoint[choPoints.Count] = GetPoLSt(src) ;
                							nextG[choPoints.Count] = "G01" ;
                						}else if(isSamePP(GetPoLSt(src),enPo) && (Object.ReferenceEquals(src, cFig) == false)) {
                							//  鏡像正転
                							choPoints.Add(src) ;
                							nextPoint[choPoints.Count] = GetPoLEn(src) ;
                							nextG[choPoints.Count] = "G01" ;
                						}
                					}else if (src.T == 3) {					//  円を調べる
                						// An arc whose end meets enPo is walked backwards with
                						// G02. One whose start meets is walked forwards with G03.
                						if (isSamePP(GetPoCEn(src),enPo) && (Object.ReferenceEquals(src, cFig) == false)) {
                							//  始点と終点は反転
                							choPoints.Add(src) ;
                							nextPoint[choPoints.Count] = GetPoCSt(src) ;
                							nextG[choPoints.Count] = "G02" ;
                						}else if (isSamePP(GetPoCSt(src),enPo) && (Object.ReferenceEquals(src, cFig) == false)) {
                							//  始点と終点は一致
                							choPoints.Add(src) ;
                							nextPoint[choPoints.Count] = GetPoCEn(src) ;
                							nextG[choPoints.Count] = "G03" ;
                						}
                					}
                				}
                            }

                			// Exactly one continuation: it is cut from enPo to its far end, its
                			// offset is added to ShowInfo, and it becomes the new cFig.
                			if (choPoints.Count == 1) {
                				enPo2 = nextPoint[1] ;
                				ToolPath gPath = new ToolPath ();
                				gPath.SelFig = choPoints [0];
                				gPath.StartPo = enPo;
                				gPath.LastPo = enPo2;
                				gPath.CutPath = true;
                				gPath.sG01 = nextG[1];
                				gPath.sG41 = sG41;
                				gPath.toolDia = fNC.cToolD;
                				NcDataAuto.Add(gPath);

                				isLinking = true ;

                                cFig = choPoints[0];

                                enPo = enPo2;

                                // 仮想線分
                                oFigL = GetOffsetPath(choPoints[0], gPath.StartPo, gPath.sG01, "G" + cG41.ToString("00"), cToolD);

                                foreach (Figure f in oFigL)
                                {
                                    ShowInfo.Add(f);
                                }

                                //  軌跡の始点に仮想工具を表示
                                if (oFigL.Count > 0)
                                {
                                    CutterLastPoint = GetPoFigSt(oFigL[0], gPath.sG01, false);   // 軌跡の始点に仮想工具を表示
                                }

                                choPoints.Clear();

                				// Linking stops when the chain closes on its entry point or comes
                				// back to the last recorded junction. Without this, a closed
                				// contour would be traversed again.
                				if (isSamePP(enPo2, startFig) || isSamePP(enPo2, branchPo)) {
                					isLinking = false;
                				}

                			} else if (choPoints.Count == 2) {

                                // Two continuations mark a junction. Its position is stored in
                                // branchPo so that returning here ends the loop.
                                branchPo = enPo ;
                                ToolPath gPath = new ToolPath();

                				//  終点に延長する場合
                				double endAngle = GetAngFP(cFig, enPo, true) ;
                				double nextAngle1 = GetAngFP(choPoints [0], enPo, false) ;
                				double nextAngle2 = GetAngFP(choPoints [1], enPo, false) ;

                				// Ties go to the second candidate, since only a strictly smaller
                				// difference selects the first.
                				if (GetAngleDifference(endAngle, nextAngle1) <  GetAngleDifference(endAngle, nextAngle2)) {
                					gPath.SelFig = choPoints [0];
                					cFig = choPoints [0];
                					enPo2 = nextPoint[1];
                					motionG = nextG [1];
                				} else {
                					gPath.SelFig = choPoints [1];
                					cFig = choPoints [1];
                					enPo2 = nextPoint[2];
                					motionG = nextG [2];
                				}
                				gPath.StartPo = enPo;
                				gPath.LastPo = enPo2;
                				gPath.CutPath = true;
                				gPath.sG01 = motionG;
                				gPath.sG41 = sG41;
                				gPath.toolDia = fNC.cToolD;
                				
            					isLinking = true ;
                				enPo = enPo2;
                                NcDataAuto.Add(gPath);

                                // 仮想表示
                                oFigL = GetOffsetPath(gPath.SelFig, gPath.StartPo, motionG, "G" + cG41.ToString("00"), cToolD);

                                foreach (Figure f in oFigL)
                                {
                                    ShowInfo.Add(f);
                                }
                                //  軌跡の始点に仮想工具を表示
                                if (oFigL.Count > 0)
                                {
                                    CutterLastPoint = GetPoFigSt(oFigL[0], motionG, false);   // 軌跡の始点に仮想工具を表示
                                }

                                choPoints.Clear();

                				if (isSamePP(enPo2, startFig) || isSamePP(enPo2, branchPo)) {
                					isLinking = false;
                				}

            		        } else       // 連動終了
            		        {
            			        //  終点を表示
            			        isLinking = false ;
            			        // No figure touches the free end, so the chain ends here and D_2P
            			        // takes the final point.
            			        D_2P = enPo ;
            			        break ;
            		        }
                        }

                        // D_2P is set again after the loop so it holds the chain end whichever way
                        // the loop stopped.
                        D_2P = enPo;
                        Figure nextfFig = GetLiPP(D_1P, startFig);

                        //  表示情報用の初期化
                        CutterTrace.Clear();
                        // Only the D_1P to entry-point lead-in line goes to FigPreviewList. The
                        // offset chain reaches the screen through ShowInfo and CutterTrace.
                        FigPreviewList.Add(nextfFig);

                        //  図形情報(加工軌跡抽出)
                        NcData.Clear();
                    	// NcData is replaced by the chain built in NcDataAuto before NCConvert
                    	// runs.
                    	foreach (ToolPath ToolPassData in NcDataAuto) {
                    		//  経路情報のセット
                    		NcData.Add (ToolPassData);
                    	}

                        //  切削軌跡を図形表示情報に追加
                        NCConvert();

                        foreach (Figure Fig in ShowInfo)
                        {
                            CutterTrace.Add(Fig);
                        }
                    }

    				// 初期設定
    				else {
    					// 図形情報初期化
    					FigSelectList.Clear() ;
    					// No figure under the cursor: the selection and chain data are reset,
    					// leaving a single zero-length G00 at D_1P, which is converted so the
    					// program shows only the start point.
    					FigPreviewList.Clear();
    					NcDataAuto.Clear () ;
    				
    					// D_1Pに有プレビュ
    					ToolPath pPath = new ToolPath ();
    					pPath.SelFig = GetLiPP(D_1P, D_1P);
    					pPath.StartPo = D_1P;
    					pPath.LastPo = D_1P;
    					pPath.CutPath = false;
    					pPath.sG01 = "G00";
    					NcDataAuto.Add(pPath);
        
                        //  図形情報(加工軌跡抽出)
                        NcData.Clear();
                    	foreach (ToolPath ToolPassData in NcDataAuto) {
                    		//  経路情報のセット
                    		NcData.Add (ToolPassData);
                    	}
    
                        //  切削軌跡を図形表示情報に追加
                        NCConvert();
    				
    					// The approach preview is a line from D_1P to the cursor plus a tool-sized
    					// circle at the cursor, and these two are the only entries in CutterTrace.
    					Figure prePlot =GetLiPP(D_1P,pMouse) ;
                        Figure cutPoInfo = new Figure(){ T=3, X=pMouse.X, Y=pMouse.Y, R=fNC.cToolD/2.0,A=0.0,B=360.0} ;
    
                        //  表示情報用の初期化
                        CutterTrace.Clear();
                        CutterTrace.Add(prePlot);
                        CutterTrace.Add(cutPoInfo);

    				}
            }
        }


        /// <summary>
        /// FIGデータを表示する
        /// </summary>
        private void settform()
        {
            // Text of the selected figures is rebuilt from scratch, one line per figure in
            // FigSelectList order. An empty list leaves the box blank.
            tForm1.Clear();
            foreach (Figure Fig in FigSelectList)
            {
                // Each figure gives a line such as "F, T2, X…, Y…, R…, A…, B…, G5, D0, L1, Z…",
                // with numeric fields formatted by NCStringDegit4 and a constant D0 field.
                tForm1.Text += "F, T" + Fig.T.ToString() + ", X" + NCStringDegit4(Fig.X) + ", Y" + NCStringDegit4(Fig.Y) + ", R" + NCStringDegit4(Fig.R) + ", A" + NCStringDegit4(Fig.A) + ", B" + NCStringDegit4(Fig.B) + ", G" + Fig.G.ToString() + ", D0, L" + Fig.Layer.ToString() + ", Z" + NCStringDegit4(Fig.Z) + System.Environment.NewLine;
            }

        }


    }
}
