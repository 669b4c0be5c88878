/*
 * Runs the template and appearance actions of the quoting settings form. Templates are kept by
 * name in quotingSettings.TemplateList and are saved, removed or loaded through the template
 * combo. Saving copies the current controls through BuildSettingsFromControls under a name from an
 * input box, replacing any template with that name. Loading pushes the selected template back into
 * the controls through LoadSettings. Save and remove both repopulate the combo afterwards so its
 * items match the list, and the colour and font pickers change nothing when their dialog is
 * cancelled.
 */
using CYLERIA.Utils;
using CYLERIA.Utils.Quoting;
using Microsoft.VisualBasic;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CYLERIA.UI.Forms.Quoting
{
    public partial class FormQuotingSettings : DevExpress.XtraEditors.XtraForm
    {
        #region Method

        #region Action


        private void RemoveSelectedTemplate(object sender, EventArgs e)
        {
            string sName = this.templateCombo.Text;

            // Matching is exact and case-sensitive against the combo text, so a name with
            // different case or spacing removes nothing, while every entry sharing the name is
            // removed.
            this.quotingSettings.TemplateList.RemoveAll(item => item.Name == sName);
            this.templateCombo.Text = "";
            this.PopulateTemplateCombo();
        }

        private void PickBackgroundColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
                return;

            this.backColorBox.BackColor = colorDialog.Color;
            // Both boxes get the same colour so they stay in step with each other.
            this.colorBox.BackColor = colorDialog.Color;
        }

        private void PickTextColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
                return;

            this.backColorBox.ForeColor = colorDialog.Color;
            this.colorBox.ForeColor = colorDialog.Color;
        }

        private void PickFont(object sender, EventArgs e)
        {

            FontDialog fontDialog = new FontDialog();
            // Seeding the dialog with the current font makes it open on the existing choice.
            if (this.captionFontBox.Font != null)
                fontDialog.Font = this.captionFontBox.Font;

            if (fontDialog.ShowDialog() != DialogResult.OK)
                return;

            this.captionFontBox.Font = fontDialog.Font;
        }


        private void SaveTemplate(object sender, EventArgs e)
        {
            string response = Interaction.InputBox("Template name:", "", "", -1, -1);
            // Interaction.InputBox returns an empty string when cancelled, so a cancel and an
            // empty name both stop here.
            if (string.IsNullOrEmpty(response))
                return;

            QuotingSettingsObject quotingSettingsObject = this.quotingSettings.TemplateList.FirstOrDefault(item => item.Name == response);
            if (quotingSettingsObject != null)
                this.quotingSettings.TemplateList.RemoveAll(item => item.Name == response);

            quotingSettingsObject = this.BuildSettingsFromControls();
            quotingSettingsObject.Name = response;
            this.quotingSettings.TemplateList.Add(quotingSettingsObject);
            this.PopulateTemplateCombo();
            this.templateCombo.Text = response.Trim();
        }

        private void LoadSelectedTemplate(object sender, EventArgs e)
        {
            // A null SelectedItem fails the type test, so nothing loads when no item is selected.
            if (this.templateCombo.SelectedItem is QuotingSettingsObject quotingSettingsObject)
                this.LoadSettings(quotingSettingsObject);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
    }
}
