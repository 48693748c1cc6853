using System;
using System.Windows.Forms;

namespace koutenII_V1
{
    /// <summary>
    /// The yes/no confirmation dialog: caption is its title, message its first line and question
    /// the question line (null leaves it empty). OK and Cancel close it with their DialogResult.
    /// </summary>
    public partial class Form2 : Form
    {
        public string caption;
        public string message;
        public string question;

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            this.Text = caption;
            label1.Text = message;
            label2.Text = question;
        }
    }
}
