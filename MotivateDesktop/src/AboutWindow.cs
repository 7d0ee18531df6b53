/*
 * Shows the application's product name and version in a fixed dialog that the OK button closes;
 * the label texts are set after InitializeComponent, which creates the labels.
 */
using System;
using System.Windows.Forms;

namespace MotivateDesktop
{
    public partial class AboutWindow : Form
    {
        public AboutWindow()
        {
            InitializeComponent();
            this.label_productName.Text = Application.ProductName;
            this.label_version.Text = "版本 " + Application.ProductVersion;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
