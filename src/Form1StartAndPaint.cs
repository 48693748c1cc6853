/*
 * Sets up and paints the main drawing form. On load, a registry value is range-checked before
 * InitialLoad runs. InitialLoad does the following in order: it fills colours, pen widths, numeric
 * settings, save folders and check boxes with defaults through initialSetPRM, lets a saved
 * parameter file override them, and builds the 17 layer pens. It then sets the view scale from the
 * screen DPI, adds the two axis lines, loads data and starts the timer. Form1_Paint redraws
 * everything from the shared lists and settings on each paint, in a fixed order so later items
 * cover earlier ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace koutenII_V1
{
   public partial class Form1 : Form
   {
      /// <summary>
      /// Writes the default colours, pen widths, numbers, file extensions, save folders, check
      /// boxes and layers. InitialLoad calls it before loading a saved parameter file, so LoadPRM
      /// can override anything set here, and calls it again if the loaded background colour is
      /// zero.
      /// </summary>
      public void initialSetPRM()
      {
         colors[cFormBack] = Color.FromArgb( 250, 250, 250 );
         colors[cFigure] = Color.FromArgb( 20, 20, 20 );
         colors[cMaterial] = Color.FromArgb( 160, 160, 160 );
         colors[cFigure2] = Color.FromArgb( 0, 255, 255 );
         colors[cFigure3] = Color.FromArgb( 255, 128, 64 );
         // The four-argument overload takes alpha first, so these faded variants are the base
         // colours at alpha 100 of 255.
         colors[cFigure11] = Color.FromArgb( 100, 20, 20, 20 );
         colors[cMaterial21] = Color.FromArgb( 100, 160, 160, 160 );
         colors[cFigure21] = Color.FromArgb( 100, 0, 255, 255 );
         colors[cFigure31] = Color.FromArgb( 100, 255, 128, 64 );
         colors[cCutterPath] = Color.Green;
         colors[cSelect] = Color.DarkOrange;
         colors[cCandCol] = Color.Red;
         colors[cCrossL] = Color.LightGray;
         colors[cPreview] = Color.Red;
         colors[cMenuSel] = Color.PeachPuff;
         colors[cMenuCand] = Color.Azure;
         colors[cMenuFloor] = Color.FromArgb( 250, 250, 250 );
         PenSize[cFormBack] = 0f;
         PenSize[cFigure] = 1f;
         PenSize[cFigure2] = 1f;
         PenSize[cFigure3] = 1f;
         PenSize[cMaterial] = 1f;
         PenSize[cFigure2] = 1f;
         PenSize[cFigure3] = 1f;
         PenSize[cFigure11] = 1f;
         PenSize[cMaterial21] = 1f;
         PenSize[cFigure21] = 1f;
         PenSize[cFigure31] = 1f;
         PenSize[cCutterPath] = 1f;
         PenSize[cSelect] = 2f;
         PenSize[cCandCol] = 1f;
         PenSize[cCrossL] = 1f;
         PenSize[cPreview] = 1f;
         PenSize[cMenuSel] =  0.0f;
         PenSize[cMenuCand] = 0f;

         PenSize[cMenuFloor] = 0f;
         numSet[1] = 15.0;
         numSet[2] = 15.0; ;
         numSet[3] = 10.0;
         numSet[4] = 10.0 ;
         numSet[5] = 10.0;
         numSet[6] = 5.0;       // interval
         numSet[7] = 0.0;
         numSet[8] = 0.0;

         NcProgramEXT = "ncd";
         DrawDataEXT = "txt";
         // Each save folder sits under the user's Documents folder, and InitialLoad creates any
         // that do not exist.
         PRMSaveDirectory      = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ) + "\\kouten\\prm\\";
         NcSaveDirectory       = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ) + "\\kouten\\NcProgram\\";
         CopySaveDirectory     = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ) + "\\kouten\\ScreenCopy\\";
         FigureSaveDirectory   = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ) + "\\kouten\\Drawdata\\";

         chkBox[cLineConOpe] = false ;
         chkBox[cCopyConOpe] = true ;
         chkBox[cShowMenu] = true ;
         chkBox[cToolChange] = false ;
         chkBox[cConectLine] =  true ;
         chkBox[cAutoConect] = false ;
         chkBox[cAllowDupFigure] = false ;

         chkBox[cShowFigureInfo] = true ;
         chkBox[cShowMousePos] = true ;
         chkBox[cShowMousePixel] = false;       // マウスポインター座標
         chkBox[cNcPGM] = true ;
         chkBox[cScaleDisp] = true ;       // 縮尺バー
         chkBox[13] = false;       // layer
         chkBox[cMouseWheelReverse] = false;
         chkBox[cNcDataAllClear] = true;

         chkBox[cFigureOnPrint] = true;
         chkBox[cCopyClipBoard] = false ;
         chkBox[cAutoComment] = true;
         chkBox[cArrowComment] = false;      // 矢印と注釈 2023.11.03

         // Clears layers 0 to 12 and refreshes each box, then turns on only layers 1, 5 and 9, the
         // same set InitialLoad forces when the layer box is hidden.
         for( int i = 0; i < 13 ; i ++ )
         {
            layer[i] = false;
            showLayerBox( i );
         }

         layer[ 9 ] = true;
         layer[ 5 ] = true;
         layer[ 1 ] = true;
         showLayerBoxAll();
      }
      /// <summary>
      /// Copies colours and widths into the pens of APen entries 0 to 16, so each of those slots
      /// must already hold a pen. It then shows or hides the NC program panel and the arrow and
      /// comment controls to match the check boxes; the two auxiliary panels are hidden either way.
      /// </summary>
      private void PenSet()
      {
         for ( int i = 0 ; i < 17 ; i++ )
         {
            APen[i].LPen.Color = colors[i];
            APen[i].LPen.Width = PenSize[i];
         }
         if ( chkBox[cNcPGM] )
         {
            panelNcPGM.Visible = true;
         }
         else
         {
            panelNcPGM.Visible = false;
         }

         if ( chkBox[cArrowComment] )             // 矢印 2023.11.03
         {
            panelArrow.Visible = true;
            panelComment.Visible = true;
            panelAux1.Visible = false;
            panelAux2.Visible = false;
            button1.Visible = true;
         }
         else
         {
            panelArrow.Visible = false;
            panelComment.Visible = false;
            panelAux1.Visible = false;
            panelAux2.Visible = false;
            button1.Visible = false;
         }
      }

      /// <summary>
      /// Rebuilds Font1 from the file at FontFilePath plus ".txt". Lines are skipped until one
      /// contains the header text at a position after its first character, and each later shape
      /// line becomes one Figure.
      /// </summary>
      private void LoadFont1()
      {
         string CmcFilePath = FontFilePath + ".txt";
         if (CmcFilePath != "")
         {
            Font1.Clear();
            try
            {
               string sPrg = File.ReadAllText( CmcFilePath );

               char[] separator = { '\n', '\r' };   //行の分割文字を指定

               // Splitting on both '\n' and '\r' and dropping empty entries handles CRLF and LF
               // files alike and discards blank lines.
               string[] Lcmd = sPrg.Split( separator, StringSplitOptions.RemoveEmptyEntries );

               bool headerFound = false;
               foreach ( string LineX in Lcmd )
               {
                  if ( !headerFound )
                  {
                     if ( LineX.IndexOf( "Kouten Keisan II" ) > 0 )
                     {
                        headerFound = true;
                     }
                  }
                  else
                  {
                     string[] cmd = LineX.Split( ',' );
                     // Only lines whose first field is "F" and that have more fields are read as
                     // shapes, so a glyph label "F" is not. Each later field is a one-letter key
                     // followed by its value, and unknown keys are ignored.
                     if ( cmd[0].Trim() == "F" && cmd.Length > 1 )
                     {
                        Figure tLines = new Figure();
                        // The leading "F" field also passes through the switch, as key "F" with an
                        // empty value, and falls to default. For example "F, T1, X10.5, Y-2" gives
                        // T = 1, X = 10.5 and Y = -2, with the other fields left as new Figure
                        // sets them.
                        foreach ( string parameter in cmd )                      //  一語分
                        {
                           string dataX = parameter.Trim();
                           // An empty field makes Substring throw. That exception, like a parse
                           // failure, is caught by the outer catch, which stops loading the rest
                           // of the file, keeps the shapes already added and reports the error.
                           string cm = dataX.Substring( 0, 1 );
                           string score = dataX.Substring( 1 );
                           switch ( cm )
                           {
                              case "T": tLines.T = int.Parse( score ); break;
                              case "X": tLines.X = double.Parse( score ); break;
                              case "Y": tLines.Y = double.Parse( score ); break;
                              case "R": tLines.R = double.Parse( score ); break;
                              case "A": tLines.A = double.Parse( score ); break;
                              case "B": tLines.B = double.Parse( score ); break;
                              case "G": tLines.G = int.Parse( score ); break;
                              case "D": tLines.D = int.Parse( score ); break;

                              case "L": tLines.Layer = int.Parse( score ); break;
                              case "Z": tLines.Z = double.Parse( score ); break; // Z座標
                              default: break;             //  見つからなくても継続
                           };                           //  switch
                        }                                //  foreach

                        Font1.Add( tLines );
                     }
                  }
               }                    //  foreach
            }
            catch ( Exception ex )
            {
               MessageBox.Show( ex.Message, "読込めません" );
            }
         }
      }

      private void HistoryRecord()
      {
         ver[0] = "1.0.1-2   20240619";
      }

      private void Form1_Load( object sender, EventArgs e )
      {

         // Reads the default value of a current-user registry key as text and parses it as an
         // integer. Application.Exit is called unless the value is at least 221100 and below
         // 221400, so 221250 passes while 221400 does not.
         int m = int.Parse( (string)Registry.CurrentUser.OpenSubKey( "Software\\dalvizo\\kouten", false ).GetValue( "" ) );
         if ( m >= 221400 || m < 221100 )
         {
            Application.Exit();
         }
         InitialLoad();
      }

      /// <summary>
      /// The start of the program behind the licence check of Form1_Load.
      /// </summary>
      private void InitialLoad()
      {
         HistoryRecord();
         Form1Instance = this;
         // Order matters here. Defaults go in first so LoadPRM only overrides what the file holds,
         // and a background of Color.FromArgb(0) after loading makes the defaults apply again over
         // everything loaded.
         initialSetPRM();
         if ( File.Exists( PRMSaveFilePath ) ) LoadPRM();
         if ( colors[cFormBack] == Color.FromArgb( 0 ) ) initialSetPRM();

         // layerBoxShown records the applied state of chkBox[13] so Form1_Paint can spot a later
         // change and toggle groupBox1 without redoing this setup.
         layerBoxShown = chkBox[13];
         if ( chkBox[13] )
         {
            groupBox1.Visible = true;
            showLayerBoxAll();
         }
         else
         {
            groupBox1.Visible = false;
            layer[1] = true;
            layer[2] = false;
            layer[3] = false;
            layer[4] = false;
            layer[5] = true;
            layer[6] = false;
            layer[7] = false;
            layer[8] = false;
            layer[9] = true;
            layer[10] = false;
            layer[11] = false;
            layer[12] = false;
         }
         showLayerBoxAll();

         // The pens are built from the colours and widths now in place. PenSet writes into these
         // pens, so it runs only after this loop.
         for ( int i = 0; i < 17; i++ )
         {
            APen[i] = new LayerPen()
            {
               LPen = new Pen( colors[i], PenSize[i] ),            //  描画用ペン作成
               active = false,
               draw = false,
            };
         }
         PenSet();
         setAPenLayer();

         #region  小点表示
         this.BackColor = colors[cFormBack];
         SetUpPointShow();
         #endregion

         //  表示モード
         #region  表示モード

         Drawmode = dSelect;
         // Selection is the starting mode, and DrawmodeMem starts equal to it.
         DrawmodeMem = Drawmode;
         setMenuColor();
         PaintMenu( Drawmode, colors[cMenuSel] );

         PenBlackDot.DashPattern = new float[] { 4f, 16f, 4f, 16f };                   // 細破線

         this.SetStyle( ControlStyles.DoubleBuffer, true );                               // 再描画のフラッカー対策
         this.SetStyle( ControlStyles.UserPaint, true );
         this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );

         #endregion

         //  表示原点
         #region  描画の準備

         float dp;
         // The horizontal DPI divided by 25.4 millimetres per inch gives MagBase below, so 96 dpi
         // gives about 3.78.
         using ( Graphics dg = this.CreateGraphics() ) dp = dg.DpiX;

         this.dScale = 1.0f;
         // With dScale fixed at 1, these three points are (2, 2), (31, 2) and (2, 31), and the
         // menu images are 16 by 16.
         destPara1[ 0 ] = new Point( (int)( 2.85714285714285f * dScale ), (int)( 2.85714285714285f * dScale ) );
         destPara1[1 ] = new Point( (int)( 31.4285714285714f * dScale ), (int)( 2.85714285714285f * dScale ) );
         destPara1[2 ] = new Point( (int)( 2.85714285714285f * dScale ), (int)( 31.4285714285714f * dScale ) );
         contextMenuStrip1.ImageScalingSize = new Size( (int)( 16.0 * dScale ), (int)( 16.0 * dScale ) );

         DrawPara.CenterX = 0.0;
         DrawPara.CenterY = 0.0;
         // The screen origin is half of the form width less 91 pixels, and half its height. A
         // 1000-pixel-wide form gives (1000 - 91) / 2 = 454 with integer division.
         DrawPara.FormCenterX = ( this.Width - (int)( 91.42857142857143 * dScale ) )/2 ;
         DrawPara.FormCenterY = this.Height / 2 ;
         DrawPara.MagBase = dp / 25.4;
         DrawPara.MagIndex = 0;
         // MagIndex counts zoom steps of a factor 1.2, so index 0 gives Magnitude = MagBase and
         // index 2 gives 1.44 times MagBase.
         DrawPara.Magnitude = DrawPara.MagBase * Math.Pow( 1.2, DrawPara.MagIndex );

         // minD turns numSet[1] into drawing units at the current zoom. With the default 15,
         // dScale 1 and 96 dpi it is 15 / 1.75 / 3.78, about 2.27. Form1_Paint recomputes it on
         // each repaint so zoom changes take effect.
         minD = numSet[1] / 1.75 * dScale / DrawPara.Magnitude;

         #endregion

         //  X軸、 Y軸
         #region X軸、Y軸

         DrawStatus = 0;

         // The X and Y axes are two lines through points 9999 units either side of the origin.
         // CrossLine is cleared first so it holds just these two lines.
         Figure a = new Figure()
         {
            X = -9999.00,
            Y = 0.0,
         };

         Figure b = new Figure()
         {
            X = 9999.0,
            Y = 0.0,
         };

         Figure c = GetLiPP( a, b );                                   // ２点を通る直線
         CrossLine.Clear();
         CrossLine.Add( c );

         a = new Figure()
         {
            X = 0.0,
            Y = 9999.0,
         };

         b = new Figure()
         {
            X = 0.0,
            Y = -9999.0,
         };

         c = GetLiPP( a, b );                                            // ２点を通る直線
         CrossLine.Add( c );

         #endregion

         #region 画像の白部分を透明化
         // With this colour key, pure white pixels of images drawn with imageAttr are left out, so
         // the form shows through them.
         imageAttr.SetColorKey( System.Drawing.Color.White, System.Drawing.Color.White );
         #endregion

         LoadDataFromFile( false );
         ScaleBarS = getScaleBar();

         // numSet[6] counts minutes, so the default 5 gives 5 * 1000 * 60 = 300000 ms.
         timer4.Interval = (int)( numSet[6] * 1000 * 60 );
         timer4.Enabled = true;
         // Font1 is replaced by whatever getFont returns.
         Font1 = getFont();
         tChar.TextAlign = HorizontalAlignment.Left;

         string sLimit = "2035/04/11";
         DateTime DTM1 = DateTime.Parse( sLimit );
         // Past the fixed limit the form shows a notice and closes once it is dismissed.
         if ( DateTime.Now > DTM1 )
         {
            if ( MessageBox.Show( "利用期限は " + sLimit + " です", "", MessageBoxButtons.OK ) == DialogResult.OK ) Close();
         }

         // CreateDirectory also creates the shared parent folder under Documents when it is
         // missing.
         if ( Directory.Exists( NcSaveDirectory ) == false )
         {
            Directory.CreateDirectory( NcSaveDirectory );
         }
         if ( Directory.Exists( CopySaveDirectory ) == false )
         {
            Directory.CreateDirectory( CopySaveDirectory );
         }

         if ( Directory.Exists( FigureSaveDirectory ) == false )
         {
            Directory.CreateDirectory( FigureSaveDirectory );
         }

         if ( Directory.Exists( PRMSaveDirectory ) == false )
         {
            Directory.CreateDirectory( PRMSaveDirectory );
         }

      }  // Load

      /// <summary>
      /// Each draw call paints over the earlier ones, so the order below sets what appears on top.
      /// The paint Graphics is kept in the field g, which the text drawing below uses.
      /// </summary>
      private void Form1_Paint( object sender, PaintEventArgs e )
      {
         // Picks up a change of chkBox[13] made elsewhere and shows or hides the layer group box
         // once per change.
         if ( layerBoxShown != chkBox[13] )
         {
            layerBoxShown = chkBox[13];
            groupBox1.Visible = layerBoxShown;
         }
         minD = numSet[1] / 1.75 * dScale / DrawPara.Magnitude;
         g = e.Graphics;

         //  注釈
         if ( comment1.sComment != "" )
         {
            // The comment text is drawn FtCH.V * 2.8345 * 1.33 / 2 pixels above its stored Y,
            // truncated, so FtCH.V = 3 gives 5.65 and a 5-pixel shift.
            using ( Font font = new Font( "MSゴシック", comment1.Point ) )
               g.DrawString( comment1.sComment, font, Brushes.Red,
                  comment1.X, comment1.Y - (int)( FtCH.V * 2.8345 * 1.33 / 2.0 ) );
         }
         // Each stored comment uses the same offset as comment1, and empty ones are skipped.
         foreach ( Comment cm in Lcom )
         {
            if ( cm.sComment == "" ) continue;
            Brush commentBrush = cm.delCand ? Brushes.Blue : Brushes.Red;     // 削除候補は青
            using ( Font font = new Font( "MSゴシック", cm.Point ) )
               g.DrawString( cm.sComment, font, commentBrush,
                  cm.X, cm.Y - (int)( FtCH.V * 2.8345 * 1.33 / 2.0 ) );
         }

         //  マウス位置
         if ( chkBox[cShowMousePos] )
         {
            using ( Font font = new Font( "MSゴシック", 12f ) )
            {
               // X and Y are shown with three decimals at fixed spots near the top left, about 4
               // and 91 pixels across at dScale 1.
               g.DrawString( " X " + pMouse.X.ToString( "0.000" ), font, Brushes.DimGray,
                  (int)( 4.571428571428571 * dScale ), (int)( 4.571428571428571 * dScale ) );
               g.DrawString( " Y " + pMouse.Y.ToString( "0.000" ), font, Brushes.DimGray,
                  (int)( 91.42857142857143 * dScale ), (int)( 4.571428571428571 * dScale ) );
            }
         }

         //  図形
         DrawFigList( CrossLine, APen[cCrossL].LPen, e );
         DrawFigList( AuxLine, PenBlackDot, e );
         // The cutter trace is drawn only in NC program and measure modes.
         if ( Drawmode == dNcPGM || Drawmode == dMeasure )
         {
            DrawFigList( CutterTrace, APen[cCutterPath].LPen, e );
         }

         if ( noShowSelectFigs )
         {
            // When noShowSelectFigs is set, figures come from ExtractFig of FigureList and
            // noShowFigureList, and the selection, candidate and point highlights are left out.
            DrawFigListLayer( ExtractFig( FigureList, noShowFigureList ), APen, e );
         }
         else
         {
            DrawFigListLayer( FigureList, APen, e );
            DrawFigList( FigSelectList, APen[cSelect].LPen, e );
            DrawFigList( FigCandList, APen[cCandCol].LPen, e );
            if ( PointCandItem.Count > 0 ) DrawFigList( PointCandItem, APen[cPreview].LPen, e );
         }
         // The preview is drawn after the figure lists so it lies on top of them.
         DrawFigList( FigPreviewList, APen[cPreview].LPen, e );

         //  矢印
         Pen arrowPen = new Pen( Brushes.Red );
         // The arrow pen is made on each paint, red and 3 pixels wide, and disposed right after
         // use.
         arrowPen.Width = 3f;
         DrawFigList( LArrow, arrowPen, e );
         arrowPen.Dispose();

         //  縮尺バー
         if ( chkBox[cScaleDisp] )
         {
            DrawFigList( ScaleBar, APen[cFigure].LPen, e );
            // Any exception while drawing the scale text is swallowed so the rest of the paint
            // still runs.
            try
            {
               using ( Font font = new Font( "MSゴシック", 10f ) )
                  g.DrawString( ScaleBarS, font, Brushes.DimGray,
                     (int)( this.Width - 211.42857142857142 * dScale ), (int)( this.Height - 85.71428571428571 * dScale ) );
            }
            catch
            {
            }
         }

         // DrawRectInt draws the selection rectangle, and its return value is kept in selectWhole.
         selectWhole = DrawRectInt( selRectangle, e );

         //  caption
         if ( Drawmode != dNcPGM )
         {
            // KoutenII is rebuilt only outside NC program mode, with pixel coordinates appended
            // when that option is on. The window title itself is set to fixed text below.
            KoutenII = "\u3000 交点計算 II    ver " + ver[0];
            if ( chkBox[cShowMousePixel] )
            {
               KoutenII += "          Xp = " + PoMouse.X.ToString() + "  Yp = " + PoMouse.Y.ToString();
            }
         }
         this.Text = "\u3000KoutenⅡ";

         //  NC プログラム
         NCTextPaint( Drawmode == dNcPGM ? NcText1 : "", PrintLine, e );

         // Outside NC program mode NCTextPaint gets an empty string, so no program text is
         // painted. The save and print buttons still follow whether NcText1 holds text, in any
         // mode.
         bool hasNcText = NcText1 != "";
         buNcSave.Visible = hasNcText;
         buPrint.Visible = hasNcText;

         //  選択点 / 図形情報
         if ( selectPoint.Count > 0 )
         {
            // The selected point is marked by a circle of radius 2.857 * dScale pixels with a red
            // square inside. At dScale 1 the square starts 2 pixels inside the circle's bounding
            // box and is about 2.7 pixels wide.
            float r = 2.857143f * dScale;
            PointF pf = ConvRealToFormf( selectPoint[0] );
            try
            {
               g.DrawArc( APen[cFigure].LPen, pf.X - r, pf.Y - r, 2f * r, 2f * r, 0f, 360f );
               g.FillRectangle( Brushes.Red, pf.X - r + 2f, pf.Y - r + 2f, 2f * r - 3f, 2f * r - 3f );
            }
            catch
            {
            }

            // The info line shows only the first selected point.
            if ( chkBox[cShowFigureInfo] )
            {
               try
               {
                  Figure sp = selectPoint[0];
                  string info = "点  ( " + NCStringDegit4( sp.X ) + ",  " + NCStringDegit4( sp.Y ) + " )";
                  using ( Font font = new Font( "MSゴシック", 10f ) )
                     g.DrawString( info, font, Brushes.DimGray,
                        (int)( 182.85714285714286 * dScale ), (int)( 6.857142857142857 * dScale ) );
               }
               catch
               {
               }
            }
         }
         else if ( ( FigCandList.Count > 0 || FigPreviewList.Count > 0 ) && chkBox[cShowFigureInfo] )
         {
            // A preview figure takes precedence over a candidate. A line shows its start, its end
            // from GetPoLEn, R and A; a circle with B of 360 shows its centre and R; any other
            // circle is shown as an arc with A and B; other types give an empty line.
            Figure fig = FigPreviewList.Count > 0 ? FigPreviewList[0] : FigCandList[0];
            Figure endP = GetPoLEn( fig );
            string info;
            if ( fig.T == tLine )
            {
               info = "線 ( " + NCStringDegit4( fig.X ) + ", " + NCStringDegit4( fig.Y ) + " ), ( "
                  + NCStringDegit4( endP.X ) + ",  " + NCStringDegit4( endP.Y ) + " ) L " + NCStringDegit4( fig.R )
                  + "  A " + NCStringDegit4( fig.A );
            }
            else if ( fig.T == tCircle && fig.B == 360.0 )
            {
               info = "円 ( " + NCStringDegit4( fig.X ) + ",  " + NCStringDegit4( fig.Y ) + " )  R " + NCStringDegit4( fig.R );
            }
            else if ( fig.T == tCircle )
            {
               info = "円弧 ( " + NCStringDegit4( fig.X ) + ",  " + NCStringDegit4( fig.Y ) + " ) R " + NCStringDegit4( fig.R )
                  + "  A " + NCStringDegit4( fig.A ) + "  B " + NCStringDegit4( fig.B );
            }
            else
            {
               info = "";
            }

            try
            {
               using ( Font font = new Font( "MSゴシック", 10f ) )
                  g.DrawString( info, font, Brushes.DimGray,
                     (int)( 194.28571428571428 * dScale ), (int)( 8.0 * dScale ) );
            }
            catch
            {
            }
         }
      }
   }
}
