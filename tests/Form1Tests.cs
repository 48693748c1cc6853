using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    public class Form1Tests
    {
        static (int, int) Px(Form1 f, double x, double y)
        {
            var d = Priv.Get<Form1.DrawParameter>(f, "DrawPara");
            return ((int)Math.Round(d.FormCenterX + (x - d.CenterX) * d.Magnitude), (int)Math.Round(d.FormCenterY - (y - d.CenterY) * d.Magnitude));
        }

        static void Menu(Form1 f, string panel)
        {
            Priv.Call(f, panel + "_MouseEnter", f, EventArgs.Empty);
            Priv.Click(f, "panelSelect_MouseClick");
        }

        static void ClickAt(Form1 f, double x, double y)
        {
            var (px, py) = Px(f, x, y);
            Priv.Click(f, "Form1_MouseMove", px, py, MouseButtons.None);
            Priv.Click(f, "Form1_MouseClick", px, py);
        }

        [Fact]
        public void LineModeDrawsALineFromTwoClicks()
        {
            using (var f = Priv.Start())
            {
                Menu(f, "panelLine");
                Assert.Equal(2, Priv.Get<int>(f, "Drawmode"));
                ClickAt(f, 0, 0);
                ClickAt(f, 30, 40);
                var figs = Priv.Get<List<Form1.Figure>>(f, "FigureList");
                var line = Assert.Single(figs);
                Assert.Equal(2, line.T);
                Assert.Equal(50, line.R, 6);
                Assert.Equal(Math.Atan2(40, 30) * 180 / Math.PI, line.A, 6);
            }
        }
    }
}
