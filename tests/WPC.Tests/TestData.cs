using System;
using System.IO;
using System.Xml.Linq;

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
        /// Writes the custom rules (from the shipped ones, or the custom ones already there) in the
        /// data folder of %public%, with each default of the treatment for 1.50 mm² marked for one
        /// end ("0" source, "1" target).
        /// </summary>
        public static void MarkDefaults(string sTreatment, string sMark)
        {
            string sRules = Environment.GetEnvironmentVariable("public") + "/WPC/Data/rules_end-treatment_v3xml";
            XDocument rules = XDocument.Load(sRules + (File.Exists(sRules + "_custom.xml") ? "_custom.xml" : ".xml"));
            foreach (XAttribute mark in rules.Root.Element("Wire-Cross-Section_1_50").Descendants(sTreatment).Descendants().Attributes("default"))
                mark.Value = sMark;
            rules.Save(sRules + "_custom.xml");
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
