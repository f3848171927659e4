/*
 * Translates interface strings by looking their keys up in a JSON dictionary loaded by InitLocale;
 * for a blank or ZH-CN locale no file is read and keys come back unchanged. Any key without a
 * translation is also returned as is.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuanoVio.I18N
{
    public static class I18N
    {
        /// <summary>
        /// Stays null until a file loads; while null, every key passes through untranslated.
        /// </summary>
        public static Dictionary<string, string> CurrentDictionary;
        private static string UICulture = null;
        public static void InitLocale(string locale)
        {
            // The comparison ignores case, so "zh-cn" also counts as ZH-CN.
            if (string.IsNullOrWhiteSpace(locale) || locale.ToUpper().Equals("ZH-CN"))
            {
                UICulture = "ZH-CN";
                return;
            }
            UICulture = locale.ToUpper();
            string currentLangFile;
            var basePath = AppDomain.CurrentDomain.BaseDirectory;

            // The file name keeps the locale's original casing, e.g. "fr-FR" looks for
            // Languages/fr-FR.json.
            currentLangFile = Path.Combine(basePath, "Languages", locale + ".json");
            if (!File.Exists(currentLangFile))
            {
                currentLangFile = Path.Combine(basePath, @".\Languages\en-US.json");
            }

            try
            {
                var json = File.ReadAllText(currentLangFile, Encoding.UTF8);
                if (!string.IsNullOrEmpty(json))
                {
                    // Read or parse errors are swallowed, leaving any earlier dictionary in place.
                    CurrentDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
                }
            }
            catch
            {
            }
           
        }


        /// <summary>
        /// 获取多语言
        /// </summary>
        public static string _(string key)
        {
            if (!string.IsNullOrWhiteSpace(UICulture) && UICulture.ToUpper().Equals("ZH-CN"))
            {
                return key;
            }
            if (CurrentDictionary != null)
            {
                if (CurrentDictionary.Keys.Contains(key))
                {
                    return CurrentDictionary[key];
                }
                //将关键字中的空格去掉再试一次  
                key = key.Replace(" ", "");
                if (CurrentDictionary.Keys.Contains(key))
                {
                    return CurrentDictionary[key];
                }
            }
            return key;
        }
    }
}
