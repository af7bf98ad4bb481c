using System.Windows.Forms;

namespace LicenseCardMnager
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ListView2 = new System.Windows.Forms.ListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.OptionPanel = new System.Windows.Forms.Panel();
            this.BtnSelect = new System.Windows.Forms.Button();
            this.BtnGaiji = new System.Windows.Forms.Button();
            this.BtnHenkou = new System.Windows.Forms.Button();
            this.ChkSpeech = new System.Windows.Forms.CheckBox();
            this.chkAddList = new System.Windows.Forms.CheckBox();
            this.BtnLogDisp = new System.Windows.Forms.Button();
            this.BtnCopy = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDataFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAutoSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRireki = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPass2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.roundRectPanel3 = new LicenseCardMnager.RoundRectPanel();
            this.HonsekiPanel = new System.Windows.Forms.Panel();
            this.lblHonseki = new LicenseCardMnager.GaijiLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.CardInfoPanel = new System.Windows.Forms.Panel();
            this.lblAddress = new LicenseCardMnager.GaijiLabel();
            this.PanelYuryou = new LicenseCardMnager.RoundRectPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSyoukaiNo = new System.Windows.Forms.Label();
            this.PicImgBase = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.PicImage = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblKind = new System.Windows.Forms.Label();
            this.lblKouan = new System.Windows.Forms.Label();
            this.lblDateNisyu = new System.Windows.Forms.Label();
            this.lblDateHoka = new System.Windows.Forms.Label();
            this.lblDateJi2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblBangou = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblKigen = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblJyouken = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblKoufu = new System.Windows.Forms.Label();
            this.VLine = new System.Windows.Forms.Label();
            this.HLine1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.roundRectPanel2 = new LicenseCardMnager.RoundRectPanel();
            this.lblName = new LicenseCardMnager.GaijiLabel();
            this.lblBarthday = new System.Windows.Forms.Label();
            this.lblKana = new System.Windows.Forms.Label();
            this.VLine2 = new System.Windows.Forms.Label();
            this.VLine1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.OptionPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.roundRectPanel3.SuspendLayout();
            this.HonsekiPanel.SuspendLayout();
            this.CardInfoPanel.SuspendLayout();
            this.PanelYuryou.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicImgBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicImage)).BeginInit();
            this.roundRectPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "syu1.gif");
            this.imageList1.Images.SetKeyName(1, "syu2.gif");
            this.imageList1.Images.SetKeyName(2, "syu3.gif");
            this.imageList1.Images.SetKeyName(3, "syu4.gif");
            this.imageList1.Images.SetKeyName(4, "syu5.gif");
            this.imageList1.Images.SetKeyName(5, "syu6.gif");
            this.imageList1.Images.SetKeyName(6, "syu7.gif");
            this.imageList1.Images.SetKeyName(7, "syu8.gif");
            this.imageList1.Images.SetKeyName(8, "syu9.gif");
            this.imageList1.Images.SetKeyName(9, "syu10.gif");
            this.imageList1.Images.SetKeyName(10, "syu11.gif");
            this.imageList1.Images.SetKeyName(11, "syu12.gif");
            this.imageList1.Images.SetKeyName(12, "syu13.gif");
            this.imageList1.Images.SetKeyName(13, "syu14.gif");
            this.imageList1.Images.SetKeyName(14, "syu15.gif");
            this.imageList1.Images.SetKeyName(15, "syu16.gif");
            // 
            // ListView2
            // 
            this.ListView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListView2.FullRowSelect = true;
            this.ListView2.GridLines = true;
            this.ListView2.HideSelection = false;
            this.ListView2.Location = new System.Drawing.Point(12, 396);
            this.ListView2.MultiSelect = false;
            this.ListView2.Name = "ListView2";
            this.ListView2.Size = new System.Drawing.Size(582, 174);
            this.ListView2.TabIndex = 31;
            this.ListView2.UseCompatibleStateImageBehavior = false;
            this.ListView2.View = System.Windows.Forms.View.Details;
            this.ListView2.SelectedIndexChanged += new System.EventHandler(this.ListView2_SelectedIndexChanged);
            this.ListView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView2_KeyDown);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1,
            this.StatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 581);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(605, 22);
            this.statusStrip1.TabIndex = 32;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusLabel1
            // 
            this.StatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Size = new System.Drawing.Size(590, 17);
            this.StatusLabel1.Spring = true;
            this.StatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // OptionPanel
            // 
            this.OptionPanel.Controls.Add(this.BtnSelect);
            this.OptionPanel.Controls.Add(this.BtnGaiji);
            this.OptionPanel.Controls.Add(this.BtnHenkou);
            this.OptionPanel.Controls.Add(this.ChkSpeech);
            this.OptionPanel.Controls.Add(this.chkAddList);
            this.OptionPanel.Controls.Add(this.BtnLogDisp);
            this.OptionPanel.Controls.Add(this.BtnCopy);
            this.OptionPanel.Location = new System.Drawing.Point(12, 360);
            this.OptionPanel.Name = "OptionPanel";
            this.OptionPanel.Size = new System.Drawing.Size(582, 34);
            this.OptionPanel.TabIndex = 39;
            // 
            // BtnSelect
            // 
            this.BtnSelect.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.BtnSelect.Location = new System.Drawing.Point(337, 7);
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Size = new System.Drawing.Size(77, 21);
            this.BtnSelect.TabIndex = 45;
            this.BtnSelect.Text = "検索";
            this.BtnSelect.UseVisualStyleBackColor = true;
            this.BtnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // BtnGaiji
            // 
            this.BtnGaiji.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.BtnGaiji.Location = new System.Drawing.Point(503, 7);
            this.BtnGaiji.Name = "BtnGaiji";
            this.BtnGaiji.Size = new System.Drawing.Size(77, 21);
            this.BtnGaiji.TabIndex = 44;
            this.BtnGaiji.Text = "外字";
            this.BtnGaiji.UseVisualStyleBackColor = true;
            this.BtnGaiji.Click += new System.EventHandler(this.BtnGaiji_Click);
            // 
            // BtnHenkou
            // 
            this.BtnHenkou.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.BtnHenkou.Location = new System.Drawing.Point(420, 7);
            this.BtnHenkou.Name = "BtnHenkou";
            this.BtnHenkou.Size = new System.Drawing.Size(77, 21);
            this.BtnHenkou.TabIndex = 43;
            this.BtnHenkou.Text = "変更事項";
            this.BtnHenkou.UseVisualStyleBackColor = true;
            this.BtnHenkou.Click += new System.EventHandler(this.BtnHenkou_Click);
            // 
            // ChkSpeech
            // 
            this.ChkSpeech.AutoSize = true;
            this.ChkSpeech.Location = new System.Drawing.Point(90, 12);
            this.ChkSpeech.Name = "ChkSpeech";
            this.ChkSpeech.Size = new System.Drawing.Size(76, 16);
            this.ChkSpeech.TabIndex = 42;
            this.ChkSpeech.Text = "音声ガイド";
            this.ChkSpeech.UseVisualStyleBackColor = true;
            // 
            // chkAddList
            // 
            this.chkAddList.AutoSize = true;
            this.chkAddList.Location = new System.Drawing.Point(3, 12);
            this.chkAddList.Name = "chkAddList";
            this.chkAddList.Size = new System.Drawing.Size(81, 16);
            this.chkAddList.TabIndex = 41;
            this.chkAddList.Text = "一覧に追加";
            this.chkAddList.UseVisualStyleBackColor = true;
            // 
            // BtnLogDisp
            // 
            this.BtnLogDisp.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.BtnLogDisp.Location = new System.Drawing.Point(172, 7);
            this.BtnLogDisp.Name = "BtnLogDisp";
            this.BtnLogDisp.Size = new System.Drawing.Size(77, 21);
            this.BtnLogDisp.TabIndex = 40;
            this.BtnLogDisp.Text = "ログ表示";
            this.BtnLogDisp.UseVisualStyleBackColor = true;
            this.BtnLogDisp.Visible = false;
            this.BtnLogDisp.Click += new System.EventHandler(this.BtnLogDisp_Click);
            // 
            // BtnCopy
            // 
            this.BtnCopy.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.BtnCopy.Location = new System.Drawing.Point(254, 7);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(77, 21);
            this.BtnCopy.TabIndex = 39;
            this.BtnCopy.Text = "コピー";
            this.BtnCopy.UseVisualStyleBackColor = true;
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuEdit,
            this.MenuSetting,
            this.MenuOption});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(605, 24);
            this.menuStrip1.TabIndex = 41;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuOpen,
            this.MenuSave,
            this.MenuSaveAs,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(67, 20);
            this.MenuFile.Text = "ファイル(&F)";
            // 
            // MenuOpen
            // 
            this.MenuOpen.Name = "MenuOpen";
            this.MenuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.MenuOpen.Size = new System.Drawing.Size(227, 22);
            this.MenuOpen.Text = "開く(&O)...";
            this.MenuOpen.Click += new System.EventHandler(this.MenuOpen_Click);
            // 
            // MenuSave
            // 
            this.MenuSave.Name = "MenuSave";
            this.MenuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.MenuSave.Size = new System.Drawing.Size(227, 22);
            this.MenuSave.Text = "上書き保存(&S)";
            this.MenuSave.Click += new System.EventHandler(this.MenuSave_Click);
            // 
            // MenuSaveAs
            // 
            this.MenuSaveAs.Name = "MenuSaveAs";
            this.MenuSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.MenuSaveAs.Size = new System.Drawing.Size(227, 22);
            this.MenuSaveAs.Text = "名前を付けて保存(&A)...";
            this.MenuSaveAs.Click += new System.EventHandler(this.MenuSaveAs_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDataFile});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem3.Text = "データファイル";
            // 
            // MenuDataFile
            // 
            this.MenuDataFile.Name = "MenuDataFile";
            this.MenuDataFile.Size = new System.Drawing.Size(83, 22);
            this.MenuDataFile.Text = "1:";
            // 
            // MenuEdit
            // 
            this.MenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCopy,
            this.MenuDelete});
            this.MenuEdit.Name = "MenuEdit";
            this.MenuEdit.Size = new System.Drawing.Size(57, 20);
            this.MenuEdit.Text = "編集(&E)";
            // 
            // MenuCopy
            // 
            this.MenuCopy.Name = "MenuCopy";
            this.MenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.MenuCopy.Size = new System.Drawing.Size(154, 22);
            this.MenuCopy.Text = "コピー(&C)";
            this.MenuCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // MenuDelete
            // 
            this.MenuDelete.Name = "MenuDelete";
            this.MenuDelete.Size = new System.Drawing.Size(154, 22);
            this.MenuDelete.Text = "削除(&D)";
            this.MenuDelete.Click += new System.EventHandler(this.MenuDelete_Click);
            // 
            // MenuSetting
            // 
            this.MenuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAutoSave,
            this.MenuRireki,
            this.MenuPass2});
            this.MenuSetting.Name = "MenuSetting";
            this.MenuSetting.Size = new System.Drawing.Size(57, 20);
            this.MenuSetting.Text = "設定(&S)";
            // 
            // MenuAutoSave
            // 
            this.MenuAutoSave.Name = "MenuAutoSave";
            this.MenuAutoSave.Size = new System.Drawing.Size(195, 22);
            this.MenuAutoSave.Text = "自動保存";
            this.MenuAutoSave.Click += new System.EventHandler(this.MenuAutoSave_Click);
            // 
            // MenuRireki
            // 
            this.MenuRireki.Name = "MenuRireki";
            this.MenuRireki.Size = new System.Drawing.Size(195, 22);
            this.MenuRireki.Text = "履歴を保存する";
            this.MenuRireki.Click += new System.EventHandler(this.MenuRireki_Click);
            // 
            // MenuPass2
            // 
            this.MenuPass2.Name = "MenuPass2";
            this.MenuPass2.Size = new System.Drawing.Size(195, 22);
            this.MenuPass2.Text = "新規のみ本籍を取得する";
            this.MenuPass2.Click += new System.EventHandler(this.MenuPass2_Click);
            // 
            // MenuOption
            // 
            this.MenuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuLicense,
            this.MenuVersion});
            this.MenuOption.Name = "MenuOption";
            this.MenuOption.Size = new System.Drawing.Size(67, 20);
            this.MenuOption.Text = "その他(&O)";
            // 
            // MenuLicense
            // 
            this.MenuLicense.Name = "MenuLicense";
            this.MenuLicense.Size = new System.Drawing.Size(183, 22);
            this.MenuLicense.Text = "ライセンスキー入力(&L)...";
            this.MenuLicense.Click += new System.EventHandler(this.MenuLicense_Click);
            // 
            // MenuVersion
            // 
            this.MenuVersion.Name = "MenuVersion";
            this.MenuVersion.Size = new System.Drawing.Size(183, 22);
            this.MenuVersion.Text = "バージョン情報(&V)...";
            this.MenuVersion.Click += new System.EventHandler(this.MenuVersion_Click);
            // 
            // roundRectPanel3
            // 
            this.roundRectPanel3.BackColor = System.Drawing.Color.White;
            this.roundRectPanel3.BorderColor = System.Drawing.Color.Black;
            this.roundRectPanel3.BorderWidth = 2;
            this.roundRectPanel3.Controls.Add(this.HonsekiPanel);
            this.roundRectPanel3.Controls.Add(this.CardInfoPanel);
            this.roundRectPanel3.Location = new System.Drawing.Point(13, 72);
            this.roundRectPanel3.Name = "roundRectPanel3";
            this.roundRectPanel3.radius = 10;
            this.roundRectPanel3.Size = new System.Drawing.Size(581, 281);
            this.roundRectPanel3.TabIndex = 40;
            // 
            // HonsekiPanel
            // 
            this.HonsekiPanel.Controls.Add(this.lblHonseki);
            this.HonsekiPanel.Controls.Add(this.label7);
            this.HonsekiPanel.Controls.Add(this.label14);
            this.HonsekiPanel.Controls.Add(this.label15);
            this.HonsekiPanel.Location = new System.Drawing.Point(3, 3);
            this.HonsekiPanel.Name = "HonsekiPanel";
            this.HonsekiPanel.Size = new System.Drawing.Size(571, 35);
            this.HonsekiPanel.TabIndex = 0;
            // 
            // lblHonseki
            // 
            this.lblHonseki.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.lblHonseki.GaijiImg = null;
            this.lblHonseki.Location = new System.Drawing.Point(69, 6);
            this.lblHonseki.Name = "lblHonseki";
            this.lblHonseki.Size = new System.Drawing.Size(492, 22);
            this.lblHonseki.TabIndex = 11;
            this.lblHonseki.Text = "本籍";
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label7.Location = new System.Drawing.Point(61, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(2, 29);
            this.label7.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label14.Location = new System.Drawing.Point(3, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(563, 2);
            this.label14.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label15.Location = new System.Drawing.Point(15, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 16);
            this.label15.TabIndex = 7;
            this.label15.Text = "本籍";
            // 
            // CardInfoPanel
            // 
            this.CardInfoPanel.Controls.Add(this.lblAddress);
            this.CardInfoPanel.Controls.Add(this.PanelYuryou);
            this.CardInfoPanel.Controls.Add(this.lblSyoukaiNo);
            this.CardInfoPanel.Controls.Add(this.PicImgBase);
            this.CardInfoPanel.Controls.Add(this.label5);
            this.CardInfoPanel.Controls.Add(this.label22);
            this.CardInfoPanel.Controls.Add(this.PicImage);
            this.CardInfoPanel.Controls.Add(this.label21);
            this.CardInfoPanel.Controls.Add(this.label20);
            this.CardInfoPanel.Controls.Add(this.lblKind);
            this.CardInfoPanel.Controls.Add(this.lblKouan);
            this.CardInfoPanel.Controls.Add(this.lblDateNisyu);
            this.CardInfoPanel.Controls.Add(this.lblDateHoka);
            this.CardInfoPanel.Controls.Add(this.lblDateJi2);
            this.CardInfoPanel.Controls.Add(this.label18);
            this.CardInfoPanel.Controls.Add(this.label17);
            this.CardInfoPanel.Controls.Add(this.label13);
            this.CardInfoPanel.Controls.Add(this.label12);
            this.CardInfoPanel.Controls.Add(this.label11);
            this.CardInfoPanel.Controls.Add(this.lblBangou);
            this.CardInfoPanel.Controls.Add(this.label3);
            this.CardInfoPanel.Controls.Add(this.lblKigen);
            this.CardInfoPanel.Controls.Add(this.label9);
            this.CardInfoPanel.Controls.Add(this.lblJyouken);
            this.CardInfoPanel.Controls.Add(this.label4);
            this.CardInfoPanel.Controls.Add(this.label8);
            this.CardInfoPanel.Controls.Add(this.lblKoufu);
            this.CardInfoPanel.Controls.Add(this.VLine);
            this.CardInfoPanel.Controls.Add(this.HLine1);
            this.CardInfoPanel.Controls.Add(this.label2);
            this.CardInfoPanel.Location = new System.Drawing.Point(2, 34);
            this.CardInfoPanel.Name = "CardInfoPanel";
            this.CardInfoPanel.Size = new System.Drawing.Size(572, 241);
            this.CardInfoPanel.TabIndex = 2;
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.lblAddress.GaijiImg = null;
            this.lblAddress.Location = new System.Drawing.Point(70, 6);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(492, 22);
            this.lblAddress.TabIndex = 34;
            this.lblAddress.Text = "住所";
            // 
            // PanelYuryou
            // 
            this.PanelYuryou.BorderColor = System.Drawing.Color.Black;
            this.PanelYuryou.BorderWidth = 2;
            this.PanelYuryou.Controls.Add(this.label6);
            this.PanelYuryou.Location = new System.Drawing.Point(12, 123);
            this.PanelYuryou.Name = "PanelYuryou";
            this.PanelYuryou.radius = 10;
            this.PanelYuryou.Size = new System.Drawing.Size(39, 22);
            this.PanelYuryou.TabIndex = 33;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "優良";
            // 
            // lblSyoukaiNo
            // 
            this.lblSyoukaiNo.AutoSize = true;
            this.lblSyoukaiNo.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblSyoukaiNo.Location = new System.Drawing.Point(316, 37);
            this.lblSyoukaiNo.Name = "lblSyoukaiNo";
            this.lblSyoukaiNo.Size = new System.Drawing.Size(40, 16);
            this.lblSyoukaiNo.TabIndex = 32;
            this.lblSyoukaiNo.Text = "1234";
            // 
            // PicImgBase
            // 
            this.PicImgBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicImgBase.Location = new System.Drawing.Point(240, 149);
            this.PicImgBase.Name = "PicImgBase";
            this.PicImgBase.Size = new System.Drawing.Size(27, 44);
            this.PicImgBase.TabIndex = 31;
            this.PicImgBase.TabStop = false;
            this.PicImgBase.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.label5.Location = new System.Drawing.Point(192, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "号";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(471, 107);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 13);
            this.label22.TabIndex = 28;
            this.label22.Text = "No Image";
            this.label22.Visible = false;
            // 
            // PicImage
            // 
            this.PicImage.BackColor = System.Drawing.Color.SkyBlue;
            this.PicImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicImage.Location = new System.Drawing.Point(436, 44);
            this.PicImage.Name = "PicImage";
            this.PicImage.Size = new System.Drawing.Size(128, 157);
            this.PicImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicImage.TabIndex = 27;
            this.PicImage.TabStop = false;
            this.toolTip1.SetToolTip(this.PicImage, "運転免許証写真はEnterprise版で表示されます");
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label21.Location = new System.Drawing.Point(3, 211);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(58, 2);
            this.label21.TabIndex = 26;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label20.Location = new System.Drawing.Point(3, 187);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(58, 2);
            this.label20.TabIndex = 25;
            // 
            // lblKind
            // 
            this.lblKind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKind.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKind.Location = new System.Drawing.Point(215, 174);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(31, 47);
            this.lblKind.TabIndex = 24;
            this.lblKind.Text = "種　 類";
            this.lblKind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKouan
            // 
            this.lblKouan.AutoSize = true;
            this.lblKouan.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblKouan.Location = new System.Drawing.Point(441, 216);
            this.lblKouan.Name = "lblKouan";
            this.lblKouan.Size = new System.Drawing.Size(65, 12);
            this.lblKouan.TabIndex = 23;
            this.lblKouan.Text = "公安委員会";
            // 
            // lblDateNisyu
            // 
            this.lblDateNisyu.AutoSize = true;
            this.lblDateNisyu.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblDateNisyu.Location = new System.Drawing.Point(73, 216);
            this.lblDateNisyu.Name = "lblDateNisyu";
            this.lblDateNisyu.Size = new System.Drawing.Size(136, 16);
            this.lblDateNisyu.TabIndex = 21;
            this.lblDateNisyu.Text = "令和00年00月00日";
            // 
            // lblDateHoka
            // 
            this.lblDateHoka.AutoSize = true;
            this.lblDateHoka.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblDateHoka.Location = new System.Drawing.Point(73, 194);
            this.lblDateHoka.Name = "lblDateHoka";
            this.lblDateHoka.Size = new System.Drawing.Size(136, 16);
            this.lblDateHoka.TabIndex = 20;
            this.lblDateHoka.Text = "令和00年00月00日";
            // 
            // lblDateJi2
            // 
            this.lblDateJi2.AutoSize = true;
            this.lblDateJi2.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblDateJi2.Location = new System.Drawing.Point(73, 171);
            this.lblDateJi2.Name = "lblDateJi2";
            this.lblDateJi2.Size = new System.Drawing.Size(136, 16);
            this.lblDateJi2.TabIndex = 19;
            this.lblDateJi2.Text = "令和00年00月00日";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label18.Location = new System.Drawing.Point(16, 219);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 14);
            this.label18.TabIndex = 18;
            this.label18.Text = "二種";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label17.Location = new System.Drawing.Point(22, 197);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 14);
            this.label17.TabIndex = 17;
            this.label17.Text = "他";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.label13.Location = new System.Drawing.Point(8, 175);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 16;
            this.label13.Text = "二・小・原";
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label12.Location = new System.Drawing.Point(3, 165);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 2);
            this.label12.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label11.Location = new System.Drawing.Point(62, 148);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(2, 86);
            this.label11.TabIndex = 14;
            // 
            // lblBangou
            // 
            this.lblBangou.AutoSize = true;
            this.lblBangou.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblBangou.Location = new System.Drawing.Point(73, 146);
            this.lblBangou.Name = "lblBangou";
            this.lblBangou.Size = new System.Drawing.Size(116, 16);
            this.lblBangou.TabIndex = 13;
            this.lblBangou.Text = "001112345678";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label3.Location = new System.Drawing.Point(16, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "交付";
            // 
            // lblKigen
            // 
            this.lblKigen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(151)))), ((int)(((byte)(113)))));
            this.lblKigen.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKigen.Location = new System.Drawing.Point(73, 63);
            this.lblKigen.Name = "lblKigen";
            this.lblKigen.Size = new System.Drawing.Size(355, 25);
            this.lblKigen.TabIndex = 12;
            this.lblKigen.Text = "有効期限";
            this.lblKigen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label9.Location = new System.Drawing.Point(16, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 14);
            this.label9.TabIndex = 11;
            this.label9.Text = "番号";
            // 
            // lblJyouken
            // 
            this.lblJyouken.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.lblJyouken.Location = new System.Drawing.Point(70, 91);
            this.lblJyouken.Name = "lblJyouken";
            this.lblJyouken.Size = new System.Drawing.Size(358, 55);
            this.lblJyouken.TabIndex = 10;
            this.lblJyouken.Text = "条件";
            this.lblJyouken.Click += new System.EventHandler(this.lblJyouken_Click);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label4.Location = new System.Drawing.Point(3, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(425, 2);
            this.label4.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label8.Location = new System.Drawing.Point(8, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 29);
            this.label8.TabIndex = 8;
            this.label8.Text = "免許の条件等";
            // 
            // lblKoufu
            // 
            this.lblKoufu.AutoSize = true;
            this.lblKoufu.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblKoufu.Location = new System.Drawing.Point(70, 37);
            this.lblKoufu.Name = "lblKoufu";
            this.lblKoufu.Size = new System.Drawing.Size(40, 16);
            this.lblKoufu.TabIndex = 7;
            this.lblKoufu.Text = "交付";
            // 
            // VLine
            // 
            this.VLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VLine.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.VLine.Location = new System.Drawing.Point(62, 3);
            this.VLine.Name = "VLine";
            this.VLine.Size = new System.Drawing.Size(2, 55);
            this.VLine.TabIndex = 6;
            // 
            // HLine1
            // 
            this.HLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.HLine1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.HLine1.Location = new System.Drawing.Point(3, 32);
            this.HLine1.Name = "HLine1";
            this.HLine1.Size = new System.Drawing.Size(563, 2);
            this.HLine1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label2.Location = new System.Drawing.Point(16, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "住所";
            // 
            // roundRectPanel2
            // 
            this.roundRectPanel2.BackColor = System.Drawing.Color.White;
            this.roundRectPanel2.BorderColor = System.Drawing.Color.Black;
            this.roundRectPanel2.BorderWidth = 2;
            this.roundRectPanel2.Controls.Add(this.lblName);
            this.roundRectPanel2.Controls.Add(this.lblBarthday);
            this.roundRectPanel2.Controls.Add(this.lblKana);
            this.roundRectPanel2.Controls.Add(this.VLine2);
            this.roundRectPanel2.Controls.Add(this.VLine1);
            this.roundRectPanel2.Controls.Add(this.label1);
            this.roundRectPanel2.Location = new System.Drawing.Point(12, 27);
            this.roundRectPanel2.Name = "roundRectPanel2";
            this.roundRectPanel2.radius = 10;
            this.roundRectPanel2.Size = new System.Drawing.Size(581, 39);
            this.roundRectPanel2.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.lblName.GaijiImg = null;
            this.lblName.Location = new System.Drawing.Point(72, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(163, 22);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "氏名";
            // 
            // lblBarthday
            // 
            this.lblBarthday.AutoSize = true;
            this.lblBarthday.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblBarthday.Location = new System.Drawing.Point(411, 11);
            this.lblBarthday.Name = "lblBarthday";
            this.lblBarthday.Size = new System.Drawing.Size(152, 16);
            this.lblBarthday.TabIndex = 5;
            this.lblBarthday.Text = "令和00年00月00日生";
            // 
            // lblKana
            // 
            this.lblKana.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.lblKana.Location = new System.Drawing.Point(238, 8);
            this.lblKana.Name = "lblKana";
            this.lblKana.Size = new System.Drawing.Size(163, 22);
            this.lblKana.TabIndex = 4;
            this.lblKana.Text = "カナ";
            // 
            // VLine2
            // 
            this.VLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VLine2.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.VLine2.Location = new System.Drawing.Point(406, 3);
            this.VLine2.Name = "VLine2";
            this.VLine2.Size = new System.Drawing.Size(2, 33);
            this.VLine2.TabIndex = 2;
            // 
            // VLine1
            // 
            this.VLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VLine1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.VLine1.Location = new System.Drawing.Point(64, 3);
            this.VLine1.Name = "VLine1";
            this.VLine1.Size = new System.Drawing.Size(2, 33);
            this.VLine1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label1.Location = new System.Drawing.Point(18, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "氏名";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 603);
            this.Controls.Add(this.roundRectPanel3);
            this.Controls.Add(this.OptionPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.ListView2);
            this.Controls.Add(this.roundRectPanel2);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(621, 642);
            this.Name = "FormMain";
            this.Text = "運転免許 管理くん";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.OptionPanel.ResumeLayout(false);
            this.OptionPanel.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.roundRectPanel3.ResumeLayout(false);
            this.HonsekiPanel.ResumeLayout(false);
            this.HonsekiPanel.PerformLayout();
            this.CardInfoPanel.ResumeLayout(false);
            this.CardInfoPanel.PerformLayout();
            this.PanelYuryou.ResumeLayout(false);
            this.PanelYuryou.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicImgBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicImage)).EndInit();
            this.roundRectPanel2.ResumeLayout(false);
            this.roundRectPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RoundRectPanel roundRectPanel2;
        private Label lblBarthday;
        private Label lblKana;
        private Label VLine2;
        private Label VLine1;
        private Label label1;
        private GaijiLabel lblName;
        private ListView ListView2;
        private ImageList imageList1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusLabel1;
        private ToolStripStatusLabel StatusLabel2;
        private Panel OptionPanel;
        private Button BtnGaiji;
        private Button BtnHenkou;
        private CheckBox ChkSpeech;
        private CheckBox chkAddList;
        private Button BtnLogDisp;
        private Button BtnCopy;
        private RoundRectPanel roundRectPanel3;
        private Panel HonsekiPanel;
        private GaijiLabel lblHonseki;
        private Label label7;
        private Label label14;
        private Label label15;
        private Panel CardInfoPanel;
        private RoundRectPanel PanelYuryou;
        private Label label6;
        private Label lblSyoukaiNo;
        private PictureBox PicImgBase;
        private Label label5;
        private Label label22;
        private PictureBox PicImage;
        private Label label21;
        private Label label20;
        private Label lblKind;
        private Label lblKouan;
        private Label lblDateNisyu;
        private Label lblDateHoka;
        private Label lblDateJi2;
        private Label label18;
        private Label label17;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label lblBangou;
        private Label label3;
        private Label lblKigen;
        private Label label9;
        private Label lblJyouken;
        private Label label4;
        private Label label8;
        private Label lblKoufu;
        private Label VLine;
        private Label HLine1;
        private Label label2;
        private GaijiLabel lblAddress;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem MenuFile;
        private ToolStripMenuItem MenuOpen;
        private ToolStripMenuItem MenuSave;
        private ToolStripMenuItem MenuEdit;
        private ToolStripMenuItem MenuCopy;
        private ToolStripMenuItem MenuDelete;
        private ToolStripMenuItem MenuOption;
        private ToolStripMenuItem MenuLicense;
        private Button BtnSelect;
        private ToolStripMenuItem MenuSaveAs;
        private ToolStripMenuItem MenuVersion;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem MenuDataFile;
        private ToolStripMenuItem MenuSetting;
        private ToolStripMenuItem MenuAutoSave;
        private ToolStripMenuItem MenuRireki;
        private ToolStripMenuItem MenuPass2;
        private ToolTip toolTip1;
    }
}
