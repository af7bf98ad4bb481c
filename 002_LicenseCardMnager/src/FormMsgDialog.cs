/*
 * One dialog that serves as a message box, a text input or a password input. Callers set
 * DialogMode, Message and IsSpeech, show the dialog, and then read InputString. Each time it
 * becomes visible it clears the input, shows or hides the input box and the Cancel button for the
 * mode, and reads Message aloud asynchronously when IsSpeech is set.
 */
using System;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormMsgDialog : Form
    {
        public enum EnmDialogMode
        {
            MessageBox,
            InputBox,
            Password,
        }

        public EnmDialogMode DialogMode { get; set; }
        public string Message { get; set; } = "";
        public bool IsSpeech { get; set; }
        //入力された文字列（メッセージボックスでは ""）
        public string InputString => DialogMode == EnmDialogMode.MessageBox ? "" : txtInput.Text;

        private SpeechSynthesizer Speech;

        public FormMsgDialog()
        {
            InitializeComponent();
        }

        //表示のたびに入力を空にして、モードに合わせる
        private void FormMsgDialog_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the dialog hides. Returning early there keeps the
            // typed text available through InputString after the dialog closes.
            if (!Visible) return;

            lblMessage.Text = Message;
            txtInput.Text = "";
            txtInput.Visible = DialogMode != EnmDialogMode.MessageBox;
            txtInput.UseSystemPasswordChar = DialogMode == EnmDialogMode.Password;
            BtnCancel.Visible = DialogMode != EnmDialogMode.MessageBox;
            (txtInput.Visible ? (Control)txtInput : BtnOK).Select();

            if (IsSpeech)
            {
                // The synthesizer is created on first use and reused for later showings.
                if (Speech == null) Speech = new SpeechSynthesizer();
                Speech.SpeakAsync(Message);
            }
        }
    }
}
