/*
 * Holds the current translation table and serves lookups with placeholder substitution.
 * LoadLanguage reads an XML resource for a language key, stores each id's text and then sets the
 * selected-language var. GetById applies the global replacements and then any per-call
 * replacements to the stored text. RegisterLanguage can also queue ids, which OutputXML later
 * writes back out as translation elements, and GetUniqueCharacters collects the sorted set of
 * characters the translations use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using Authentication;

public class LanguageManager : Singleton<LanguageManager>
{
    #region Constants

    public const string SELECTED_LANGUAGE_VAR_NAME = "SELECTED_LANGUAGE";
    public const string LAST_LANGUAGE_UPDATE_VAR_NAME = "LAST_LANGUAGE_UPDATE";

    #endregion

    #region Private Variables

    /// <summary>
    /// Maps each id to its text. Loading a language overwrites matching ids but never removes
    /// others, so ids missing from a new file keep their previous text.
    /// </summary>
    private Dictionary<String, String> _translations = new Dictionary<string, string>();
    /// <summary>
    /// Token-to-value pairs applied to every lookup before any per-call replacements.
    /// </summary>
    private Dictionary<String, String> _replacements = new Dictionary<string, string>();
    /// <summary>
    /// Ids queued for OutputXML; the list is cleared each time it runs.
    /// </summary>
    private List<String> _identifierList = new List<string>();
    private string _selectedLanguageKey;
    /// <summary>
    /// Character set from the last GetUniqueCharacters call, used as the starting point of the next
    /// one.
    /// </summary>
    private string _allUniqueChars = "";
    #endregion

    #region Unity Methods

    private void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    #endregion

    #region Public Methods

    public void InitVars()
    {
        Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(Constant.SELECTED_LANGUAGE_VAR_NAME, ""));
        Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(Constant.LANGUAGE_UPDATES_VAR_NAME, 1));
    }

    public void RegisterGlobalReplacements(Dictionary<string, string> globalReplacements)
    {
        foreach (string key in globalReplacements.Keys)
        {
            // Dictionary.Add throws on a key that is already present, so each token can be
            // registered only once.
            _replacements.Add(key, globalReplacements[key]);
        }
    }

    public void LoadLanguage(string languageKey)
    {
        _selectedLanguageKey = languageKey;

        NELogger.Log("Loading language file: " + languageKey + ".xml");

        TextAsset theXML = (TextAsset)Resources.Load(Constant.LANGUAGE_PATH + languageKey);
        XmlDocument xmlDoc = new XmlDocument();
        // A null resolver stops the parser from fetching external resources that the document
        // references.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(theXML.text);

        XmlNodeList nodes = xmlDoc.SelectNodes(Constant.LANGUAGE_XML_CONTAINER_NODE_PATH);

        foreach (XmlNode translationNode in nodes)
        {
            if (translationNode[Constant.LANGUAGE_XML_TRANSLATION_NODE] != null)
            {
                // Loaded ids are not queued for OutputXML and are overwritten without a warning.
                // The newline marker is converted to its in-memory form here, and OutputXML
                // converts it back.
                RegisterLanguage(translationNode[Constant.LANGUAGE_XML_ID_NODE].InnerText, translationNode[Constant.LANGUAGE_XML_TRANSLATION_NODE].InnerText.Replace(Constant.TAG_NEWLINE_REGEX, Constant.TAG_NEWLINE_OLD), false, true);
            }
            else
            {
                // A container without a translation node still registers its id, with empty text.
                RegisterLanguage(translationNode[Constant.LANGUAGE_XML_ID_NODE].InnerText, "", false, true);
            }
        }

        Singleton<VarManager>.Instance.SetVar<string>(Constant.SELECTED_LANGUAGE_VAR_NAME, languageKey);
    }

    public string GetUniqueCharacters(bool updateUniqueChars = false)
    {
        string allTranslations = _allUniqueChars;

        // Without the update flag the previous result is kept, so characters accumulate across
        // languages. Example: cached "ab" plus a translation "bca" gives "abbca", which is reduced
        // and sorted to "abc".
        if(updateUniqueChars)
            allTranslations = "";

        foreach (String translation in _translations.Values)
        {
            allTranslations += translation;
        }

        char[] charsToCheck = allTranslations.ToCharArray();

        List<char> sortedCharList = new List<char>();

        foreach (char character in charsToCheck)
        {
            if (!sortedCharList.Contains(character))
            {
                sortedCharList.Add(character);
            }
        }

        // Sorting is by character code, so "B" comes before "a".
        sortedCharList.Sort();

        string allCharacters = "";

        foreach (char character in sortedCharList)
        {
            allCharacters += character.ToString();
        }

        _allUniqueChars = allCharacters;
        return allCharacters;
    }

    /// <summary>
    /// Gets the translation by id without any external variables.
    /// If there is a translation for local variables then use the other overload.
    /// </summary>
    /// <returns>The translated text.</returns>
    /// <param name="id">Identifier.</param>
    public string GetById(string id)
    {
        return GetById(id, null);
    }

    /// <summary>
    /// Gets the translation by id.
    /// Use the replacementvars variable for dynamic content replacement.
    /// Variables in the XML must be the same as the keynames given in the replacementvars variable 
    /// e.g. {NUMBER} will be replaced with the value assigned to a replacement var with key {NUMBER}
    /// </summary>
    /// <returns>The translated text.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="replacementVars">Replacement vars.</param>
    public string GetById(string id, Dictionary<string, string> replacementVars)
    {
        if (_translations.ContainsKey(id))
        {
            string translatedText = _translations[id];

            // Global tokens are replaced first, so a per-call key that matches a global token
            // finds it already replaced.
            foreach (string key in _replacements.Keys)
            {
                translatedText = translatedText.Replace(key, _replacements[key]);
            }

            if (replacementVars != null)
            {
                foreach (string key in replacementVars.Keys)
                {
                    translatedText = translatedText.Replace(key, replacementVars[key]);
                }
            }

            return translatedText;
        }
        else
        {
            NELogger.LogWarning(id + " not found. The language file must be missing a key called ");
            // A missing id comes back wrapped as <<<id>>>, giving callers a visible marker rather
            // than null.
            return "<<<" + id + ">>>";
        }
    }

    public bool HasId(string id)
    {
        return _translations.ContainsKey(id);
    }

    /// <summary>
    /// Shorthanded GetById
    /// </summary>
    /// <returns>The translated text.</returns>
    /// <param name="id">Identifier.</param>
    public static string Gets(string id)
    {
        return Instance.GetById(id);
    }

    public void RegisterLanguage(string id, string translatedValue, bool registerIdentifier = true, bool updateAllowed = false)
    {
        if (!updateAllowed && _translations.ContainsKey(id))
        {
            // The warning is only informational; the value is overwritten either way.
            NELogger.LogWarning("We're updating a language key. ID: " + id + " Original: " + _translations[id] + " NEW: " + translatedValue + " This is intended is you are refreshing the language packs.");
        }

        // Registering the same id twice with this flag lists it twice, so OutputXML writes it
        // twice.
        if (registerIdentifier)
            _identifierList.Add(id);

        _translations[id] = translatedValue;
    }

    public string OutputXML()
    {
        string outputXml = "";
        foreach (string id in _identifierList)
        {
            string translatedValue = _translations[id];
            translatedValue = translatedValue.Replace(Constant.TAG_NEWLINE_OLD, Constant.TAG_NEWLINE_REGEX);
            outputXml += "<translation><id>" + id + "</id><translated>" + translatedValue + "</translated></translation>";
        }
        // As a result, each call outputs only the ids registered since the previous call.
        _identifierList = new List<string>();
        return outputXml;
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Null until LoadLanguage has run.
    /// </summary>
    public string currentLanguage { get { return _selectedLanguageKey; } }

    #endregion
}
