// Stand-in for the WPC machine (a device, not rebuilt here). Listens on an address and port of this
// machine, speaks WIClient's frames and does the machine's side: connection test, job queue, custom
// end-treatment rules. Prints one line for each thing it receives.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using WI.Client;

namespace WpcDevice
{
    static class Program
    {
        private static readonly XElement _queue = new XElement("JobQueue");
        private static int _jobId;
        private static string _rulesFile;

        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: mono WpcDevice.exe <address> <port>");
                return;
            }
            _rulesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rules_end-treatment_custom_" + args[0] + ".xml");
            TcpListener listener = new TcpListener(IPAddress.Parse(args[0]), int.Parse(args[1]));
            listener.Start();
            Say("listening on {0}:{1}", args[0], args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Answers the frames of one connection; bytes that are no frame (e.g. a TLS hello) close it.
        /// </summary>
        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    int id;
                    Commands cmd;
                    bool text;
                    byte[] data;
                    while (WIClient.ReadFrame(stream, out id, out cmd, out text, out data))
                    {
                        if (data == null)
                        {
                            Say("refused {0}: MD5 does not match", cmd);
                            continue;
                        }
                        string answer = Handle(cmd, text ? Encoding.UTF8.GetString(data) : null, data.Length);
                        if (answer != null)
                        {
                            byte[] frame = WIClient.BuildFrame(id, Commands.String, true, Encoding.UTF8.GetBytes(answer));
                            stream.Write(frame, 0, frame.Length);
                        }
                    }
                    Say("connection closed");
                }
                catch (Exception ex)
                {
                    Say("error: {0}", ex.Message);
                }
            }
        }

        private static string Handle(Commands cmd, string text, int length)
        {
            switch (cmd)
            {
                case Commands.String:
                    Say("text: {0}", text);
                    return text == "Connection Test<%RDY%>" ? "Ready" : null;
                case Commands.WPCProjectStream:
                    AddProject(XElement.Parse(text));
                    return null;
                case Commands.GetQueue:
                    Say("queue request");
                    lock (_queue)
                    {
                        return "JobQueue;" + _queue.ToString(SaveOptions.DisableFormatting);
                    }
                case Commands.CustomCrossSectionEndTreatment:
                    XElement.Parse(text).Save(_rulesFile);
                    Say("end-treatment rules ({0} bytes) saved to {1}", length, _rulesFile);
                    return null;
                default:
                    Say("{0}: {1} bytes", cmd, length);
                    return null;
            }
        }

        /// <summary>
        /// One job a wire row of the project XML; Col7..Col10 are the cells length, count,
        /// cross-section and colour (Merkmale VKabelLaenge..VKabelfarbe).
        /// </summary>
        private static void AddProject(XElement wpc)
        {
            string name = (string)wpc.Attribute("ProjectName");
            XElement project = new XElement("Project", new XElement("ProjectName", name));
            lock (_queue)
            {
                foreach (XElement row in wpc.Elements())
                {
                    project.Add(new XElement("job",
                        new XElement("id", ++_jobId),
                        new XElement("Kabelfarbe", (string)row.Attribute("Col10")),
                        new XElement("Anzahl_Kabel", (string)row.Attribute("Col8")),
                        new XElement("Kabellaenge", (string)row.Attribute("Col7")),
                        new XElement("Kabelquerschnitt", (string)row.Attribute("Col9"))));
                }
                _queue.Add(project);
            }
            Say("project \"{0}\" received: {1} jobs", name, project.Elements("job").Count());
        }

        private static void Say(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + format, args);
        }
    }
}
