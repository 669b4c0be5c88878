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
            this.labelQuoteNumber = new DevExpress.XtraEditors.LabelControl();
            this.QuoteNumberEdit = new DevExpress.XtraEditors.TextEdit();
            this.buttonNewNumber = new DevExpress.XtraEditors.SimpleButton();
            this.labelCustomer = new DevExpress.XtraEditors.LabelControl();
            this.ContactCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCurrency = new DevExpress.XtraEditors.LabelControl();
            this.CurrencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelAmount = new DevExpress.XtraEditors.LabelControl();
            this.AmountSpin = new DevExpress.XtraEditors.SpinEdit();
            this.labelQuantity = new DevExpress.XtraEditors.LabelControl();
            this.QuantitySpin = new DevExpress.XtraEditors.SpinEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageProducts = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlItems = new DevExpress.XtraGrid.GridControl();
            this.QuoteGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageTax = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlTax = new DevExpress.XtraGrid.GridControl();
            this.gridViewTax = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBoxDates = new System.Windows.Forms.GroupBox();
            this.labelCloseDate = new DevExpress.XtraEditors.LabelControl();
            this.CloseDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelValidUntil = new DevExpress.XtraEditors.LabelControl();
            this.ValidUntilEdit = new DevExpress.XtraEditors.DateEdit();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.SendEmailCheck = new DevExpress.XtraEditors.CheckEdit();
            this.OpenPdfCheck = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditApproved = new DevExpress.XtraEditors.CheckEdit();
            this.groupBoxActions = new System.Windows.Forms.GroupBox();
            this.buttonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSendEmail = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSettings = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.QuoteNumberEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencyCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuantitySpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuoteGrid)).BeginInit();
            this.tabPageTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTax)).BeginInit();
            this.groupBoxDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidUntilEdit.Properties)).BeginInit();
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SendEmailCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenPdfCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApproved.Properties)).BeginInit();
            this.groupBoxActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelQuoteNumber
            // 
            this.labelQuoteNumber.Location = new System.Drawing.Point(12, 15);
            this.labelQuoteNumber.Name = "labelQuoteNumber";
            this.labelQuoteNumber.Size = new System.Drawing.Size(60, 13);
            this.labelQuoteNumber.TabIndex = 0;
            this.labelQuoteNumber.Text = "Quote No.:";
            // 
            // QuoteNumberEdit
            // 
            this.QuoteNumberEdit.Location = new System.Drawing.Point(90, 12);
            this.QuoteNumberEdit.Name = "QuoteNumberEdit";
            this.QuoteNumberEdit.Size = new System.Drawing.Size(190, 20);
            this.QuoteNumberEdit.TabIndex = 1;
            // 
            // buttonNewNumber
            // 
            this.buttonNewNumber.Location = new System.Drawing.Point(286, 9);
            this.buttonNewNumber.Name = "buttonNewNumber";
            this.buttonNewNumber.Size = new System.Drawing.Size(90, 26);
            this.buttonNewNumber.TabIndex = 2;
            this.buttonNewNumber.Text = "New Number";
            this.buttonNewNumber.Click += new System.EventHandler(this.HandleNewNumberClick);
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
            // labelCurrency
            // 
            this.labelCurrency.Location = new System.Drawing.Point(400, 15);
            this.labelCurrency.Name = "labelCurrency";
            this.labelCurrency.Size = new System.Drawing.Size(60, 13);
            this.labelCurrency.TabIndex = 0;
            this.labelCurrency.Text = "Currency:";
            // 
            // CurrencyCombo
            // 
            this.CurrencyCombo.Location = new System.Drawing.Point(470, 12);
            this.CurrencyCombo.Name = "CurrencyCombo";
            this.CurrencyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CurrencyCombo.Size = new System.Drawing.Size(130, 20);
            this.CurrencyCombo.TabIndex = 4;
            // 
            // labelAmount
            // 
            this.labelAmount.Location = new System.Drawing.Point(400, 43);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(60, 13);
            this.labelAmount.TabIndex = 0;
            this.labelAmount.Text = "Amount:";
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
            // labelQuantity
            // 
            this.labelQuantity.Location = new System.Drawing.Point(620, 15);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Size = new System.Drawing.Size(60, 13);
            this.labelQuantity.TabIndex = 0;
            this.labelQuantity.Text = "Quantity:";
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
            this.tabControl.SelectedTabPage = this.tabPageProducts;
            this.tabControl.Size = new System.Drawing.Size(856, 330);
            this.tabControl.TabIndex = 7;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageProducts,
            this.tabPageTax});
            // 
            // tabPageProducts
            // 
            this.tabPageProducts.Controls.Add(this.gridControlItems);
            this.tabPageProducts.Name = "tabPageProducts";
            this.tabPageProducts.Size = new System.Drawing.Size(854, 305);
            this.tabPageProducts.Text = "Products";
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
            this.groupBoxDates.Controls.Add(this.labelCloseDate);
            this.groupBoxDates.Controls.Add(this.CloseDateEdit);
            this.groupBoxDates.Controls.Add(this.labelValidUntil);
            this.groupBoxDates.Controls.Add(this.ValidUntilEdit);
            this.groupBoxDates.Location = new System.Drawing.Point(12, 410);
            this.groupBoxDates.Name = "groupBoxDates";
            this.groupBoxDates.Size = new System.Drawing.Size(280, 110);
            this.groupBoxDates.TabIndex = 8;
            this.groupBoxDates.TabStop = false;
            this.groupBoxDates.Text = "Dates";
            // 
            // labelCloseDate
            // 
            this.labelCloseDate.Location = new System.Drawing.Point(12, 30);
            this.labelCloseDate.Name = "labelCloseDate";
            this.labelCloseDate.Size = new System.Drawing.Size(70, 13);
            this.labelCloseDate.TabIndex = 0;
            this.labelCloseDate.Text = "Close date:";
            // 
            // CloseDateEdit
            // 
            this.CloseDateEdit.EditValue = null;
            this.CloseDateEdit.Location = new System.Drawing.Point(100, 27);
            this.CloseDateEdit.Name = "CloseDateEdit";
            this.CloseDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CloseDateEdit.Size = new System.Drawing.Size(160, 20);
            this.CloseDateEdit.TabIndex = 0;
            // 
            // labelValidUntil
            // 
            this.labelValidUntil.Location = new System.Drawing.Point(12, 64);
            this.labelValidUntil.Name = "labelValidUntil";
            this.labelValidUntil.Size = new System.Drawing.Size(70, 13);
            this.labelValidUntil.TabIndex = 0;
            this.labelValidUntil.Text = "Valid until:";
            // 
            // ValidUntilEdit
            // 
            this.ValidUntilEdit.EditValue = null;
            this.ValidUntilEdit.Location = new System.Drawing.Point(100, 61);
            this.ValidUntilEdit.Name = "ValidUntilEdit";
            this.ValidUntilEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ValidUntilEdit.Size = new System.Drawing.Size(160, 20);
            this.ValidUntilEdit.TabIndex = 1;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxOptions.Controls.Add(this.SendEmailCheck);
            this.groupBoxOptions.Controls.Add(this.OpenPdfCheck);
            this.groupBoxOptions.Controls.Add(this.checkEditActive);
            this.groupBoxOptions.Controls.Add(this.checkEditApproved);
            this.groupBoxOptions.Location = new System.Drawing.Point(300, 410);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(250, 110);
            this.groupBoxOptions.TabIndex = 9;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // SendEmailCheck
            // 
            this.SendEmailCheck.Location = new System.Drawing.Point(12, 22);
            this.SendEmailCheck.Name = "SendEmailCheck";
            this.SendEmailCheck.Properties.Caption = "E-mail the quote";
            this.SendEmailCheck.Size = new System.Drawing.Size(220, 19);
            this.SendEmailCheck.TabIndex = 0;
            // 
            // OpenPdfCheck
            // 
            this.OpenPdfCheck.Location = new System.Drawing.Point(12, 44);
            this.OpenPdfCheck.Name = "OpenPdfCheck";
            this.OpenPdfCheck.Properties.Caption = "Open the PDF";
            this.OpenPdfCheck.Size = new System.Drawing.Size(220, 19);
            this.OpenPdfCheck.TabIndex = 1;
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
            this.groupBoxActions.Controls.Add(this.buttonPreview);
            this.groupBoxActions.Controls.Add(this.buttonSave);
            this.groupBoxActions.Controls.Add(this.buttonOk);
            this.groupBoxActions.Controls.Add(this.buttonSendEmail);
            this.groupBoxActions.Controls.Add(this.buttonSettings);
            this.groupBoxActions.Controls.Add(this.buttonClose);
            this.groupBoxActions.Location = new System.Drawing.Point(558, 410);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(310, 110);
            this.groupBoxActions.TabIndex = 10;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "Actions";
            // 
            // buttonPreview
            // 
            this.buttonPreview.Location = new System.Drawing.Point(12, 22);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(140, 26);
            this.buttonPreview.TabIndex = 0;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.Click += new System.EventHandler(this.HandlePreviewClick);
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
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(12, 50);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(140, 26);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.SendQuote);
            // 
            // buttonSendEmail
            // 
            this.buttonSendEmail.Location = new System.Drawing.Point(158, 50);
            this.buttonSendEmail.Name = "buttonSendEmail";
            this.buttonSendEmail.Size = new System.Drawing.Size(140, 26);
            this.buttonSendEmail.TabIndex = 3;
            this.buttonSendEmail.Text = "Send by E-mail";
            this.buttonSendEmail.Click += new System.EventHandler(this.HandleSendClick);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(12, 78);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(140, 26);
            this.buttonSettings.TabIndex = 4;
            this.buttonSettings.Text = "Settings...";
            this.buttonSettings.Click += new System.EventHandler(this.OpenQuotingSettings);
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
            this.Controls.Add(this.labelQuantity);
            this.Controls.Add(this.AmountSpin);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.CurrencyCombo);
            this.Controls.Add(this.labelCurrency);
            this.Controls.Add(this.ContactCombo);
            this.Controls.Add(this.labelCustomer);
            this.Controls.Add(this.buttonNewNumber);
            this.Controls.Add(this.QuoteNumberEdit);
            this.Controls.Add(this.labelQuoteNumber);
            this.Name = "FormQuoting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quote";
            this.Load += new System.EventHandler(this.HandleFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.QuoteNumberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencyCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuantitySpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuoteGrid)).EndInit();
            this.tabPageTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTax)).EndInit();
            this.groupBoxDates.ResumeLayout(false);
            this.groupBoxDates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidUntilEdit.Properties)).EndInit();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SendEmailCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenPdfCheck.Properties)).EndInit();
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
