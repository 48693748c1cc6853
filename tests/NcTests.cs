using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    /// <summary>
    /// NC program mode (Drawmode 23) with the parameter window Form4 and the editor Form6.
    /// Default parameters: T01, tool 10, safe Z100, approach Z10 F1000, depth Z-10 F100, S100 M03, M08.
    /// </summary>
    public class NcTests
    {
        /// <summary>
        /// These are the lines the default parameters produce before and after a cut.
        /// </summary>
        const string Approach = "G43 G00 Z100.0 H01\nG01 Z10.0 F1000 S100 M03\nZ-10.0 F100 M08\n";
        const string Escape = "G01 Z10.0 F1000 M09\nG91 G28 G49 Z0.0 M05\nM30\n";

        /// <summary>
        /// Newlines are reduced to \n so the expected programs can be written as plain strings.
        /// </summary>
        static string Text(Form1 f) => Priv.Get<string>(f, "NcText1").Replace(Environment.NewLine, "\n");

        /// <summary>
        /// 300 follows a confirmed program, and 111 follows the first edge of a contour.
        /// </summary>
        static int Status(Form1 f) => Priv.Get<int>(f, "DrawStatus");

        /// <summary>Enters NC mode and presses one of Form4's buttons.</summary>
        static Form4 Nc(Form1 f, string button)
        {
            Priv.Menu(f, "panelNcPGM");
            var nc = Priv.Get<Form4>(f, "fNC");
            Priv.Call(nc, button, nc, EventArgs.Empty);
            return nc;
        }

        /// <summary>A face cut from (0, 10) to (40, 10).</summary>
        static void Face(Form1 f) { Priv.ClickAt(f, 0, 10); Priv.ClickAt(f, 40, 10); Priv.ClickAt(f, 40, 10); }

        /// <summary>Opens the editor on the program from buNcSave and acts in it before it closes.</summary>
        static void Editor(Form1 f, Action<Form6, RichTextBox> act)
        {
            Priv.OnDialog<Form6>(d => { act(d, Priv.Get<RichTextBox>(d, "richTextBox1")); d.Close(); });
            Priv.Call(f, "buNcSave_Click", f, EventArgs.Empty);
        }

        /// <summary>Prints page 1 of Form1's or the editor's program onto a page-sized bitmap, as PNG bytes.</summary>
        static byte[] Print(Form form)
        {
            using (var bmp = new Bitmap(850, 1100))
            using (var g = Graphics.FromImage(bmp))
            using (var png = new MemoryStream())
            {
                // Page and margin bounds are both the whole 850 × 1100 bitmap. The PNG bytes let
                // two prints be compared.
                Priv.Call(form, "pd_PrintPage", form, new PrintPageEventArgs(g, new Rectangle(0, 0, 850, 1100), new Rectangle(0, 0, 850, 1100), null));
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        /// <summary>Types into one of Form4's boxes and presses Enter.</summary>
        static void TypeNc(Form4 nc, string box, string text)
        {
            Priv.Get<ComboBox>(nc, box).Text = text;
            // Enter ('\r') commits the typed value.
            Priv.Call(nc, box + "_KeyPress", nc, new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void HoleClickConfirmsDrillProgramAtAllCirclesOfThatRadius()
        {
            using (var f = Priv.Start())
            {
                Priv.Circle(f, 0, 0, 5); Priv.Circle(f, 50, 0, 5); Priv.Circle(f, 0, 30, 5); Priv.Circle(f, 40, 30, 5);
                Priv.Circle(f, 20, 30, 3);
                Nc(f, "bHoleOpe_Click");
                Priv.ClickAt(f, 5, 0);
                Assert.Equal(300, Status(f));
                // Nearest-next order from the circle under the mouse; the R3 circle is left out.
                string prog = "G54 G90 G00 X0.0 Y0.0\nG43 G00 Z100.0 H01\nS100 M03\nM08\n" +
                    "G98 G81 X0.0 Y0.0 R10.0 Z-10.0 F100\nX0.0 Y30.0\nX40.0 Y30.0\nX50.0 Y0.0\n" +
                    "G80 Z100.0 M09\nG91 G28 G49 Z0.0 M05\nM30\n";
                // Nearest next from (0, 0): (0, 30) at 30 beats 50 and 50; from there (40, 30) at
                // 40 beats (50, 0) at about 58.3.
                Assert.Contains(prog, Text(f));
                Priv.MoveTo(f, 80, 80);
                // Once confirmed, moving the mouse away keeps the program.
                Assert.Contains(prog, Text(f));
            }
        }

        [Fact]
        public void HoleCycleChosenInForm4IsWrittenAndG80WritesNoHoles()
        {
            using (var f = Priv.Start())
            {
                Priv.Circle(f, 0, 0, 5); Priv.Circle(f, 50, 0, 5);
                var nc = Nc(f, "bHoleOpe_Click");
                var g80 = Priv.Get<ComboBox>(nc, "comG80");
                g80.SelectedIndex = g80.Items.IndexOf(" G 83");
                // The value 2 is written as Q2.0.
                TypeNc(nc, "comQ20", "2");
                // Another mode forces G80; back in hole mode the chosen cycle returns.
                Priv.Call(nc, "bConti_Click", nc, EventArgs.Empty);
                Assert.Equal(80, nc.cG80);
                Priv.Call(nc, "bHoleOpe_Click", nc, EventArgs.Empty);
                Priv.MoveTo(f, 5, 0);
                Assert.Contains("M08\nG98 G83 X0.0 Y0.0 R10.0 Z-10.0 F100 Q2.0\nX50.0 Y0.0\nG80 Z100.0", Text(f));
                // With the return level unset, the G98 word is left out.
                TypeNc(nc, "comG98", "9999");   // the return level not set: no G98 word
                Priv.MoveTo(f, 80, 80);
                // Moving off the circle and back onto it rebuilds the program with the new
                // setting.
                Priv.MoveTo(f, 5, 0);
                Assert.Contains("M08\nG83 X0.0 Y0.0 R10.0 Z-10.0 F100 Q2.0\n", Text(f));

                g80.SelectedIndex = g80.Items.IndexOf(" G 80");
                Priv.MoveTo(f, 80, 80);
                Priv.MoveTo(f, 5, 0);
                // G80 writes no hole positions, only the cancel and the end block, followed by two
                // empty lines.
                Assert.EndsWith("M08\nG80 Z100.0 M09\nG91 G28 G49 Z0.0 M05\nM30\n\n\n", Text(f));
            }
        }

        [Fact]
        public void ContinuousSideCutFollowsTheContourThenLeadsOut()
        {
            using (var f = Priv.Start())
            {
                Priv.Rect(f, 0, 0, 40, 20);
                Nc(f, "bConti_Click");
                Priv.ClickAt(f, -20, -20);   // start point
                Priv.ClickAt(f, 5, 0);       // the bottom edge, entered at its nearer end
                Assert.Equal(111, Status(f));
                Priv.ClickAt(f, -20, -10);   // lead-out end
                // G41 starts at the corner (0, 0), nearer to the click at 5, 0. The cut runs round
                // to that corner and leads out with G40.
                Assert.EndsWith("G54 G90 G00 X-20.0 Y-20.0\n" + Approach + "G41 G01 X0.0 Y0.0 D01 F100\n" +
                    "X40.0 Y0.0\nX40.0 Y20.0\nX0.0 Y20.0\nX0.0 Y0.0\nG40 X-20.0 Y-10.0\n" + Escape + "\n\n", Text(f));
                // A full circle that starts and ends on the corner (0, 0) is one neighbour there
                // beside the bottom edge; the chain turns into it and ends.
                Priv.Circle(f, -5, 0, 5);
                Nc(f, "bConti_Click");
                Priv.ClickAt(f, -20, -20);
                // Hovering near (40, 20) enters the top edge at that end.
                Priv.MoveTo(f, 35, 20);
                // I-5.0 J0.0 is the centre (-5, 0) seen from the corner (0, 0).
                Assert.EndsWith(Approach + "G41 G01 X40.0 Y20.0 D01 F100\nX0.0 Y20.0\nX0.0 Y0.0\nG02 X0.0 Y0.0 I-5.0 J0.0\n", Text(f));
            }
        }

        [Fact]
        public void SingleSideCutCutsThePickedFigureFromItsNearerEnd()
        {
            using (var f = Priv.Start())
            {
                Priv.Line(f, 0, 0, 40, 0);
                Nc(f, "bSingle_Click");
                Priv.ClickAt(f, -10, -10);
                // 35, 0 is nearer (40, 0), so the cut runs from there to (0, 0).
                Priv.ClickAt(f, 35, 0);
                Priv.ClickAt(f, -10, 10);
                Priv.ClickAt(f, -10, 10);    // a second click on the last point ends the program
                Assert.EndsWith("G54 G90 G00 X-10.0 Y-10.0\n" + Approach + "G41 G01 X40.0 Y0.0 D01 F100\n" +
                    "X0.0 Y0.0\nG40 X-10.0 Y10.0\n" + Escape + "\n\n", Text(f));
            }
        }

        [Fact]
        public void FaceCutFeedsThroughTheClickedPoints()
        {
            using (var f = Priv.Start())
            {
                Nc(f, "bCutFlat_Click");
                Priv.ClickAt(f, 0, 10);
                Priv.ClickAt(f, 40, 10);
                Priv.ClickAt(f, 40, 20);
                Priv.ClickAt(f, 40, 20);
                // A face cut has no cutter compensation: G01 without G41 or G40.
                Assert.EndsWith("G54 G90 G00 X0.0 Y10.0\n" + Approach + "G01 X40.0 Y10.0 F100\nX40.0 Y20.0\n" + Escape + "\n\n", Text(f));
            }
        }

        [Fact]
        public void EngravingPreviewsTextOnHoverAndClickConfirmsIt()
        {
            using (var f = Priv.Start())
            {
                Priv.Line(f, 20, 0, 30, 0);
                Priv.Menu(f, "panelArc");    // text mode
                Priv.Type(f, "tChar", "L");
                Priv.ClickAt(f, 0, 0);
                Nc(f, "bMoji_Click");
                Priv.MoveTo(f, 25, 0);       // a plain line: no program
                // Only text figures give an engraving program.
                Assert.Equal("", Text(f));
                Priv.ClickAt(f, 1.68, 4);    // the L's upright (glyph x -2, shifted by 3.68)
                Assert.Equal(300, Status(f));
                Priv.MoveTo(f, 50, 50);
                // The stroke runs 9 down and 4 right, and starts with a rapid to its top.
                Assert.EndsWith("G54 G90 G00 X1.68 Y9.0\n" + Approach + "G01 X1.68 Y0.0\nX5.68 Y0.0\n" + Escape + "\n\n", Text(f));
            }
        }

        [Fact]
        public void ApproachWithoutApproachZFeedsDownAndWithoutSafeZKeepsTheSpindleSpeed()
        {
            using (var f = Priv.Start())
            {
                var nc = Nc(f, "bCutFlat_Click");
                Action<string, string> pick = (box, item) => { var c = Priv.Get<ComboBox>(nc, box); c.SelectedIndex = c.Items.IndexOf(item); };
                pick("comZpos1", "使用しない");
                Face(f);
                // Without approach Z, the spindle words ride on the safe-Z rapid, and the feed
                // goes straight to depth.
                Assert.Contains("Y10.0\nG43 G00 Z100.0 H01 S100 M03\nG01 Z-10.0 F100 M08\nG01 X40.0", Text(f));
                pick("comZpos1", " Z 10.0");
                pick("comSafeZ", "使用しない");
                Face(f);
                // Without safe Z, the approach itself is fed with G01 and carries H01 and the
                // spindle words.
                Assert.Contains("Y10.0\nG43 G01 Z10.0 F1000 H01 S100 M03\nZ-10.0 F100 M08\nG01 X40.0", Text(f));
            }
        }

        [Fact]
        public void PrintingLeavesTheProgramAsBuilt()
        {
            using (var f = Priv.Start())
            {
                var nc = Nc(f, "bCutFlat_Click");
                Priv.Get<ComboBox>(nc, "comComment").Text = "a comment that runs past forty characters";
                // comboBox3_KeyPress is the handler that commits comComment.
                Priv.Call(nc, "comboBox3_KeyPress", nc, new KeyPressEventArgs('\r'));
                Face(f);
                string prog = Text(f);
                // The comment is written in capitals between "( " and " )".
                Assert.Contains("( A COMMENT THAT RUNS PAST FORTY CHARACTERS )\n", prog);
                Print(f);
                // Printing must not change NcText1.
                Assert.Equal(prog, Text(f));
                // A long line with no space to break at keeps its first character: two such lines
                // that differ only there print differently, in Form1 and in the editor.
                string line = new string('1', 44);
                Priv.Set(f, "NcText1", "X" + line);
                byte[] x = Print(f);
                Priv.Set(f, "NcText1", "Y" + line);
                Assert.NotEqual(x, Print(f));
                string wrapped = null;
                Editor(f, (d, box) =>
                {
                    box.Text = "X" + line;
                    Print(d);
                    wrapped = Priv.Get<string>(d, "NcText1");
                });
                // 45 characters wrap at 40: the rest, 11111, goes on a line marked "  _ ".
                Assert.Equal(("X" + line).Substring(0, 40) + "\n  _ 11111\n", wrapped.Replace(Environment.NewLine, "\n"));
            }
        }

        [Fact]
        public void NcParametersSurviveARestart()
        {
            using (var f = Priv.Start())
            {
                var nc = Nc(f, "bHoleOpe_Click");
                TypeNc(nc, "comZpos2", "-0.25");
                TypeNc(nc, "comT01", "5");
                Priv.Get<ComboBox>(nc, "comComment").Text = "a, b";
                Priv.Call(nc, "comboBox3_KeyPress", nc, new KeyPressEventArgs('\r'));
                f.Close();
            }
            using (var f = Priv.Start(true))
            {
                Priv.Menu(f, "panelNcPGM");
                var nc = Priv.Get<Form4>(f, "fNC");
                // After hole mode the restarted form has operation 3 and cycle 81.
                Assert.Equal(3, f.cutOperation);
                Assert.Equal(81, nc.cG80);
                Assert.Equal(-0.25, nc.cZaproach2);
                Assert.Equal(" Z -0.25", Priv.Get<ComboBox>(nc, "comZpos2").Text);
                Assert.Equal(5, nc.cT01);
                // Setting T01 also sets H01 and D01 to the same number.
                Assert.Equal(5, nc.cH01);
                Assert.Equal(5, nc.cD01);
                // A comment containing a comma comes back whole.
                Assert.Equal("a, b", nc.cComment);
            }
        }

        [Fact]
        public void EditorShowsTheProgramAppendedAndSavesItOnClose()
        {
            using (var f = Priv.Start())
            {
                Nc(f, "bCutFlat_Click");
                Priv.ClickAt(f, 0, 10);
                Priv.ClickAt(f, 40, 10);
                Priv.ClickAt(f, 40, 10);
                string prog = Text(f), shown = null;
                Assert.NotEqual("", prog);
                for (int i = 0; i < 2; i++) Editor(f, (d, box) => shown = box.Text);
                // Each opening appends the program to the saved text, so two openings show it
                // twice.
                Assert.Equal(prog + prog, shown.Replace(Environment.NewLine, "\n"));
                // On close, the shown text goes to NcSavefile.txt as it stands, newlines included.
                Assert.Equal(shown, File.ReadAllText(Path.Combine(Priv.Kouten, "prm", "NcSavefile.txt")));
            }
        }

        [Fact]
        public void EditorNewFileIsNotSavedOverTheOpenedFile()
        {
            using (var f = Priv.Start())
            {
                string path = Path.Combine(Priv.Kouten, "NcProgram", "D400.ncd");
                File.WriteAllText(path, "O0400");
                Editor(f, (d, box) =>
                {
                    Priv.FileDialog(path);
                    Priv.Call(d, "開くToolStripMenuItem_Click", d, EventArgs.Empty);
                    Priv.Call(d, "新規ファイルToolStripMenuItem1_Click", d, EventArgs.Empty);
                    box.Text = "O0401";
                });
                // After "新規ファイル" the opened file is no longer the save target.
                Assert.Equal("O0400", File.ReadAllText(path));
                Assert.Equal("O0401", File.ReadAllText(Path.Combine(Priv.Kouten, "prm", "NcSavefile.txt")));
            }
        }

        [Fact]
        public void EditorSaveAsToALockedFileSaysItIsNotSaved()
        {
            using (var f = Priv.Start())
            {
                string path = Path.Combine(Priv.Kouten, "NcProgram", "D400.ncd"), said = null;
                // FileShare.None keeps the file locked while the editor tries to write it.
                using (new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                    Editor(f, (d, box) =>
                    {
                        Priv.FileDialog(path);
                        // Any other message box is accepted. Only the one titled 保存できません is
                        // captured below.
                        Priv.OnDialog<Form>(m => m.AcceptButton.PerformClick(), m => m.GetType().Name == "MessageBoxForm" && m.Text != "保存できません");
                        Priv.OnDialog<Form>(m => { said = m.Text; m.AcceptButton.PerformClick(); }, m => m.Text == "保存できません");
                        Priv.Call(d, "名前を付けて保存ToolStripMenuItem_Click", d, EventArgs.Empty);
                    });
                Assert.Equal("保存できません", said);
            }
        }

        [Fact]
        public void EditorUndoStopsAtTheOpenedProgram()
        {
            using (var f = Priv.Start())
            {
                Nc(f, "bCutFlat_Click");
                Face(f);
                string undone = null;
                Editor(f, (d, box) =>
                {
                    for (int i = 0; i < 2; i++) Priv.Call(d, "元に戻すToolStripMenuItem_Click", d, EventArgs.Empty);
                    undone = box.Text;
                });
                // Two undos go no further than the program as it was opened.
                Assert.Equal(Text(f), undone.Replace(Environment.NewLine, "\n"));
            }
        }

        [Fact]
        public void EditorDeleteKeyRemovesTheSelectionOrLeavesTheKeyAtTheCaret()
        {
            using (var f = Priv.Start())
            {
                var seen = new System.Collections.Generic.List<string>();
                Editor(f, (d, box) =>
                {
                    box.Text = "G00 X1 Y2";
                    foreach (int length in new[] { 3, 0 })
                    {
                        box.Select(4, length);
                        var key = new KeyEventArgs(Keys.Delete);
                        Priv.Call(d, "richTextBox1_KeyDown", box, key);
                        seen.Add(box.Text + "|" + box.SelectionStart + "|" + key.Handled);
                    }
                });
                // A selection of "X1 " is deleted and the key is handled. With no selection the
                // key is left to the box.
                Assert.Equal(new[] { "G00 Y2|4|True", "G00 Y2|4|False" }, seen);
            }
        }

        [Fact]
        public void EditorReplaceGoesOnAfterTheReplacement()
        {
            using (var f = Priv.Start())
            {
                string replaced = null;
                Editor(f, (d, box) =>
                {
                    box.Text = "Z5 Z6";
                    Priv.Get<TextBox>(d, "textFind").Text = "Z";
                    Priv.Get<TextBox>(d, "textReplace").Text = "ZZ";
                    Priv.Call(d, "buFoward_Click", d, EventArgs.Empty);
                    for (int i = 0; i < 2; i++) Priv.Call(d, "buReplace_Click", d, EventArgs.Empty);
                    replaced = box.Text;
                    // A search on, after the text was cut short behind the last match, starts over.
                    for (int i = 0; i < 3; i++) Priv.Call(d, "buFoward_Click", d, EventArgs.Empty);
                    box.Text = "Z";
                    for (int i = 0; i < 2; i++) Priv.Call(d, "buFoward_Click", d, EventArgs.Empty);
                    replaced += "|" + box.SelectionStart + box.SelectionLength;
                });
                // After each replacement the search goes on past it, so the inserted ZZ is not
                // matched again. Once the text is cut to "Z", the search starts over at 0 with
                // length 1.
                Assert.Equal("ZZ5 ZZ6|01", replaced);
            }
        }
    }
}
