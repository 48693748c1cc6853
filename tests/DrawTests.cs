/*
 * Drives Form1 through its private members with the Priv helpers. Each test starts a form, picks a
 * menu panel, types into prompt boxes, clicks or moves at drawing coordinates, and then checks
 * what was stored. The tests read a figure as kind T (2 for a line, 3 for a circle, 4 for an arrow
 * stroke), start or centre X and Y, length or radius R, and angle A in degrees. Segs turns a set
 * of lines into strings that ignore order and direction, and Tol compares doubles to within 1e-6.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    /// <summary>
    /// The drawing jobs: rectangle, circle, 3-point circle, text, arrow, comment, measure and the
    /// line's typed length and angle.
    /// </summary>
    public class DrawTests
    {
        /// <summary>
        /// Reads a prompt box as a number. double.Parse throws on text that does not parse, and
        /// that fails the test rather than comparing a wrong value.
        /// </summary>
        static double Num(Form1 f, string box) => double.Parse(Priv.Get<TextBox>(f, box).Text);

        /// <summary>
        /// A line is checked as T = 2 with start, length and angle each equal to 6 decimal places.
        /// </summary>
        static void Line(Form1.Figure g, double x, double y, double r, double a)
        {
            Assert.Equal(2, g.T);
            Assert.Equal(x, g.X, 6); Assert.Equal(y, g.Y, 6); Assert.Equal(r, g.R, 6); Assert.Equal(a, g.A, 6);
        }

        /// <summary>
        /// A full circle is T = 3 with A = 0 and B = 360. Only the centre uses the tol tolerance;
        /// the radius is always held to 6 places, so a test can loosen the position alone.
        /// </summary>
        static void Circle(Form1.Figure g, double x, double y, double r, double tol = 1e-6)
        {
            Assert.Equal((3, 0.0, 360.0), (g.T, g.A, g.B));
            Assert.Equal(x, g.X, tol); Assert.Equal(y, g.Y, tol); Assert.Equal(r, g.R, 6);
        }

        /// <summary>
        /// The lines as "x1,y1 x2,y2" with the ends in a fixed order, sorted, so neither the
        /// direction nor the order in which they were stored matters.
        /// </summary>
        static IEnumerable<string> Segs(IEnumerable<Form1.Figure> lines) => lines.Select(l =>
        {
            // Adding 0.0 turns a rounded -0 into +0, so a tiny negative cosine term still prints
            // as "0" and matches the expected string.
            Func<double, double> r = v => Math.Round(v, 6) + 0.0;
            double a = l.A * Math.PI / 180;
            // The far end is the start moved R along angle A. For example, X = 30, R = 20, A = 90
            // gives "30,20", because the 1e-15 cosine term rounds away.
            var e = new[] { $"{r(l.X)},{r(l.Y)}", $"{r(l.X + l.R * Math.Cos(a))},{r(l.Y + l.R * Math.Sin(a))}" };
            // Sorting the two ends ordinally makes a line and its reverse give the same string.
            Array.Sort(e, StringComparer.Ordinal);
            return e[0] + " " + e[1];
        }).OrderBy(s => s, StringComparer.Ordinal);

        /// <summary>
        /// Ticks the arrow and comment setting (chkBox[21]) in the settings dialog.
        /// </summary>
        static void EnableArrows(Form1 f) => Priv.Settings(f, d => Priv.Get<CheckBox>(d, "chk21").Checked = true);

        [Fact]
        public void RectangleFromTwoCorners()
        {
            // Corners (0,0) and (30,20) should give sides of 30 along y = 0 and y = 20 and sides
            // of 20 up x = 0 and x = 30.
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelRectangle");
                Priv.ClickAt(f, 0, 0);
                Priv.ClickAt(f, 30, 20);
                Assert.Equal(Segs(new[] { new Form1.Figure { R = 30 }, new Form1.Figure { X = 30, R = 20, A = 90 },
                    new Form1.Figure { Y = 20, R = 30 }, new Form1.Figure { R = 20, A = 90 } }), Segs(Priv.Figs(f)));
            }
        }

        [Fact]
        public void RectangleFromTypedHeightAndWidthHangsOffTheClick()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelRectangle");
                Priv.Type(f, "tRH", "20");
                Priv.Type(f, "tRW", "30");
                // With height 20 and width 30 typed, the single click at (10,10) becomes the
                // lower-left corner, and the rectangle reaches (40,30).
                Priv.ClickAt(f, 10, 10);
                Assert.Equal(Segs(new[] { new Form1.Figure { X = 10, Y = 10, R = 30 }, new Form1.Figure { X = 40, Y = 10, R = 20, A = 90 },
                    new Form1.Figure { X = 10, Y = 30, R = 30 }, new Form1.Figure { X = 10, Y = 10, R = 20, A = 90 } }), Segs(Priv.Figs(f)));
            }
        }

        [Fact]
        public void CircleWithTypedRadiusIsPlacedAtTheClickedCentre()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelCircle");
                Priv.Type(f, "tCR", "7");
                Priv.ClickAt(f, 10, 20);
                // With a typed radius the centre is not snapped, so it is the clicked pixel.
                double pixel = 1 / Priv.Get<Form1.DrawParameter>(f, "DrawPara").Magnitude;
                Circle(Assert.Single(Priv.Figs(f)), 10, 20, 7, pixel / 2);
            }
        }

        [Fact]
        public void CircleThroughThreeClickedPoints()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelCircle3P");
                // (0,0), (20,0) and (10,10) all lie 10 from (10,0), which is the expected centre
                // and radius.
                Priv.ClickAt(f, 0, 0);
                Priv.ClickAt(f, 20, 0);
                Priv.ClickAt(f, 10, 10);
                Circle(Assert.Single(Priv.Figs(f)), 10, 0, 10);
            }
        }

        // Glyph "L" (src/Form1Font.cs, D76) at height 10: the advance marker X0.3 Z6.76 puts the
        // strokes (-2,0) R9 A90 and (-2,0) R4 A0 at x = -2 + 6.76 / 2 + 0.3 = 1.68.
        static void GlyphL(List<Form1.Figure> s, int i, double x, double y, double height)
        {
            // The glyph is laid out at height 10, so every offset and length scales by height /
            // 10. At height 5 the strokes start 0.84 right of x and are 4.5 and 2 long.
            double sc = height / 10;
            Line(s[i], x + 1.68 * sc, y, 9 * sc, 90);
            Line(s[i + 1], x + 1.68 * sc, y, 4 * sc, 0);
        }

        [Fact]
        public void TextWithTypedHeightIsPlacedAtTheClick()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelArc");
                Priv.Type(f, "tChar", "L");
                Priv.Type(f, "tCH", "5");
                Priv.ClickAt(f, 10, 20);
                // The two strokes of "L" are the only figures stored.
                Assert.Equal(2, Priv.Figs(f).Count);
                GlyphL(Priv.Figs(f), 0, 10, 20, 5);
            }
        }

        [Fact]
        public void TextIsTenHighByDefaultAndEachPlacementIsItsOwnGroup()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelArc");
                Priv.Type(f, "tChar", "L");
                Priv.ClickAt(f, 10, 20);
                Priv.ClickAt(f, 40, 50); // a second click without new text places nothing
                // Typing the text again arms the next placement at (40,20).
                Priv.Type(f, "tChar", "L");
                Priv.ClickAt(f, 40, 20);
                var s = Priv.Figs(f);
                Assert.Equal(4, s.Count);
                GlyphL(s, 0, 10, 20, 10);
                GlyphL(s, 2, 40, 20, 10);
                // Groups count down from 9999, so the two strokes of each placement share a number
                // and the second placement gets 9998.
                Assert.Equal(new[] { 9999, 9999, 9998, 9998 }, s.Select(g => g.G));
            }
        }

        [Fact]
        public void ArrowFromTwoClicksOnlyWithItsSetting()
        {
            using (var f = Priv.Start())
            {
                var button = Priv.Get<Panel>(f, "panelArrow");
                // The arrow panel stays hidden until chkBox[21] is ticked in the settings dialog.
                Assert.False(button.Visible);
                EnableArrows(f);
                Assert.True(button.Visible);
                Priv.Menu(f, "panelArrow");
                Priv.ClickAt(f, 0, 0);
                Priv.ClickAt(f, 30, 40);
                // Arrows are kept in their own list, LArrow, and the figure list is checked below
                // to stay empty.
                var a = Priv.Figs(f, "LArrow");
                // Heads are 2 * minD long: minD = numSet[1] (15) / 1.75 / Magnitude.
                double head = 2 * 15 / 1.75 / Priv.Get<Form1.DrawParameter>(f, "DrawPara").Magnitude;
                double ang = Math.Atan2(40, 30) * 180 / Math.PI;
                Assert.Equal(new[] { 4, 4, 4 }, a.Select(g => g.T));
                // The shaft runs from (0,0) to (30,40), so its length is 50 at about 53.13°. The
                // two heads sit 30° either side of it, and all three strokes start at the first
                // click.
                Assert.Equal(new[] { 50, head, head }, a.Select(g => g.R).ToArray(), new Tol());
                Assert.Equal(new[] { ang, ang - 30, ang + 30 }, a.Select(g => g.A).ToArray(), new Tol());
                Assert.All(a, g => Assert.Equal((0.0, 0.0), (g.X, g.Y)));
                Assert.Empty(Priv.Figs(f));
            }
        }

        [Fact]
        public void CommentIsWrittenBesideTheClick()
        {
            using (var f = Priv.Start())
            {
                EnableArrows(f);
                Priv.Menu(f, "panelComment");
                Priv.Type(f, "tChar", "hello");
                Priv.ClickAt(f, 10, 20);
                // The comment's X and Y are compared with Px's result, so they are stored in the
                // same pixel units: 5 to the right of the clicked point and 11 above it.
                var p = Priv.Px(f, 10, 20);
                var c = Assert.Single(Priv.Get<List<Form1.Comment>>(f, "Lcom"));
                // Height 6: point size (int)(6 * 2.8345) = 17, raised by (int)(1.33 * 17.007 / 2) = 11.
                Assert.Equal(("hello", p.X + 5, p.Y - 11, 17), (c.sComment, c.X, c.Y, c.Point));
            }
        }

        [Fact]
        public void ArrowsAndCommentsAreRemovedByClickingNearThem()
        {
            using (var f = Priv.Start())
            {
                EnableArrows(f);
                Priv.Menu(f, "panelComment");
                Priv.Type(f, "tChar", "hello");
                Priv.ClickAt(f, 10, 20);
                Priv.ClickAt(f, 15, 20); // no text typed since: removes the comment
                Assert.Empty(Priv.Get<List<Form1.Comment>>(f, "Lcom"));

                // The arrow removal is checked after the comment one, in the same form, with
                // chkBox[21] still ticked.
                Priv.Menu(f, "panelArrow");
                Priv.ClickAt(f, 0, 0);
                Priv.ClickAt(f, 30, 40);
                Priv.ClickAt(f, 1, 1); // at the arrow's tail: removes it, starts no new one
                Assert.Empty(Priv.Figs(f, "LArrow"));
                // DrawStatus back at 0 shows the removing click left no arrow half drawn.
                Assert.Equal(0, Priv.Get<int>(f, "DrawStatus"));
            }
        }

        [Fact]
        public void LineStartedOnASnappedEndKeepsItPastAMoveOverEmptyCanvas()
        {
            using (var f = Priv.Start())
            {
                // A line already on the canvas gives (30,10) an end to snap to, so the new line is
                // the second figure.
                Priv.Line(f, 30, 10, 10, 10);
                Priv.ClickAt(f, 30, 10);
                Priv.MoveTo(f, 40, 30);
                Priv.ClickAt(f, 50, 40);
                // From (30,10) to (50,40) the length is √(20² + 30²) = √1300 ≈ 36.06 and the angle
                // atan2(30, 20) ≈ 56.31°. The move over empty canvas did not drop the snapped
                // start.
                Line(Priv.Figs(f)[1], 30, 10, Math.Sqrt(1300), Math.Atan2(30, 20) * 180 / Math.PI);
            }
        }

        [Fact]
        public void ChainedLineStartsWhereATypedLineEnded()
        {
            using (var f = Priv.Start())
            {
                // Ticks chk1, which edits chkBox[1]. With it set, the test expects each new line
                // to start where the last one ended.
                Priv.Settings(f, d => Priv.Get<CheckBox>(d, "chk1").Checked = true);
                Priv.Menu(f, "panelLine");
                Priv.ClickAt(f, 0, 0);
                Priv.MoveTo(f, 50, 10);
                Priv.Type(f, "tLL", "25");
                Priv.Type(f, "tLA", "90");
                var p = Priv.Px(f, 50, 10);
                Priv.Click(f, "Form1_MouseClick", p.X, p.Y); // the pointer has not moved since
                Priv.ClickAt(f, 30, 25);
                // Length 25 at 90° from (0,0) ends at (0,25). The second line starts there and
                // runs 30 along x to (30,25), the second click.
                Line(Priv.Figs(f)[0], 0, 0, 25, 90);
                Line(Priv.Figs(f)[1], 0, 25, 30, 0);
            }
        }

        [Fact]
        public void MeasureShowsLengthAndAngle()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelMeasure");
                Priv.ClickAt(f, 0, 0);
                Priv.MoveTo(f, 30, 40);
                // From (0,0) to (30,40) the length box shows 50 and the angle box about 53.13°,
                // while no figure is stored.
                Assert.Equal(50, Num(f, "tLL"), 4);
                Assert.Equal(Math.Atan2(40, 30) * 180 / Math.PI, Num(f, "tLA"), 4);
                Assert.Empty(Priv.Figs(f));
            }
        }

        [Fact]
        public void MeasureFromALineShowsThePerpendicularDistance()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelLine");
                Priv.ClickAt(f, 0, 0);
                Priv.ClickAt(f, 40, 0);
                Priv.Menu(f, "panelMeasure");
                // Starting the measure on the line at (13,0), the distance to (25,30) is taken
                // square to the line: 30 at 90°, not the 32.31 straight from the start point.
                Priv.ClickAt(f, 13, 0);
                Priv.MoveTo(f, 25, 30);
                Assert.Equal(30, Num(f, "tLL"), 4);
                Assert.Equal(90, Num(f, "tLA"), 3);
            }
        }

        [Fact]
        public void LineWithTypedLengthAndAngleStartsAtTheClick()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelLine");
                Priv.Type(f, "tLL", "25");
                Priv.Type(f, "tLA", "30");
                Priv.ClickAt(f, 10, 10);
                // A typed length and angle turn the click into the start, so one click stores the
                // whole line.
                Line(Assert.Single(Priv.Figs(f)), 10, 10, 25, 30);
            }
        }

        [Fact]
        public void LengthAndAngleTypedAfterTheStartClickOverrideThePointer()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelLine");
                Priv.ClickAt(f, 0, 0);
                Priv.MoveTo(f, 50, 10);
                Priv.Type(f, "tLL", "25");
                Priv.Type(f, "tLA", "30");
                // The click at (60,0) only ends the line. The typed values put its far end at
                // (21.65, 12.5) instead of under the pointer.
                Priv.ClickAt(f, 60, 0);
                Line(Assert.Single(Priv.Figs(f)), 0, 0, 25, 30);
            }
        }

        [Fact]
        public void NonNumbersTypedIntoThePromptBoxes()
        {
            using (var f = Priv.Start())
            {
                // A bad radius unsets the typed one: the circle goes back to centre and rim clicks.
                Priv.Menu(f, "panelCircle");
                Priv.Type(f, "tCR", "7");
                Priv.Type(f, "tCR", "abc");
                Priv.ClickAt(f, 0, 0);
                Priv.ClickAt(f, 0, 10);
                Circle(Assert.Single(Priv.Figs(f)), 0, 0, 10);
                // So does a bracket beside a number.
                Priv.Type(f, "tCR", "7");
                Priv.Type(f, "tCR", "2(3)");
                // The test reads FtCR.S as whether a typed radius is in force; "2(3)" leaves it
                // false.
                Assert.False(Priv.Get<Form1.Fprm>(f, "FtCR").S);
                // Likewise a bad height: the rectangle goes back to two corners.
                Priv.Menu(f, "panelRectangle");
                Priv.Type(f, "tRW", "30");
                Priv.Type(f, "tRH", "x");
                Priv.ClickAt(f, 50, 0);
                Priv.ClickAt(f, 60, 10);
                // Four new sides plus the earlier circle make five figures, so the width alone did
                // not fix the rectangle's size.
                Assert.Equal(5, Priv.Figs(f).Count);
                // "X,Y,R,A" with a bad field stores no line.
                Priv.Menu(f, "panelLine");
                Priv.Type(f, "tLL", "0,0,10,x");
                // Still five figures: the line entry with a bad field added nothing.
                Assert.Equal(5, Priv.Figs(f).Count);
                // A bad text height keeps the last good one.
                Priv.Menu(f, "panelArc");
                Priv.Type(f, "tCH", "5");
                Priv.Type(f, "tCH", "abc");
                Priv.Type(f, "tChar", "L");
                Priv.ClickAt(f, 100, 0);
                // The strokes are figures 5 and 6, drawn at the height 5 kept from before, not at
                // the default 10.
                GlyphL(Priv.Figs(f), 5, 100, 0, 5);
            }
        }

        /// <summary>
        /// Doubles count as equal within 1e-6. GetHashCode returns 0 for every value, so no hash
        /// can split two near-equal numbers and Equals alone decides.
        /// </summary>
        class Tol : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-6;
            public int GetHashCode(double a) => 0;
        }
    }
}
