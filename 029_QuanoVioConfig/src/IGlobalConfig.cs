/*
 * Contract for global settings: read-only IpsConfig and DataStoragePath, settable language values,
 * plus Save, Refresh and Reset operations.
 */
using QuanoVio.Interface.DataType.Database;
using System;

namespace QuanoVio.Config
{
    public interface IGlobalConfig
    { 
        ILvIpsConfig IpsConfig { get; }
        Boolean Save();

        Boolean SetLanguage { get; set; }

        void Refresh();

        void Reset();

        string DataStoragePath { get; }

        CultureLanguageEnum CultureLanguage { get; set; }
    }
}
