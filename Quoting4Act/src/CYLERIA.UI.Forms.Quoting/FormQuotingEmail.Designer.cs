namespace CYLERIA.UI.Forms.Quoting
{
    partial class FormQuotingEmail : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelTo;
        private DevExpress.XtraEditors.TextEdit EmailEdit;
        private DevExpress.XtraEditors.LabelControl labelSubject;
        private DevExpress.XtraEditors.TextEdit SubjectEdit;
        private DevExpress.XtraEditors.LabelControl labelBody;
        private DevExpress.XtraEditors.MemoEdit BodyMemo;
        private DevExpress.XtraEditors.LabelControl labelAttachment;
        private DevExpress.XtraEditors.LabelControl AttachmentLabel;
        private DevExpress.XtraEditors.SimpleButton buttonSend;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTo = new DevExpress.XtraEditors.LabelControl();
            this.EmailEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelSubject = new DevExpress.XtraEditors.LabelControl();
            this.SubjectEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelBody = new DevExpress.XtraEditors.LabelControl();
            this.BodyMemo = new DevExpress.XtraEditors.MemoEdit();
            this.labelAttachment = new DevExpress.XtraEditors.LabelControl();
            this.AttachmentLabel = new DevExpress.XtraEditors.LabelControl();
            this.buttonSend = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.EmailEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubjectEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BodyMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTo
            // 
            this.labelTo.Location = new System.Drawing.Point(12, 15);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(60, 13);
            this.labelTo.TabIndex = 0;
            this.labelTo.Text = "To:";
            // 
            // EmailEdit
            // 
            this.EmailEdit.Location = new System.Drawing.Point(90, 12);
            this.EmailEdit.Name = "EmailEdit";
            this.EmailEdit.Size = new System.Drawing.Size(382, 20);
            this.EmailEdit.TabIndex = 1;
            // 
            // labelSubject
            // 
            this.labelSubject.Location = new System.Drawing.Point(12, 41);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(60, 13);
            this.labelSubject.TabIndex = 2;
            this.labelSubject.Text = "Subject:";
            // 
            // SubjectEdit
            // 
            this.SubjectEdit.Location = new System.Drawing.Point(90, 38);
            this.SubjectEdit.Name = "SubjectEdit";
            this.SubjectEdit.Size = new System.Drawing.Size(382, 20);
            this.SubjectEdit.TabIndex = 3;
            // 
            // labelBody
            // 
            this.labelBody.Location = new System.Drawing.Point(12, 67);
            this.labelBody.Name = "labelBody";
            this.labelBody.Size = new System.Drawing.Size(60, 13);
            this.labelBody.TabIndex = 4;
            this.labelBody.Text = "Message:";
            // 
            // BodyMemo
            // 
            this.BodyMemo.Location = new System.Drawing.Point(90, 64);
            this.BodyMemo.Name = "BodyMemo";
            this.BodyMemo.Size = new System.Drawing.Size(382, 160);
            this.BodyMemo.TabIndex = 5;
            // 
            // labelAttachment
            // 
            this.labelAttachment.Location = new System.Drawing.Point(12, 233);
            this.labelAttachment.Name = "labelAttachment";
            this.labelAttachment.Size = new System.Drawing.Size(70, 13);
            this.labelAttachment.TabIndex = 6;
            this.labelAttachment.Text = "Attachment:";
            // 
            // AttachmentLabel
            // 
            this.AttachmentLabel.Location = new System.Drawing.Point(90, 233);
            this.AttachmentLabel.Name = "AttachmentLabel";
            this.AttachmentLabel.Size = new System.Drawing.Size(382, 13);
            this.AttachmentLabel.TabIndex = 7;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(316, 258);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(75, 26);
            this.buttonSend.TabIndex = 8;
            this.buttonSend.Text = "Send";
            this.buttonSend.Click += new System.EventHandler(this.OnSendClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(397, 258);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormQuotingEmail
            // 
            this.AcceptButton = this.buttonSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 296);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.AttachmentLabel);
            this.Controls.Add(this.labelAttachment);
            this.Controls.Add(this.BodyMemo);
            this.Controls.Add(this.labelBody);
            this.Controls.Add(this.SubjectEdit);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.EmailEdit);
            this.Controls.Add(this.labelTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuotingEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail the Quote";
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.EmailEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubjectEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BodyMemo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
