using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace Draderel.Common.Utils
{
    /// <summary>Where and how the program runs.</summary>
    public static class UnicornEnvironment
    {
        /// <summary>The folder the program is installed in.</summary>
        public static string LocalPath { get; set; } = Path.GetDirectoryName(typeof(UnicornEnvironment).Assembly.Location);

        /// <summary>The folder of the installation's own files (the versions file).</summary>
        public static string EnvironmentPath { get; set; } = LocalPath;

        /// <summary>The folder of Unicorn's application data (the files the versions file lists).</summary>
        public static string UnicornApplicationDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Unicorn");

        /// <summary>Everything runs (setting FullMode, true unless "false").</summary>
        public static bool FullMode { get; } = ConfigurationManager.AppSettings["FullMode"] != "false";

        /// <summary>Run by the tests: nothing ends the process.</summary>
        public static bool TestMode { get; set; }

        /// <summary>Run as a program of its own, not as a service (mono-service hosts a service).</summary>
        public static bool Desktop { get; set; } = Path.GetFileName(Environment.GetCommandLineArgs()[0]) != "mono-service.exe";

        public static string EntryAssemblyName => (Assembly.GetEntryAssembly() ?? typeof(UnicornEnvironment).Assembly).GetName().Name;

        /// <summary>A hash of this machine (its name and processor count).</summary>
        public static string HardwareHash { get; } = string.Concat(SHA256.Create()
            .ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.ProcessorCount)).Select(b => b.ToString("x2")));
    }
}
