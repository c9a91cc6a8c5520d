/*
 * Chooses the UI culture for the current thread and lists the languages the program offers.
 * Initialize must run before Instance, which throws until then, and each call to Initialize
 * replaces the shared instance. UpdateLocalization reads the culture code from the current profile
 * of the stored ApplicationData and fills an empty one through GetCurrentCultureCode, which maps
 * the system UI language onto the supported list. GetLanguages turns that same list into pairs of
 * code and display name.
 */
using System.Collections.Generic;
using System.Threading;
using System.Globalization;

using Nice.Common.Log;

namespace Nice.BluePC
{
    public class GlobalizationManager
    {
        private const string CLASS_NAME = "Nice.BluePC.GlobalizationManager";
        private const string CULTURE_DEFAULT = "en";

        private static GlobalizationManager _instance;

        private ApplicationData _applicationData;

        public static void Initialize(ApplicationData applicationData)
        {
            _instance = new GlobalizationManager(applicationData);
        }

        public static GlobalizationManager Instance
        {
            get
            {

                if (_instance == null)
                {
                    //this should never happen
                    throw new System.NullReferenceException("GlobalizationManager not initialized");
                }
                return _instance;
            }
        }

        /// <summary>
        /// Nine two-letter codes. GetLanguages lists them in this order, and GetCurrentCultureCode
        /// accepts a system language only if it is found here.
        /// </summary>
        private List<string> _availableCultures = new List<string>(new string[]
            {
                "it", "en", "es", "fr", "de", "pl", "nl", "ru", "tr"
            });

        private GlobalizationManager(ApplicationData applicationData)
        {
            _applicationData = applicationData;
        }

        public void UpdateLocalization()
        {
            try
            {
                // An empty or missing profile culture is filled with the system UI language, so the
                // profile keeps it for later runs.
                if (string.IsNullOrEmpty(_applicationData.CurrentProfile.Culture))
                {
                    _applicationData.CurrentProfile.Culture = GetCurrentCultureCode();
                }

                // Only the calling thread is affected. A code that CultureInfo rejects throws and
                // is logged below, leaving the thread culture as it was, though the profile keeps
                // any value written above.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(_applicationData.CurrentProfile.Culture);
            }
            catch (System.Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "UpdateLocalization", "Error on updating localization");
            }
        }

        public List<KeyValuePair<string, string>> GetLanguages()
        {
            CultureInfo currentCulture;

            List<KeyValuePair<string, string>> result =
                new List<KeyValuePair<string, string>>();

            for (int i = 0; i < _availableCultures.Count; i++)
            {
                try
                {
                    currentCulture = new CultureInfo(_availableCultures[i]);
                    // Key is the culture name and Value its own-language name in title case, so
                    // "fr" gives a pair like ("fr", "Français"). A culture that fails to load is
                    // logged and skipped, so the list can hold fewer than nine entries.
                    result.Add(new KeyValuePair<string, string>(currentCulture.Name, currentCulture.TextInfo.ToTitleCase(currentCulture.NativeName)));
                }
                catch (System.Exception ex)
                {
                    CommonLogger.Error(ex, CLASS_NAME, "GetLanguages", "Error on identifing available cultures");
                }
            }

            return result;
        }

        private string GetCurrentCultureCode()
        {
            string languageCode = CULTURE_DEFAULT;

            try
            {
                // Only the language part counts: a UI culture of de-CH gives "de", which is kept,
                // while "ja" is not listed and falls back to "en".
                languageCode = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                switch (languageCode)
                {
                    // The mapped "no" still has to pass the list check below; it is not among the
                    // nine codes, so this case also ends at "en".
                    case "nb":
                        languageCode = "no";
                        break;
                }

                if (_availableCultures.Contains(languageCode) == false)
                    languageCode = CULTURE_DEFAULT;

            }
            catch (System.Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetCurrentCultureCode", "Error on identifing current culture");
                languageCode = CULTURE_DEFAULT;
            }

            return languageCode;
        }

    }
}
