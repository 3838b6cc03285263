/*
 * Maps ELanguages values to the culture names and short codes LocalisationManager uses when
 * OverrideSystemLanguage is set.
 */
using System.Collections.Generic;

namespace Strings
{
    public class LanguageCodeStrings
    {
        /// <summary>
        /// ELanguages.test has no entry, so GetLanguagePreference finds null strings and keeps the
        /// system culture.
        /// </summary>
        public static Dictionary<ELanguages, LanguageCodes> LanguageCodes = new Dictionary<ELanguages, LanguageCodes>
            {
                {
                    ELanguages.enGB, new LanguageCodes
                    {
                        CultureName = "en-GB",
                        ISOcode = "ENG",
                    }
                },
                {
                    ELanguages.enLOL, new LanguageCodes
                    {
                        CultureName = "en-LOL",
                        ISOcode = "ENL",
                    }
                },
            };
    }
}
