/*
 * Loads an XML rules document in the constructor and answers lookups on it. Top-level children are
 * wire sections matched by their first attribute, each section's first child holds processing
 * elements, and their children are options. Lookups that find no match return null.
 */
using System;
using System.Xml;

namespace VELVORO
{
    class XmlRulesReader
    {
        public XmlDocument doc;
        public XmlRulesReader(string ruleXmlPath = "/VELVORO/data/rules_end-treatment_v3xml.xml")
        {
            doc = new XmlDocument();
            // The path is plain concatenation, so the default argument's leading slash supplies
            // the separator.
            doc.Load(Environment.GetEnvironmentVariable("public") + ruleXmlPath);
        }
        public XmlNodeList GetWireSections()
        {

            return doc.DocumentElement.ChildNodes;
        }
        public XmlNodeList GetProcessingListByWireSectionName(string wireSectionName){
            foreach (XmlNode xmlNode in doc.DocumentElement.ChildNodes)
                if (xmlNode.Attributes[0].Value == wireSectionName)
                    return xmlNode.ChildNodes[0].ChildNodes;
            return null;
        }
        /// <summary>
        /// Returns the whole option list only if some option has child nodes; otherwise the scan
        /// goes on and may end in null.
        /// </summary>
        public XmlNodeList GetOption(string wireSectionName, string ProcessingName) {
            foreach (XmlNode xmlNode in doc.DocumentElement.ChildNodes)
                if (xmlNode.Attributes[0].Value == wireSectionName)
                    foreach (XmlNode Processing in xmlNode.ChildNodes[0].ChildNodes)
                        if (Processing.Name == ProcessingName)
                            foreach (XmlNode option in Processing.ChildNodes)
                                if (option.HasChildNodes)
                                    return Processing.ChildNodes;
            return null;
        }
    }
}
