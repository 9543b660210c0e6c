// Stand-in for the maker's framework: debug log and exception files, hex text helpers.
namespace Pridevex.Framework
{
    using System;
    using System.IO;
    using System.Linq;

    public static class Tools
    {
        private static string debugLogPath;
        private static string debugExceptionPath;

        /// <summary>Creates (or truncates) userPath\prefix_debug.log, which _writeDebugDiagnosticMessage appends to.</summary>
        public static void CreateDebugLogFile(string prefix, string commonPath, string userPath)
        {
            debugLogPath = CreateFile(userPath, prefix + "_debug.log");
        }

        /// <summary>Creates userPath\prefix_exception.log; unhandled exceptions are appended to it.</summary>
        public static void CreateDebugExceptionFile(string prefix, string commonPath, string userPath)
        {
            debugExceptionPath = CreateFile(userPath, prefix + "_exception.log");
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Append(debugExceptionPath, e.ExceptionObject.ToString());
        }

        public static void _writeDebugDiagnosticMessage(string message)
        {
            if (debugLogPath != null)
            {
                Append(debugLogPath, message);
            }
        }

        /// <summary>"0A1B" gives {0x0A, 0x1B}; an odd digit count is read with a leading 0; "" gives an empty array.</summary>
        public static byte[] FromHexString(string hex)
        {
            if (hex.Length % 2 != 0)
            {
                hex = "0" + hex;
            }
            byte[] result = new byte[hex.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return result;
        }

        public static string ToHexString(byte value)
        {
            return value.ToString("X2");
        }

        public static string ToHexString(uint value)
        {
            return value.ToString("X8");
        }

        public static string ToHexString(byte[] data)
        {
            return ToHexString(data, "");
        }

        public static string ToHexString(byte[] data, string separator)
        {
            return string.Join(separator, data.Select(b => b.ToString("X2")));
        }

        private static string CreateFile(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "");
            return path;
        }

        private static void Append(string path, string message)
        {
            lock (typeof(Tools))
            {
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + message + Environment.NewLine);
            }
        }
    }
}
