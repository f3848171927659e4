/*
 * Reads the CultureLanguage app setting and parses it as a CultureLanguageEnum name, falling back
 * to the enum's default value when the key is missing or the text matches no member.
 */
using System;
using QuanoVio.Interface.DataType.Database;
using System.Configuration;

namespace QuanoVio.CephPro.DBRecordLib
{
   public class LanguageHelper
   {
       public static CultureLanguageEnum GetCultureLanguage()
       {
           try
           {
               return (CultureLanguageEnum)Enum.Parse(
                   typeof(CultureLanguageEnum),
                   ConfigurationManager.AppSettings["CultureLanguage"]
                   );
           }
           catch (Exception)
           {
               return default(CultureLanguageEnum);
           }
       }
   }
}
