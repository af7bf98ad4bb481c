/*
 * Dialog that shows both change records in one GaijiLabel, one entry per line. GaijiImg, Henkou1
 * and HonsekiHenkou must be set before it is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormHenkou : Form
    {
        public Image[] GaijiImg { get; set; }
        //変更事項（';' 区切り）
        public string Henkou1 { get; set; } = "";
        //本籍の変更事項（';' 区切り）
        public string HonsekiHenkou { get; set; } = "";

        public FormHenkou()
        {
            InitializeComponent();
        }

        //変更事項、本籍の変更事項の順に1行ずつ表示する
        private void FormHenkou_Load(object sender, EventArgs e)
        {
            // Empty pieces are dropped, so "a;;b" plus an empty HonsekiHenkou gives two lines.
            var lines = (Henkou1 + ";" + HonsekiHenkou).Split(';').Where(x => x != "").ToArray();
            lblHenkou.GaijiImg = GaijiImg;
            lblHenkou.Text = string.Join("\r\n", lines);
            // The label grows by one font height per line, plus 4 pixels.
            lblHenkou.Height = lblHenkou.Font.Height * lines.Length + 4;
        }
    }
}
