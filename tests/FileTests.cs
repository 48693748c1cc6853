/*
 * Checks undo and redo, saving and loading drawings, the autosave timer, the settings dialog,
 * layer display and exit through Form1's menu and timer handlers. Fig turns a figure into one text
 * line rounded to three decimals, so whole drawings compare as string arrays, and the layer tests
 * read colours from a bitmap that Form1_Paint draws into. Files land under Priv.Kouten. Tests that
 * call Priv.Start(true) open a second form that must pick up what the first one wrote, so the
 * write has to happen first, by the timer tick or by closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    public class FileTests
    {
        /// <summary>
        /// The format 0.### rounds to three decimals and drops trailing zeros, so 53.1301 prints as
        /// 53.13 and 50.0 prints as 50.
        /// </summary>
        static string Fig(Form1.Figure g) => $"T{g.T} X{g.X:0.###} Y{g.Y:0.###} R{g.R:0.###} A{g.A:0.###} B{g.B:0.###} G{g.G} L{g.Layer}";

        static string Autosave => Path.Combine(Priv.Kouten, "prm", "Autosave.txt");

        /// <summary>
        /// The handler name is built from the item text, so "終了" calls 終了ToolStripMenuItem_Click.
        /// Unlike Priv.Menu, this does not select a mode panel.
        /// </summary>
        static void Menu(Form1 f, string item) => Priv.Call(f, item + "ToolStripMenuItem_Click", f, EventArgs.Empty);

        /// <summary>
        /// Draws a rectangle from the origin to a click at x, y on a new drawing and gives its
        /// width and height, so where the corner click landed.
        /// </summary>
        static string Corner(Form1 f, double x, double y)
        {
            // Starting a new drawing makes the rectangle's sides the first figures, so indexes 0
            // and 1 are its width and height.
            Menu(f, "新規作成");
            Priv.Rect(f, 0, 0, x, y);
            // With a grid of 10, a corner click at (29, 41) snaps to (30, 40), which reads "30 x
            // 40".
            return $"{Priv.Figs(f)[0].R:0.###} x {Priv.Figs(f)[1].R:0.###}";
        }

        /// <summary>
        /// The colour Form1_Paint leaves at drawing point x, y.
        /// </summary>
        static Color PixelAt(Form1 f, double x, double y)
        {
            // The bitmap starts fully transparent, so a pixel with alpha 0 means Form1_Paint drew
            // nothing there.
            using (var bmp = new Bitmap(f.ClientSize.Width, f.ClientSize.Height))
            {
                // The Graphics object is disposed before the pixel is read, so all drawing is done
                // by then.
                using (var g = Graphics.FromImage(bmp))
                    Priv.Call(f, "Form1_Paint", f, new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
                var p = Priv.Px(f, x, y);
                return bmp.GetPixel(p.X, p.Y);
            }
        }

        /// <summary>
        /// Whether a click in select mode at x, y picks a figure (the selection is dropped again).
        /// </summary>
        static bool Selectable(Form1 f, double x, double y)
        {
            Priv.Menu(f, "panelSelect");
            Priv.ClickAt(f, x, y);
            bool picked = Priv.Figs(f, "FigSelectList").Count > 0;
            // The selection is cleared afterwards so the next call starts with an empty selection.
            Menu(f, "選択取消");
            return picked;
        }

        [Fact]
        public void UndoAndRedoStepThroughTwoLines()
        {
            using (var f = Priv.Start())
            {
                Priv.Line(f, 0, 0, 30, 40);
                Priv.Line(f, 0, 0, -30, 40);
                // The lines from (0, 0) to (±30, 40) are 50 long, at atan2(40, ±30): 53.13 and
                // 126.87 degrees.
                string[] one = { "T2 X0 Y0 R50 A53.13 B0 G0 L1" }, two = { one[0], "T2 X0 Y0 R50 A126.87 B0 G0 L1" };
                Assert.Equal(two, Priv.Figs(f).Select(Fig));
                Menu(f, "編集戻る");
                Assert.Equal(one, Priv.Figs(f).Select(Fig));
                Menu(f, "編集進む");
                Assert.Equal(two, Priv.Figs(f).Select(Fig));
                for (int i = 1; i <= 10; i++)
                    Priv.Line(f, 0, 10 * i, 30, 10 * i);
                // After ten new lines there is nothing to redo, so the count stays at 2 + 10 = 12.
                Menu(f, "編集進む");
                Assert.Equal(12, Priv.Figs(f).Count);
            }
        }

        [Fact]
        public void UndoTakesTheViewBackAndStopsAtTheFirstStep()
        {
            using (var f = Priv.Start())
            {
                Priv.Line(f, 0, 0, 30, 40);
                // The wheel step is recorded between the two lines, so it is an undo step of its
                // own.
                Priv.Call(f, "Form1_MouseWheel", f, new MouseEventArgs(MouseButtons.None, 0, 500, 400, -120));
                Priv.Line(f, 0, 0, -30, 40);
                Menu(f, "編集戻る");
                Menu(f, "編集戻る");
                // The two undos take back the second line and then the zoom, so the first line
                // remains.
                Assert.Equal(new[] { "T2 X0 Y0 R50 A53.13 B0 G0 L1" }, Priv.Figs(f).Select(Fig));
                var view = Priv.Get<Form1.DrawParameter>(f, "DrawPara");
                Assert.Equal(0, view.MagIndex);
                // With the zoom undone, the index is 0 and the magnitude is back at MagBase.
                Assert.Equal(view.MagBase, view.Magnitude, 9);
            }
        }

        [Fact]
        public void SaveAndLoadThroughTheFileDialogsRestoreTheFigures()
        {
            using (var f = Priv.Start())
            {
                // Lines drawn after clicking p2 land on layer 3, and the p1 click returns new
                // figures to layer 1, as the expected records show.
                Priv.Click(f, "p2_MouseClick");
                Priv.Rect(f, 10, 10, 40, 30);
                Priv.Click(f, "p1_MouseClick");
                Priv.Menu(f, "panelCircle");
                Priv.ClickAt(f, -20, -20);
                Priv.ClickAt(f, -10, -20);
                Priv.Menu(f, "panelSelect");
                // (25, 10) lies on the rectangle's bottom side and (-10, -20) on the circle, so
                // only these two get group 1.
                Priv.ClickAt(f, 25, 10);
                Priv.ClickAt(f, -10, -20);
                Priv.OnDialog<Form2>(d => d.AcceptButton.PerformClick());
                Priv.Menu(f, "panelGroup");
                var drawn = Priv.Figs(f).Select(Fig).ToArray();
                Assert.Equal(new[] { "T2 X10 Y10 R30 A0 B0 G1 L3", "T2 X40 Y10 R20 A90 B0 G0 L3", "T2 X10 Y30 R30 A0 B0 G0 L3",
                    "T2 X10 Y10 R20 A90 B0 G0 L3", "T3 X-20 Y-20 R10 A0 B360 G1 L1" }, drawn);

                // The dialog answer is set up before the menu call that opens the dialog.
                Priv.FileDialog(null);
                Menu(f, "ファイル保存");
                // The name is "Draw", the month, the two-digit day and "-", followed by the
                // counter 00 for the first save of the day.
                string name = "Draw" + DateTime.Now.ToString("Mdd-") + "00.txt";
                Assert.True(File.Exists(Path.Combine(Priv.Kouten, "Drawdata", name)));
                Menu(f, "新規作成");
                Assert.Empty(Priv.Figs(f));
                Priv.FileDialog(name);
                Menu(f, "ファイル呼出");
                // Loading brings back every field the Fig string shows, group and layer included.
                Assert.Equal(drawn, Priv.Figs(f).Select(Fig));
            }
        }

        [Fact]
        public void SaveCountsNamesUpAndLoadNeedsAChosenFileWithTheHeader()
        {
            using (var f = Priv.Start())
            {
                Priv.Line(f, 0, 0, 30, 40);
                string dir = Path.Combine(Priv.Kouten, "Drawdata"), day = "Draw" + DateTime.Now.ToString("Mdd-"), second = null;
                Priv.FileDialog(null);
                Menu(f, "ファイル保存");
                Priv.FileDialog("", n => second = n);
                Menu(f, "ファイル保存");
                // The second save of the day is offered the next counter, 01.
                Assert.Equal(day + "01.txt", second);
                Priv.FileDialog("");
                Menu(f, "ファイル呼出");
                // An empty file choice loads nothing, and the drawn line stays.
                Assert.Single(Priv.Figs(f));
                File.WriteAllText(Path.Combine(dir, "plain.txt"), "F, T2, X0, Y0, R5, A0, B0, Z0, G0, D0, L1\r\n");
                Priv.FileDialog("plain.txt");
                Menu(f, "ファイル呼出");
                // A file without the header line leaves the drawing empty.
                Assert.Empty(Priv.Figs(f));
                // A leading header line makes the record load. Its D field of 7 is carried into
                // the figure.
                File.WriteAllText(Path.Combine(dir, "d.txt"), "  Kouten Keisan II\r\nF, T2, X0, Y0, R5, A0, B0, Z0, G0, D7, L1\r\n");
                Priv.FileDialog("d.txt");
                Menu(f, "ファイル呼出");
                Assert.Equal(7, Priv.Figs(f).Single().D);
            }
        }

        [Fact]
        public void NewDrawingClearsFiguresAndViewAndUndoBringsThemBack()
        {
            using (var f = Priv.Start())
            {
                Priv.Line(f, 0, 0, 30, 40);
                Priv.Call(f, "Form1_MouseWheel", f, new MouseEventArgs(MouseButtons.None, 0, 500, 400, -120));
                Menu(f, "新規作成");
                Assert.Empty(Priv.Figs(f));
                // A new drawing also resets the zoom made just before it.
                Assert.Equal(0, Priv.Get<Form1.DrawParameter>(f, "DrawPara").MagIndex);
                Menu(f, "編集戻る");
                // Undo takes back the new drawing and restores the line.
                Assert.Equal(new[] { "T2 X0 Y0 R50 A53.13 B0 G0 L1" }, Priv.Figs(f).Select(Fig));
            }
        }

        [Fact]
        public void AutosaveTickWritesTheDrawingThatTheNextStartLoads()
        {
            using (var f = Priv.Start())
            {
                Priv.Line(f, 0, 0, 30, 40);
                // The autosave file is expected to be absent until the timer ticks.
                Assert.False(File.Exists(Autosave));
                Priv.Call(f, "timer4_Tick", f, EventArgs.Empty);
                // The second form is started while the first is still open and is expected to load
                // the autosave written by the tick.
                using (var again = Priv.Start(true))
                    Assert.Equal(new[] { "T2 X0 Y0 R50 A53.13 B0 G0 L1" }, Priv.Figs(again).Select(Fig));
            }
        }

        [Fact]
        public void SettingsOkWritesIntoForm1AndCancelLeavesIt()
        {
            using (var f = Priv.Start())
            {
                Action<Form3> edit = d =>
                {
                    // These are grid pitch 4 and colour slot 0 set to navy, where slot 0 turns out
                    // to be the background colour.
                    Priv.Get<TextBox>(d, "tNum4").Text = "4";
                    Priv.Get<ComboBox>(d, "comColorSlot").SelectedIndex = 0;
                    Priv.Get<Button>(d, "buColor").BackColor = Color.Navy;
                };
                // Pressing buCancel must leave the pitch at 10, the background colour and the grid
                // snapping as they were.
                Priv.Settings(f, edit, "buCancel");
                Assert.Equal(10, f.numSet[4]);
                Assert.Equal(Color.FromArgb(250, 250, 250).ToArgb(), f.BackColor.ToArgb());
                Assert.Equal("30 x 40", Corner(f, 29, 41));

                Priv.Settings(f, edit);
                Assert.Equal(4, f.numSet[4]);
                Assert.Equal(Color.Navy.ToArgb(), f.BackColor.ToArgb());
                // With a pitch of 4, 29 snaps to 28 and 41 snaps to 40.
                Assert.Equal("28 x 40", Corner(f, 29, 41));
            }
        }

        [Fact]
        public void SettingsOkKeepsOldValuesForBadNumbersAndAZeroInterval()
        {
            using (var f = Priv.Start())
            {
                // "x" is not a number and 0 is not a usable interval, so both old values, 10 and
                // 5, must stay.
                Priv.Settings(f, d => { Priv.Get<TextBox>(d, "tNum4").Text = "x"; Priv.Get<TextBox>(d, "tNum6").Text = "0"; });
                Assert.Equal(10, f.numSet[4]);
                Assert.Equal(5, f.numSet[6]);
            }
        }

        [Fact]
        public void GridSnapsToMultiplesOfAnyPitch()
        {
            using (var f = Priv.Start())
            {
                Priv.Settings(f, d => Priv.Get<TextBox>(d, "tNum4").Text = "7");
                // With a pitch of 7, each value snaps to the nearest multiple: 29 to 28 (4 × 7)
                // and 41 to 42 (6 × 7).
                Assert.Equal("28 x 42", Corner(f, 29, 41));
            }
        }

        [Fact]
        public void ParametersWrittenAtCloseComeBackAtTheNextStart()
        {
            // There is no using block here, because Close must run explicitly to write the
            // parameters before the second start.
            var f = Priv.Start();
            Priv.Settings(f, d =>
            {
                Priv.Get<TextBox>(d, "tNum4").Text = "4";
                // Slot 16 is chosen so the pen size below is stored for that slot.
                Priv.Get<ComboBox>(d, "comColorSlot").SelectedIndex = 16;
                Priv.Get<NumericUpDown>(d, "numPenSize").Value = 3;
            });
            f.CustomC[0] = 0x123456;   // the colour dialog's custom colours, as PRMSettingShow takes them back
            f.Close();
            Assert.True(File.Exists(Path.Combine(Priv.Kouten, "prm", "PrmSave.dat")));
            using (var again = Priv.Start(true))
            {
                Assert.Equal(4, again.numSet[4]);
                Assert.Equal(3f, again.PenSize[16]);
                // The restored pen size must also reach the pen object in APen, not only the
                // PenSize array.
                Assert.Equal(3f, Priv.Get<Form1.LayerPen[]>(again, "APen")[16].LPen.Width);
                Assert.Equal(0x123456, again.CustomC[0]);
            }
        }

        [Fact]
        public void LayerButtonsPickTheLayerOfNewLinesAndHideAGroup()
        {
            using (var f = Priv.Start())
            {
                Priv.Settings(f, d => Priv.Get<CheckBox>(d, "chk13").Checked = true);
                // This paint call is what shows groupBox1 once chk13 is on.
                PixelAt(f, 0, 0);
                Assert.True(Priv.Get<GroupBox>(f, "groupBox1").Visible);

                Priv.Click(f, "p2_MouseClick");
                Priv.Line(f, 10, 10, 40, 10);
                Priv.Click(f, "p1_MouseClick");
                Priv.Line(f, 10, -10, 40, -10);
                Assert.Equal(new[] { 3, 1 }, Priv.Figs(f).Select(g => g.Layer));
                // The layer 3 line paints in (0, 255, 255).
                Assert.Equal(Color.FromArgb(0, 255, 255), PixelAt(f, 25, 10));

                Priv.Click(f, "p12_MouseClick");
                // After the p12 click, nothing is painted on the layer 3 line, and it cannot be
                // picked. The layer 1 line is still drawn in (20, 20, 20) and can be picked.
                Assert.Equal(0, PixelAt(f, 25, 10).A);
                Assert.False(Selectable(f, 25, 10));
                Assert.Equal(Color.FromArgb(20, 20, 20), PixelAt(f, 25, -10));
                Assert.True(Selectable(f, 25, -10));
            }
        }

        [Fact]
        public void ActiveGroupStaysShownAndReferBringsDrawBack()
        {
            using (var f = Priv.Start())
            {
                Priv.Click(f, "p2_MouseClick");
                Priv.Line(f, 10, 10, 40, 10);
                Priv.Click(f, "p12_MouseClick");
                // With layer 3 still active, p12 does not hide it.
                Assert.Equal(Color.FromArgb(0, 255, 255), PixelAt(f, 25, 10));
                Assert.True(Selectable(f, 25, 10));

                Priv.Click(f, "p1_MouseClick");
                Priv.Click(f, "p12_MouseClick");
                Priv.Click(f, "p22_MouseClick");
                // After p1, p12 and p22 in that order, the layer 3 line is drawn and can be picked
                // again.
                Assert.Equal(Color.FromArgb(0, 255, 255), PixelAt(f, 25, 10));
                Assert.True(Selectable(f, 25, 10));
            }
        }

        [Fact]
        public void ExitWithUnsavedDrawingAsksAndOnlyOkCloses()
        {
            var f = Priv.Start();
            Priv.Line(f, 0, 0, 30, 40);
            // Cancel on the unsaved-drawing question keeps the form open.
            Priv.OnDialog<Form2>(d => d.CancelButton.PerformClick());
            Menu(f, "終了");
            Assert.True(f.Visible);
            Priv.OnDialog<Form2>(d => d.AcceptButton.PerformClick());
            Menu(f, "終了");
            Assert.True(f.IsDisposed);
            // Closing with OK also writes the autosave file, which holds the line's record.
            Assert.Contains("F, T2, X0, Y0, R50,", File.ReadAllText(Autosave));
        }

        [Fact]
        public void ExitAfterAutosaveClosesWithoutAskingUnlessTheAutosaveFailed()
        {
            var f = Priv.Start();
            Priv.Line(f, 0, 0, 30, 40);
            // A folder at the autosave path makes the tick's write fail, so exit still asks.
            Directory.CreateDirectory(Autosave);   // a folder where the file goes: the write fails
            Priv.Call(f, "timer4_Tick", f, EventArgs.Empty);
            Priv.OnDialog<Form2>(d => d.CancelButton.PerformClick());
            Menu(f, "終了");
            Assert.True(f.Visible);
            Directory.Delete(Autosave);
            // Once the folder is gone, the tick succeeds and exit no longer asks.
            Priv.Call(f, "timer4_Tick", f, EventArgs.Empty);
            bool asked = false;
            var watch = Priv.OnDialog<Form2>(d => { asked = true; d.CancelButton.PerformClick(); });
            Menu(f, "終了");
            // The handler is removed because no dialog came to use it.
            Application.Idle -= watch;
            Assert.False(asked);
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void ScreenCopyCancelledSavesNothingAndShowsItsButtonsAgain()
        {
            using (var f = Priv.Start())
            {
                Priv.Settings(f, d => Priv.Get<CheckBox>(d, "chk21").Checked = true);
                Priv.FileDialog("");
                Priv.Call(f, "button1_Click", f, EventArgs.Empty);
                // With the file choice left empty, no Image*.png file appears in the current
                // directory.
                Assert.Empty(Directory.GetFiles(".", "Image*.png"));
                Assert.True(Priv.Get<Button>(f, "button1").Visible);
                // Both buttons are visible again after the cancelled save.
                Assert.True(Priv.Get<Button>(f, "button2").Visible);
            }
        }
    }
}
