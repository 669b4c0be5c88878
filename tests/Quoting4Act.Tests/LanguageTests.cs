/*
 * Checks that the language selector answers in English by default and in French once its private
 * static culture field is set to French. It also checks that a key the French table lacks gives
 * the neutral text. Each key is read from ResourceLookup by number and passed to the selector's
 * GetString. InFrench swaps the culture by reflection and puts the saved value back in a finally
 * block, so later checks and tests see English again.
 */
using System;
using System.Globalization;
using System.Reflection;
using Quoting4ActLanguage;
using Xunit;

namespace Quoting4Act.Tests
{
    // The language library chooses English or French and reads its resources.
    public class LanguageTests
    {
        /// <summary>
        /// Key numbers the first test walks through; each must give non-empty English text.
        /// </summary>
        static readonly int[] LanguageKeyIds = { 10314, 10326, 10338, 10366, 10406, 10430, 10468, 5708, 6270 };

        static string Key(int id) => (string)ResourceLookup.ResourceLookup.GetString(id);

        // Runs the check with the selector's culture set to French, then restores the culture.
        static void InFrench(Action<LanguageSelector> check)
        {
            LanguageSelector selector = LanguageSelector.GetInstance();
            // The culture is a private static field found by reflection: if it is renamed,
            // GetField returns null and the next line throws.
            FieldInfo culture = typeof(LanguageSelector).GetField("asCultureInfo", BindingFlags.NonPublic | BindingFlags.Static);
            object saved = culture.GetValue(null);
            culture.SetValue(null, CultureInfo.CreateSpecificCulture("fr"));
            try { check(selector); }
            finally { culture.SetValue(null, saved); }
        }

        [Fact]
        public void EnglishByDefaultForEveryKeyOfTheStringTable()
        {
            LanguageSelector selector = LanguageSelector.GetInstance();
            Assert.True(selector.IsEnglish);
            Assert.False(selector.IsFrench);
            Assert.Equal("Document Settings", selector.GetString(Key(10430)));
            Assert.Equal("Browse...", selector.GetString(Key(5708)));
            foreach (int id in LanguageKeyIds)
                Assert.False(string.IsNullOrEmpty(selector.GetString(Key(id))), "no English text for id " + id);
        }

        [Fact]
        public void FrenchTextWhenTheCultureIsFrench()
        {
            InFrench(selector =>
            {
                Assert.Equal("Paramètres du document", selector.GetString(Key(10430)));
                Assert.Equal("Appliquer", selector.GetString(Key(10468)));
                Assert.Equal("Les fichiers du devis n'ont pas pu être écrits : ", Dictionary.MessageTXT_WriteFile);
            });
            // Outside InFrench the saved culture is back, so the same key gives English again.
            Assert.Equal("Apply", LanguageSelector.GetInstance().GetString(Key(10468)));
        }

        [Fact]
        public void KeyMissingInFrenchFallsBackToTheNeutralText()
        {
            InFrench(selector => Assert.Equal("Information", selector.GetString(Key(6270))));
        }

        [Fact]
        public void DictionaryMessageIsEnglish()
        {
            Assert.Equal("The quote files could not be written: ", Dictionary.MessageTXT_WriteFile);
        }
    }
}
