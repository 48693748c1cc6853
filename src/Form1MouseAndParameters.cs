/*
 * Handles the drawing form's mouse and parameter work. A click moves a state machine (DrawStatus)
 * that appends ToolPath entries to NcData and re-runs NCConvert. The wheel zooms the view through
 * DrawPara or scrolls PrintLine, and cursor positions are snapped to the grid or aligned with
 * earlier points. SavePRM writes settings as "key, value, ..." lines that LoadPRM reads back by
 * the same keys. getNcParameter turns the fNC settings into an ncPRM of code fragments, which
 * GetAproachString and GetEscapeString use to build the program head and tail.
 */
using koutenII_V1.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace koutenII_V1
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Handles a click in NC programming mode by branching on DrawStatus and cutOperation. State 0
    /// starts a new path or moves to PLC300. PLC100 and PLC111 add segments to NcData. The block at
    /// 53 and the chain from 81 are separate if statements, so one click can run the first and then
    /// one branch of the second.
    /// </summary>
    private void subMouse_Click_dNcPGM()
    {
      // State 0 means no path is in progress yet.
      if (DrawStatus == 0)
      {//通常時
        // A fresh path starts only when NcData is empty and the operation is neither hole nor text
        // cutting; those two go straight to state PLC300 below.
        if ((NcData.Count == 0) && (cutOperation != HoleCut) && (cutOperation != MojiCut))
        {
          // The start point is the mouse position unless a cutter trace exists, in which case its
          // first point wins.
          Figure startPoint = Fcopy(pMouse);

          if (CutterTrace.Count > 0)
          { startPoint = CutterTrace[0]; }
          D_1P.X = startPoint.X; D_1P.Y = startPoint.Y;
          DrawStatus = PLC100;
          // D_1P is recorded as the selected start figure and as NcLastPoint, so later clicks in
          // PLC100 continue from it.
          FigSelectList.Add(D_1P);
          NcLastPoint = D_1P;
          // The first entry is a rapid G00 move with compensation cancelled (G40) and a
          // zero-length span, StartPo equal to LastPo.
          ToolPath nd = new ToolPath
          {
            SelFig = D_1P,
            StartPo = D_1P,
            LastPo = D_1P,
            sG01 = " G00",
            sG41 = "G40",
            CutPath = false
          };
          // Clearing first makes this rapid move element 0 of NcData.
          NcData.Clear(); NcData.Add(nd);
          NCConvert();
        }
        else if ((NcData.Count != 0) && (cutOperation == HoleCut))
        {
          DrawStatus = PLC300;
        }
        else if ((FigPreviewList.Count != 0) && (cutOperation == MojiCut))
        {
          DrawStatus = PLC300;
        }
      }
      else
      {
        // In side single and flat cutting, each click commits the pending moves in NcDataTmp to
        // the path.
        if ((DrawStatus == PLC100) && ((cutOperation == SideSingle) | (cutOperation == flatCut)))//切削加工時
        {
          if (NcDataTmp.Count > 0)
          {
            foreach (ToolPath nd in NcDataTmp)
            { NcData.Add(nd); }
            // The path continues from the end of the last committed move.
            NcLastPoint = NcData[NcData.Count - 1].LastPo;
            NCConvert();
            // NcDataTmp is emptied after the copy so the same moves are not appended again on the
            // next click.
            NcDataTmp.Clear();
          }
          else
          {
            // With nothing pending, a zero-length G01/G41 entry at the last point is appended
            // instead, carrying the current tool diameter and G80.
            ToolPath nd = new ToolPath
            {
              SelFig = NcLastPoint,
              LastPo = NcLastPoint,
              StartPo = NcLastPoint,
              sG01 = "G01",
              sG41 = "G41",
              sG81 = "G80",
              toolDia = fNC.cToolD,
              CutPath = false
            };
            NcData.Add(nd);
            NCConvert();

          }
        }
        if ((DrawStatus == PLC100) && (cutOperation == HoleCut))//コード編集時
        {
          // This runs only when the last entry's SelFig has R greater than 0. The new entry's
          // SelFig is a line from Po to itself, and the state moves to PLC111.
          if ((NcData.Count > 0) && (NcData[NcData.Count - 1].SelFig.R > 0))  //切削加工中なら終点決定処理画面へする。
          {
            Figure Po = NcData[NcData.Count - 1].LastPo;
            // A line from CutterLastPoint to the mouse is kept in ShowInfo for display.
            Figure ss = GetLiPP(CutterLastPoint, pMouse);
            ShowInfo.Add(ss);
            ToolPath nd = new ToolPath
            {
              SelFig = GetLiPP(Po, Po),
              StartPo = Po,
              LastPo = Po,
              sG01 = "G01",
              sG41 = "G41",
              sG81 = "G80",
              CutPath = false,
              toolDia = fNC.cToolD
            };
            NcData.Add(nd);
            NCConvert();
            DrawStatus = PLC111;
          }
        }
        else if ((DrawStatus == PLC100) && (cutOperation == SideCont))
        {
          // For continuous side cutting the first click in PLC100 only advances to PLC111; the
          // segments are added on the next click.
          DrawStatus = PLC111;
        }
        else if ((DrawStatus == PLC111) && (cutOperation == SideCont) && (NcData.Count > 0))//始点と終点決定時
        {
          // Two entries are added here: a G01 line from D_2P to the mouse, then a zero-length
          // entry at the mouse as the new end.
          if (NcData[NcData.Count - 1].SelFig.R > 0)
          {
            Figure ss = GetLiPP(CutterLastPoint, pMouse);
            ShowInfo.Add(ss);
            ToolPath s1 = new ToolPath
            {
              SelFig = GetLiPP(D_2P, pMouse),
              StartPo = D_2P,
              LastPo = pMouse,
              sG01 = "G01",
              sG41 = "G41",
              CutPath = false,
              toolDia = fNC.cToolD
            };
            NcData.Add(s1);
            ToolPath s2 = new ToolPath
            {
              SelFig = pMouse,
              StartPo = pMouse,
              LastPo = pMouse,
              sG01 = "G01",
              sG41 = "G41",
              CutPath = false,
              toolDia = fNC.cToolD
            };
            NcData.Add(s2);
            NCConvert();
          }
          // SideContInOpe is cleared even when no segments were added because the last SelFig had
          // R of 0 or less.
          SideContInOpe = false;
        }
      }
    }

    /// <summary>
    /// Handles the wheel only when the event position lies strictly inside the form's width and
    /// height.
    /// </summary>
    private void Form1_MouseWheel(object sender, MouseEventArgs e)
    {

      if ((e.X > 0 && e.X < this.Width) && e.Y < this.Height && e.Y > 0)
      {
        // Left of x = PLC200 the wheel scrolls PrintLine through the NC text, unless NcText1 is
        // empty, in which case it zooms as well.
        if ((e.X > PLC200) | (NcText1 == ""))
        {
          double oldMagnitude = DrawPara.Magnitude; // 縮率保存
                                             //e.X e.Y は画面スクリ−ン上の位置を示す　マウスの位置を基準にして拡大縮小する
                                             //今の中心ポインタ(x,y)にすると　(e.X - DrawPara.CenterX) からの差分を拡大することになる。
                                             //そのため今の中心ポイントにマウス位置を代入する。
          Figure cursorPoint = ConvFormToRealf(e.X, e.Y, true);
          // Delta arrives in multiples of 120 per notch, or in smaller steps from a fine wheel.
          // Only the sign is used below.
          int wheelDelta = e.Delta * SystemInformation.MouseWheelScrollLines;
          // The reverse-wheel option flips only the sign, which decides whether MagIndex goes down
          // or up.
          if (chkBox[cMouseWheelReverse]) { wheelDelta *= -1; }
          if (wheelDelta > 0)
          {
            // MagIndex stays within MagCountMin and MagCountMax, so extra wheel notches at a limit
            // change nothing.
            if (MagCountMin < DrawPara.MagIndex) DrawPara.MagIndex -= 1;
          }
          else
          {
            if (MagCountMax > DrawPara.MagIndex) DrawPara.MagIndex += 1;
          }
          // Magnitude grows by a factor of 1.2 per index step, e.g. MagBase 1 and MagIndex 2 give
          // 1.44.
          DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);
          // The center moves toward cursorPoint by the fraction (1 - old/new). Example: center 0,
          // cursor 10, old 1, new 1.2 gives a center of 10 * (1 - 1/1.2) = 1.667. A zoom to 1/1.2
          // gives 10 * (1 - 1.2) = -2.
          DrawPara.CenterX += (cursorPoint.X - DrawPara.CenterX) * (1 - oldMagnitude / DrawPara.Magnitude);
          DrawPara.CenterY += (cursorPoint.Y - DrawPara.CenterY) * (1 - oldMagnitude / DrawPara.Magnitude);

          // The two axis lines through the origin span ±99 when MagIndex is above 10 and ±99999
          // otherwise.
          if (DrawPara.MagIndex > 10)
          {
            Figure ld1 = new Figure { X = -99, Y = 0 };
            Figure ld2 = new Figure { X = 99, Y = 0 };
            Figure lin1 = GetLiPP(ld1, ld2);
            CrossLine.Clear(); CrossLine.Add(lin1);
            Figure ld3 = new Figure { X = 0, Y = 99 };
            Figure ld4 = new Figure { X = 0, Y = -99 };
            Figure lin2 = GetLiPP(ld3, ld4);
            CrossLine.Add(lin2);
          }
          else
          {
            Figure ld1 = new Figure { X = -99999, Y = 0 };
            Figure ld2 = new Figure { X = 99999, Y = 0 };
            Figure lin1 = GetLiPP(ld1, ld2);
            CrossLine.Clear(); CrossLine.Add(lin1);
            Figure ld3 = new Figure { X = 0, Y = 99999 };
            Figure ld4 = new Figure { X = 0, Y = -99999 };
            Figure lin2 = GetLiPP(ld3, ld4);
            CrossLine.Add(lin2);
          }
          ScaleBarS = getScaleBar();
        }
        else
        {
          // Only the sign of the delta is used, so each wheel event moves PrintLine by one line.
          if ((e.Delta * SystemInformation.MouseWheelScrollLines) > 0) PrintLine++;
          else PrintLine--;
        }
        this.Invalidate();

      }
    }

    private void Form1_Resize(object sender, EventArgs e)
    {
      // The drawing center is kept at half of the form size less fixed margins, and the scale bar
      // is rebuilt for the new size.
      DrawPara.FormCenterX = (this.Width - 65) / 2; DrawPara.FormCenterY = (this.Height - 40) / 2; ScaleBarS = getScaleBar();
      this.Invalidate();
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      // On close, the drawing data and the parameter file are saved. NC parameters are saved only
      // if fNC has loaded them.
      SaveDataToFile(false);
      SavePRM();
      if (fNC.loaded) fNC.SaveNCPRM();
    }

    private void ClearMouseExtention()
    {
      panelMEx.Visible = false;
    }

    private void ShowMouseExtention(Figure fi, Point PMouse)
    {
      // The comparison is against the field pMouse, not the PMouse argument, so the icon is
      // redrawn only when pMouse has changed since the last call.
      if (pMouseEx == pMouse) return;

      pMouseEx = pMouse;
      // While timer2 is enabled, nothing is drawn, but pMouseEx is still updated.
      if (!timer2.Enabled)
      {
        // The panel sits right of the cursor by an offset scaled with dScale.
        PMouse.X += (int)(14.285714285714286 * dScale);
        panelMEx.Location = PMouse;
        panelMEx.Visible = true;
        // Three destination points, the upper-left, upper-right and lower-left corners, map the
        // 19×19 source icon onto a square scaled by dScale.
        Point[] destPoints = { new Point(0, 0), new Point((int)(17.142857142857142 * dScale), 0), new Point(0, (int)(17.142857142857142 * dScale)) };
        // White pixels of the icon are keyed out so the panel background shows through.
        imageAttr.SetColorKey(Color.White, Color.White);
        Rectangle srcRect = new Rectangle(0, 0, 19, 19) ;
        GraphicsUnit units = GraphicsUnit.Pixel;
        g = panelMEx.CreateGraphics();
        g.Clear(this.BackColor);
        // The icon is picked by the snap type in fi.G; other types leave the panel cleared to the
        // back color.
        switch (fi.G)
        {
          case (int)Fig_Type.Endpoint:
            g.DrawImage(Resources.EndPoint, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.Centerpoint:
            g.DrawImage(Resources.MiddlePoint, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.CenterPoint1:
            g.DrawImage(Resources.CenterPoint, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.CrossPoint:
            g.DrawImage(Resources.CrossPoint, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.Circular90:
            g.DrawImage(Resources.Circle90, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.RightAngle:
            g.DrawImage(Resources.RightAngle, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.Parallel:
            g.DrawImage(Resources.Parallel1, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.TansTo:
            g.DrawImage(Resources.TanTo, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.DevPoint:
            g.DrawImage(Resources.dev2, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.VertLine:
            g.DrawImage(Resources.Vertical1, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.HoriLine:
            g.DrawImage(Resources.Horizon1, destPoints, srcRect, units, imageAttr);
            break;
          case (int)Fig_Type.XAngLine:
            g.DrawImage(Resources.Angle1, destPoints, srcRect, units, imageAttr);
            break;
          default:
            break;
        }
        g.Dispose();
      }
    }

    /// <summary>
    /// グリッドにとらわれたMouse位置を返す
    /// </summary>
    private Figure MouseGridTreatment(Figure f)
    {
      // The result is a fresh Figure with T = 1, so the input is never changed and a non-positive
      // grid returns the position unsnapped.
      Figure snapped = new Figure { T = 1, X = f.X, Y = f.Y };
      // Grid is also stored in the field as a side effect of each call.
      Grid = numSet[4];
      if (numSet[4] > 0)
      {
        // The capture distance is numSet[5] scaled by dScale and divided by Magnitude, so it
        // shrinks in drawing units as the view zooms in.
        double snapDistance = (numSet[5] / 1.75) * dScale / DrawPara.Magnitude;
        double XP = f.X;
        double YP = f.Y;
        // Rounds to the nearest grid line on both sides of zero. With Grid 5 and X = -7.4,
        // Floor(-1.48 + 0.5) = -1, which gives -5.
        double XP2 = Math.Floor(XP / Grid + 0.5) * Grid;
        double YP2 = Math.Floor(YP / Grid + 0.5) * Grid;
        // Each axis snaps on its own: a point can lock to a vertical grid line while Y stays free.
        if (Math.Abs(XP - XP2) < snapDistance) snapped.X = XP2;
        if (Math.Abs(YP - YP2) < snapDistance) snapped.Y = YP2;
      }
      return snapped;
    }

    /// <summary>
    /// When at least two remembered points exist and mode 2 is active, it pulls pMouse onto the X
    /// and/or Y of the nearer of the first two points. The rest is always reset.
    /// </summary>
    private void MouseLastPointTreatment()
    {
      if ((PointOnMouse.Count > 1) && (PointShow[Drawmode] == 2))
      {
        List<Figure> fmL = new List<Figure>();
        double x = pMouse.X; double y = pMouse.Y;
        // Per-axis distances to the first two points are compared with minD. Example: mouse
        // (10.02, 5), points (10, 0) and (20, 3), minD 0.1: d11 = 0.02 aligns X to point 0, while
        // d12 = 5 and d22 = 2 give no Y match.
        double d11 = Math.Abs(x - PointOnMouse[0].X); double d12 = Math.Abs(y - PointOnMouse[0].Y);
        double d21 = Math.Abs(x - PointOnMouse[1].X); double d22 = Math.Abs(y - PointOnMouse[1].Y);
        // Alignment is tested with either point, and the nearer one on that axis supplies the
        // coordinate.
        bool alignX = (d11 < minD || d21 < minD); Figure Pm1;
        if (d11 < d21) Pm1 = PointOnMouse[0]; else Pm1 = PointOnMouse[1];
        bool alignY = (d12 < minD || d22 < minD); Figure Pm2;
        if (d12 < d22) Pm2 = PointOnMouse[0]; else Pm2 = PointOnMouse[1];
        // When both axes align, X comes from one point and Y from possibly the other, and a guide
        // line is drawn to each.
        if (alignX && alignY)
        {
          pMouse.X = Pm1.X; pMouse.Y = Pm2.Y;
          fmL.Clear(); fmL.Add(GetLiPP(Pm1, pMouse)); fmL.Add(GetLiPP(Pm2, pMouse));
          this.Invalidate();
        }
        else if (alignX)
        {
          pMouse.X = Pm1.X;
          fmL.Clear(); fmL.Add(GetLiPP(Pm1, pMouse));
          this.Invalidate();
        }
        else if (alignY)
        {
          pMouse.Y = Pm2.Y;
          fmL.Clear(); fmL.Add(GetLiPP(Pm2, pMouse));
          this.Invalidate();
        }
        else
        {
          fmL.Clear();
        }
        // AuxLine is rebuilt only in this branch, keeping guide lines whose R exceeds minValue, so
        // zero-length guides are dropped.
        AuxLine.Clear();
        foreach (Figure fm in fmL)
        {
          if (fm.R > minValue)
          {
            AuxLine.Add(fm);
          }
        }
      }
      // Hidden-figure state and candidates are cleared on every call, even when no alignment ran.
      noShowSelectFigs = false;
      noShowFigureList.Clear(); FigCandList.Clear();
    }
    #region --------- File I/O --------

    /// <summary>
    /// Writes every setting as one text file; each line after the header is a key followed by ",
    /// value" items that LoadPRM splits on commas.
    /// </summary>
    private void SavePRM()
    {
      if (!Directory.Exists(PRMSaveDirectory)) Directory.CreateDirectory(PRMSaveDirectory);
      DateTime NowTime = DateTime.Now;
      string writeFile = "";
      // LoadPRM finds the file by this header text, so the wording here and in LoadPRM must stay
      // identical.
      writeFile += "  Kouten Keisan II Paramrter File  " + NowTime.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine;
      string s = "chkBox";
      // chkBox is written for indices 0 to dSetting - 1, and LoadPRM fills by field count, so both
      // sides must agree on the length.
      for (int i = 0; i < dSetting; i++) s = s + ", " + chkBox[i];
      writeFile = writeFile + s + Environment.NewLine;
      s = "allowance";
      // Numbers use the round-trip "R" format with the invariant culture, so reading back gives
      // the same double without decimal-comma issues.
      for (int i = 0; i < 10; i++) s = s + ", " + numSet[i].ToString("R", CultureInfo.InvariantCulture);
      writeFile = writeFile + s + Environment.NewLine;
      s = "colors";
      // Colors are stored as hex ARGB integers, e.g. opaque white as FFFFFFFF.
      for (int i = 0; i < 17; i++) s = s + ", " + String.Format("{0:X}", colors[i].ToArgb());
      writeFile = writeFile + s + Environment.NewLine;
      s = "Bool";
      // Layers are written from index 1 to 12, matching the fixed loop in LoadPRM; layer[0] is not
      // saved.
      for (int i = 1; i < 13; i++) s = s + ", " + layer[i].ToString();
      writeFile = writeFile + s + Environment.NewLine;
      s = "PenSize";
      for (int i = 0; i < 17; i++) s = s + ", " + PenSize[i].ToString("0.0", CultureInfo.InvariantCulture);
      writeFile = writeFile + s + Environment.NewLine;
      s = "Customcols";
      for (int i = 0; i < 16; i++) s = s + ", " + CustomC[i].ToString("X");
      writeFile = writeFile + s + Environment.NewLine;
      s = "Extention";
      s = s + ", " + NcProgramEXT;
      s = s + ", " + DrawDataEXT;
      writeFile = writeFile + s + Environment.NewLine;
      s = "FormPos";
      // Eight values are written, but LoadPRM restores only the first six, so fNC keeps its own
      // size.
      s = s + ", " + this.Top.ToString();
      s = s + ", " + this.Left.ToString();
      s = s + ", " + this.Height.ToString();
      s = s + ", " + this.Width.ToString();
      s = s + ", " + fNC.Top.ToString();
      s = s + ", " + fNC.Left.ToString();
      s = s + ", " + fNC.Height.ToString();
      s = s + ", " + fNC.Width.ToString();
      writeFile = writeFile + s + Environment.NewLine;
      s = "DirectoryName";
      s = s + ", " + PRMSaveDirectory;
      s = s + ", " + NcSaveDirectory;
      s = s + ", " + CopySaveDirectory;
      s = s + ", " + FigureSaveDirectory;
      writeFile = writeFile + s + Environment.NewLine;

      s = "Form6prm";
      s = s + ", " + useTapeLength;
      writeFile = writeFile + s + Environment.NewLine;

      // A write error is reported, as the settings of this session are then lost.
      try { File.WriteAllText(PRMSaveFilePath, writeFile); }
      catch (Exception ex) { MessageBox.Show(ex.Message); }
    }
    /// <summary>
    /// Reads the parameter file line by line. Lines before the header are skipped, and each later
    /// line is applied by its first comma field.
    /// </summary>
    private bool LoadPRM()
    {
      bool inRightFile = false;
      try
      {
        // A missing or unreadable file throws into the catch, so the result is false.
        string s = File.ReadAllText(PRMSaveFilePath);
        char[] delimiterChars = { '\r', '\n' };
        foreach (string ss in s.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries))
        {//1行ずつ読込
          if (!inRightFile)
          {
            // IndexOf must be greater than 0, so the text cannot start the line; the written
            // header begins with two spaces, which puts it at index 2.
            if (ss.IndexOf("Kouten Keisan II Paramrter File") > 0) inRightFile = true;
          }
          else
          {
            ShowPromptIput();
            // Fields keep the space after each comma. The Parse calls used here accept surrounding
            // white space, and text fields are trimmed.
            string[] Filed = ss.Split(',');

            // Unknown keys are ignored. A parse error stops reading, but values applied before it
            // stay in effect.
            switch (Filed[0])
            {
              case "chkBox":
                // Numbers are written and parsed culture-invariant, so a comma culture adds no
                // fields here.
                for (var i = 1; i < Filed.Length; i++) chkBox[i - 1] = bool.Parse(Filed[i]);
                break;
              case "allowance":
                for (var i = 1; i < Filed.Length; i++) numSet[i - 1] = double.Parse(Filed[i], CultureInfo.InvariantCulture);
                break;
              case "colors":
                for (int i = 1; i < Filed.Length; i++)
                {
                  int n = int.Parse(Filed[i], System.Globalization.NumberStyles.HexNumber);
                  colors[i - 1] = Color.FromArgb(n);
                }
                break;
              case "PenSize":
                for (int i = 1; i < Filed.Length; i++) PenSize[i - 1] = float.Parse(Filed[i], CultureInfo.InvariantCulture);
                break;
              case "Customcols":
                for (int i = 1; i < Filed.Length; i++) CustomC[i - 1] = int.Parse(Filed[i], System.Globalization.NumberStyles.HexNumber);
                break;
              case "Extention":
                // Both extensions are read once a second field exists; a line with only one value
                // after the key throws and ends loading.
                if (Filed.Length > 1)
                {
                  NcProgramEXT = Filed[1].Trim();
                  DrawDataEXT = Filed[2].Trim();
                }
                break;
              case "FormPos":
                this.Top = int.Parse(Filed[1]);
                this.Left = int.Parse(Filed[2]);
                this.Height = int.Parse(Filed[3]);
                this.Width = int.Parse(Filed[4]);
                fNC.Top = int.Parse(Filed[5]);
                fNC.Left = int.Parse(Filed[6]);
                break;
              case "Bool":
                for (int i = 1; i < 13; i++) layer[i] = bool.Parse(Filed[i]);
                break;
              case "DirectoryName":
                PRMSaveDirectory = Filed[1].Trim();
                NcSaveDirectory = Filed[2].Trim();
                CopySaveDirectory = Filed[3].Trim();
                FigureSaveDirectory = Filed[4].Trim();
                break;
              case "Form6prm":
                useTapeLength = bool.Parse(Filed[1]);
                break;
            }
          }
        }
      }
      catch { inRightFile = false; }
      // This returns true once the header is seen, and false if a line fails to parse.
      return inRightFile;
    }
    #endregion

    /// <summary>
    /// Passes the custom colors to the setup dialog and, after it closes, reads them back and
    /// reapplies the back color, pens and menu colors, since the dialog may change colors.
    /// </summary>
    private void PRMSettingShow()
    {
      formSetupPRM.excolors = CustomC;
      formSetupPRM.StartPosition = FormStartPosition.CenterParent;
      formSetupPRM.ShowDialog();
      CustomC = formSetupPRM.excolors;
      this.BackColor = colors[cFormBack];
      PenSet();
      setMenuColor();
    }
    #region NC_SOLVE

    /// <summary>
    /// Formats with three decimals, then drops up to two trailing zeros, keeping at least one
    /// decimal: 1.200 becomes 1.2, 1.000 becomes 1.0, and 1.234 is unchanged.
    /// </summary>
    private string NCString(double v)
    {
      string s = v.ToString("0.000");
      int length = s.Length;
      // Substring(i - 1) is the tail from that index, which equals "0" only when just one trailing
      // zero remains at the end.
      for (int i = length; i > (length - 2); i--)
      {
        if (s.Substring(i - 1) == "0") s = s.Substring(0, i - 1);
      }
      return s;
    }
    /// <summary>
    /// Formats with four decimals and trims trailing zeros and then the point, so 2.5000 gives 2.5
    /// and 3.0000 gives 3.
    /// </summary>
    private string NCStringDegit4(double v)
    {
      string s = v.ToString("0.0000");
      int length = s.Length;
      for (int i = length; i > (length - 5); i--)
      {
        if ((s.Substring(i - 1) == "0") | (s.Substring(i - 1) == ".")) s = s.Substring(0, i - 1);
      }
      return s;
    }

    /// <summary>
    /// Builds each NC word from fNC, leaving it empty when the setting holds its default value.
    /// Example: cS100 = 1200 gives " S1200", and cM03 = 3 gives " M03" with a stop of " M05".
    /// </summary>
    private ncPRM getNcParameter()
    {
      ncPRM nP = new ncPRM();
      nP.sSCode = ""; int i = fNC.cS100;
      if (fNC.cS100 != 0) nP.sSCode = " S" + i.ToString("0");
      nP.sM03 = ""; i = fNC.cM03;
      // A spindle code of 0 or 5 produces no M word.
      if ((i != 0) & (i != 5))
        nP.sM03 = " M" + i.ToString("00");
      else
        nP.sM03 = "";
      // Codes 13 and 14 take M15 as their stop word; any other set spindle code stops with M05.
      if ((fNC.cM03 == 13) || (fNC.cM03 == 14))
        nP.sM05 = " M15";
      else if (nP.sM03 != "")
        nP.sM05 = " M05";
      nP.sG43 = ""; i = fNC.cG43;
      if (i != 49) nP.sG43 = " G" + i.ToString("00");
      nP.sG41 = ""; i = fNC.cG41;
      if (i != 40)
        nP.sG41 = " G" + i.ToString("00");
      nP.sG80 = ""; i = fNC.cG80;
      if (i != 80) nP.sG80 = " G" + i.ToString("00");
      nP.sG98 = ""; i = fNC.cG98;
      if (i != 9999) nP.sG98 = " G" + i.ToString("00");
      nP.sQ20 = ""; double d = fNC.cQ20;
      if ((d != 9999) & (d != 0)) nP.sQ20 = " Q" + NCString(d);
      nP.sP200 = ""; i = fNC.cP200;
      if ((i != 9999) & (i != 0)) nP.sP200 = " P" + i.ToString("0");
      nP.sG54 = ""; i = fNC.cG54;
      if (i != 53) nP.sG54 = " G" + i.ToString("00");
      nP.sFCode = ""; i = fNC.cF100;
      if (i != 0) nP.sFCode = " F" + i.ToString("0");
      nP.sM08 = ""; i = fNC.cM08;
      if (i != 9) nP.sM08 = " M" + i.ToString("00");
      // With code 13, no coolant word is written, and so no M09 either.
      if (fNC.cM03 == 13) nP.sM08 = "";
      nP.sM09 = "";
      if (nP.sM08 != "") nP.sM09 = " M09";
      nP.sH01 = ""; i = fNC.cH01;
      if (i != 0) nP.sH01 = " H" + i.ToString("00");
      nP.sD01 = ""; i = fNC.cD01;
      if (i != 0) nP.sD01 = " D" + i.ToString("00");
      nP.sZSafe = fNC.cSafeZ;
      nP.sZAproach1 = fNC.cZaproach;
      nP.sZApFeed1 = "";
      i = fNC.cZfeed1;
      if (i != 0) nP.sZApFeed1 = " F" + i.ToString("0");

      // These lines override the values set above, so G98 is written unless not set, and F and T
      // are written even when zero.
      nP.sZAproach2 = fNC.cZaproach2;
      i = fNC.cZfeed2;
      nP.sZApFeed2 = " F" + i.ToString("0");
      i = fNC.cG98;
      if (i != 9999) nP.sG98 = " G" + i.ToString("0");
      i = fNC.cT01;
      nP.sT01 = " T" + i.ToString("00");

      return nP;
    }

    /// <summary>
    /// Builds the program head: an O number and/or comment, an optional tool change, positioning in
    /// X and Y, then the Z approach. zAproach selects the staged feed-in or just a rapid to a safe
    /// height.
    /// </summary>
    private string GetAproachString(Figure f1, ncPRM ncm, bool zAproach)
    {
      string s = "";

      string Ocomment = "";

      // A comment set in fNC is upper-cased and used; otherwise the tool comment is used only if
      // auto comment is on.
      if (fNC.cComment != "")
      {
        Ocomment = fNC.cComment;
        Ocomment = Ocomment.ToUpper();
      }
      else
        if (chkBox[cAutoComment]) Ocomment = this.GetToolComment();
      if (Ocomment != "") Ocomment = "( " + Ocomment + " )";
      int j = fNC.cO0001;
      // With no O number, the comment still gets its own line if there is one.
      if (j != 0)
        s = s + "O" + j.ToString("0000") + Ocomment + Environment.NewLine;
      else if (Ocomment != "")
        s = s + Ocomment + Environment.NewLine;
      // The tool change block is added only when a tool number is set and the tool change option
      // is on.
      if ((fNC.cT01 != 0) & (chkBox[cToolChange]))
      {
        s = s + "G91 G28 Z0 M19" + Environment.NewLine;
        s = s + "G28 X0 Y0" + Environment.NewLine;
        s = s + ncm.sT01.Trim() + " M06" + Environment.NewLine;

      }
      // Trim removes the leading space when no work offset word is set, so the line starts with
      // G90.
      s = s + (ncm.sG54 + " G90 G00 X" + NCString(f1.X) + " Y" + NCString(f1.Y)).Trim() + Environment.NewLine;
      if (zAproach)
      {
        // 9999 in the safe Z or approach height skips that stage, giving four cases. Example: safe
        // 50 and approach 5 give a G00 Z50 line, then G01 Z5 with feed, spindle and M code, then Z
        // at the second approach height with coolant.
        if ((ncm.sZSafe != 9999) & (ncm.sZAproach1 != 9999))
        {
          s = s + ncm.sG43.Trim() + " G00 Z" + NCString(ncm.sZSafe) + ncm.sH01 + Environment.NewLine;
          s = s + "G01 Z" + NCString(ncm.sZAproach1) + ncm.sZApFeed1 + ncm.sSCode +
            ncm.sM03 + Environment.NewLine;
          s = s + "Z" + NCString(ncm.sZAproach2) + ncm.sZApFeed2 + ncm.sM08 + Environment.NewLine;
        }
        else if ((ncm.sZSafe == 9999) & (ncm.sZAproach1 != 9999))
        {
          s = s + ncm.sG43.Trim() + " G01 Z" + NCString(ncm.sZAproach1) + ncm.sZApFeed1 + ncm.sH01 +
            ncm.sSCode + ncm.sM03 + Environment.NewLine;
          s = s + "Z" + NCString(ncm.sZAproach2) + ncm.sZApFeed2 + ncm.sM08 + Environment.NewLine;
        }
        else if ((ncm.sZSafe != 9999) & (ncm.sZAproach1 == 9999))
        {
          s = s + ncm.sG43.Trim() + " G00 Z" + NCString(ncm.sZSafe) + ncm.sH01 + ncm.sSCode +
            ncm.sM03 + Environment.NewLine;
          s = s + "G01 Z" + NCString(ncm.sZAproach2) + ncm.sZApFeed2 + ncm.sM08 + Environment.NewLine;
        }
        else if ((ncm.sZSafe == 9999) & (ncm.sZAproach1 == 9999))
        {
          // When neither height is set, fixed Z50 and Z5 stand in for the first two stages.
          s = s + ncm.sG43.Trim() + " G01 Z" + NCString(50) + ncm.sH01 + Environment.NewLine;
          s = s + "G01 Z" + NCString(5) + ncm.sZApFeed1 + ncm.sSCode + ncm.sM03 + Environment.NewLine;
          s = s + "Z" + NCString(ncm.sZAproach2) + ncm.sZApFeed2 + ncm.sM08 + Environment.NewLine;
        }
      }
      else   //Z深さ指定が９９９９　その時は切削指示は　冷却材指示と同じになるので指示内容をslに入れ込む
      {
        // Without the staged approach, Z rapids to the safe height, or 100 if unset, then spindle
        // and coolant get separate lines.
        double Z = ncm.sZSafe;
        if (Z == 9999) Z = 100;
        s = s + ncm.sG43.Trim() + " G00 Z" + NCString(Z) + ncm.sH01 + Environment.NewLine;
        s = s + (ncm.sSCode + ncm.sM03).Trim() + Environment.NewLine;
        if (ncm.sM08 != "") s = s + ncm.sM08.Trim() + Environment.NewLine;
      }
      return s;
    }

    /// <summary>
    /// Builds the program tail: a Z retreat, return to reference with G49 and the spindle stop
    /// word, then the end code and three line breaks.
    /// </summary>
    private string GetEscapeString(ncPRM m)
    {
      string s = "";
      // The output depends only on whether approach1 is 9999: if set, Z feeds back to it;
      // otherwise Z moves up 50 incrementally. sZSafe does not change the result.
      if ((m.sZSafe != 9999) & (m.sZAproach1 != 9999))
      {
        s = s + "G01 Z" + NCString(m.sZAproach1) + m.sZApFeed1 + m.sM09 + Environment.NewLine;
        s = s + "G91 G28 G49 Z0.0" + m.sM05 + Environment.NewLine;
      }
      else if ((m.sZSafe == 9999) & (m.sZAproach1 != 9999))
      {
        s = s + "G01 Z" + NCString(m.sZAproach1) + m.sZApFeed1 + m.sM09 + Environment.NewLine;
        s = s + "G91 G28 G49 Z0.0" + m.sM05 + Environment.NewLine;
      }
      else if ((m.sZSafe != 9999) & (m.sZAproach1 == 9999))
      {
        s = s + "G91 G01 Z50.0" + m.sZApFeed1 + m.sM09 + Environment.NewLine;
        s = s + "G91 G28 G49 Z0.0" + m.sM05 + Environment.NewLine;
      }
      else if ((m.sZSafe == 9999) & (m.sZAproach1 == 9999))
      {
        s = s + "G91 G01 Z50.0" + m.sZApFeed1 + m.sM09 + Environment.NewLine;
        s = s + "G91 G28 G49 Z0.0" + m.sM05 + Environment.NewLine;
      }
      int i = fNC.cO0001;
      // A program with an O number ends with M30; without one it ends with M01.
      string w = "M30"; if (i == 0) w = "M01";
      s = s + w + Environment.NewLine + Environment.NewLine + Environment.NewLine;
      return s;
    }

    #endregion
  }
}
