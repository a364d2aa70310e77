using System;
using System.Net.Sockets;

using System.Windows.Forms;




namespace WI.Client
{
    /// <summary>
    /// Command codes sent to the print server. The code is the position in this list, so a new
    /// entry must go at the end or existing codes shift.
    /// </summary>
    public enum Commands
    {

        String,

        Image,

        WPCProjectStream,

        PJCProjectStream,

        SQLRequest,

        GetStatus,

        GetInfo,
        GetQueue,

        NewProjekt,
        Print,

        SetMargin,
        GetMargin,
        OpenRDPFirewall,
        DeleteJob,
        AddJob,
        AddParameter,
        TextPing,
        Image2,
        StartUpdate,
        SetRotationAngle,
        GetRotationAngle,
        XmlStream,
        WPCControl,
        CustomCrossSectionEndTreatment

    }

    public delegate void OnGetServerMessage(int ID, string msg);

    /// <summary>
    /// A received message text, handed to a form as the lParam of a window message.
    /// </summary>
    public struct TCPMessage
    {

        public string MsgTxt;

    }

}
