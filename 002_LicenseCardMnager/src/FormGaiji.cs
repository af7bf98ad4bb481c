/*
 * Dialog that shows each image in GaijiImg enlarged to 96 by 96 pixels with a numbered caption.
 * The list is built once on Load, so GaijiImg must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormGaiji : Form
    {
        public Image[] GaijiImg { get; set; }

        public FormGaiji()
        {
            InitializeComponent();
        }

        //外字の画像を番号ごとに拡大して表示する
        private void FormGaiji_Load(object sender, EventArgs e)
        {
            // A null array shows nothing. Null entries are skipped but keep their number: if the
            // second image is null, the third is still labelled 外字3.
            for (int i = 0; GaijiImg != null && i < GaijiImg.Length; i++)
            {
                if (GaijiImg[i] == null) continue;

                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
                panel.Controls.Add(new Label { Text = "外字" + (i + 1).ToString(), AutoSize = true });
                panel.Controls.Add(new PictureBox
                {
                    Image = GaijiImg[i],
                    Size = new Size(96, 96),
                    SizeMode = PictureBoxSizeMode.Zoom,
                    BorderStyle = BorderStyle.FixedSingle,
                });
                flowLayoutPanel1.Controls.Add(panel);
            }
        }
    }
}
