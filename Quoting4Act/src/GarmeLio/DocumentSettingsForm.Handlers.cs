/*
 * Event handlers for a settings dialog that edits document colours and fonts, a currency list and
 * named templates, all held in the shared configuration object. Colour and font pickers write
 * their choice straight into sample boxes, and those boxes are then read when a template is saved
 * and written back when one is loaded. Currency and template handlers change configuration lists
 * in place, then rebuild the grid or combo from the list so on-screen rows and items keep the
 * list's order. Template lookups use small context objects that carry the name typed in the combo
 * or input box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace GarmeLio
{
	public partial class DocumentSettingsForm : Form
	{
		private void HandleBackColorPick(object sender, EventArgs e)
		{
			DialogResult dialogResult = ColorPicker.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				// The foreground sample takes the same background so the chosen text colour is
				// previewed against it.
				BackColorBox.BackColor = ColorPicker.Color;
				ForeColorBox.BackColor = ColorPicker.Color;
			}
		}

		private void HandleForeColorPick(object sender, EventArgs e)
		{
			DialogResult dialogResult = ColorPicker.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				// Only the sample's text colour changes, which is what a saved template reads as
				// its font colour.
				ForeColorBox.ForeColor = ColorPicker.Color;
			}
		}

		private void HandleFontPick(object sender, EventArgs e)
		{
			if (PrimaryFontBox.Font != null)
			{
				// Seeds the dialog with the current font so it opens on the present choice.
				FontPicker.Font = PrimaryFontBox.Font;
			}
			DialogResult dialogResult = FontPicker.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				PrimaryFontBox.Font = FontPicker.Font;
			}
		}

		private void HandlePlaceholderClick(object sender, EventArgs e)
		{
		}

		private void HandleSecondaryFontPick(object sender, EventArgs e)
		{
			if (SecondaryFontBox.Font != null)
			{
				FontPicker.Font = SecondaryFontBox.Font;
			}
			DialogResult dialogResult = FontPicker.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				SecondaryFontBox.Font = FontPicker.Font;
			}
		}

		private void HandleAddCurrency(object sender, EventArgs e)
		{
			// Empty input adds nothing.
			string text = (string)ShowInputBox(GetResourceText(10514), "", "", -1, -1);
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			List<CurrencyObject> currencyList = configuration.CurrencyList;
			CurrencyObject currency = new CurrencyObject();
			SetCurrencyName(currency, text);
			currencyList.Add(currency);
			// Rebuilding keeps grid rows in list order, which the remove and default handlers
			// depend on when they use a row index as a list index.
			SetupCurrencyGrid();
		}

		private void HandleRemoveCurrency(object sender, EventArgs e)
		{
			if (CurrencyGrid.SelectedRows.Count == 0)
			{
				return;
			}
			// Only the first selected row is used; its index is its list position because the grid
			// is built from the list.
			int index = CurrencyGrid.SelectedRows[0].Index;
			configuration.CurrencyList.RemoveAt(index);
			SetupCurrencyGrid();
		}

		private void HandleSetDefaultCurrency(object sender, EventArgs e)
		{
			if (CurrencyGrid.SelectedRows.Count == 0)
			{
				return;
			}
			// Every currency is cleared first so that only the selected one stays marked as
			// default.
			foreach (CurrencyObject item in configuration.CurrencyList)
			{
				SetCurrencyDefault(item, false);
			}
			int index = CurrencyGrid.SelectedRows[0].Index;
			CurrencyObject selected = configuration.CurrencyList[index];
			SetCurrencyDefault(selected, true);
			SetupCurrencyGrid();
		}

		private void HandleSaveTemplate(object sender, EventArgs e)
		{
			ResponseMatcher matcher = new ResponseMatcher();
			matcher.resp = (string)ShowInputBox(GetResourceText(10578), "", "", -1, -1);
			if (string.IsNullOrEmpty(matcher.resp))
			{
				return;
			}
			// Any template matching the entered name is removed first, so saving under an existing
			// name replaces it rather than adding a second entry.
			ConfigurationItem.TemplateItem existing = configuration.TemplateList.FirstOrDefault(matcher.MatchesResponse);
			if (existing != null)
			{
				configuration.TemplateList.RemoveAll(matcher.MatchesResponse);
			}
			ConfigurationItem.TemplateItem template = new ConfigurationItem.TemplateItem();
			SetTemplateName(template, matcher.resp.Trim());
			// Colours are stored as ARGB integers and turned back with Color.FromArgb on load.
			SetTemplateColorName(template, BackColorBox.BackColor.ToArgb());
			SetTemplateDisclaimer(template, DisclaimerTextBox.Text);
			SetTemplateEmail(template, EmailTextBox.Text);
			SetTemplateFontColor(template, ForeColorBox.ForeColor.ToArgb());
			SetTemplateFooter(template, FooterTextBox.Text);
			SetTemplateImagePath(template, ImagePathTextBox.Text);
			// Only font name and size are kept, so a loaded font is rebuilt in the default style.
			SetTemplateTableFont(template, SecondaryFontBox.Font.Name);
			SetTemplateTableFontSize(template, SecondaryFontBox.Font.Size);
			SetTemplateTitleFont(template, PrimaryFontBox.Font.Name);
			SetTemplateTitleFontSize(template, PrimaryFontBox.Font.Size);
			SetTemplateQuotePrefix(template, PrefixTextBox.Text);
			SetTemplateSuffix(template, SuffixTextBox.Text);
			SetTemplateSaleTaxNumber(template, SalesTaxNumberTextBox.Text);
			configuration.TemplateList.Add(template);
			PopulateTemplateCombo();
			// After the combo is refilled, the new template is selected by its trimmed name.
			TemplateComboBox.Text = matcher.resp.Trim();
		}

		private void PopulateTemplateCombo()
		{
			TemplateComboBox.Items.Clear();
			List<ConfigurationItem.TemplateItem> templateList = configuration.TemplateList;
			object[] items;
			if (templateList == null)
			{
				items = null;
			}
			else
			{
				items = templateList.ToArray();
			}
			TemplateComboBox.Items.AddRange(items);
		}

		private void HandleLoadTemplate(object sender, EventArgs e)
		{
			TemplateLookupContext lookup = new TemplateLookupContext();
			lookup.sName = TemplateComboBox.Text;
			// With no match the form is left unchanged.
			ConfigurationItem.TemplateItem template = configuration.TemplateList.FirstOrDefault(lookup.MatchesTargetName);
			if (template == null)
			{
				return;
			}
			string imagePath = (string)GetTemplateImagePath(template);
			string footerText = (string)GetTemplateFooterText(template);
			string quotePrefix = (string)GetTemplateQuotePrefix(template);
			SuffixTextBox.Text = (string)GetTemplateSuffix(template);
			string saleTaxNumber = (string)GetTemplateSaleTaxNumber(template);
			string disclaimerText = (string)GetTemplateDisclaimerText(template);
			string emailContact = (string)GetTemplateEmailContact(template);
			// A non-empty path loads a preview; an empty one disposes the old preview image before
			// clearing it, releasing its resources.
			if (!string.Equals(imagePath, ""))
			{
				ShowPreviewImage(imagePath);
				ImagePathTextBox.Text = imagePath;
			}
			else
			{
				ImagePathTextBox.Text = imagePath;
				previewPictureBox.Image?.Dispose();
				previewPictureBox.Image = null;
			}
			FooterTextBox.Text = footerText;
			PrefixTextBox.Text = quotePrefix;
			SalesTaxNumberTextBox.Text = saleTaxNumber;
			DisclaimerTextBox.Text = disclaimerText;
			EmailTextBox.Text = emailContact;
			BackColorBox.BackColor = Color.FromArgb(GetTemplateColorName(template));
			// Mirrors the back colour picker so the text sample sits on the template's background.
			ForeColorBox.BackColor = BackColorBox.BackColor;
			ForeColorBox.ForeColor = Color.FromArgb(GetTemplateFontColor(template));
			PrimaryFontBox.Font = new Font((string)GetTemplateTitleFont(template), GetTemplateTitleFontSize(template));
			SecondaryFontBox.Font = new Font((string)GetTemplateTableFont(template), GetTemplateTableFontSize(template));
		}

		private void HandleDeleteTemplate(object sender, EventArgs e)
		{
			TemplateDeleteContext context = new TemplateDeleteContext();
			context.sName = TemplateComboBox.Text;
			configuration.TemplateList.RemoveAll(context.MatchesTargetName);
			// The text is cleared before refilling so the deleted name is no longer shown.
			TemplateComboBox.Text = "";
			PopulateTemplateCombo();
		}

		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose call, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
