/*
 * Shows this machine's terminal ID, derived from its first MAC address and Common.AuthCount,
 * together with the current edition, and lets the user enter a license key, start a license
 * transfer or compose an application mail. The caller sets License and Kigen before the form
 * loads. Load fills the IDs and calls SetVersion, which refreshes the labels. When
 * Common.AuthCount differs from Common.AuthCount1 a transfer is pending, and the second ID and the
 * deadline message are shown. Key entry and transfer both write an encrypted comma-separated
 * record to Settings.Default.Auth, save it, and adjust Common's counters.
 */
using LicenseCardMnager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LicenseCardMnager
{
    public partial class FormLicense : Form
    {
        /// <summary>
        /// Edition code read by SetVersion and BtnMailto_Click: 1 is Professional, 2 is Enterprise,
        /// and any other value shows the free label. A value of 0 also disables the transfer button
        /// on load.
        /// </summary>
        public int License { get; set; }
        /// <summary>
        /// Deadline text substituted for "$" in Msg[1]. BtnChg_Click sets it; otherwise the caller
        /// must set it before Load when a transfer is pending.
        /// </summary>
        public string Kigen { get; set; }

        //プロパティ
        private string[] Msg = {"ライセンス申請について\r\n上記の端末IDを添えてライセンス申請を行ってください。",
                                "ライセンス移行中です。期限:$\r\n上記の端末IDと移行先の端末IDを添えて\r\nライセンス移行申請を行ってください。" };

        //コンストラクタ
        public FormLicense()
        {
            InitializeComponent();
        }

        //フォームロード時の処理
        private void FormLicense_Load(object sender, EventArgs e)
        {
            IList<string> mac = Common.GetMacAddress();
            // mac[0] assumes at least one address is returned; an empty list throws here.
            txtID.Text = Common.GetMacineID(mac[0], Common.AuthCount);

            lblMsg.Text = Msg[0] ;
            // Transfer is offered only for a licensed copy with no transfer pending, which means
            // the counters must be equal.
            if (License == 0 || Common.AuthCount != Common.AuthCount1)
            {
                BtnChg.Enabled = false;
            }
            SetVersion();
        }

        //フォームに表示する項目を設定
        private void SetVersion()
        {
            string ver = "フリー";
            switch (License)
            {
                case 1:
                    ver = "Professional";
                    break;
                case 2:
                    ver = "Enterprise";
                    break;
            }
            lblVer.Text = "現在のバージョンは、" + ver + "版です。";

            // Unequal counters mean a transfer is pending, so txtID2 gets the ID for the new
            // counter value and the message shows the deadline.
            if (Common.AuthCount != Common.AuthCount1)
            {
                IList<string> mac = Common.GetMacAddress();
                txtID2.Text = Common.GetMacineID(mac[0], Common.AuthCount1);
                lblMsg.Text = Msg[1].Replace("$", Kigen);
            }
        }

        //ライセンス入力ボタン押下
        private void BtnInput_Click(object sender, EventArgs e)
        {
            FormMsgDialog licDialog = new FormMsgDialog
            {
                DialogMode = FormMsgDialog.EnmDialogMode.InputBox,
                StartPosition = FormStartPosition.Manual  ,
                Message = "ライセンスキーを入力してください。",
                IsSpeech = false,
                Icon = this.Icon
            };

            // StartPosition is Manual, so the dialog is centred on this form by hand; for example,
            // Top 100, Height 295 and dialog Height 155 give Top 170.
            licDialog.Top = this.Top + (this.Height - licDialog.Height) / 2;
            licDialog.Left = this.Left + (this.Width - licDialog.Width) / 2;
            
            DialogResult dr = DialogResult.OK;
            // The loop reopens the input dialog after a rejected key. Each handled branch sets dr
            // to Cancel to leave, and closing the dialog with Cancel also ends it.
            do
            {
                //ダイアログ表示
                dr = licDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {//OKボタン押下
                    String l = "";

                    //入力キーチェック
                    if (licDialog.InputString.IndexOf("free") >= 0)
                    {
                        // Any input containing "free" makes the counters equal and stores a record
                        // such as "free,3,3".
                        Common.AuthCount = Common.AuthCount1;
                        Settings.Default.Auth = Common.Encrypt("free," + Common.AuthCount.ToString() + "," + Common.AuthCount1.ToString ()  , Common.pass);
                        Settings.Default.Save();
                        dr = DialogResult.Cancel;
                    }
                    else if (licDialog.InputString.IndexOf("Mode=") == 0)
                    {
                        // Input starting with "Mode=" stores Common.debuglogkey when it contains
                        // "1050"; otherwise it clears the mode.
                        Settings.Default.Mode = licDialog.InputString.IndexOf("1050") >= 0 ? Common.debuglogkey : "";
                        Settings.Default.Save();
                        dr = DialogResult.Cancel;
                    }
                    else
                    {//ライセンスチェック
                        int AuthCount = Common.AuthCount == Common.AuthCount1 ? Common.AuthCount : Common.AuthCount1;
                        l = Common.LicenseCheck(licDialog.InputString, AuthCount);
                        // LicenseCheck returns the edition name, or an empty string when the key
                        // is rejected.
                        if (l == "")
                        {//ライセンスエラーの場合
                            MessageShow("ライセンスキーが正しくありません。");
                        }
                        else
                        {//ライセンスOKの場合
                            Common.AuthCount = Common.AuthCount1;
                            // The record is the key plus both counters, now equal, e.g. "KEY,3,3"
                            // after a transfer from 2 to 3.
                            Settings.Default.Auth = Common.Encrypt(licDialog.InputString + ","+ Common.AuthCount.ToString() + "," + Common.AuthCount1.ToString(),  Common.pass);
                            Settings.Default.Save();

                            MessageShow("ライセンス購入ありがとうございました。\r\nプログラムを終了し、再度起動して下さい。");
                            dr = DialogResult.Cancel;
                            // Edition names other than these two leave License unchanged.
                            switch (l)
                            {
                                case "Professional":
                                    this.License = 1;
                                    break;
                                case "Enterprise":
                                    this.License = 2;
                                    break;
                            }
                            SetVersion();
                        }
                    }
                }

            } while (dr != DialogResult.Cancel);
        }


        //メッセージボックスを表示
        private void MessageShow(String msg)
        {
            FormMsgDialog msgDialog = new FormMsgDialog
            {
                DialogMode = FormMsgDialog.EnmDialogMode.MessageBox,

                Message = msg,
                StartPosition = FormStartPosition.Manual,

                Icon = this.Icon
            };
            msgDialog.Top = this.Top + (this.Height - msgDialog.Height) / 2;
            msgDialog.Left = this.Left + (this.Width - msgDialog.Width) / 2;

            msgDialog.ShowDialog();
        }

        //ライセンス移行
        private void BtnChg_Click(object sender, EventArgs e)
        {
            DialogResult ans = MessageBox.Show("ライセンス移行を行うと、この端末では10日後フリー版となります。\r\nよろしいですか。","運転免許管理くん",
                                                 MessageBoxButtons.YesNo);
            if (ans == DialogResult.No)
            {
                return;
            }

            String l;
            // l receives the decrypted record; only its first field, the key, is carried into the
            // new record.
            Common.Decrypt(Settings.Default.Auth, Common.pass, out l);

            //移行情報を付加する
            Common.AuthCount1 = Common.AuthCount + 1;
            string[] items = l.Split(',');
            // The deadline is ten days from now. The new record holds the key, the old and new
            // counters, today's date and the deadline, e.g. "KEY,2,3,date,date".
            DateTime kigen = DateTime.Now + new TimeSpan(10, 0, 0, 0);
            Settings.Default.Auth = Common.Encrypt(items[0] + "," + Common.AuthCount.ToString() + "," + Common.AuthCount1.ToString () + "," + DateTime.Now.ToShortDateString () + "," + kigen.ToShortDateString () , Common.pass);
            Settings.Default.Save();

            // Kigen is set before SetVersion so the message shows the new deadline. Disabling the
            // button stops a second click from raising the counter again.
            Kigen = kigen.ToShortDateString ();
            SetVersion();
            BtnChg.Enabled = false;
        }

        private void BtnMailto_Click(object sender, EventArgs e)
        {
            string body = "mailto:<contact@license-desk.example>?subject=運転免許管理くん ライセンス申請&body=株式会社　サンプル商会御中%0D%0A%0D%0A運転免許管理くんの下記ライセンスを申請致します。%0D%0A%0D%0Aライセンス:";
            // Enterprise is preset for an Enterprise licence, or for Professional with no pending
            // transfer; in every other case the user deletes one of the two editions.
            if (License == 2 || (License == 1 && Common.AuthCount == Common.AuthCount1))
	        {
		        body +="エンタープライズ版";
	        } 
	        else 
	        {
		        body +="(プロフェッショナル版・エンタープライズ版)←どちらか削除ください。";
	        }
            body += "%0D%0A貴社名　　:%0D%0A住所　　　:%0D%0A電話番号　:%0D%0Aご担当者　:%0D%0A使用端末ID: " + txtID.Text + "%0D%0A";

            // The transfer or reissue section is added only when the copy is licensed and a
            // transfer is pending, and it includes txtID2.
            if(License != 0 && Common.AuthCount != Common.AuthCount1)
	        {
		        body += "%0D%0A移行または再発行：(端末移行・再発行)←どちらか削除ください。%0D%0A";
		        body += "再発行端末ID: "+ txtID2.Text + "%0D%0A";
		        body += "移行先端末ID:(    )←端末移行時、移行先端末IDを記載ください。%0D%0A";
            }

            // Process.Start with a mailto URI opens the default mail handler; line breaks in the
            // body are encoded as %0D%0A.
            Process.Start(body);

        }
    }
}
