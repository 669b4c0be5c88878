/*
 * Keeps one lazily created LanguageSelector that chooses the UI language and serves localized
 * strings. Its private constructor warms up the bootstrapper, loads the embedded resource set,
 * then reads the keyboard layout of the foreground window's thread. A French layout selects the
 * "fr" culture and sets IsFrench; anything else leaves the invariant culture and sets IsEnglish.
 * GetString then looks strings up in that culture.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Security.Permissions;
using Microsoft.Win32;
using App.Bootstrap;

namespace Quoting4ActLanguage
{
    public partial class LanguageSelector
    {

        static LanguageSelector singleton;
        static CultureInfo asCultureInfo;
        static ResourceManager oResourceCollection;

        bool umIsEnglish = false;
        public bool IsEnglish 
        { 
          get 
          { return umIsEnglish; }
          private set
          { umIsEnglish = value; }
        }

        bool umIsFrench = false;
        public bool IsFrench 
        { 
          get 
          { return umIsFrench; }
          private set
          { umIsFrench = value; }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr proccess);

        [DllImport("user32.dll")]
        private static extern IntPtr GetKeyboardLayout(uint thread);

        private CultureInfo MatchingKeyboardLanguageToSupportedLanguage()
        {
            try
            {
                IntPtr foregroundWindow = GetForegroundWindow();
                uint foregroundProcess = GetWindowThreadProcessId(foregroundWindow, IntPtr.Zero);
                IntPtr keyboardLayout = GetKeyboardLayout(foregroundProcess);

                // The low 16 bits of a keyboard layout handle are its language identifier, so a
                // handle of 0x040C040C gives 0x040C (1036, French).
                return new CultureInfo(keyboardLayout.ToInt32() & 0xFFFF);
            }
            catch
            {
                // If any native call or the culture lookup throws, the result falls back to LCID
                // 1033 (en-US), which then selects English.
                return new CultureInfo(1033);
            }
        }
        public static LanguageSelector GetInstance()
        {
          // The first call builds the instance; later calls return that same object.
          if (singleton == null)
          {
              singleton = new LanguageSelector();
          }

          return singleton;
        }

        private LanguageSelector() 
        {
            InitializeSettings();
            PrepareInstance(this);

            oResourceCollection = new ResourceManager("Quoting4ActLanguage.Resources", Assembly.GetExecutingAssembly());
            // Starts from the invariant culture, so English text comes from the neutral resources
            // unless French is detected below.
            asCultureInfo = new CultureInfo("");

            CultureInfo preferred_culture_info = MatchingKeyboardLanguageToSupportedLanguage();
            if (preferred_culture_info.Name.ToLower().StartsWith("fr"))
            {
                asCultureInfo = CultureInfo.CreateSpecificCulture("fr");
                IsFrench = true;
                return;
            }

            // Reached only when the detected language is not French, so exactly one of IsEnglish
            // and IsFrench is true.
            IsEnglish = true;
        }

        public string GetString(string id)
        {
			try
			{
				return oResourceCollection.GetString(id, asCultureInfo);
			}
			catch
			{
				// Runs only when the lookup in the chosen culture throws; it retries with the
				// invariant culture, and if that also throws the method returns an empty string.
				try
				{
					return oResourceCollection.GetString(id, new CultureInfo(""));
				}
				catch
				{
				}
			}

			return "";

        }


        internal static void InitializeSettings()
        {
            Bootstrapper.Warmup();
        }

    }
}
