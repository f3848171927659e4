/*
 * Finds installation data under HKLM\SOFTWARE\QuanoVio and, when the TordaVan entry is found
 * there, registers a "TordaVan" URL protocol under HKEY_CLASSES_ROOT that launches
 * TordaVanHelper.exe from the application folder. WriteRegister calls CheckHasInstalledSoftWare
 * first and writes nothing when that lookup fails or when the protocol key already exists. Both
 * methods open the registry view that matches the operating system's bitness, so a 32-bit process
 * on 64-bit Windows still reads and writes the 64-bit view.
 */
using Microsoft.Win32;
using System;

namespace QuanoVio.CephNex.Common.Helper
{
    public class CheckSoftware
    {
        /// <summary>
        /// 检查软件是否已安装
        /// </summary>
        /// <param name="displayName"></param>
        /// <returns></returns>
        public static bool CheckHasInstalledSoftWare(string displayName, out string path)
        {
            string val = string.Empty;
            RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                 (Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32));

            RegistryKey uninstallNode = root.OpenSubKey(@"SOFTWARE\QuanoVio");
            if (uninstallNode == null)
            {
                path = val;
                return false;
            }
            var subKeyNames = uninstallNode.GetSubKeyNames();

            foreach (string skName in subKeyNames)
            {
                // Registry key names are compared without case, as the registry itself does (Mono's
                // gives them back in lower case).
                if (!string.Equals(skName, displayName, StringComparison.OrdinalIgnoreCase))
                    continue;

                RegistryKey skey = uninstallNode.OpenSubKey(skName);
                var skeyValueNames = skey.GetValueNames();
                for (int i = 0; i < skeyValueNames.Length; i++)
                {
                    object skeyValue = skey.GetValue(skeyValueNames[i]);
                    // Value names are ignored; the first value whose text contains displayName,
                    // compared with case, is returned as path, e.g. displayName "TordaVan" and a
                    // value "D:\Apps\TordaVan\TordaVan.exe" gives that whole string.
                    if (skeyValue != null && skeyValue.ToString().Contains(displayName))
                    {
                        val = skeyValue.ToString();
                        path = val;
                        return true;
                    }
                }
            }
            // Reached when no subkey matches or no value of a matching subkey contains
            // displayName; path is then empty.
            path = val;
            return false;
        }

        public static void WriteRegister()
        {

            string softWareName = "TordaVan";
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            string helperExeName = "TordaVanHelper.exe";
            string path = string.Empty;
            if (!CheckHasInstalledSoftWare(softWareName, out path))
            {
                return;
            }

            RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot,
               Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            string[] subKeyNames = root.GetSubKeyNames();

            // This name check is exact and case-sensitive, and an existing key is left as it is
            // even if its command points to another program.
            foreach (string subKeyName in subKeyNames)
            {
                if (subKeyName == "TordaVan")
                {
                    return;
                }
            }


            RegistryKey rk = root.CreateSubKey(softWareName);
            rk.SetValue("", "TordaVan");
            // The empty "URL Protocol" value marks the key as a URL scheme for the shell.
            rk.SetValue("URL Protocol", "");
            RegistryKey exe = rk.CreateSubKey(@"shell\open\command");
            // Quoting both the helper path and %1 passes the whole link, spaces included, to the
            // helper as one argument.
            exe.SetValue("", "\"" + System.IO.Path.Combine(BasePath, helperExeName) + "\" \"%1\"");

            return;
        }
    }
}
