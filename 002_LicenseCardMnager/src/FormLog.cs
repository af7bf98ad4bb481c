/*
 * Log window whose read-only text box collects the lines passed to AddLog. A user close only hides
 * it, so the form and its text remain for later display.
 */
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormLog : Form
    {
        public FormLog()
        {
            InitializeComponent();
        }

        //ログを1行追加する
        public void AddLog(string msg)
        {
            txtLog.AppendText(msg + "\r\n");
        }

        //閉じるボタンでは隠すだけ（ログ表示ボタンで再表示する）
        private void FormLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
