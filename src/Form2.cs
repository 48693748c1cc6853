using System;
using System.Windows.Forms;

namespace koutenII_V1
{
    /// <summary>
    /// The yes/no confirmation dialog: value1 is its title, value2 the message and value3 the
    /// question line (null leaves it empty). OK and Cancel close it with their DialogResult.
    /// </summary>
    public partial class Form2 : Form
    {
        public string value1;
        public string value2;
        public string value3;

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            this.Text = value1;
            label1.Text = value2;
            label2.Text = value3;
        }
    }
}
