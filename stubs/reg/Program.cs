// Stand-in for Windows' "reg import FILE": reads a .reg file and writes its keys and their string
// and dword values into the registry through Microsoft.Win32.Registry (under Mono, Mono's own
// registry). Only HKEY_CURRENT_USER and HKEY_LOCAL_MACHINE keys, which is what the settings use.
using System;
using System.IO;
using Microsoft.Win32;

namespace reg
{
    public static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || !args[0].Equals("import", StringComparison.OrdinalIgnoreCase))
            {
                Console.Error.WriteLine("usage: reg import FILE");
                return 1;
            }
            Import(args[1]);
            Console.WriteLine("The operation completed successfully.");
            return 0;
        }

        public static void Import(string path)
        {
            RegistryKey key = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (key != null)
                        key.Close();
                    string name = line.Substring(1, line.Length - 2);
                    int slash = name.IndexOf('\\');
                    key = Root(name.Substring(0, slash)).CreateSubKey(name.Substring(slash + 1));
                }
                else if (key != null && line.StartsWith("\""))
                {
                    // Only lines that begin with a quote are read as values, so an "@="
                    // default-value line is skipped, whereas reg import sets the key's default
                    // value from it.
                    int equals = line.IndexOf("\"=", 1);
                    string name = line.Substring(1, equals - 1);
                    string data = line.Substring(equals + 2);
                    if (data.StartsWith("dword:"))
                        key.SetValue(name, unchecked((int)Convert.ToUInt32(data.Substring(6), 16)), RegistryValueKind.DWord);
                    else
                        key.SetValue(name, data.Substring(1, data.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\"), RegistryValueKind.String);
                }
            }
            if (key != null)
                key.Close();
        }

        /// <summary>
        /// Only two hives are mapped and any other prefix throws NotSupportedException, whereas reg
        /// import also accepts HKEY_CLASSES_ROOT, HKEY_USERS and HKEY_CURRENT_CONFIG.
        /// </summary>
        static RegistryKey Root(string name)
        {
            switch (name)
            {
                case "HKEY_CURRENT_USER": return Registry.CurrentUser;
                case "HKEY_LOCAL_MACHINE": return Registry.LocalMachine;
                default: throw new NotSupportedException(name);
            }
        }
    }
}
