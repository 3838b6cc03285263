/*
 * Loads localised text from an .xls workbook and passes one language's strings to the static
 * string holders. Awake takes the system culture, or SelectedLanguage's codes when
 * OverrideSystemLanguage is set, parses Sheet1 into LanguageTable, then calls SetLanguage.
 * SetLanguage picks a language's entries, fills their blanks from en-GB and distributes them; the
 * holders then resolve keys through GetLanguageItem, which logs misses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using UnityEngine;
using Strings;

public class LocalisationManager : MonoBehaviour
{
    private const string COMMENTS_ID = "Comments";
    private const string SHEET_ID = "Sheet1";
    public const string DEFAULT_LANGUAGE = "en-GB";
    private static readonly string LOCALISATION_FILE = Path.DirectorySeparatorChar + "Text" + Path.DirectorySeparatorChar + "TextValues.xls";

    public bool OverrideSystemLanguage;
    public ELanguages SelectedLanguage;

    private string _sysLang;
    private string _sysLangShortCode;

    /// <summary>
    /// Outer keys are the column-0 cells of data rows, matched against language codes; inner keys
    /// are header cells, each holding that row's text.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> LanguageTable;

    void Awake()
    {
        _sysLang = CultureInfo.CurrentCulture.Name;
        _sysLangShortCode = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

        // Replaces the system codes with SelectedLanguage's codes before loading.
        if (OverrideSystemLanguage)
        {
            GetLanguagePreference();
        }

        Debug.LogError(string.Format("SysLang = {0} shortCode = {1}", _sysLang, _sysLangShortCode));

        var sheet = GetSheet();
        var rows = GetRows(sheet);
        // The first non-empty row supplies the item keys.
        var headers = GetHeaders(rows[0]);
        LanguageTable = GetData(headers, rows);

        SetLanguage(_sysLang, _sysLangShortCode);
    }


    #region Get Language Preference
    public void GetLanguagePreference()
    {
        LanguageCodes languageCodes;
        LanguageCodeStrings.LanguageCodes.TryGetValue(SelectedLanguage, out languageCodes);

        if (languageCodes.CultureName == null || languageCodes.ISOcode == null)
        {
            return;
        }

        _sysLang = LanguageCodeStrings.LanguageCodes[SelectedLanguage].CultureName;
        _sysLangShortCode = LanguageCodeStrings.LanguageCodes[SelectedLanguage].ISOcode;
    }

    #endregion

    #region Set Language

    public void SetLanguage(string lang, string shortCode)
    {
        // Tries the full culture, then the short code, then en-GB; for example en-US with no en-US
        // row falls to en, then to en-GB.
        var selectedLanguageDictionary = LanguageTable.ContainsKey(lang) ? LanguageTable[lang]
            : LanguageTable.ContainsKey(shortCode) ? LanguageTable[shortCode]
            : LanguageTable.ContainsKey(DEFAULT_LANGUAGE) ? LanguageTable[DEFAULT_LANGUAGE]
            : null;

        if (selectedLanguageDictionary == null)
        {
            Debug.LogError("Languages not found");
            return;
        }

        Debug.Log(string.Format("Loading Language {0} / {1}", lang, shortCode));

        // Blank cells take the en-GB text; this indexes en-GB directly, so that row must exist or
        // a KeyNotFoundException is thrown.
        selectedLanguageDictionary = FallbackEmptyFields(selectedLanguageDictionary, LanguageTable[DEFAULT_LANGUAGE]);
        DistributeLanguageValues(selectedLanguageDictionary);
    }

    #endregion

    public static List<string> GetAvailableLanguages()
    {
        // Every outer key except the Comments row.
        return LanguageTable.Keys.Where(x => !x.Equals(COMMENTS_ID)).ToList();
    }

    #region Get Data

    private ISheet GetSheet()
    {
        var path = Application.dataPath + LOCALISATION_FILE;
        HSSFWorkbook hssfworkbook;

        using (var file = new FileStream(path, FileMode.Open, FileAccess.Read))
        {
            hssfworkbook = new HSSFWorkbook(file);
            file.Close();
        }

        return hssfworkbook.GetSheet(SHEET_ID);
    }

    List<IRow> GetRows(ISheet sheet)
    {
        var rows = new List<IRow>();

        // LastRowNum is a zero-based index, hence the <=; null or cell-less rows are dropped, so
        // list indices differ from sheet row numbers.
        for (var row = 0; row <= sheet.LastRowNum; row++)
        {
            var _row = sheet.GetRow(row);
            if (_row != null && _row.Cells.Count > 0)
            {
                rows.Add(sheet.GetRow(row));
            }
        }

        return rows;
    }

    List<string> GetHeaders(IRow row)
    {
        // Column 0 is skipped as the row-name column, and blank header cells are dropped.
        return row.Cells.Skip(1).Select(cell => cell.ToString()).Where(cell => !cell.EmptyOrNull()).ToList();
    }

    Dictionary<string, Dictionary<string, string>> GetData(List<string> headers, List<IRow> rows)
    {
        var data = new Dictionary<string, Dictionary<string, string>>();

        // Starts at 2: list index 0 is the header row and index 1 is skipped as well.
        for (var i = 2; i < rows.Count; i++)
        {
            // A row whose column 0 is empty has FirstCellNum above 0 and is skipped, since it has
            // no key.
            if (rows[i] == null || rows[i].FirstCellNum > 0)
            {
                continue;
            }

            var key = rows[i].GetCell(0).ToString();
            var cellsInRow = GetCellsInRow(rows[i], headers.Count);
            var values = new Dictionary<string, string>();


            for (var a = 0; a < headers.Count; a++)
            {
                values.Add(headers[a], cellsInRow[a]);
            }

            // A repeated column-0 value makes Dictionary.Add throw ArgumentException.
            data.Add(key, values);
        }

        return data;
    }

    private static List<string> GetCellsInRow(IRow row, int count)
    {
        var result = new List<string>();

        // Reads columns 1 to count, matching headers by position; a missing cell becomes an empty
        // string, which FallbackEmptyFields later fills.
        for (var i = 1; i <= count; i++)
        {
            var cell = row.GetCell(i);
            result.Add(cell == null ? string.Empty : cell.ToString());
        }

        return result;
    }

    private void DistributeLanguageValues(Dictionary<string, string> languageDictionary)
    {
        TitleScreen.ImportText(languageDictionary);
        MapHotSpotContent.ImportText(languageDictionary);
        TabletTextStrings.ImportText(languageDictionary);
        Buttons.ImportText(languageDictionary);
        DocumentContentStrings.ImportText(languageDictionary);
        IntertactionScore.ImportText(languageDictionary);
        LocationSelectionScore.ImportText(languageDictionary);
        OverallScore.ImportText(languageDictionary);
        PopupTextStrings.ImportText(languageDictionary);
    }

    private static Dictionary<string, string> FallbackEmptyFields(Dictionary<string, string> languageDictionary, IDictionary<string, string> defaultDictionary)
    {
        // Keys are collected into a list first because assigning while enumerating the dictionary
        // would throw.
        var fallbackList = languageDictionary.Where(phrase => phrase.Value == string.Empty).Select(phrase => phrase.Key).ToList();

        foreach (var value in fallbackList)
        {
            // Mutates and returns the same dictionary, so the LanguageTable entry itself is
            // changed.
            languageDictionary[value] = defaultDictionary[value];
        }

        return languageDictionary;
    }

    public static void GetLanguageItem(Dictionary<string, string> languageDictionary, string category, ref string languageItem)
    {
        string language;

        // languageItem comes in as the key; on success it is overwritten with the text, on a miss
        // it keeps the key.
        if (!languageDictionary.TryGetValue(languageItem, out language))
        {
            Debug.LogError(string.Format("localisation failed Finding {0}.{1} field", category, languageItem));
        }
        else
        {
            languageItem = language;
        }
    }

    public static string GetLanguageItem(Dictionary<string, string> languageDictionary, string category, string languageItem)
    {
        string language;

        if (!languageDictionary.TryGetValue(languageItem, out language))
        {
            Debug.LogError(string.Format("localisation failed Finding {0}.{1} field", category, languageItem));
            // On a miss the key itself is returned as the text.
            language = languageItem;
        }

        return language;
    }

    #endregion
}
