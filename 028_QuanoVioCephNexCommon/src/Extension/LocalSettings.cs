/*
 * Reads and writes settings in an INI file named settings.ini in the application's base directory,
 * using one IniFile object created on first use. Every call goes through IniFileObject, whose lock
 * ensures that only one instance is created even when several threads make their first access at
 * once.
 */
using System;

namespace QuanoVio.CephNex.Common.Extension;

/// <summary>
/// 本地应用程序保存的一些配置
/// </summary>
public static class LocalSettings
{
    private static IniFile? iniFile = null;

    private static readonly object lockObj = new object();

    /// <summary>
    /// The path is fixed when the class is first used. BaseDirectory normally ends with a directory
    /// separator, so the file name is appended directly.
    /// </summary>
    private static readonly string settingFile = AppDomain.CurrentDomain.BaseDirectory + "settings.ini";

    private static IniFile IniFileObject
    {
        get
        {
            // The lock is taken on every access, not only on the first.
            lock (lockObj)
            {
                if (iniFile == null)
                {
                    iniFile = new IniFile(settingFile);
                }
                return iniFile;
            }
        }
    }

    /// <summary>
    /// 写配置项
    /// </summary>
    /// <param name="section"></param>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void Write(string section, string key, string value)
    {
        IniFileObject.IniWriteValue(section, key, value);
    }

    /// <summary>
    /// 读配置项
    /// </summary>
    /// <param name="section"></param>
    /// <param name="key"></param>
    public static string Read(string section, string key)
    {
        return IniFileObject.IniReadValue(section, key);
    }
    /// <summary>
    /// 清除指定Section下的所有Key
    /// </summary>
    /// <param name="section"></param>
    public static void ClearSection(string section)
    {
        IniFileObject.ClearSection(section);
    }
}
