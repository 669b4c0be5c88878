using System;
using System.Windows.Forms;
using Act.Framework.Contacts;
using Act.Framework.Histories;
using Act.Framework.SupplementalFiles;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace CYLERIA.UI.Forms.Quoting {
	public partial class FormQuoting : XtraForm {
		#region Methods - Form

		#region Methods - Private

		#region Methods - OpenQuotingSettings
		/// <summary>
		/// Occures the settings button is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event</param>
		/// <param name="e">Event arguments</param>
		private void OpenQuotingSettings(Object sender, EventArgs e) {
			// Only an OK result reloads; cancelling leaves the current settings and tax grid as
			// they were.
			using (FormQuotingSettings fqsSettings = new FormQuotingSettings()) {
				if (fqsSettings.ShowDialog() == DialogResult.OK) {
					LoadSettings();
					LoadTaxGridData();
				}
			}
		}
		#endregion

		#region Methods - SendQuote
		/// <summary>
		/// Generates the Quote, updates the Opportunity and sends the Quote by email when requested.
		/// </summary>
		/// <param name="sender">Object that raised the event</param>
		/// <param name="e">Event arguments</param>
		private void SendQuote(Object sender, EventArgs e) {
			string strPdfPath; /* Path of the generated Quote. */
			FormQuotingEmail fqeEmail;

			// The PDF is generated before the opportunity is written, so a failure here leaves the
			// opportunity unchanged.
			strPdfPath = GenerateQuotePdf(false);
			ApplyQuoteFields();

			if (IsChecked(OpenPdfCheck)) {
				StartProcess(strPdfPath);
			}

			if (IsChecked(SendEmailCheck)) {
				fqeEmail = new FormQuotingEmail();
				using (fqeEmail) {
					// The e-mail gets a copy named from the sanitized quote number, so deleting it
					// afterwards leaves the generated PDF at strPdfPath in place.
					string strAttachmentPath = (string)CombinePath(TemplatePath, ConcatThreeStrings(LookupByIndex(1884), SanitizeFileName(GetControlText(QuoteNumberEdit)), LookupByIndex(2250)));

					CopyFile(strPdfPath, strAttachmentPath);
					SetOpportunity(fqeEmail, opportunity);
					SetEmail(fqeEmail, GetValidEmailAddress((Contact)GetSelectedItem(ContactCombo)));
					SetQuoteFile(fqeEmail, strAttachmentPath);
					// The subject uses the raw quote number; only the file name is sanitized.
					SetSubject(fqeEmail, ConcatThreeStrings(LookupByIndex(2262), GetControlText(QuoteNumberEdit), LookupByIndex(2290)));
					SetBody(fqeEmail, GetEmailBody(Settings));
					ShowModalDialog(fqeEmail);
					DeleteFile(strAttachmentPath);
				}
			}

			// Reached whether or not either option was checked.
			SetDialogResult(this, DialogResult.OK);
		}
		#endregion

		#region Methods - ApplyQuoteFields
		/// <summary>
		/// Writes the Quote information back to the Opportunity.
		/// </summary>
		private void ApplyQuoteFields() {
			// Each value goes to a field found by descriptor, and all are set before the single
			// UpdateEntity call.
			SetPropertyValue(FindFieldDescriptor(LookupByIndex(502)), opportunity, GetControlText(QuoteNumberEdit));
			SetPropertyValue(FindFieldDescriptor(LookupByIndex(358)), opportunity, GetSpinValue(AmountSpin));
			SetPropertyValue(FindFieldDescriptor(LookupByIndex(418)), opportunity, GetSpinValue(QuantitySpin));
			SetPropertyValue(FindFieldDescriptor(LookupByIndex(554)), opportunity, GetControlText(CurrencyCombo));
			// Both the estimated and the actual close date take the same editor value.
			SetEstimatedCloseDate(opportunity, GetSelectedDate(CloseDateEdit));
			SetPropertyValue(FindFieldDescriptor(LookupByIndex(466)), opportunity, GetSelectedDate(ValidUntilEdit));
			SetActualCloseDate(opportunity, GetSelectedDate(CloseDateEdit));
			UpdateEntity(opportunity);
		}
		#endregion

		#region Methods - HandleSendClick
		/// <summary>
		/// Occurs when the send button is clicked.
		/// </summary>
		/// <param name="sender">Object that raised the event</param>
		/// <param name="e">Event arguments</param>
		private void HandleSendClick(object sender, EventArgs e) {
			// Forces the e-mail branch in SendQuote; the check stays set afterwards.
			SetChecked(SendEmailCheck, true);
			// SendQuote never reads its sender or event arguments, so null is passed.
			SendQuote(null, null);
		}
		#endregion

		#region Methods - HandleNewNumberClick
		/// <summary>
		/// Fills the quote number with a new number from the settings.
		/// </summary>
		/// <param name="sender">Object that raised the event</param>
		/// <param name="e">Event arguments</param>
		private void HandleNewNumberClick(object sender, EventArgs e) {
			SetControlText(QuoteNumberEdit, GetQuoteNumberText(true));
		}
		#endregion

		#region Methods - SaveQuoteHistory
		/// <summary>
		/// Occurs when we want to create a History for this Quote.
		/// </summary>
		/// <param name="sender">Object that raised the event</param>
		/// <param name="e">Event arguments</param>
		private void SaveQuoteHistory(object sender, EventArgs e) {
			string strDocumentPath; /* Path of the generated Quote. */
			History hstCurrentProjectHistory;

			strDocumentPath = GenerateQuotePdf(false);
			ApplyQuoteFields();

			hstCurrentProjectHistory = (History)CreateHistoryEntry(GetHistories(GetActFramework(application)));
			SetOpportunityList(hstCurrentProjectHistory, GetOpportunityList(GetOpportunities(GetActFramework(application)), opportunity));
			SetHistoryType(hstCurrentProjectHistory, new HistoryType(SystemHistoryType.Attachment));
			// The attachment name follows the same pattern as the e-mail copy in SendQuote.
			SetAttachment(hstCurrentProjectHistory, CreateFileAttachment(GetSupplementalFileManager(GetActFramework(application)), AttachmentMate.History, strDocumentPath, ConcatThreeStrings(LookupByIndex(1884), SanitizeFileName(GetControlText(QuoteNumberEdit)), LookupByIndex(2250)), false));
			SetManageUserId(hstCurrentProjectHistory, GetUserId(GetCurrentUser(GetActFramework(application))));
			SetCreateUserId(hstCurrentProjectHistory, GetUserId(GetCurrentUser(GetActFramework(application))));
			// Start and end come from separate calls, so they can differ by the time between them.
			SetStartTime(hstCurrentProjectHistory, GetCurrentDateTime());
			SetEndTime(hstCurrentProjectHistory, GetCurrentDateTime());
			UpdateHistory(hstCurrentProjectHistory);

			ShowMessage(LookupByIndex(2314), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		#endregion

		#endregion

		#region Methods - Protected

		#region Methods - Dispsoe
		protected override void Dispose(bool boolDisposing) {
			// Managed components are released only on explicit disposal, not from a finalizer.
			if ((boolDisposing == true) && (Components != null)) {
				Components.Dispose();
			}
			base.Dispose(boolDisposing);
		}
		#endregion

		#endregion

		#endregion

		#region Methods - Control

		#region Methods - Private

		#region Methods - HandleCloseClick
		/// <summary>
		/// Closes the form
		/// </summary>
		/// <param name="sender">Object that raised the event</param>
		/// <param name="e">Event arguments</param>
		private void HandleCloseClick(object sender, EventArgs e) {
			CloseForm(this);
		}
		#endregion

		#endregion

		#endregion

		#region Methods - RichEdit
		/// <summary>
		/// Applies the header formatting of the settings to a table cell.
		/// </summary>
		/// <param name="redsServer">Document server holding the table</param>
		/// <param name="tcCell">Cell to format</param>
		private void ApplyCharacterFormatting(RichEditDocumentServer redsServer, TableCell tcCell) {
			CharacterProperties cpProperties;

			// The cell shading and the character background both use the header background color.
			SetCellBackgroundColor(tcCell, ColorFromArgb(GetHeaderBackgroundColor(Settings)));
			// Every change between this begin and the matching end call applies to the whole cell
			// range.
			cpProperties = (CharacterProperties)BeginCharacterUpdate(GetDocument(redsServer), GetCellRange(tcCell));
			SetFontName(cpProperties, GetHeaderFont(Settings));
			cpProperties.FontSize = GetHeaderFontSize(Settings);
			cpProperties.ForeColor = ColorFromArgb(GetHeaderForegroundColor(Settings));
			cpProperties.BackColor = ColorFromArgb(GetHeaderBackgroundColor(Settings));
			cpProperties.Italic = IsItalicFont(GetHeaderFontProperties(Settings));
			cpProperties.Bold = IsBoldFont(GetHeaderFontProperties(Settings));
			EndCharacterUpdate(GetDocument(redsServer), cpProperties);
		}

		/// <summary>
		/// Applies an alignment to the paragraphs of a range.
		/// </summary>
		/// <param name="redsServer">Document server holding the range</param>
		/// <param name="drRange">Range to align</param>
		/// <param name="paAlignment">Alignment to apply</param>
		private void ApplyParagraphAlignment(RichEditDocumentServer redsServer, DocumentRange drRange, ParagraphAlignment paAlignment) {
			ParagraphProperties ppProperties;

			ppProperties = (ParagraphProperties)BeginParagraphUpdate(GetDocument(redsServer), drRange);
			ppProperties.Alignment = paAlignment;
			EndParagraphUpdate(GetDocument(redsServer), ppProperties);
		}
		#endregion
	}
}
