/*
 * Keeps key-value settings in a config.json beside the application, cached in one static string
 * dictionary that all methods share. Values are read from the cache or the file, and a missing key
 * is written back with its default, so the file gains an entry on first use. The generic methods
 * store each value as its own JSON text inside the dictionary, so a typed value is serialized
 * twice on disk. Every write or delete rewrites the whole file from the cache, so the cache
 * contents decide the file contents.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace TaskCenter.Service.Helper
{
    /// <summary>
    /// 此类用于对config.json文件读写
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 创建config文件路径
        /// </summary>
        private static string _configPath = AppDomain.CurrentDomain.BaseDirectory + "config.json";

        /// <summary>
        /// Shared cache: the untyped reader fills it only when it is empty, the typed reader
        /// replaces it on every call, and writers persist all of it.
        /// </summary>
        private static Dictionary<string, string> configDic = new Dictionary<string, string>();
        #region 读取程序配置

        /// <summary>
        /// 读取程序配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetConfig(string key, string defaultValue)
        {
            // Loading happens only while the cache is empty, so file edits made after a successful
            // load are not seen by this overload.
            if ((configDic == null || configDic.Count == 0) && File.Exists(_configPath))
            {
                configDic =
                    JsonConvert.DeserializeObject<Dictionary<string, string>>(
                        File.ReadAllText(_configPath));
            }
            if (configDic == null)
            {
                configDic = new Dictionary<string, string>();
            }
            if (configDic.ContainsKey(key))
            {
                return configDic[key];
            }
            // A missing key is persisted with its default, so a second call returns it from the
            // cache.
            WriteConfig(key, defaultValue);
            return defaultValue;
        }

        /// <summary>
        /// 读取程序配置
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static T GetConfig<T>(string key, T defaultValue)
        {
            if (!File.Exists(_configPath))
            {
                // Close releases the handle from File.Create so ReadAllText can open the new empty
                // file.
                File.Create(_configPath).Close();
            }
            string configStr = File.ReadAllText(_configPath);
            try
            {
                configDic =
                    JsonConvert.DeserializeObject<Dictionary<string, string>>(configStr);
            }
            catch
            {
                // Malformed JSON leaves an empty cache, and a later write then saves only the
                // entries added after this point.
                configDic = new Dictionary<string, string>();
            }
            if (configDic != null && configDic.ContainsKey(key))
            {
                // Example: WriteConfig<int>("port", 8080) stored the text "8080", which
                // deserializes back to the int 8080.
                return JsonConvert.DeserializeObject<T>(configDic[key]);
            }
            // A null default is returned without writing, so the key stays absent.
            if (defaultValue != null)
            {
                WriteConfig<T>(key, defaultValue);
            }
            return defaultValue;
        }

        /// <summary>
        /// 写入程序配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void WriteConfig(string key, string value)
        {
            if (configDic == null)
            {
                configDic = new Dictionary<string, string>();
            }
            configDic[key] = value;
            // The entire cache is saved, replacing the file's previous text.
            string configStr = JsonConvert.SerializeObject(configDic);
            File.WriteAllText(_configPath, configStr);
        }

        /// <summary>
        /// 写入程序配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void WriteConfig<T>(string key, T value)
        {
            if (configDic == null)
            {
                configDic = new Dictionary<string, string>();
            }
            configDic[key] = JsonConvert.SerializeObject(value);
            string configStr = JsonConvert.SerializeObject(configDic);
            File.WriteAllText(_configPath, configStr);
        }

        /// <summary>
        /// 删除配置
        /// </summary>
        /// <param name="key"></param>
        public static void DeleteConfig(string key)
        {
            // Acts on the cache only: a key absent from the cache leaves the file untouched even
            // if the file holds it.
            if (configDic != null && configDic.ContainsKey(key))
            {
                configDic.Remove(key);
                string configStr = JsonConvert.SerializeObject(configDic);
                File.WriteAllText(_configPath, configStr);
            }
        }
        #endregion
    }
}
