using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One step of the NC program: the figure cut, where it starts and ends, and its G words.
        /// </summary>
        public class ToolPath
        {
            public Figure SelFig;
            public Figure StartPo;
            public Figure LastPo;
            public string sG01 = "";
            public string sG41 = "";
            public string sG81 = "";
            public bool CutPath;
            public double toolDia;
        }

        /// <summary>
        /// The NC words read from the parameter window. 9999 in a Z value means "not set".
        /// </summary>
        public class ncPRM
        {
            public double sZSafe;
            public double sZAproach1;
            public double sZAproach2;
            public string sSCode = "";
            public string sM03 = "";
            public string sM05 = "";
            public string sG43 = "";
            public string sG41 = "";
            public string sG80 = "";
            public string sG98 = "";
            public string sQ20 = "";
            public string sP200 = "";
            public string sG54 = "";
            public string sFCode = "";
            public string sM08 = "";
            public string sM09 = "";
            public string sH01 = "";
            public string sD01 = "";
            public string sZApFeed1 = "";
            public string sZApFeed2 = "";
            public string sT01 = "";
        }
    }
}
