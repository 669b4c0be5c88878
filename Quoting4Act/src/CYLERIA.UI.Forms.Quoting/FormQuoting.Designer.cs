namespace CYLERIA.UI.Forms.Quoting
{
    partial class FormQuoting : DevExpress.XtraEditors.XtraForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.DescriptionEdit = new DevExpress.XtraEditors.TextEdit();
            this.buttonReset = new DevExpress.XtraEditors.SimpleButton();
            this.labelCustomer = new DevExpress.XtraEditors.LabelControl();
            this.ContactCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelTaxRate = new DevExpress.XtraEditors.LabelControl();
            this.StatusCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelDiscount = new DevExpress.XtraEditors.LabelControl();
            this.AmountSpin = new DevExpress.XtraEditors.SpinEdit();
            this.labelMargin = new DevExpress.XtraEditors.LabelControl();
            this.QuantitySpin = new DevExpress.XtraEditors.SpinEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlItems = new DevExpress.XtraGrid.GridControl();
            this.QuoteGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageTax = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlTax = new DevExpress.XtraGrid.GridControl();
            this.gridViewTax = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBoxDates = new System.Windows.Forms.GroupBox();
            this.labelEffectiveDate = new DevExpress.XtraEditors.LabelControl();
            this.StartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelDates = new DevExpress.XtraEditors.LabelControl();
            this.EndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.IncludeTaxCheck = new DevExpress.XtraEditors.CheckEdit();
            this.SendCopyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditApproved = new DevExpress.XtraEditors.CheckEdit();
            this.groupBoxActions = new System.Windows.Forms.GroupBox();
            this.buttonPrint = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonApply = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuantitySpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuoteGrid)).BeginInit();
            this.tabPageTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTax)).BeginInit();
            this.groupBoxDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties)).BeginInit();
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeTaxCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendCopyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApproved.Properties)).BeginInit();
            this.groupBoxActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(60, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Quote No.:";
            // 
            // DescriptionEdit
            // 
            this.DescriptionEdit.Location = new System.Drawing.Point(90, 12);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Size = new System.Drawing.Size(190, 20);
            this.DescriptionEdit.TabIndex = 1;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(286, 9);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(90, 26);
            this.buttonReset.TabIndex = 2;
            this.buttonReset.Text = "New Number";
            this.buttonReset.Click += new System.EventHandler(this.HandleNewNumberClick);
            // 
            // labelCustomer
            // 
            this.labelCustomer.Location = new System.Drawing.Point(12, 43);
            this.labelCustomer.Name = "labelCustomer";
            this.labelCustomer.Size = new System.Drawing.Size(60, 13);
            this.labelCustomer.TabIndex = 0;
            this.labelCustomer.Text = "Contact:";
            // 
            // ContactCombo
            // 
            this.ContactCombo.Location = new System.Drawing.Point(90, 40);
            this.ContactCombo.Name = "ContactCombo";
            this.ContactCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ContactCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ContactCombo.Size = new System.Drawing.Size(286, 20);
            this.ContactCombo.TabIndex = 3;
            // 
            // labelTaxRate
            // 
            this.labelTaxRate.Location = new System.Drawing.Point(400, 15);
            this.labelTaxRate.Name = "labelTaxRate";
            this.labelTaxRate.Size = new System.Drawing.Size(60, 13);
            this.labelTaxRate.TabIndex = 0;
            this.labelTaxRate.Text = "Currency:";
            // 
            // StatusCombo
            // 
            this.StatusCombo.Location = new System.Drawing.Point(470, 12);
            this.StatusCombo.Name = "StatusCombo";
            this.StatusCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StatusCombo.Size = new System.Drawing.Size(130, 20);
            this.StatusCombo.TabIndex = 4;
            // 
            // labelDiscount
            // 
            this.labelDiscount.Location = new System.Drawing.Point(400, 43);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new System.Drawing.Size(60, 13);
            this.labelDiscount.TabIndex = 0;
            this.labelDiscount.Text = "Amount:";
            // 
            // AmountSpin
            // 
            this.AmountSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmountSpin.Location = new System.Drawing.Point(470, 40);
            this.AmountSpin.Name = "AmountSpin";
            this.AmountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AmountSpin.Properties.IsFloatValue = true;
            this.AmountSpin.Properties.MaxValue = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.AmountSpin.Size = new System.Drawing.Size(130, 20);
            this.AmountSpin.TabIndex = 5;
            // 
            // labelMargin
            // 
            this.labelMargin.Location = new System.Drawing.Point(620, 15);
            this.labelMargin.Name = "labelMargin";
            this.labelMargin.Size = new System.Drawing.Size(60, 13);
            this.labelMargin.TabIndex = 0;
            this.labelMargin.Text = "Quantity:";
            // 
            // QuantitySpin
            // 
            this.QuantitySpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.QuantitySpin.Location = new System.Drawing.Point(690, 12);
            this.QuantitySpin.Name = "QuantitySpin";
            this.QuantitySpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.QuantitySpin.Properties.IsFloatValue = true;
            this.QuantitySpin.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.QuantitySpin.Size = new System.Drawing.Size(90, 20);
            this.QuantitySpin.TabIndex = 6;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(12, 72);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageGeneral;
            this.tabControl.Size = new System.Drawing.Size(856, 330);
            this.tabControl.TabIndex = 7;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabPageTax});
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.gridControlItems);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(854, 305);
            this.tabPageGeneral.Text = "Products";
            // 
            // gridControlItems
            // 
            this.gridControlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlItems.Location = new System.Drawing.Point(0, 0);
            this.gridControlItems.MainView = this.QuoteGrid;
            this.gridControlItems.Name = "gridControlItems";
            this.gridControlItems.Size = new System.Drawing.Size(854, 305);
            this.gridControlItems.TabIndex = 0;
            this.gridControlItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.QuoteGrid});
            // 
            // QuoteGrid
            // 
            this.QuoteGrid.GridControl = this.gridControlItems;
            this.QuoteGrid.Name = "QuoteGrid";
            this.QuoteGrid.OptionsCustomization.AllowFilter = false;
            this.QuoteGrid.OptionsMenu.EnableColumnMenu = false;
            this.QuoteGrid.OptionsView.ShowGroupPanel = false;
            // 
            // tabPageTax
            // 
            this.tabPageTax.Controls.Add(this.gridControlTax);
            this.tabPageTax.Name = "tabPageTax";
            this.tabPageTax.Size = new System.Drawing.Size(854, 305);
            this.tabPageTax.Text = "Taxes";
            // 
            // gridControlTax
            // 
            this.gridControlTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTax.Location = new System.Drawing.Point(0, 0);
            this.gridControlTax.MainView = this.gridViewTax;
            this.gridControlTax.Name = "gridControlTax";
            this.gridControlTax.Size = new System.Drawing.Size(854, 305);
            this.gridControlTax.TabIndex = 0;
            this.gridControlTax.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTax});
            // 
            // gridViewTax
            // 
            this.gridViewTax.GridControl = this.gridControlTax;
            this.gridViewTax.Name = "gridViewTax";
            this.gridViewTax.OptionsCustomization.AllowFilter = false;
            this.gridViewTax.OptionsMenu.EnableColumnMenu = false;
            this.gridViewTax.OptionsView.ShowGroupPanel = false;
            // 
            // groupBoxDates
            // 
            this.groupBoxDates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxDates.Controls.Add(this.labelEffectiveDate);
            this.groupBoxDates.Controls.Add(this.StartDateEdit);
            this.groupBoxDates.Controls.Add(this.labelDates);
            this.groupBoxDates.Controls.Add(this.EndDateEdit);
            this.groupBoxDates.Location = new System.Drawing.Point(12, 410);
            this.groupBoxDates.Name = "groupBoxDates";
            this.groupBoxDates.Size = new System.Drawing.Size(280, 110);
            this.groupBoxDates.TabIndex = 8;
            this.groupBoxDates.TabStop = false;
            this.groupBoxDates.Text = "Dates";
            // 
            // labelEffectiveDate
            // 
            this.labelEffectiveDate.Location = new System.Drawing.Point(12, 30);
            this.labelEffectiveDate.Name = "labelEffectiveDate";
            this.labelEffectiveDate.Size = new System.Drawing.Size(70, 13);
            this.labelEffectiveDate.TabIndex = 0;
            this.labelEffectiveDate.Text = "Close date:";
            // 
            // StartDateEdit
            // 
            this.StartDateEdit.EditValue = null;
            this.StartDateEdit.Location = new System.Drawing.Point(100, 27);
            this.StartDateEdit.Name = "StartDateEdit";
            this.StartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartDateEdit.Size = new System.Drawing.Size(160, 20);
            this.StartDateEdit.TabIndex = 0;
            // 
            // labelDates
            // 
            this.labelDates.Location = new System.Drawing.Point(12, 64);
            this.labelDates.Name = "labelDates";
            this.labelDates.Size = new System.Drawing.Size(70, 13);
            this.labelDates.TabIndex = 0;
            this.labelDates.Text = "Valid until:";
            // 
            // EndDateEdit
            // 
            this.EndDateEdit.EditValue = null;
            this.EndDateEdit.Location = new System.Drawing.Point(100, 61);
            this.EndDateEdit.Name = "EndDateEdit";
            this.EndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndDateEdit.Size = new System.Drawing.Size(160, 20);
            this.EndDateEdit.TabIndex = 1;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxOptions.Controls.Add(this.IncludeTaxCheck);
            this.groupBoxOptions.Controls.Add(this.SendCopyCheck);
            this.groupBoxOptions.Controls.Add(this.checkEditActive);
            this.groupBoxOptions.Controls.Add(this.checkEditApproved);
            this.groupBoxOptions.Location = new System.Drawing.Point(300, 410);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(250, 110);
            this.groupBoxOptions.TabIndex = 9;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // IncludeTaxCheck
            // 
            this.IncludeTaxCheck.Location = new System.Drawing.Point(12, 22);
            this.IncludeTaxCheck.Name = "IncludeTaxCheck";
            this.IncludeTaxCheck.Properties.Caption = "E-mail the quote";
            this.IncludeTaxCheck.Size = new System.Drawing.Size(220, 19);
            this.IncludeTaxCheck.TabIndex = 0;
            // 
            // SendCopyCheck
            // 
            this.SendCopyCheck.Location = new System.Drawing.Point(12, 44);
            this.SendCopyCheck.Name = "SendCopyCheck";
            this.SendCopyCheck.Properties.Caption = "Open the PDF";
            this.SendCopyCheck.Size = new System.Drawing.Size(220, 19);
            this.SendCopyCheck.TabIndex = 1;
            // 
            // checkEditActive
            // 
            this.checkEditActive.Location = new System.Drawing.Point(12, 66);
            this.checkEditActive.Name = "checkEditActive";
            this.checkEditActive.Properties.Caption = "Active";
            this.checkEditActive.Size = new System.Drawing.Size(220, 19);
            this.checkEditActive.TabIndex = 2;
            // 
            // checkEditApproved
            // 
            this.checkEditApproved.Location = new System.Drawing.Point(12, 88);
            this.checkEditApproved.Name = "checkEditApproved";
            this.checkEditApproved.Properties.Caption = "Approved";
            this.checkEditApproved.Size = new System.Drawing.Size(220, 19);
            this.checkEditApproved.TabIndex = 3;
            // 
            // groupBoxActions
            // 
            this.groupBoxActions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxActions.Controls.Add(this.buttonPrint);
            this.groupBoxActions.Controls.Add(this.buttonSave);
            this.groupBoxActions.Controls.Add(this.buttonApply);
            this.groupBoxActions.Controls.Add(this.buttonCancel);
            this.groupBoxActions.Controls.Add(this.buttonHelp);
            this.groupBoxActions.Controls.Add(this.buttonClose);
            this.groupBoxActions.Location = new System.Drawing.Point(558, 410);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(310, 110);
            this.groupBoxActions.TabIndex = 10;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "Actions";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(12, 22);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(140, 26);
            this.buttonPrint.TabIndex = 0;
            this.buttonPrint.Text = "Preview";
            this.buttonPrint.Click += new System.EventHandler(this.HandlePreviewClick);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(158, 22);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(140, 26);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save to History";
            this.buttonSave.Click += new System.EventHandler(this.SaveQuoteHistory);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(12, 50);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(140, 26);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "OK";
            this.buttonApply.Click += new System.EventHandler(this.SendQuote);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(158, 50);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 26);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Send by E-mail";
            this.buttonCancel.Click += new System.EventHandler(this.HandleSendClick);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(12, 78);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(140, 26);
            this.buttonHelp.TabIndex = 4;
            this.buttonHelp.Text = "Settings...";
            this.buttonHelp.Click += new System.EventHandler(this.OpenQuotingSettings);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(158, 78);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(140, 26);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.HandleCloseClick);
            // 
            // FormQuoting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 532);
            this.Controls.Add(this.groupBoxActions);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxDates);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.QuantitySpin);
            this.Controls.Add(this.labelMargin);
            this.Controls.Add(this.AmountSpin);
            this.Controls.Add(this.labelDiscount);
            this.Controls.Add(this.StatusCombo);
            this.Controls.Add(this.labelTaxRate);
            this.Controls.Add(this.ContactCombo);
            this.Controls.Add(this.labelCustomer);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.DescriptionEdit);
            this.Controls.Add(this.labelTitle);
            this.Name = "FormQuoting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quote";
            this.Load += new System.EventHandler(this.HandleFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuantitySpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuoteGrid)).EndInit();
            this.tabPageTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTax)).EndInit();
            this.groupBoxDates.ResumeLayout(false);
            this.groupBoxDates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties)).EndInit();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IncludeTaxCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendCopyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApproved.Properties)).EndInit();
            this.groupBoxActions.ResumeLayout(false);
            this.groupBoxActions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
