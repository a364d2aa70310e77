/*
 * Holds shared status strings and four window message numbers; FormJobList.WndProc reacts to
 * WM_WI_JobQueue by reading the queue text it carries.
 */
namespace WPC
{
    public class ConstElem
    {
        public const string SReady = "Ready";
        public const string SConnectionOK = "Connection Ok<%RDY%>";
        public const string SConnectionTest = "Connection Test<%RDY%>";

        public const int WM_WI_ConnectionOK = 33769;
        public const int WM_WI_ConnectionError = 33770;
        public const int WM_WI_GETMessageTXT = 33771;
        public const int WM_WI_JobQueue = 33772;
    }
}
