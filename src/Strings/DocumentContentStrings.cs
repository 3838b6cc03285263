/*
 * Holds localized text for two documents, CompanyPolicy and CulturalBackground, and exposes it as
 * DocumentDictionary keyed by EDocuments. ImportText copies six entries from a language dictionary
 * into the public strings and then rebuilds the dictionary from them. The dictionary is therefore
 * null until ImportText has run once.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
	public class DocumentContentStrings 
    {
        /// <summary>
        /// These private constants are the lookup keys into the language dictionary. A key missing
        /// from it makes the indexer throw KeyNotFoundException, so later fields are not assigned
        /// and the dictionary is not rebuilt on that call.
        /// </summary>
        private const string _companyPolicyLongTitle = "CompanyPolicyLongTitle";
        private const string _companyPolicyShortTitle = "CompanyPolicyShortTitle";
        private const string _companyPolicyContent = "CompanyPolicyContent";

        private const string _culturalBackgroundLongTitle = "CulturalBackgroundLongTitle";
        private const string _culturalBackgroundShortTitle = "CulturalBackgroundShortTitle";
        private const string _culturalBackgroundContent = "CulturalBackgroundContent";

        /// <summary>
        /// Only the two documents above have entries; the case study values of EDocuments are not
        /// keys here.
        /// </summary>
        public static Dictionary<EDocuments, DocumentContent> DocumentDictionary;

        public static string CompanyPolicyLongTitle = string.Empty;
        public static string CompanyPolicyShortTitle = string.Empty;
        public static string CompanyPolicyContent = string.Empty;

        public static string CulturalBackgroundLongTitle = string.Empty;
        public static string CulturalBackgroundShortTitle = string.Empty;
        public static string CulturalBackgroundContent = string.Empty;

        public static void ImportText(Dictionary<string, string> languageDictionary)
        {
            CompanyPolicyLongTitle = languageDictionary[_companyPolicyLongTitle];
            CompanyPolicyShortTitle = languageDictionary[_companyPolicyShortTitle];
            CompanyPolicyContent = languageDictionary[_companyPolicyContent];

            CulturalBackgroundLongTitle = languageDictionary[_culturalBackgroundLongTitle];
            CulturalBackgroundShortTitle = languageDictionary[_culturalBackgroundShortTitle];
            CulturalBackgroundContent = languageDictionary[_culturalBackgroundContent];

            InitDictionary();
        }

        private static void InitDictionary()
        {
            // Each DocumentContent captures the strings current at this moment. Reassigning a
            // public string later does not change the dictionary until this method runs again.
            DocumentDictionary = new Dictionary<EDocuments, DocumentContent>()
            {
                { EDocuments.CompanyPolicy, new DocumentContent()
                {
                    LongTitle = CompanyPolicyLongTitle,
                    ShortTitle = CompanyPolicyShortTitle,
                    MainContent = CompanyPolicyContent
                }
                },

                { EDocuments.CulturalBackground, new DocumentContent()
                {
                    LongTitle = CulturalBackgroundLongTitle,
                    ShortTitle = CulturalBackgroundShortTitle,
                    MainContent = CulturalBackgroundContent
                }
                }
            };
        }
	}
}
