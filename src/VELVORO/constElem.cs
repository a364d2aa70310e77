/*
 * Shared status strings and window message numbers; both connection strings end in the same
 * appended ready marker.
 */
using System.Windows.Forms;
namespace VELVORO
{
    public class constElem
    {
        public const string sReady = "Ready";
        public const string sConnectionOK = "Connection Ok" + "<%RDY%>";
        public const string sConnectionTest = "Connection Test" + "<%RDY%>";
        /// <summary>
        /// The four message numbers are consecutive values.
        /// </summary>
        public const int WM_WI_ConnectionOK = 0x83E9;
        public const int WM_WI_ConnectionError = 0x83EA;
        public const int WM_WI_GETMessageTXT = 0x83EB;
        public const int WM_WI_JobQueue = 0x83EC;
    }
}
