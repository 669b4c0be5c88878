/*
 * A fixed-size dialog showing a progress bar, a status label and a Cancel button; the bar is
 * internal, so other code in the same assembly can update its value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace GarmeLio
{
    public class ProgressBarForm : Form
    {
        private IContainer components = null;
        private Label lbl_Passed;
        internal ProgressBar progressBar;
        private Button btn_Cancel;

        public ProgressBarForm()
        {
            InitializeComponent();

        }

        private void ProgressBarForm_Load(object Sender, EventArgs E)
        { 
        }


        private void btn_Cancel_Click(object Sender, EventArgs E)
        {
            // On a form shown with ShowDialog, setting DialogResult closes the form and returns
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }


        protected override void Dispose(bool ADisposing)
        {
            if (ADisposing)
                components?.Dispose();

            base.Dispose(ADisposing);
        }


        /// <summary>
        /// MinimumSize and MaximumSize are set to the same value, so the window cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            progressBar = new ProgressBar();
            lbl_Passed = new Label();
            btn_Cancel = new Button();
            SuspendLayout();
            //
            // btn_Cancel
            //
            btn_Cancel.Location = new Point(158, 91);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(75, 23);
            btn_Cancel.TabIndex = 2;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;

            // 
            // lbl_Passed
            // 
            lbl_Passed.Name = "lbl_Passed";
            lbl_Passed.AutoSize = true;
            lbl_Passed.Font = new Font("Microsoft Sans Serif", 12F);
            lbl_Passed.Location = new Point(126, 21);
            lbl_Passed.Size = new Size(137, 20);
            lbl_Passed.TabIndex = 1;
            lbl_Passed.Text = "Passed / Failed";
            // 
            // progressBar
            // 

            this.progressBar.Name = "progressBar1";
            this.progressBar.Size = new System.Drawing.Size(366, 23);
            this.progressBar.TabIndex = 0;
            this.progressBar.Location = new System.Drawing.Point(12, 54);

            // 
            // ProgressBarForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(391, 125);
 
            Controls.Add(btn_Cancel);
            Controls.Add(lbl_Passed);
            Controls.Add(progressBar);
            MaximizeBox = false;
            MaximumSize = new Size(407, 164);
            MinimizeBox = false;
            MinimumSize = new Size(407, 164);
            Name = "ProgressBarForm";
            Text = "Loading Flags";
            Load += new EventHandler(ProgressBarForm_Load);
            ResumeLayout(false);
            PerformLayout();

        }

    }
}
