/*
 * Builds a user control that places a plain spin box and a percent-formatted spin box at the same
 * spot, along with two NumericUpDown subclasses that change only how the value is shown as text.
 * Each subclass overrides UpdateEditText and builds its text from Value with a sign-aware format
 * string.
 */
namespace GarmeLio
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class CustomNumaricUpDowe : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.NumericUpDown numericUpDown_discountpercent;
        /// <summary>
        /// Both children sit at (0,0) with size 120x20. This one is added to Controls first, so it
        /// is drawn over the other.
        /// </summary>
        private GarmeLio.CustomNumericUpDown_percent custo_numericUpDown;

		public CustomNumaricUpDowe()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.numericUpDown_discountpercent = new System.Windows.Forms.NumericUpDown();
            this.custo_numericUpDown = new GarmeLio.CustomNumericUpDown_percent();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_discountpercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custo_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_discountpercent
            // 
            this.numericUpDown_discountpercent.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown_discountpercent.Name = "numericUpDown_discountpercent";
            this.numericUpDown_discountpercent.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown_discountpercent.TabIndex = 0;
            // 
            // custo_numericUpDown
            // 
            this.custo_numericUpDown.Location = new System.Drawing.Point(0, 0);
            this.custo_numericUpDown.Name = "custo_numericUpDown";
            this.custo_numericUpDown.Size = new System.Drawing.Size(120, 20);
            this.custo_numericUpDown.TabIndex = 1;
            this.custo_numericUpDown.ValueChanged += new System.EventHandler(this.custo_numericUpDown_ValueChanged);
            // 
            // CustomNumaricUpDowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.custo_numericUpDown);
            this.Controls.Add(this.numericUpDown_discountpercent);
            this.Name = "CustomNumaricUpDowe";
            this.Size = new System.Drawing.Size(123, 23);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_discountpercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custo_numericUpDown)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void custo_numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
		}
	}

	public class CustomNumericUpDown_percent : NumericUpDown
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace")]
		protected override void UpdateEditText()
		{
			// The three format sections give a leading plus for positives, a minus for negatives
			// and a plain zero, with no fraction digits. For example, 5 shows as "+5%" and 0 shows
			// as "0%".
			this.Text = this.Value.ToString("+#;-#;0") + "%";
		}

		public CustomNumericUpDown_percent()
		{
		}
	}

	public class CustomNumericUpDown_Currency : NumericUpDown
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace")]
		protected override void UpdateEditText()
		{
			// This uses the same sign format without a suffix, so -12 shows as "-12".
			this.Text = this.Value.ToString("+#;-#;0");
		}

		public CustomNumericUpDown_Currency()
		{
		}
	}
}
