using System;
using System.IO;

namespace WPC.Tests
{
    /// <summary>
    /// The repo's shipped data folder (data/WPC/Data), found upwards from the test assembly.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// Copies the repo's data/ to a fresh temp folder and returns it, to be used as %public%.
        /// </summary>
        public static string CopyPublic()
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(sDir, "data", "WPC", "Data")))
                sDir = Path.GetDirectoryName(sDir.TrimEnd(Path.DirectorySeparatorChar));
            string sSource = Path.Combine(sDir, "data");
            string sTarget = NewFolder();
            foreach (string sFile in Directory.GetFiles(sSource, "*", SearchOption.AllDirectories))
            {
                string sCopy = sTarget + sFile.Substring(sSource.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(sCopy));
                File.Copy(sFile, sCopy);
            }
            return sTarget;
        }

        /// <summary>
        /// A new empty folder under the temp path.
        /// </summary>
        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "WPC.Tests." + Guid.NewGuid().ToString("N"))).FullName;
        }
    }
}
