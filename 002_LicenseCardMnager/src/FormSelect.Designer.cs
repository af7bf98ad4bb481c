namespace LicenseCardMnager
{
    partial class FormSelect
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
            this.chkKigen = new System.Windows.Forms.CheckBox();
            this.BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkKigen
            // 
            this.chkKigen.AutoSize = true;
            this.chkKigen.Location = new System.Drawing.Point(12, 12);
            this.chkKigen.Name = "chkKigen";
            this.chkKigen.Size = new System.Drawing.Size(118, 16);
            this.chkKigen.TabIndex = 0;
            this.chkKigen.Text = "有効期限60日以内";
            this.chkKigen.UseVisualStyleBackColor = true;
            this.chkKigen.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(205, 8);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FormSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 378);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.chkKigen);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormSelect";
            this.Text = "検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelect_FormClosing);
            this.Load += new System.EventHandler(this.FormSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkKigen;
        private System.Windows.Forms.Button BtnClose;
    }
}
