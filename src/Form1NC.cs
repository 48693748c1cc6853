using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {

    }
}
