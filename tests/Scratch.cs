using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
namespace koutenII_V1.Tests
{
    public class Scratch
    {
        readonly ITestOutputHelper o;
        public Scratch(ITestOutputHelper o) { this.o = o; }
        static (int, int) Px(Form1 f, double x, double y)
        {
            var d = Priv.Get<Form1.DrawParameter>(f, "DrawPara");
            return ((int)Math.Round(d.FormCenterX + (x - d.CenterX) * d.Magnitude), (int)Math.Round(d.FormCenterY - (y - d.CenterY) * d.Magnitude));
        }
        static void Move(Form1 f, double x, double y) { var (px, py) = Px(f, x, y); Priv.Click(f, "Form1_MouseMove", px, py, MouseButtons.None); }
        static void ClickAt(Form1 f, double x, double y) { var (px, py) = Px(f, x, y); Priv.Click(f, "Form1_MouseMove", px, py, MouseButtons.None); Priv.Click(f, "Form1_MouseClick", px, py); }
        [Fact]
        public void Chain()
        {
            var f = Priv.Start();
            Priv.Call(f, "panelLine_MouseEnter", f, EventArgs.Empty);
            Priv.Click(f, "panelSelect_MouseClick");
            ClickAt(f, 0, 0); ClickAt(f, 40, 0);
            ClickAt(f, 40, 0); Move(f, 30, 0.5); Move(f, 20, 10); ClickAt(f, 40, 30);
            foreach (var g in Priv.Get<List<Form1.Figure>>(f, "FigureList")) o.WriteLine($"T{g.T} X{g.X} Y{g.Y} R{g.R} A{g.A}");
        }
    }
}
