using System;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormVersion : Form
    {
        public FormVersion()
        {
            InitializeComponent();
        }

        private void FormVersion_Load(object sender, EventArgs e)
        {
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "バージョン " + GetType().Assembly.GetName().Version.ToString();
        }
    }
}
