/*
 * Handlers for a quoting settings form: they set up the tax grid's columns, let the user pick a
 * PNG logo and fonts, add and remove tax rows, and test SMTP settings. On save they read every
 * control into a new settings object and write it through the config manager. The loaded
 * quotingSettings object is shared across handlers. Its tax list is edited in place by add and
 * delete, which then rebind the grid through BindTaxGrid. Its template list is carried into the
 * saved object. The logo is stored as a PNG Base64 string built by ImageToBase64.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CYLERIA.Utils.Quoting;
using App.TokenResolution;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CYLERIA.UI.Forms.Quoting
{
	public partial class FormQuotingSettings : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Adds three columns to the tax grid. If the grid starts with no columns, Columns[1] is
		/// Percentage, which gets a numeric display format and a spin editor whose numeric mask is
		/// also used for display.
		/// </summary>
		private void BuildGridColumns()
		{
			GridView grid = taxGridView;
			grid.Columns.Add(new GridColumn() { Caption = "ID", FieldName = "ID", Visible = true });
			grid.Columns.Add(new GridColumn() { Caption = "Percentage", FieldName = "Percentage", Visible = true });
			grid.Columns.Add(new GridColumn() { Caption = "Delete", FieldName = "Delete", Visible = true });

			grid.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			grid.Columns[1].DisplayFormat.FormatString = "";

			RepositoryItemSpinEdit repositoryItemSpinEdit = new RepositoryItemSpinEdit();
			repositoryItemSpinEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			repositoryItemSpinEdit.Mask.EditMask = "";
			repositoryItemSpinEdit.Mask.UseMaskAsDisplayFormat = true;
			grid.Columns[1].ColumnEdit = repositoryItemSpinEdit;
		}

		private void OnLogoBrowseClick(object sender, EventArgs e)
		{
			using (OpenFileDialog Ofd = new OpenFileDialog() { Filter = "Select Logo1 Image|*.png;" })
			{
				bool selected = (Ofd.ShowDialog() == DialogResult.OK);
				if (selected)
				{
					// The file is read fully into memory and the image is built from that buffer,
					// so the file is not held open by the image. The old image is disposed only
					// after the new one loads, so a failed load leaves the previous logo shown.
					Image selectedImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Ofd.FileName)));
					logoPicture.Image?.Dispose();
					logoPicture.Image = selectedImage;
				}
			}
		}

		/// <summary>
		/// Returns an empty string for a null image. Any other image is re-encoded as PNG, whatever
		/// its source format, and the bytes are returned as Base64.
		/// </summary>
		public static string ImageToBase64(Image image)
		{
			if (image == null)
			{
				return "";
			}
			using (MemoryStream memoryStream = new MemoryStream())
			{
				image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
				byte[] imageBytes = memoryStream.ToArray();
				string base64String = Convert.ToBase64String(imageBytes);
				return base64String;
			}
		}


		private void SaveButton_Click(object sender, EventArgs e)
		{
			QuotingConfigManager config = new QuotingConfigManager();
			QuotingSettingsObject settings = BuildSettingsFromControls();
			// Templates are not edited on this form, so the loaded list is carried over rather
			// than left at whatever a new settings object holds.
			settings.TemplateList = quotingSettings.TemplateList;

			config.SaveConfig(settings);
			this.DialogResult = DialogResult.OK;
		}

		private QuotingSettingsObject BuildSettingsFromControls()
		{
			// EmailPreferences and the font property members use nested initialisers, which set
			// properties on objects the new settings already holds, so those members must be
			// non-null after construction. TaxSettings is the loaded tax list that add and delete
			// edit. Convert.ToInt32 rounds a fractional spin value to the nearest even integer, so
			// 2.5 gives 2.
			QuotingSettingsObject settings = new QuotingSettingsObject()
			{
				CompanyAddress = introMemo.Text,
				Currencies = footerMemo.Text,
				TaxSettings = quotingSettings.TaxSettings,
				SalesTaxNumber = companyNameEdit.Text,
				Disclaimer = addressMemo.Text,
				Prefix = emailEdit.Text,
				Suffix = phoneEdit.Text,
				MinDigits = Convert.ToInt32(spacingSpin.Value),
				EmailBody = addressMemo2.Text,
				EmailPreferences =
				{
					DisplayName = ClosingEdit.Text,
					EmailAddress = BodyEdit.Text,
					SMTPServer = GreetingEdit.Text,
					SMTPUsername = SignatureEdit.Text,
					SMTPPassword = HeaderEdit.Text,
					SMTPPort = discountSpin.Value,
					SMTPSSL = isDefaultCheck.Checked,
					SMTPTLS = isActiveCheck.Checked
				},
				DocumentFont = headerFontBox.Font.Name,
				DocumentFontProperties =
				{
					IsBold = headerFontBox.Font.Bold,
					IsItalic = headerFontBox.Font.Italic
				},
				DocumentFontSize = headerFontBox.Font.SizeInPoints,
				HeaderFont = bodyFontBox.Font.Name,
				HeaderFontProperties =
				{
					IsBold = bodyFontBox.Font.Bold,
					IsItalic = bodyFontBox.Font.Italic
				},
				HeaderFontSize = bodyFontBox.Font.SizeInPoints,
				CompanyHeaderFont = captionFontBox.Font.Name,
				CompanyHeaderFontProperties =
				{
					IsBold = captionFontBox.Font.Bold,
					IsItalic = captionFontBox.Font.Italic
				},
				CompanyHeaderFontSize = captionFontBox.Font.SizeInPoints,
				HeaderBackgroundColor = backColorBox.BackColor.ToArgb(),
				HeaderForegroundColor = colorBox.ForeColor.ToArgb(),
				QuoteNumber = fontSizeSpin.Value.ToString()
			};

			// LogoData keeps its default when no logo is shown.
			if (logoPicture.Image != null)
			{
				settings.LogoData = ImageToBase64(logoPicture.Image);
			}

			return settings;
		}

		private void OnFormClosed(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnAddTaxClick(object sender, EventArgs e)
		{
			quotingSettings.TaxSettings.Add(new TaxSettings());
			BindTaxGrid(quotingSettings);
		}

		private void OnDeleteTaxClick(object sender, EventArgs e)
		{
			// A negative handle means no data row is focused, so nothing is removed. The handle is
			// mapped to the data source index because sorting can make view order differ from list
			// order.
			if (taxGridView.FocusedRowHandle >= 0)
			{
				quotingSettings.TaxSettings.RemoveAt(taxGridView.GetDataSourceRowIndex(taxGridView.FocusedRowHandle));
				BindTaxGrid(quotingSettings);
			}
		}

		private void OnTestSmtpClick(object sender, EventArgs e)
		{
			try
			{
				// The engine is filled from the current, unsaved control values, so the test uses
				// what the user typed. ReloadSMTPSettings runs only after every property is set.
				// The connection is tested before credentials, and only a credential failure logs
				// LastError.
				Mailmerge4Act.Merge.EmailEngine emailEngine = new Mailmerge4Act.Merge.EmailEngine();
				emailEngine.EmailFrom = ClosingEdit.Text;
				emailEngine.EmailAddress = BodyEdit.Text;
				emailEngine.SMTPHost = GreetingEdit.Text;
				emailEngine.SMTPUsername = SignatureEdit.Text;
				emailEngine.SMTPPassword = HeaderEdit.Text;
				emailEngine.SMTPPort = Convert.ToInt32(discountSpin.Value);
				emailEngine.UseSSL = isDefaultCheck.Checked;
				emailEngine.UseTLS = isActiveCheck.Checked;

				emailEngine.ReloadSMTPSettings();
				if (!emailEngine.TestSMTPConnection())
				{
					MessageBox.Show("Error sending test email. Please check your inbox", TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else if (!emailEngine.TestSMTPCredential())
				{
					MessageBox.Show("Error sending test email. Please check your inbox", TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					GarmeLio.Logger.Instance.Log(emailEngine.LastError, GarmeLio.LogLevel.ERROR);
				}
				else
				{
					MessageBox.Show("Test email sent. Please check your inbox", TokenResolver.ResolvedObject, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				GarmeLio.Logger.Instance.LogAndPromptError(ex.Message);
			}

		}

		private void OnSelectFontForBody(object sender, EventArgs e)
		{
			// The dialog starts from the box's current font when one exists. Cancelling leaves it
			// unchanged. BuildSettingsFromControls reads this box into the HeaderFont fields.
			var FD = new FontDialog();
			if (bodyFontBox.Font != null)
			{
				FD.Font = bodyFontBox.Font;
			}
			var result = FD.ShowDialog();

			if (result == DialogResult.OK)
			{
				bodyFontBox.Font = FD.Font;
			}
		}

		private void OnSelectFontForHeader(object sender, EventArgs e)
		{
			// This box feeds DocumentFont and its bold, italic and size fields when settings are
			// built.
			var FD = new FontDialog();
			if (headerFontBox.Font != null)
			{
				FD.Font = headerFontBox.Font;
			}

			var result = FD.ShowDialog();
			if (result == DialogResult.OK)
			{
				headerFontBox.Font = FD.Font;
			}
		}
	}
}
