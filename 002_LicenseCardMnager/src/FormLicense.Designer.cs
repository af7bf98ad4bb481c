namespace LicenseCardMnager
{
    partial class FormLicense
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicense));
            this.label1 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.BtnInput = new System.Windows.Forms.Button();
            this.BtnChg = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.BtnMailto = new System.Windows.Forms.Button();
            this.txtID2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "端末ID";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(115, 33);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(137, 19);
            this.txtID.TabIndex = 1;
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(294, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 31);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // BtnInput
            // 
            this.BtnInput.Location = new System.Drawing.Point(123, 155);
            this.BtnInput.Name = "BtnInput";
            this.BtnInput.Size = new System.Drawing.Size(120, 35);
            this.BtnInput.TabIndex = 3;
            this.BtnInput.Text = "ライセンス番号入力";
            this.BtnInput.UseVisualStyleBackColor = true;
            this.BtnInput.Click += new System.EventHandler(this.BtnInput_Click);
            // 
            // BtnChg
            // 
            this.BtnChg.Location = new System.Drawing.Point(123, 207);
            this.BtnChg.Name = "BtnChg";
            this.BtnChg.Size = new System.Drawing.Size(120, 35);
            this.BtnChg.TabIndex = 5;
            this.BtnChg.Text = "ライセンス移行";
            this.BtnChg.UseVisualStyleBackColor = true;
            this.BtnChg.Click += new System.EventHandler(this.BtnChg_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.Location = new System.Drawing.Point(48, 63);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(276, 35);
            this.lblMsg.TabIndex = 6;
            this.lblMsg.Text = "上記の端末IDと移行先の端末IDを添えてライセンス移行申請を行ってください。$また、ライセンス再発行の場合は、@を添えてライセンス再発行依頼を行ってください。";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVer
            // 
            this.lblVer.Location = new System.Drawing.Point(73, 8);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(215, 22);
            this.lblVer.TabIndex = 7;
            this.lblVer.Text = "現在のバージョンは、フリー版です。";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnMailto
            // 
            this.BtnMailto.Location = new System.Drawing.Point(123, 105);
            this.BtnMailto.Name = "BtnMailto";
            this.BtnMailto.Size = new System.Drawing.Size(120, 35);
            this.BtnMailto.TabIndex = 8;
            this.BtnMailto.Text = "申請メール作成";
            this.BtnMailto.UseVisualStyleBackColor = true;
            this.BtnMailto.Click += new System.EventHandler(this.BtnMailto_Click);
            // 
            // txtID2
            // 
            this.txtID2.Location = new System.Drawing.Point(249, 105);
            this.txtID2.Name = "txtID2";
            this.txtID2.ReadOnly = true;
            this.txtID2.Size = new System.Drawing.Size(137, 19);
            this.txtID2.TabIndex = 9;
            this.txtID2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID2.Visible = false;
            // 
            // FormLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 256);
            this.Controls.Add(this.txtID2);
            this.Controls.Add(this.BtnMailto);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.BtnChg);
            this.Controls.Add(this.BtnInput);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicense";
            this.Text = "ライセンス入力";
            this.Load += new System.EventHandler(this.FormLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button BtnInput;
        private System.Windows.Forms.Button BtnChg;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Button BtnMailto;
        private System.Windows.Forms.TextBox txtID2;
    }
}
