using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuanoVio.CephNex.Common.Extension;

/// <summary>
/// 读写ini配置文件（[section] 下 key=value）
/// </summary>
public class IniFile
{
    private readonly string path;

    private readonly object lockObj = new object();

    public IniFile(string iniPath)
    {
        path = iniPath;
    }

    /// <summary>
    /// 写配置项，节或键不存在时添加
    /// </summary>
    public void IniWriteValue(string section, string key, string value)
    {
        lock (lockObj)
        {
            var lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = SectionEnd(lines, start);
                int index = FindKey(lines, start, end, key);
                if (index >= 0)
                    lines[index] = key + "=" + value;
                else
                    lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }
    }

    /// <summary>
    /// 读配置项，不存在时返回空字符串
    /// </summary>
    public string IniReadValue(string section, string key)
    {
        lock (lockObj)
        {
            var lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0)
                return string.Empty;
            int index = FindKey(lines, start, SectionEnd(lines, start), key);
            return index < 0 ? string.Empty : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }
    }

    /// <summary>
    /// 清除指定节下的所有键
    /// </summary>
    public void ClearSection(string section)
    {
        lock (lockObj)
        {
            var lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0)
                return;
            lines.RemoveRange(start + 1, SectionEnd(lines, start) - start - 1);
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }
    }

    private List<string> ReadLines()
    {
        return File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).ToList() : new List<string>();
    }

    private static int FindSection(List<string> lines, string section)
    {
        return lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
    }

    private static int SectionEnd(List<string> lines, int start)
    {
        int end = start + 1;
        while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
            end++;
        return end;
    }

    private static int FindKey(List<string> lines, int start, int end, string key)
    {
        for (int i = start + 1; i < end; i++)
        {
            int eq = lines[i].IndexOf('=');
            if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                return i;
        }
        return -1;
    }
}
