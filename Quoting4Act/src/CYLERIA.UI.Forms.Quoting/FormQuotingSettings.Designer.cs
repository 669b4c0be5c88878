namespace CYLERIA.UI.Forms.Quoting
{
    partial class FormQuotingSettings : DevExpress.XtraEditors.XtraForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuotingSettings));
            this.headerLabel = new DevExpress.XtraEditors.LabelControl();
            this.logoBrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.logoPicture = new DevExpress.XtraEditors.PictureEdit();
            this.notesLabel = new DevExpress.XtraEditors.LabelControl();
            this.introMemo = new DevExpress.XtraEditors.MemoEdit();
            this.footerMemo = new DevExpress.XtraEditors.MemoEdit();
            this.footerLabel = new DevExpress.XtraEditors.LabelControl();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.settingsTabs = new DevExpress.XtraTab.XtraTabControl();
            this.generalTab = new DevExpress.XtraTab.XtraTabPage();
            this.fontSizeSpin = new DevExpress.XtraEditors.SpinEdit();
            this.spacingSpin = new DevExpress.XtraEditors.SpinEdit();
            this.phoneEdit = new DevExpress.XtraEditors.TextEdit();
            this.emailEdit = new DevExpress.XtraEditors.TextEdit();
            this.companyNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.addressMemo2 = new DevExpress.XtraEditors.MemoEdit();
            this.addressMemo = new DevExpress.XtraEditors.MemoEdit();
            this.fontSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this.validDaysLabel = new DevExpress.XtraEditors.LabelControl();
            this.phoneLabel = new DevExpress.XtraEditors.LabelControl();
            this.introLabel = new DevExpress.XtraEditors.LabelControl();
            this.emailLabel = new DevExpress.XtraEditors.LabelControl();
            this.addressLabel = new DevExpress.XtraEditors.LabelControl();
            this.companyNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.fontsTab = new DevExpress.XtraTab.XtraTabPage();
            this.captionFontBox = new System.Windows.Forms.TextBox();
            this.headerFontBox = new System.Windows.Forms.TextBox();
            this.selectBodyFontButton = new System.Windows.Forms.Button();
            this.captionFontButton = new System.Windows.Forms.Button();
            this.bodyFontBox = new System.Windows.Forms.TextBox();
            this.bodyFontButton = new System.Windows.Forms.Button();
            this.footerFontButton = new System.Windows.Forms.Button();
            this.colorBox = new System.Windows.Forms.TextBox();
            this.totalFontButton = new System.Windows.Forms.Button();
            this.backColorBox = new System.Windows.Forms.TextBox();
            this.taxTab = new DevExpress.XtraTab.XtraTabPage();
            this.taxGrid = new DevExpress.XtraGrid.GridControl();
            this.taxGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.removeTaxButton = new DevExpress.XtraEditors.SimpleButton();
            this.addTaxButton = new DevExpress.XtraEditors.SimpleButton();
            this.optionsTab = new DevExpress.XtraTab.XtraTabPage();
            this.previewButton = new DevExpress.XtraEditors.SimpleButton();
            this.isActiveCheck = new DevExpress.XtraEditors.CheckEdit();
            this.isDefaultCheck = new DevExpress.XtraEditors.CheckEdit();
            this.showSignatureCheck = new DevExpress.XtraEditors.CheckEdit();
            this.discountSpin = new DevExpress.XtraEditors.SpinEdit();
            this.HeaderEdit = new DevExpress.XtraEditors.TextEdit();
            this.logoLabel = new DevExpress.XtraEditors.LabelControl();
            this.prefixLabel = new DevExpress.XtraEditors.LabelControl();
            this.SignatureEdit = new DevExpress.XtraEditors.TextEdit();
            this.suffixLabel = new DevExpress.XtraEditors.LabelControl();
            this.GreetingEdit = new DevExpress.XtraEditors.TextEdit();
            this.currencyLabel = new DevExpress.XtraEditors.LabelControl();
            this.BodyEdit = new DevExpress.XtraEditors.TextEdit();
            this.taxRateLabel = new DevExpress.XtraEditors.LabelControl();
            this.ClosingEdit = new DevExpress.XtraEditors.TextEdit();
            this.templateLabel = new DevExpress.XtraEditors.LabelControl();
            this.templateCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.templateComboLabel = new DevExpress.XtraEditors.LabelControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.introMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsTabs)).BeginInit();
            this.settingsTabs.SuspendLayout();
            this.generalTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacingSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressMemo2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressMemo.Properties)).BeginInit();
            this.fontsTab.SuspendLayout();
            this.taxTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxGridView)).BeginInit();
            this.optionsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.isActiveCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isDefaultCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showSignatureCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SignatureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreetingEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BodyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClosingEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new System.Drawing.Point(21, 25);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(23, 13);
            this.headerLabel.TabIndex = 3;
            this.headerLabel.Text = "";
            // 
            // logoBrowseButton
            // 
            this.logoBrowseButton.Location = new System.Drawing.Point(352, 25);
            this.logoBrowseButton.LookAndFeel.SkinName = "";
            this.logoBrowseButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.logoBrowseButton.Name = "logoBrowseButton";
            this.logoBrowseButton.Size = new System.Drawing.Size(29, 23);
            this.logoBrowseButton.TabIndex = 4;
            this.logoBrowseButton.Text = "";
            this.logoBrowseButton.Click += new System.EventHandler(this.OnLogoBrowseClick);
            // 
            // logoPicture
            // 
            this.logoPicture.Location = new System.Drawing.Point(128, 25);
            this.logoPicture.Name = "logoPicture";
            this.logoPicture.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.logoPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.logoPicture.Size = new System.Drawing.Size(218, 96);
            this.logoPicture.TabIndex = 5;
            // 
            // notesLabel
            // 
            this.notesLabel.Location = new System.Drawing.Point(404, 25);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(87, 13);
            this.notesLabel.TabIndex = 3;
            this.notesLabel.Text = "最终变量(点击)";
            // 
            // introMemo
            // 
            this.introMemo.Location = new System.Drawing.Point(518, 23);
            this.introMemo.Name = "introMemo";
            this.introMemo.Size = new System.Drawing.Size(290, 96);
            this.introMemo.TabIndex = 7;
            // 
            // footerMemo
            // 
            this.footerMemo.Location = new System.Drawing.Point(128, 127);
            this.footerMemo.Name = "footerMemo";
            this.footerMemo.Size = new System.Drawing.Size(218, 105);
            this.footerMemo.TabIndex = 8;
            // 
            // footerLabel
            // 
            this.footerLabel.Location = new System.Drawing.Point(14, 129);
            this.footerLabel.Name = "footerLabel";
            this.footerLabel.Size = new System.Drawing.Size(51, 13);
            this.footerLabel.TabIndex = 3;
            this.footerLabel.Text = "变量说明";
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseButton.Appearance.ForeColor = System.Drawing.Color.Black;
            this.browseButton.Appearance.Options.UseFont = true;
            this.browseButton.Appearance.Options.UseForeColor = true;
            this.browseButton.Location = new System.Drawing.Point(755, 486);
            this.browseButton.LookAndFeel.SkinName = "";
            this.browseButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.browseButton.Name = "browseButton";
            this.browseButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.browseButton.Size = new System.Drawing.Size(74, 33);
            this.browseButton.TabIndex = 6;
            this.browseButton.Text = "保存";
            this.browseButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.Appearance.Options.UseForeColor = true;
            this.cancelButton.Location = new System.Drawing.Point(675, 486);
            this.cancelButton.LookAndFeel.SkinName = "";
            this.cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.cancelButton.Size = new System.Drawing.Size(74, 33);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "参数输入";
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // settingsTabs
            // 
            this.settingsTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsTabs.Location = new System.Drawing.Point(12, 63);
            this.settingsTabs.Name = "settingsTabs";
            this.settingsTabs.SelectedTabPage = this.generalTab;
            this.settingsTabs.Size = new System.Drawing.Size(817, 417);
            this.settingsTabs.TabIndex = 9;
            this.settingsTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalTab,
            this.fontsTab,
            this.taxTab,
            this.optionsTab});
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.fontSizeSpin);
            this.generalTab.Controls.Add(this.spacingSpin);
            this.generalTab.Controls.Add(this.phoneEdit);
            this.generalTab.Controls.Add(this.emailEdit);
            this.generalTab.Controls.Add(this.companyNameEdit);
            this.generalTab.Controls.Add(this.headerLabel);
            this.generalTab.Controls.Add(this.addressMemo2);
            this.generalTab.Controls.Add(this.addressMemo);
            this.generalTab.Controls.Add(this.footerMemo);
            this.generalTab.Controls.Add(this.notesLabel);
            this.generalTab.Controls.Add(this.fontSizeLabel);
            this.generalTab.Controls.Add(this.validDaysLabel);
            this.generalTab.Controls.Add(this.phoneLabel);
            this.generalTab.Controls.Add(this.introMemo);
            this.generalTab.Controls.Add(this.introLabel);
            this.generalTab.Controls.Add(this.emailLabel);
            this.generalTab.Controls.Add(this.addressLabel);
            this.generalTab.Controls.Add(this.companyNameLabel);
            this.generalTab.Controls.Add(this.footerLabel);
            this.generalTab.Controls.Add(this.logoBrowseButton);
            this.generalTab.Controls.Add(this.logoPicture);
            this.generalTab.Name = "generalTab";
            this.generalTab.Size = new System.Drawing.Size(815, 392);
            this.generalTab.Text = "报价规则配置";
            // 
            // fontSizeSpin
            // 
            this.fontSizeSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fontSizeSpin.Location = new System.Drawing.Point(128, 342);
            this.fontSizeSpin.Name = "fontSizeSpin";
            this.fontSizeSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontSizeSpin.Size = new System.Drawing.Size(218, 20);
            this.fontSizeSpin.TabIndex = 11;
            // 
            // spacingSpin
            // 
            this.spacingSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spacingSpin.Location = new System.Drawing.Point(128, 316);
            this.spacingSpin.Name = "spacingSpin";
            this.spacingSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spacingSpin.Size = new System.Drawing.Size(218, 20);
            this.spacingSpin.TabIndex = 10;
            // 
            // phoneEdit
            // 
            this.phoneEdit.Location = new System.Drawing.Point(128, 290);
            this.phoneEdit.Name = "phoneEdit";
            this.phoneEdit.Size = new System.Drawing.Size(218, 20);
            this.phoneEdit.TabIndex = 9;
            // 
            // emailEdit
            // 
            this.emailEdit.Location = new System.Drawing.Point(128, 264);
            this.emailEdit.Name = "emailEdit";
            this.emailEdit.Size = new System.Drawing.Size(218, 20);
            this.emailEdit.TabIndex = 9;
            // 
            // companyNameEdit
            // 
            this.companyNameEdit.Location = new System.Drawing.Point(128, 238);
            this.companyNameEdit.Name = "companyNameEdit";
            this.companyNameEdit.Size = new System.Drawing.Size(218, 20);
            this.companyNameEdit.TabIndex = 9;
            // 
            // addressMemo2
            // 
            this.addressMemo2.Location = new System.Drawing.Point(518, 239);
            this.addressMemo2.Name = "addressMemo2";
            this.addressMemo2.Size = new System.Drawing.Size(290, 105);
            this.addressMemo2.TabIndex = 8;
            // 
            // addressMemo
            // 
            this.addressMemo.Location = new System.Drawing.Point(518, 128);
            this.addressMemo.Name = "addressMemo";
            this.addressMemo.Size = new System.Drawing.Size(290, 105);
            this.addressMemo.TabIndex = 8;
            // 
            // fontSizeLabel
            // 
            this.fontSizeLabel.Location = new System.Drawing.Point(14, 345);
            this.fontSizeLabel.Name = "fontSizeLabel";
            this.fontSizeLabel.Size = new System.Drawing.Size(88, 13);
            this.fontSizeLabel.TabIndex = 3;
            this.fontSizeLabel.Text = "帮助示例(点击)";
            // 
            // validDaysLabel
            // 
            this.validDaysLabel.Location = new System.Drawing.Point(14, 319);
            this.validDaysLabel.Name = "validDaysLabel";
            this.validDaysLabel.Size = new System.Drawing.Size(69, 13);
            this.validDaysLabel.TabIndex = 3;
            this.validDaysLabel.Text = "备注(点击)";
            // 
            // phoneLabel
            // 
            this.phoneLabel.Location = new System.Drawing.Point(14, 293);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(101, 13);
            this.phoneLabel.TabIndex = 3;
            this.phoneLabel.Text = "可用参数(点击)";
            // 
            // introLabel
            // 
            this.introLabel.Location = new System.Drawing.Point(404, 241);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new System.Drawing.Size(89, 13);
            this.introLabel.TabIndex = 3;
            this.introLabel.Text = "可用参数(点击)";
            // 
            // emailLabel
            // 
            this.emailLabel.Location = new System.Drawing.Point(14, 267);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(101, 13);
            this.emailLabel.TabIndex = 3;
            this.emailLabel.Text = "变量说明(点击)";
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new System.Drawing.Point(404, 130);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(47, 13);
            this.addressLabel.TabIndex = 3;
            this.addressLabel.Text = "利润公式";
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.Location = new System.Drawing.Point(14, 241);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new System.Drawing.Size(86, 13);
            this.companyNameLabel.TabIndex = 3;
            this.companyNameLabel.Text = "最低报价公式";
            // 
            // fontsTab
            // 
            this.fontsTab.Controls.Add(this.captionFontBox);
            this.fontsTab.Controls.Add(this.headerFontBox);
            this.fontsTab.Controls.Add(this.selectBodyFontButton);
            this.fontsTab.Controls.Add(this.captionFontButton);
            this.fontsTab.Controls.Add(this.bodyFontBox);
            this.fontsTab.Controls.Add(this.bodyFontButton);
            this.fontsTab.Controls.Add(this.footerFontButton);
            this.fontsTab.Controls.Add(this.colorBox);
            this.fontsTab.Controls.Add(this.totalFontButton);
            this.fontsTab.Controls.Add(this.backColorBox);
            this.fontsTab.Name = "fontsTab";
            this.fontsTab.Size = new System.Drawing.Size(815, 392);
            this.fontsTab.Text = "函数帮助";
            // 
            // captionFontBox
            // 
            this.captionFontBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionFontBox.Location = new System.Drawing.Point(395, 16);
            this.captionFontBox.Name = "captionFontBox";
            this.captionFontBox.ReadOnly = true;
            this.captionFontBox.Size = new System.Drawing.Size(136, 21);
            this.captionFontBox.TabIndex = 34;
            this.captionFontBox.Text = "";
            this.captionFontBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // headerFontBox
            // 
            this.headerFontBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerFontBox.Location = new System.Drawing.Point(208, 16);
            this.headerFontBox.Name = "headerFontBox";
            this.headerFontBox.ReadOnly = true;
            this.headerFontBox.Size = new System.Drawing.Size(136, 21);
            this.headerFontBox.TabIndex = 34;
            this.headerFontBox.Text = "";
            this.headerFontBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // selectBodyFontButton
            // 
            this.selectBodyFontButton.Location = new System.Drawing.Point(163, 13);
            this.selectBodyFontButton.Name = "selectBodyFontButton";
            this.selectBodyFontButton.Size = new System.Drawing.Size(39, 26);
            this.selectBodyFontButton.TabIndex = 33;
            this.selectBodyFontButton.Text = "...";
            this.selectBodyFontButton.UseVisualStyleBackColor = true;
            this.selectBodyFontButton.Click += new System.EventHandler(this.OnSelectFontForBody);
            // 
            // captionFontButton
            // 
            this.captionFontButton.Location = new System.Drawing.Point(537, 13);
            this.captionFontButton.Name = "captionFontButton";
            this.captionFontButton.Size = new System.Drawing.Size(39, 26);
            this.captionFontButton.TabIndex = 31;
            this.captionFontButton.Text = "...";
            this.captionFontButton.UseVisualStyleBackColor = true;
            this.captionFontButton.Click += new System.EventHandler(this.PickFont);
            // 
            // bodyFontBox
            // 
            this.bodyFontBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bodyFontBox.Location = new System.Drawing.Point(21, 16);
            this.bodyFontBox.Name = "bodyFontBox";
            this.bodyFontBox.ReadOnly = true;
            this.bodyFontBox.Size = new System.Drawing.Size(136, 21);
            this.bodyFontBox.TabIndex = 32;
            this.bodyFontBox.Text = "LPMATERIALTHICKNESS";
            this.bodyFontBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bodyFontButton
            // 
            this.bodyFontButton.Location = new System.Drawing.Point(350, 11);
            this.bodyFontButton.Name = "bodyFontButton";
            this.bodyFontButton.Size = new System.Drawing.Size(39, 26);
            this.bodyFontButton.TabIndex = 31;
            this.bodyFontButton.Text = "...";
            this.bodyFontButton.UseVisualStyleBackColor = true;
            this.bodyFontButton.Click += new System.EventHandler(this.OnSelectFontForHeader);
            // 
            // footerFontButton
            // 
            this.footerFontButton.Location = new System.Drawing.Point(366, 80);
            this.footerFontButton.Name = "footerFontButton";
            this.footerFontButton.Size = new System.Drawing.Size(39, 26);
            this.footerFontButton.TabIndex = 30;
            this.footerFontButton.Text = "...";
            this.footerFontButton.UseVisualStyleBackColor = true;
            this.footerFontButton.Click += new System.EventHandler(this.PickTextColor);
            // 
            // colorBox
            // 
            this.colorBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorBox.Location = new System.Drawing.Point(21, 80);
            this.colorBox.Name = "colorBox";
            this.colorBox.ReadOnly = true;
            this.colorBox.Size = new System.Drawing.Size(339, 26);
            this.colorBox.TabIndex = 29;
            this.colorBox.Text = "";
            this.colorBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // totalFontButton
            // 
            this.totalFontButton.Location = new System.Drawing.Point(366, 48);
            this.totalFontButton.Name = "totalFontButton";
            this.totalFontButton.Size = new System.Drawing.Size(39, 26);
            this.totalFontButton.TabIndex = 28;
            this.totalFontButton.Text = "...";
            this.totalFontButton.UseVisualStyleBackColor = true;
            this.totalFontButton.Click += new System.EventHandler(this.PickBackgroundColor);
            // 
            // backColorBox
            // 
            this.backColorBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backColorBox.Location = new System.Drawing.Point(21, 48);
            this.backColorBox.Name = "backColorBox";
            this.backColorBox.ReadOnly = true;
            this.backColorBox.Size = new System.Drawing.Size(339, 26);
            this.backColorBox.TabIndex = 27;
            this.backColorBox.Text = "";
            this.backColorBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // taxTab
            // 
            this.taxTab.Controls.Add(this.taxGrid);
            this.taxTab.Controls.Add(this.removeTaxButton);
            this.taxTab.Controls.Add(this.addTaxButton);
            this.taxTab.Name = "taxTab";
            this.taxTab.Size = new System.Drawing.Size(815, 392);
            this.taxTab.Text = "报价规则配置说明";
            // 
            // taxGrid
            // 
            this.taxGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taxGrid.Location = new System.Drawing.Point(0, 0);
            this.taxGrid.MainView = this.taxGridView;
            this.taxGrid.Name = "taxGrid";
            this.taxGrid.Size = new System.Drawing.Size(440, 423);
            this.taxGrid.TabIndex = 5;
            this.taxGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.taxGridView});
            // 
            // taxGridView
            // 
            this.taxGridView.GridControl = this.taxGrid;
            this.taxGridView.Name = "taxGridView";
            this.taxGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.taxGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.taxGridView.OptionsCustomization.AllowColumnMoving = false;
            this.taxGridView.OptionsCustomization.AllowFilter = false;
            this.taxGridView.OptionsDetail.EnableMasterViewMode = false;
            this.taxGridView.OptionsMenu.EnableColumnMenu = false;
            this.taxGridView.OptionsMenu.EnableFooterMenu = false;
            this.taxGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.taxGridView.OptionsView.ShowGroupPanel = false;
            // 
            // removeTaxButton
            // 
            this.removeTaxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeTaxButton.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeTaxButton.Appearance.ForeColor = System.Drawing.Color.Black;
            this.removeTaxButton.Appearance.Options.UseFont = true;
            this.removeTaxButton.Appearance.Options.UseForeColor = true;
            this.removeTaxButton.Location = new System.Drawing.Point(446, 42);
            this.removeTaxButton.LookAndFeel.SkinName = "";
            this.removeTaxButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.removeTaxButton.Name = "removeTaxButton";
            this.removeTaxButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.removeTaxButton.Size = new System.Drawing.Size(74, 33);
            this.removeTaxButton.TabIndex = 6;
            this.removeTaxButton.Text = "添加公式";
            this.removeTaxButton.Click += new System.EventHandler(this.OnDeleteTaxClick);
            // 
            // addTaxButton
            // 
            this.addTaxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addTaxButton.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addTaxButton.Appearance.ForeColor = System.Drawing.Color.Black;
            this.addTaxButton.Appearance.Options.UseFont = true;
            this.addTaxButton.Appearance.Options.UseForeColor = true;
            this.addTaxButton.Location = new System.Drawing.Point(446, 3);
            this.addTaxButton.LookAndFeel.SkinName = "";
            this.addTaxButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.addTaxButton.Name = "addTaxButton";
            this.addTaxButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.addTaxButton.Size = new System.Drawing.Size(74, 33);
            this.addTaxButton.TabIndex = 6;
            this.addTaxButton.Text = "";
            this.addTaxButton.Click += new System.EventHandler(this.OnAddTaxClick);
            // 
            // optionsTab
            // 
            this.optionsTab.Controls.Add(this.previewButton);
            this.optionsTab.Controls.Add(this.isActiveCheck);
            this.optionsTab.Controls.Add(this.isDefaultCheck);
            this.optionsTab.Controls.Add(this.showSignatureCheck);
            this.optionsTab.Controls.Add(this.discountSpin);
            this.optionsTab.Controls.Add(this.HeaderEdit);
            this.optionsTab.Controls.Add(this.logoLabel);
            this.optionsTab.Controls.Add(this.prefixLabel);
            this.optionsTab.Controls.Add(this.SignatureEdit);
            this.optionsTab.Controls.Add(this.suffixLabel);
            this.optionsTab.Controls.Add(this.GreetingEdit);
            this.optionsTab.Controls.Add(this.currencyLabel);
            this.optionsTab.Controls.Add(this.BodyEdit);
            this.optionsTab.Controls.Add(this.taxRateLabel);
            this.optionsTab.Controls.Add(this.ClosingEdit);
            this.optionsTab.Controls.Add(this.templateLabel);
            this.optionsTab.Name = "optionsTab";
            this.optionsTab.Size = new System.Drawing.Size(815, 392);
            this.optionsTab.Text = "报价公式定义";
            // 
            // previewButton
            // 
            this.previewButton.Location = new System.Drawing.Point(373, 16);
            this.previewButton.Name = "previewButton";
            this.previewButton.Size = new System.Drawing.Size(117, 23);
            this.previewButton.TabIndex = 203;
            this.previewButton.Text = "";
            this.previewButton.Click += new System.EventHandler(this.OnTestSmtpClick);
            // 
            // isActiveCheck
            // 
            this.isActiveCheck.Location = new System.Drawing.Point(140, 248);
            this.isActiveCheck.Name = "isActiveCheck";
            this.isActiveCheck.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F);
            this.isActiveCheck.Properties.Appearance.Options.UseFont = true;
            this.isActiveCheck.Properties.Caption = "取整";
            this.isActiveCheck.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.isActiveCheck.Properties.LookAndFeel.SkinName = "";
            this.isActiveCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.isActiveCheck.Properties.RadioGroupIndex = 0;
            this.isActiveCheck.Size = new System.Drawing.Size(75, 22);
            this.isActiveCheck.TabIndex = 8;
            this.isActiveCheck.TabStop = false;
            // 
            // isDefaultCheck
            // 
            this.isDefaultCheck.Location = new System.Drawing.Point(140, 225);
            this.isDefaultCheck.Name = "isDefaultCheck";
            this.isDefaultCheck.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F);
            this.isDefaultCheck.Properties.Appearance.Options.UseFont = true;
            this.isDefaultCheck.Properties.Caption = "";
            this.isDefaultCheck.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.isDefaultCheck.Properties.LookAndFeel.SkinName = "";
            this.isDefaultCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.isDefaultCheck.Properties.RadioGroupIndex = 0;
            this.isDefaultCheck.Size = new System.Drawing.Size(75, 22);
            this.isDefaultCheck.TabIndex = 7;
            this.isDefaultCheck.TabStop = false;
            // 
            // showSignatureCheck
            // 
            this.showSignatureCheck.EditValue = true;
            this.showSignatureCheck.Location = new System.Drawing.Point(140, 202);
            this.showSignatureCheck.Name = "showSignatureCheck";
            this.showSignatureCheck.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F);
            this.showSignatureCheck.Properties.Appearance.Options.UseFont = true;
            this.showSignatureCheck.Properties.Caption = "自动带出报价公式";
            this.showSignatureCheck.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.showSignatureCheck.Properties.LookAndFeel.SkinName = "";
            this.showSignatureCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.showSignatureCheck.Properties.RadioGroupIndex = 0;
            this.showSignatureCheck.Size = new System.Drawing.Size(75, 22);
            this.showSignatureCheck.TabIndex = 6;
            // 
            // discountSpin
            // 
            this.discountSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.discountSpin.Location = new System.Drawing.Point(140, 165);
            this.discountSpin.Name = "discountSpin";
            this.discountSpin.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discountSpin.Properties.Appearance.Options.UseFont = true;
            this.discountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.discountSpin.Properties.IsFloatValue = false;
            this.discountSpin.Properties.LookAndFeel.SkinName = "";
            this.discountSpin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.discountSpin.Properties.Mask.EditMask = "";
            this.discountSpin.Size = new System.Drawing.Size(125, 24);
            this.discountSpin.TabIndex = 5;
            this.discountSpin.Tag = "";
            // 
            // HeaderEdit
            // 
            this.HeaderEdit.Location = new System.Drawing.Point(140, 135);
            this.HeaderEdit.Name = "HeaderEdit";
            this.HeaderEdit.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeaderEdit.Properties.Appearance.Options.UseFont = true;
            this.HeaderEdit.Properties.LookAndFeel.SkinName = "";
            this.HeaderEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.HeaderEdit.Properties.UseSystemPasswordChar = true;
            this.HeaderEdit.Size = new System.Drawing.Size(227, 24);
            this.HeaderEdit.TabIndex = 4;
            this.HeaderEdit.Tag = "";
            // 
            // logoLabel
            // 
            this.logoLabel.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logoLabel.Appearance.Options.UseFont = true;
            this.logoLabel.Location = new System.Drawing.Point(23, 201);
            this.logoLabel.Name = "logoLabel";
            this.logoLabel.Size = new System.Drawing.Size(66, 18);
            this.logoLabel.TabIndex = 188;
            this.logoLabel.Text = "报价公式";
            // 
            // prefixLabel
            // 
            this.prefixLabel.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prefixLabel.Appearance.Options.UseFont = true;
            this.prefixLabel.Location = new System.Drawing.Point(23, 138);
            this.prefixLabel.Name = "prefixLabel";
            this.prefixLabel.Size = new System.Drawing.Size(96, 18);
            this.prefixLabel.TabIndex = 189;
            this.prefixLabel.Text = "";
            // 
            // SignatureEdit
            // 
            this.SignatureEdit.Location = new System.Drawing.Point(140, 105);
            this.SignatureEdit.Name = "SignatureEdit";
            this.SignatureEdit.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignatureEdit.Properties.Appearance.Options.UseFont = true;
            this.SignatureEdit.Properties.LookAndFeel.SkinName = "";
            this.SignatureEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.SignatureEdit.Size = new System.Drawing.Size(227, 24);
            this.SignatureEdit.TabIndex = 3;
            this.SignatureEdit.Tag = "";
            // 
            // suffixLabel
            // 
            this.suffixLabel.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.suffixLabel.Appearance.Options.UseFont = true;
            this.suffixLabel.Location = new System.Drawing.Point(23, 108);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.Size = new System.Drawing.Size(100, 18);
            this.suffixLabel.TabIndex = 190;
            this.suffixLabel.Text = "材料厚度公式";
            // 
            // GreetingEdit
            // 
            this.GreetingEdit.Location = new System.Drawing.Point(140, 75);
            this.GreetingEdit.Name = "GreetingEdit";
            this.GreetingEdit.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GreetingEdit.Properties.Appearance.Options.UseFont = true;
            this.GreetingEdit.Properties.LookAndFeel.SkinName = "";
            this.GreetingEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GreetingEdit.Size = new System.Drawing.Size(227, 24);
            this.GreetingEdit.TabIndex = 2;
            this.GreetingEdit.Tag = "";
            // 
            // currencyLabel
            // 
            this.currencyLabel.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currencyLabel.Appearance.Options.UseFont = true;
            this.currencyLabel.Location = new System.Drawing.Point(23, 78);
            this.currencyLabel.Name = "currencyLabel";
            this.currencyLabel.Size = new System.Drawing.Size(77, 18);
            this.currencyLabel.TabIndex = 191;
            this.currencyLabel.Text = "材料进价";
            // 
            // BodyEdit
            // 
            this.BodyEdit.Location = new System.Drawing.Point(140, 45);
            this.BodyEdit.Name = "BodyEdit";
            this.BodyEdit.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BodyEdit.Properties.Appearance.Options.UseFont = true;
            this.BodyEdit.Properties.LookAndFeel.SkinName = "";
            this.BodyEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.BodyEdit.Size = new System.Drawing.Size(227, 24);
            this.BodyEdit.TabIndex = 1;
            this.BodyEdit.Tag = "";
            // 
            // taxRateLabel
            // 
            this.taxRateLabel.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.taxRateLabel.Appearance.Options.UseFont = true;
            this.taxRateLabel.Location = new System.Drawing.Point(23, 48);
            this.taxRateLabel.Name = "taxRateLabel";
            this.taxRateLabel.Size = new System.Drawing.Size(87, 18);
            this.taxRateLabel.TabIndex = 192;
            this.taxRateLabel.Text = "常用默认利润";
            // 
            // ClosingEdit
            // 
            this.ClosingEdit.Location = new System.Drawing.Point(140, 15);
            this.ClosingEdit.Name = "ClosingEdit";
            this.ClosingEdit.Properties.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClosingEdit.Properties.Appearance.Options.UseFont = true;
            this.ClosingEdit.Properties.LookAndFeel.SkinName = "";
            this.ClosingEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ClosingEdit.Size = new System.Drawing.Size(227, 24);
            this.ClosingEdit.TabIndex = 0;
            this.ClosingEdit.Tag = "";
            // 
            // templateLabel
            // 
            this.templateLabel.Appearance.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.templateLabel.Appearance.Options.UseFont = true;
            this.templateLabel.Location = new System.Drawing.Point(23, 18);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Size = new System.Drawing.Size(85, 18);
            this.templateLabel.TabIndex = 193;
            this.templateLabel.Text = "";
            // 
            // templateCombo
            // 
            this.templateCombo.Location = new System.Drawing.Point(104, 25);
            this.templateCombo.Name = "templateCombo";
            this.templateCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.templateCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.templateCombo.Size = new System.Drawing.Size(188, 20);
            this.templateCombo.TabIndex = 10;
            this.templateCombo.SelectedIndexChanged += new System.EventHandler(this.LoadSelectedTemplate);
            // 
            // templateComboLabel
            // 
            this.templateComboLabel.Location = new System.Drawing.Point(13, 28);
            this.templateComboLabel.Name = "templateComboLabel";
            this.templateComboLabel.Size = new System.Drawing.Size(73, 13);
            this.templateComboLabel.TabIndex = 3;
            this.templateComboLabel.Text = "*公式名称";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(306, 24);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(66, 23);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "参数输入";
            this.okButton.Click += new System.EventHandler(this.SaveTemplate);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(378, 24);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(66, 23);
            this.closeButton.TabIndex = 11;
            this.closeButton.Text = "公式编辑";
            this.closeButton.Click += new System.EventHandler(this.RemoveSelectedTemplate);
            // 
            // FormQuotingSettings
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 531);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.templateCombo);
            this.Controls.Add(this.settingsTabs);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.templateComboLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormQuotingSettings.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuotingSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "切割材料与报价设置";
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.introMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsTabs)).EndInit();
            this.settingsTabs.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.generalTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fontSizeSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacingSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressMemo2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressMemo.Properties)).EndInit();
            this.fontsTab.ResumeLayout(false);
            this.fontsTab.PerformLayout();
            this.taxTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taxGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxGridView)).EndInit();
            this.optionsTab.ResumeLayout(false);
            this.optionsTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.isActiveCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isDefaultCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showSignatureCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SignatureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreetingEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BodyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClosingEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateCombo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
