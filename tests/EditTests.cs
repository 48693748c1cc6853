/*
 * Drives Form1's editing modes the way a user would. Each fact starts a fresh form through Run,
 * draws lines, circles and rectangles with Priv helpers, picks a mode panel by name, clicks at
 * drawing coordinates, and then checks the figure list, the selection list or the view. Has finds
 * a figure by its fields within 1e-5. As the assertions here show, type 2 is a line given by start
 * point, length and angle, and type 3 is an arc given by centre, radius, start angle and sweep in
 * degrees. Modes that act on a selection need Select or a band first, and dialogs are answered by
 * handlers set before the menu that opens them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Fig = koutenII_V1.Form1.Figure;

namespace koutenII_V1.Tests
{
    /// <summary>
    /// The editing jobs: selection, wheel zoom, and the modify and transform modes 6 to 20.
    /// </summary>
    public class EditTests
    {
        /// <summary>
        /// The using block disposes the form even when an assertion throws, so no form outlives its
        /// fact.
        /// </summary>
        static void Run(Action<Form1> test) { using (var f = Priv.Start()) test(f); }
        /// <summary>
        /// The wheel tests fetch this object once and read it again after later steps, so they
        /// expect the form to change this same object rather than replace it.
        /// </summary>
        static Form1.DrawParameter View(Form1 f) => Priv.Get<Form1.DrawParameter>(f, "DrawPara");
        /// <summary>
        /// The arguments are x, y pairs clicked in order. With none, Select only enters select
        /// mode, which is how the band tests begin.
        /// </summary>
        static void Select(Form1 f, params double[] xy) { Priv.Menu(f, "panelSelect"); for (int i = 0; i < xy.Length; i += 2) Priv.ClickAt(f, xy[i], xy[i + 1]); }

        /// <summary>
        /// The upper half of a circle of radius 10 at the origin, cut off by the X axis line.
        /// </summary>
        static void HalfCircle(Form1 f, double x = 0) { Priv.Circle(f, x, 0, 10); Priv.Line(f, x - 20, 0, x + 20, 0); Priv.Menu(f, "panelTrim"); Priv.ClickAt(f, x + 7.07, -7.07); }

        /// <summary>
        /// Two upper half circles of radius 10 at (-50, 0) and (-40, 0), crossing at (-45, 8.66);
        /// the pointer then leaves them, as it does on its way to the menu.
        /// </summary>
        static void TwoArcs(Form1 f) { HalfCircle(f, -50); Priv.Circle(f, -40, 0, 10); Priv.Menu(f, "panelTrim"); Priv.ClickAt(f, -40, -10); Priv.MoveTo(f, -40, 40); }

        /// <summary>
        /// Drags a selection rectangle. Window or crossing is decided when the rectangle is
        /// painted, so the form repaints before the closing click, as it does on screen.
        /// </summary>
        static void Band(Form1 f, double x0, double y0, double x1, double y1) { Priv.ClickAt(f, x0, y0); Priv.MoveTo(f, x1, y1); f.Refresh(); Priv.ClickAt(f, x1, y1); }

        /// <summary>
        /// One notch is a delta of 120. The default point (20, 10) is the one whose pointer-centred
        /// zoom the zoom test traces.
        /// </summary>
        static void Wheel(Form1 f, int delta, double x = 20, double y = 10)
        {
            // The drawing point is turned into client pixels because Form1_MouseWheel works on the
            // event's pixel position.
            var p = Priv.Px(f, x, y);
            Priv.Call(f, "Form1_MouseWheel", f, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, delta));
        }

        /// <summary>
        /// The argument t is the figure type. For a line, x, y, r and a are its start, length and
        /// angle, and b stays 0. For an arc they are the centre, radius, start angle and sweep.
        /// </summary>
        static void Has(Form1 f, int t, double x, double y, double r, double a, double b = 0)
        {
            // The tolerance absorbs rounding in values such as sqrt(50) or 7.07 picks, while still
            // telling apart results that differ in the fifth decimal.
            Func<double, double, bool> eq = (u, v) => Math.Abs(u - v) < 1e-5;
            // On failure, the message lists every figure, so a wrong angle or a reversed line can
            // be seen at once.
            Assert.True(Priv.Figs(f).Any(g => g.T == t && eq(g.X, x) && eq(g.Y, y) && eq(g.R, r) && eq(g.A, a) && eq(g.B, b)),
                $"T{t} X{x} Y{y} R{r} A{a} B{b} not in: " + string.Join("; ", Priv.Figs(f).Select(g => $"T{g.T} X{g.X} Y{g.Y} R{g.R} A{g.A} B{g.B}")));
        }

        [Fact]
        public void ClickSelectThenDeleteKeyRemovesTheFigure() => Run(f =>
        {
            // The second line runs from (50, 0) up to (50, 40), so it is stored as length 40 at 90
            // degrees, and it is the one expected to survive.
            Priv.Line(f, 0, 0, 40, 0); Priv.Line(f, 50, 0, 50, 40);
            // The click at (33, 0) lies on the first line only, so that line alone is selected.
            Select(f, 33, 0);
            Priv.Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Delete));
            Assert.Single(Priv.Figs(f)); Has(f, 2, 50, 0, 40, 90);
        });

        [Fact]
        public void RubberBandSelectsTheFigureInsideTheBox() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0); Priv.Line(f, 50, 0, 50, 40);
            // The box spans x -5..45 and y -5..5. The first line (0..40 on y = 0) lies inside it,
            // and the second line at x = 50 lies outside.
            Select(f); Band(f, -5, 5, 45, -5);
            // Assert.Same requires the selection to hold the very figure object from the figure
            // list, not an equal copy.
            Assert.Same(Priv.Figs(f)[0], Assert.Single(Priv.Figs(f, "FigSelectList")));
        });

        [Fact]
        public void RubberBandWindowTakesOnlyWhollyInsideFiguresAndCrossingAlsoCutOnes() => Run(f =>
        {
            // This short line, from (5, 5) to (15, 5), lies wholly inside the 0..25 box.
            Priv.Line(f, 5, 5, 15, 5);
            Priv.Line(f, 30, 0, 10, 20); // 135 degrees: starts right of the box, ends inside it
            Select(f); Band(f, 0, 25, 25, -5); // dragged down-right: window
            // The window takes only the first line, because the second line starts at x = 30,
            // outside the box.
            Assert.Same(Priv.Figs(f)[0], Assert.Single(Priv.Figs(f, "FigSelectList")));
            Priv.ClickAt(f, 60, 60, MouseButtons.Right);
            Band(f, 0, -5, 25, 25); // dragged up-right: crossing
            // The same box dragged the other way also takes the line it only cuts, giving two.
            Assert.Equal(2, Priv.Figs(f, "FigSelectList").Count);
        });

        [Fact]
        public void WheelZoomsAboutThePointerAndTheSettingReversesIt() => Run(f =>
        {
            // The starting magnitude is kept so the round trip back to index 0 can be checked
            // exactly.
            var d = View(f); var m = d.Magnitude;
            Wheel(f, 120);
            // One notch up lowers the index by one and divides the magnitude by 1.2.
            Assert.Equal(-1, d.MagIndex); Assert.Equal(m / 1.2, d.Magnitude, 9);
            // (20, 10) stays under the pointer: the centre moves (1 - 1.2) of the way to it.
            Assert.Equal(-4, d.CenterX, 9); Assert.Equal(-2, d.CenterY, 9);
            // One notch down undoes the step: the index is 0 again and the magnitude equals m to
            // nine places.
            Wheel(f, -120);
            Assert.Equal(0, d.MagIndex); Assert.Equal(m, d.Magnitude, 9);
            // With chk14 ticked in the settings dialog, the same +120 notch now raises the index
            // instead of lowering it.
            Priv.Settings(f, s => Priv.Get<CheckBox>(s, "chk14").Checked = true);
            Wheel(f, 120);
            Assert.Equal(1, d.MagIndex);
        });

        [Fact]
        public void WheelStopsAtTheZoomLimitAndIgnoresOutside() => Run(f =>
        {
            var d = View(f);
            // The pixel x of -5 lies left of the client area, so this notch is ignored and the
            // index stays 0.
            Priv.Call(f, "Form1_MouseWheel", f, new MouseEventArgs(MouseButtons.None, 0, -5, 100, 120));
            Assert.Equal(0, d.MagIndex);
            // Thirty notches are tried, but the index stops at -25, so the deepest zoom out is the
            // start magnitude divided by 1.2 to the 25th power.
            for (int i = 0; i < 30; i++) Wheel(f, 120, 0, 0);
            Assert.Equal(-25, d.MagIndex);
        });

        [Fact]
        public void ChamferCutsBothLinesAndJoinsThem() => Run(f =>
        {
            // The rectangle gives four lines, so one chamfer makes five figures.
            Priv.Rect(f, 0, 0, 40, 30);
            Priv.Menu(f, "panelChamfer"); Priv.Type(f, "tCC", "5");
            // The first click is on the bottom side and the second on the right side, choosing the
            // corner at (40, 0).
            Priv.ClickAt(f, 30, 0); Priv.ClickAt(f, 40, 20);
            Assert.Equal(5, Priv.Figs(f).Count);
            // With a chamfer of 5, the bottom shortens to 35, the right side starts at (40, 5)
            // with length 25, and the joining line runs from (35, 0) at 45 degrees with length
            // sqrt(5² + 5²) = 7.07.
            Has(f, 2, 0, 0, 35, 0); Has(f, 2, 40, 5, 25, 90); Has(f, 2, 35, 0, Math.Sqrt(50), 45);
        });

        [Fact]
        public void ChamferLongerThanALineOrAnArcLeavesTheCornerAlone() => Run(f =>
        {
            Priv.Rect(f, 0, 0, 40, 30);
            // A chamfer of 35 does not fit on the right side, which is only 30 long.
            Priv.Menu(f, "panelChamfer"); Priv.Type(f, "tCC", "35");
            Priv.ClickAt(f, 30, 0); Priv.ClickAt(f, 40, 20);
            Assert.Equal(4, Priv.Figs(f).Count);
            Has(f, 2, 0, 0, 40, 0); Has(f, 2, 40, 0, 30, 90);
            // DrawStatus returns to 0, so the mode waits for a fresh first pick rather than
            // keeping a half-done chamfer.
            Assert.Equal(0, Priv.Get<int>(f, "DrawStatus"));
            // Both arcs end within 17.4 of their crossing.
            TwoArcs(f);
            Priv.Menu(f, "panelChamfer"); Priv.Type(f, "tCC", "20");
            // (-58.66, 5) lies at 150 degrees on the left arc and (-32.93, 7.07) at 45 degrees on
            // the right arc. Both picks sit on the parts that reach the crossing.
            Priv.ClickAt(f, -58.66, 5); Priv.ClickAt(f, -32.93, 7.07);
            // Seven figures means nothing was added: the four rectangle sides, two arcs and the
            // base line of TwoArcs.
            Assert.Equal(7, Priv.Figs(f).Count);
            Has(f, 3, -50, 0, 10, 0, 180); Has(f, 3, -40, 0, 10, 0, 180);
            Assert.Equal(0, Priv.Get<int>(f, "DrawStatus"));
            // A line and an arc: the picked part of the line is 10 long, the circle 20 across.
            HalfCircle(f, 80); Priv.Line(f, 80, 0, 80, 40); Priv.MoveTo(f, 60, 40);
            Priv.Menu(f, "panelChamfer");
            // The pick at (80, 5) takes the part below the crossing, which is 10 long, so 12 does
            // not fit.
            Priv.Type(f, "tCC", "12"); Priv.ClickAt(f, 80, 5); Priv.ClickAt(f, 72.93, 7.07);
            // The pick at (80, 25) takes the part above the crossing, which is 30 long, so the
            // line would fit. The limit here comes from the circle, which is only 20 across and
            // less than 25.
            Priv.Type(f, "tCC", "25"); Priv.ClickAt(f, 80, 25); Priv.ClickAt(f, 72.93, 7.07);
            // Ten figures with the line and arc unchanged shows that neither chamfer was made.
            Assert.Equal(10, Priv.Figs(f).Count); Has(f, 2, 80, 0, 40, 90); Has(f, 3, 80, 0, 10, 0, 180);
        });

        [Fact]
        public void FilletRoundsTheCorner() => Run(f =>
        {
            Priv.Rect(f, 0, 0, 40, 30);
            Priv.Menu(f, "panelFillet"); Priv.Type(f, "tRF", "5");
            Priv.ClickAt(f, 30, 0); Priv.ClickAt(f, 40, 20);
            Assert.Equal(5, Priv.Figs(f).Count);
            // The fillet arc is centred 5 in from both sides at (35, 5). It starts at 270 degrees,
            // touching the bottom at (35, 0), and sweeps 90 degrees to touch the right side at
            // (40, 5).
            Has(f, 2, 0, 0, 35, 0); Has(f, 2, 40, 5, 25, 90); Has(f, 3, 35, 5, 5, 270, 90);
        });

        [Fact]
        public void FilletJoinsALineAndAnArcTangentially() => Run(f =>
        {
            // The vertical line meets the arc at (0, 10). The pick at (0, 5) keeps its lower part,
            // and (-7.07, 7.07) picks the arc at 135 degrees.
            HalfCircle(f); Priv.Line(f, 0, 0, 0, 20);
            Priv.Menu(f, "panelFillet"); Priv.Type(f, "tRF", "2");
            Priv.ClickAt(f, 0, 5); Priv.ClickAt(f, -7.07, 7.07);
            // The fillet centre lies 2 left of the line and 10 - 2 from the arc centre.
            double s = Math.Sqrt(60), t = Math.Atan2(s, -2) * 180 / Math.PI;
            Assert.Equal(4, Priv.Figs(f).Count);
            Has(f, 2, 0, 0, s, 90); Has(f, 3, 0, 0, 10, t, 180 - t); Has(f, 3, -2, s, 2, 0, t);
        });

        [Fact]
        public void FilletWithAFullCirclePickedFirstChangesNothing() => Run(f =>
        {
            HalfCircle(f); Priv.Circle(f, 15, 8, 8);
            // Snapshotting the fields as tuples lets the whole list be compared by value
            // afterwards.
            var before = Priv.Figs(f).Select(g => (g.T, g.X, g.Y, g.R, g.A, g.B)).ToList();
            Priv.Menu(f, "panelFillet"); Priv.Type(f, "tRF", "2");
            // (15, 16) is the top of the full circle and is picked first. (0, 10) is the top of
            // the half circle.
            Priv.ClickAt(f, 15, 16); Priv.ClickAt(f, 0, 10);
            Assert.Equal(before, Priv.Figs(f).Select(g => (g.T, g.X, g.Y, g.R, g.A, g.B)));
        });

        [Fact]
        public void EdgeJoinsTwoLinesOrTwoArcsAtTheirCorner() => Run(f =>
        {
            Priv.Line(f, 0, 0, 30, 0); Priv.Line(f, 40, 10, 40, 30);
            Priv.Menu(f, "panelEdge"); Priv.ClickAt(f, 15, 0); Priv.ClickAt(f, 40, 25);
            // Both lines are stretched to meet at (40, 0): the horizontal line grows from 30 to
            // 40, and the vertical line now starts at y = 0 with length 30.
            Assert.Equal(2, Priv.Figs(f).Count); Has(f, 2, 0, 0, 40, 0); Has(f, 2, 40, 0, 30, 90);
            // The second arc is hovered past the crossing first; only the last preview is stored.
            TwoArcs(f);
            // The hover at (-48.66, 5) lies at 150 degrees on the right arc, beyond the crossing
            // at 120 degrees.
            Priv.Menu(f, "panelEdge"); Priv.ClickAt(f, -58.66, 5); Priv.MoveTo(f, -48.66, 5); Priv.ClickAt(f, -32.93, 7.07);
            // The arcs cross at 60 degrees on the left arc and 120 degrees on the right arc. The
            // left arc keeps 60..180 and the right arc keeps 0..120.
            Assert.Equal(5, Priv.Figs(f).Count); Has(f, 3, -50, 0, 10, 60, 120); Has(f, 3, -40, 0, 10, 0, 120);
        });

        [Fact]
        public void TrimRemovesThePieceUpToTheCrossing() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0); Priv.Line(f, 20, -20, 20, 20);
            Priv.Menu(f, "panelTrim"); Priv.ClickAt(f, 33, 0);
            // The click at (33, 0) lies right of the crossing at x = 20, so the piece from 20 to
            // 40 goes and the left piece of length 20 stays. The vertical line is untouched.
            Assert.Equal(2, Priv.Figs(f).Count); Has(f, 2, 0, 0, 20, 0); Has(f, 2, 20, -20, 40, 90);
        });

        [Fact]
        public void TrimCutsCirclesAndArcsBetweenCrossings() => Run(f =>
        {
            Priv.Circle(f, 0, 0, 10); Priv.Line(f, -20, 0, 20, 0); Priv.Line(f, 0, -20, 0, 20);
            Priv.Menu(f, "panelTrim");
            // The click at 45 degrees lies between the crossings at 0 and 90 degrees.
            Priv.ClickAt(f, 7.07, 7.07); // the full circle loses 0..90
            Has(f, 3, 0, 0, 10, 90, 270);
            // 225 degrees lies between the crossings at 180 and 270 degrees. The remaining pieces
            // are 90..180 and 270..360.
            Priv.ClickAt(f, -7.07, -7.07); // the arc loses 180..270 and falls in two
            Has(f, 3, 0, 0, 10, 90, 90); Has(f, 3, 0, 0, 10, 270, 90);
            // Four figures are the two arc pieces and the two axis lines.
            Assert.Equal(4, Priv.Figs(f).Count);
        });

        [Fact]
        public void OffsetAddsAParallelLineOnThePointerSide() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0);
            Priv.Menu(f, "panelOffset"); Priv.Type(f, "tOff", "5");
            // The pointer at (33, 12) is above the line, so the copy goes 5 up, to y = 5.
            Priv.ClickAt(f, 33, 0); Priv.ClickAt(f, 33, 12);
            Assert.Equal(2, Priv.Figs(f).Count); Has(f, 2, 0, 5, 40, 0);
        });

        [Fact]
        public void OffsetOfACircleGrowsOrShrinksItAndNeverTurnsItInsideOut() => Run(f =>
        {
            Priv.Circle(f, 0, 0, 10);
            Priv.Menu(f, "panelOffset"); Priv.Type(f, "tOff", "4");
            // The pointer (20, 20) is outside the circle, so the offset adds a new circle of
            // radius 10 + 4 = 14 and keeps the original.
            Priv.ClickAt(f, 7.07, 7.07); Priv.ClickAt(f, 20, 20);
            Has(f, 3, 0, 0, 14, 0, 360);
            Priv.Type(f, "tOff", "14");
            // An inward offset of 14 from radius 10 would give -4, so no figure is added and the
            // count stays 2.
            Priv.ClickAt(f, -7.07, -7.07); Priv.ClickAt(f, -3, -3);
            Assert.Equal(2, Priv.Figs(f).Count);
            Priv.Type(f, "tOff", "4");
            // The same pick inward by 4 gives radius 10 - 4 = 6.
            Priv.ClickAt(f, -7.07, -7.07); Priv.ClickAt(f, -3, -3);
            Has(f, 3, 0, 0, 6, 0, 360);
        });

        [Fact]
        public void MoveShiftsTheFigureFromBaseToTarget() => Run(f =>
        {
            Priv.Line(f, 10, 10, 50, 10);
            // The base snaps to the line's end; the target lies on empty canvas.
            Priv.Menu(f, "panelMove"); Priv.ClickAt(f, 33, 10); Priv.ClickAt(f, 10, 10); Priv.ClickAt(f, -30, 20);
            // The shift is from the base (10, 10) to the target (-30, 20), which is (-40, 10), so
            // the start moves to (-30, 20). The line is moved, not copied, so one figure remains.
            Assert.Single(Priv.Figs(f)); Has(f, 2, -30, 20, 40, 0);
        });

        [Fact]
        public void FigureCopyAddsAShiftedCopy() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0);
            // The shift from the base (0, 0) to the target (10, 20) places the copy at (10, 20),
            // and the original stays.
            Priv.Menu(f, "panelFCopy"); Priv.ClickAt(f, 33, 0); Priv.ClickAt(f, 0, 0); Priv.ClickAt(f, 10, 20);
            Assert.Equal(2, Priv.Figs(f).Count); Has(f, 2, 0, 0, 40, 0); Has(f, 2, 10, 20, 40, 0);
        });

        [Fact]
        public void OriginMakesTheClickedPointZeroWithoutMovingTheView() => Run(f =>
        {
            Priv.Line(f, 10, 10, 40, 10);
            Priv.Menu(f, "panelOrigin"); Priv.ClickAt(f, 10, 10);
            // Every figure shifts by minus the clicked point: (10, 10) becomes (0, 0), and the
            // length is unchanged.
            Assert.Single(Priv.Figs(f)); Has(f, 2, 0, 0, 30, 0);
            // The view centre moves by the same -10, -10, so the line keeps its place on screen.
            Assert.Equal(-10, View(f).CenterX, 9); Assert.Equal(-10, View(f).CenterY, 9);
            // The form is left in Drawmode 2 after the origin is set.
            Assert.Equal(2, Priv.Get<int>(f, "Drawmode"));
        });

        [Fact]
        public void FitCentresTheDrawingAtTheLargestScaleThatShowsIt() => Run(f =>
        {
            Priv.Rect(f, 0, 0, 40, 30);
            Priv.Menu(f, "panelFit");
            var d = View(f);
            // The centre becomes the middle of the 40 by 30 rectangle, (20, 15).
            Assert.Equal(20, d.CenterX, 9); Assert.Equal(15, d.CenterY, 9);
            // The drawing with a 1.8 margin fits the view, and would not one zoom step further.
            Func<double, bool> fits = m => 40 * 1.8 * m <= 2 * d.FormCenterX && 30 * 1.8 * m <= 2 * d.FormCenterY;
            // Because 1.2 is the wheel's zoom step, the fit is the largest step at which both
            // sides, times the 1.8 margin, still fit the client width and height.
            Assert.True(fits(d.Magnitude)); Assert.False(fits(d.Magnitude * 1.2));
            Assert.Equal(4, Priv.Get<int>(f, "Drawmode"));
        });

        [Fact]
        public void RotateTurnsTheSelectionAboutThePivot() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0);
            Select(f, 33, 0);
            Priv.Menu(f, "panelRotate"); Priv.Type(f, "tRot", "90"); Priv.ClickAt(f, 0, 0);
            // A 90 degree turn about the line's own start, (0, 0), leaves the start in place and
            // sets the angle to 90.
            Assert.Single(Priv.Figs(f)); Has(f, 2, 0, 0, 40, 90);
        });

        [Fact]
        public void MirrorAddsTheReflectionAcrossTheClickedLine() => Run(f =>
        {
            Priv.Line(f, 10, 0, 10, 20); Priv.Line(f, 0, -30, 0, 30);
            Select(f, 10, 13);
            // The mirror line is x = 0, picked at (0, -17). The selected line at x = 10 is
            // reflected to x = -10, and the original is kept.
            Priv.Menu(f, "panelMillor"); Priv.ClickAt(f, 0, -17);
            Assert.Equal(3, Priv.Figs(f).Count); Has(f, 2, 10, 0, 20, 90); Has(f, 2, -10, 0, 20, 90);
        });

        [Fact]
        public void RotateAndMirrorCarryArcsWithTheirSweepAndKeepLinesNormal() => Run(f =>
        {
            HalfCircle(f); Priv.Line(f, 40, -30, 40, 30);
            // (-7.07, 7.07) picks the half circle only. The axis line and the line at x = 40 stay
            // unselected.
            Select(f, -7.07, 7.07);
            Priv.Menu(f, "panelRotate"); Priv.Type(f, "tRot", "90");
            Priv.ClickAt(f, 20, 0); // the centre turns about (20, 0) to (20, -20)
            // Turning by 90 degrees also moves the start angle from 0 to 90, and the 180 degree
            // sweep is kept.
            Has(f, 3, 20, -20, 10, 90, 180);
            // (12.93, -12.93) lies at 225 degrees on the turned arc, and (-13, 0) lies on the axis
            // line.
            Select(f, 12.93, -12.93, -13, 0);
            Priv.Menu(f, "panelMillor"); Priv.ClickAt(f, 40, 17);
            // The reflected line runs right to left; it is stored reversed, at angle 0 not 360.
            Has(f, 3, 60, -20, 10, 270, 180); Has(f, 2, 60, 0, 40, 0);
            // Five figures are the three originals plus the two reflections, since mirroring keeps
            // what it reflects.
            Assert.Equal(5, Priv.Figs(f).Count);
        });

        [Fact]
        public void GroupGivesTheSelectedFiguresOneNumber() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0); Priv.Line(f, 50, 0, 50, 40);
            Select(f, 33, 0, 50, 33);
            // The dialog handler is registered before the menu call, because the group menu opens
            // a Form2 dialog that must be answered for the call to return.
            Priv.OnDialog<Form2>(d => d.AcceptButton.PerformClick());
            Priv.Menu(f, "panelGroup");
            // Both selected lines get group number 1, so all figures in the list carry G 1.
            Assert.All(Priv.Figs(f), g => Assert.Equal(1, g.G));
        });

        [Fact]
        public void AGroupIsSelectedTogetherAndCanBeUngrouped() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0); Priv.Line(f, 50, 0, 50, 40); Priv.Line(f, 0, 20, 40, 20);
            Select(f, 33, 0, 50, 33);
            Priv.OnDialog<Form2>(d => d.AcceptButton.PerformClick());
            Priv.Menu(f, "panelGroup");
            // A click on one member selects the whole group, in figure-list order, and the third
            // line stays out.
            Priv.ClickAt(f, 33, 0);
            Assert.Equal(Priv.Figs(f).Take(2), Priv.Figs(f, "FigSelectList"));
            // A click on another member of the selected group drops the whole group from the
            // selection.
            Priv.ClickAt(f, 50, 33);
            Assert.Empty(Priv.Figs(f, "FigSelectList"));
            // A modify mode takes the picked group once too.
            Priv.Menu(f, "panelMove"); Priv.ClickAt(f, 33, 0);
            // A pick in move mode also takes both members at once.
            Assert.Equal(Priv.Figs(f).Take(2), Priv.Figs(f, "FigSelectList"));
            Priv.Menu(f, "panelSelect");
            Priv.ClickAt(f, 50, 33);
            Priv.OnDialog<Form2>(d => d.AcceptButton.PerformClick());
            Priv.Menu(f, "panelGroup");
            // Clicking a member in select mode and accepting the group dialog again leaves every
            // figure, the third line included, with group 0.
            Assert.All(Priv.Figs(f), g => Assert.Equal(0, g.G));
        });

        [Fact]
        public void PatternCopyLaysTheSelectionOutOnAGrid() => Run(f =>
        {
            Priv.Line(f, 0, 0, 40, 0);
            Priv.Menu(f, "panelCopy");
            Priv.Type(f, "tXMulti", "3"); Priv.Type(f, "tXPitch", "50"); Priv.Type(f, "tYMulti", "2"); Priv.Type(f, "tYPitch", "20");
            // The second click, at (33, -30), lies on empty canvas.
            Priv.ClickAt(f, 33, 0); Priv.ClickAt(f, 33, -30);
            // The count includes the original: 3 columns times 2 rows gives 6 lines at x 0, 50,
            // 100 and y 0, 20.
            Assert.Equal(6, Priv.Figs(f).Count);
            foreach (var x in new[] { 0, 50, 100 }) { Has(f, 2, x, 0, 40, 0); Has(f, 2, x, 20, 40, 0); }
        });

        [Fact]
        public void RotaryCopyRepeatsTheSelectionAroundTheCentre() => Run(f =>
        {
            Priv.Line(f, 10, 0, 40, 0);
            Priv.Menu(f, "panelRcopy"); Priv.Type(f, "tRMulti", "4"); Priv.Type(f, "tRPitch", "90");
            // After the picked line, the click at (0, 0) is the turning centre.
            Priv.ClickAt(f, 33, 0); Priv.ClickAt(f, 0, 0);
            Assert.Equal(4, Priv.Figs(f).Count);
            // The 180 and 270 degree copies run backwards, so they are stored reversed: from (-40,
            // 0) at 0 degrees, and from (0, -40) at 90 degrees.
            Has(f, 2, 10, 0, 30, 0); Has(f, 2, 0, 10, 30, 90); Has(f, 2, -40, 0, 30, 0); Has(f, 2, 0, -40, 30, 90);
        });

        [Fact]
        public void MagnifyScalesTheSelectionAboutTheClickedPoint() => Run(f =>
        {
            Priv.Line(f, 10, 0, 40, 0);
            Priv.Menu(f, "panelMagnify"); Priv.Type(f, "tMag", "2");
            // The band from (0, 10) to (50, -10) selects the line, and the click at (0, 0) is the
            // scaling point.
            Band(f, 0, 10, 50, -10); Priv.ClickAt(f, 0, 0);
            // Scaling by 2 about (0, 0) moves the start from 10 to 20 and the length from 30 to
            // 60. The line is scaled in place, so there is still one figure.
            Assert.Single(Priv.Figs(f)); Has(f, 2, 20, 0, 60, 0);
            // The form is left in Drawmode 2 afterwards.
            Assert.Equal(2, Priv.Get<int>(f, "Drawmode"));
        });
    }
}
