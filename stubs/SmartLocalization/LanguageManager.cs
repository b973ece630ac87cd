// Stand-in for the SmartLocalization plug-in: texts from Idiomas/Language.<code>.resx beside the
// program; the device language is the process's current culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace SmartLocalization
{
    public class SmartCultureInfo
    {
        public readonly string languageCode;

        public SmartCultureInfo(string code) { languageCode = code; }
    }

    public class LanguageManager
    {
        static LanguageManager instance;
        readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new LanguageManager();
                return instance;
            }
        }

        static string FileOf(string code)
        {
            return Path.Combine(AppContext.BaseDirectory, "Idiomas", "Language." + code + ".resx");
        }

        public SmartCultureInfo GetDeviceCultureIfSupported()
        {
            string code = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            return File.Exists(FileOf(code)) ? new SmartCultureInfo(code) : null;
        }

        public void ChangeLanguage(SmartCultureInfo culture) { ChangeLanguage(culture.languageCode); }

        // A language without a file leaves the current texts.
        public void ChangeLanguage(string code)
        {
            string file = FileOf(code);
            if (!File.Exists(file))
                return;
            texts.Clear();
            foreach (XElement d in XDocument.Load(file).Root.Elements("data"))
                texts[(string)d.Attribute("name")] = (string)d.Element("value");
        }

        // null for a missing key.
        public string GetTextValue(string key)
        {
            string t;
            return texts.TryGetValue(key, out t) ? t : null;
        }
    }
}
