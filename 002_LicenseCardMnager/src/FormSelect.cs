/*
 * Tool window of filter check boxes for the main list. It has one box per licence class, built in
 * code from Common.CardItem[17] to [30], plus the 60-day expiry box. Every check change calls
 * MainForm.ListSelect("Selected") unless AllSelect is resetting the boxes. The main form reads
 * SyubetuCheck and KigenCheck. MainForm must be set before the user changes a box, and Image_List
 * before Load. Closing only hides the window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormSelect : Form
    {
        public FormMain MainForm { get; set; }
        public ImageList Image_List { get; set; }

        //免許の種類ごとのチェック（Common.CardItem[17 + i]）
        private readonly CheckBox[] chkSyubetu = new CheckBox[14];
        /// <summary>
        /// True while AllSelect sets many boxes, so the list is not refiltered once per box. This
        /// also keeps the constructor's call from using MainForm while it is still null.
        /// </summary>
        private bool Updating;

        public bool[] SyubetuCheck => chkSyubetu.Select(x => x.Checked).ToArray();
        public bool KigenCheck => chkKigen.Checked;

        public FormSelect()
        {
            InitializeComponent();

            for (int i = 0; i < chkSyubetu.Length; i++)
            {
                chkSyubetu[i] = new CheckBox
                {
                    Name = "chkSyubetu" + i.ToString(),
                    Text = Common.CardItem[17 + i],
                    Location = new Point(12 + (i % 2) * 135, 40 + (i / 2) * 47),
                    Size = new Size(130, 46),
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    ImageAlign = ContentAlignment.MiddleLeft,
                };
                chkSyubetu[i].CheckedChanged += new EventHandler(Check_CheckedChanged);
                Controls.Add(chkSyubetu[i]);
            }
            AllSelect();
        }

        private void FormSelect_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < chkSyubetu.Length; i++)
            {
                // Box i uses image i+1, so Image_List needs at least 15 images; index 0 is unused
                // here.
                chkSyubetu[i].Image = Image_List.Images[i + 1];
            }
        }

        //すべての種類をチェックし、期限の絞り込みを外す
        public void AllSelect()
        {
            Updating = true;
            foreach (var chk in chkSyubetu)
            {
                chk.Checked = true;
            }
            chkKigen.Checked = false;
            Updating = false;
        }

        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            if (!Updating)
            {
                MainForm.ListSelect("Selected");
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        //閉じるボタンでは隠すだけ（検索ボタンで再表示する）
        private void FormSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
