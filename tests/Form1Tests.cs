using System;
using Xunit;

namespace koutenII_V1.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void LineModeDrawsALineFromTwoClicks()
        {
            using (var f = Priv.Start())
            {
                Priv.Menu(f, "panelLine");
                Assert.Equal(2, Priv.Get<int>(f, "Drawmode"));
                Priv.ClickAt(f, 0, 0);
                Priv.ClickAt(f, 30, 40);
                var line = Assert.Single(Priv.Figs(f));
                // Type 2 is a line; its length follows the 3-4-5 triangle.
                Assert.Equal(2, line.T);
                Assert.Equal(50, line.R, 6);
                Assert.Equal(Math.Atan2(40, 30) * 180 / Math.PI, line.A, 6);
            }
        }
    }
}
