/*
 * Holds quote document settings as plain property bags: one settings object carries font styles,
 * tax entries, email preferences and a list of nested settings objects used as templates.
 * Constructors fill in defaults so that nested objects and lists start non-null. ToString returns
 * the Name for display.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Layout;
using Act.Framework;

namespace CYLERIA.Utils.Quoting
{
    public class QuotingSettingsObject
    {
        public string Name { get; set; }
        public string QuoteNumber { get; set; }
        public string LogoData { get; set; }
        public string CompanyAddress { get; set; }
        public string Currencies { get; set; }
        public string SalesTaxNumber { get; set; }
        public string Disclaimer { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string HeaderFont { get; set; }
        public FontProperties HeaderFontProperties { get; set; }
        public string DocumentFont { get; set; }
        public FontProperties DocumentFontProperties { get; set; }
        public string CompanyHeaderFont { get; set; }
        public FontProperties CompanyHeaderFontProperties { get; set; }
        public float HeaderFontSize { get; set; }
        public float CompanyHeaderFontSize { get; set; }
        public float DocumentFontSize { get; set; }
        public int HeaderForegroundColor { get; set; }
        public int HeaderBackgroundColor { get; set; }
        public List<TaxSettings> TaxSettings { get; set; }
        public int MinDigits { get; set; }
        public string EmailBody { get; set; }
        public EmailPreferences EmailPreferences { get; set; }

        // Templates
        public List<QuotingSettingsObject> TemplateList { get; set; }

        public QuotingSettingsObject()
        {
            // Currencies holds one code per line, joined with Environment.NewLine, so by default
            // it reads as the three lines USD, CAD and EUR.
            Currencies = "USD" + Environment.NewLine + "CAD" + Environment.NewLine + "EUR";
            // The nested style objects and lists are created up front, so callers can set flags or
            // add tax settings and templates without null checks.
            HeaderFontProperties = new FontProperties();
            CompanyHeaderFontProperties = new FontProperties();
            DocumentFontProperties = new FontProperties();
            this.TaxSettings = new List<TaxSettings>();
            this.EmailPreferences = new EmailPreferences();
            TemplateList = new List<QuotingSettingsObject>();
        }

        public override string ToString()
        {
            // Returns Name exactly as stored, which stays null until it is set.
            return this.Name;
        }

    }

    public class FontProperties
    {
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }

        public FontProperties()
        {
            // Both flags start false, so text is regular unless a style is set.
            this.IsBold = false;
            this.IsItalic = false;
        }
    }

    /// <summary>
    /// Of the three classes here, only this one carries the Serializable attribute.
    /// </summary>
    [Serializable]
    public class EmailPreferences
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string SMTPServer { get; set; }
        public string SMTPUsername { get; set; }
        public string SMTPPassword { get; set; }
        public decimal SMTPPort { get; set; }
        public bool SMTPSSL { get; set; }
        public bool SMTPTLS { get; set; }

        public EmailPreferences()
        {
            // The server, username and password start as empty strings, while DisplayName and
            // EmailAddress stay null and SMTPPort stays 0 until assigned.
            this.SMTPSSL = false;
            this.SMTPTLS = false;
            this.SMTPServer = string.Empty;
            this.SMTPUsername = string.Empty;
            this.SMTPPassword = string.Empty;
        }
    }
}
