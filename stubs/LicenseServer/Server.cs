// Stand-in for the vendor's licensing web service (SOAP 1.1 over HTTP), which can't be had here.
// As a licence server stand-in it always refuses: it issues no licence, accepts no account and
// makes no key. Usage: LicenseServer.exe PORT [MESSAGE-OF-THE-DAY]; it listens on 127.0.0.1 only.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using dradario.licensing;

namespace LicenseServer
{
    public class Server
    {
        static readonly XNamespace Ns = "http://licensing.example/";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        readonly HttpListener listener = new HttpListener();
        readonly string motd;

        public Server(int port, string motd)
        {
            this.motd = motd;
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]), args.Length > 1 ? args[1] : string.Empty);
            server.Start();
            Console.WriteLine("Licence server stand-in listening on http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            var action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            var operation = action.Substring(action.LastIndexOf('/') + 1);
            XElement request;
            using (var reader = new StreamReader(context.Request.InputStream))
            {
                request = XElement.Parse(reader.ReadToEnd());
            }
            var body = request.Element(Soap + "Body").Elements().First();

            var result = Result(operation, body);
            XElement answer;
            if (result != null)
            {
                answer = new XElement(Ns + (operation + "Response"), new XElement(Ns + (operation + "Result"), result));
            }
            else
            {
                context.Response.StatusCode = 500;
                answer = new XElement(Soap + "Fault",
                    new XElement("faultcode", "s:Client"),
                    new XElement("faultstring", "Unknown operation: " + action));
            }

            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body", answer));
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        object Result(string operation, XElement body)
        {
            Func<string, string> field = name => (string)body.Element(Ns + name);
            switch (operation)
            {
                case "echo":
                    return field("txt");
                case "getMOTD":
                    return new MOTD { ID = 1, Text = motd, Created = DateTime.Now }.ToXml();
                case "RegisterLicense":
                case "ConfirmRegistration":
                    // No licence is found for any key.
                    return new ChildLicense(Guid.Parse(field("MasterID")), Guid.Empty)
                    {
                        MachineName = field("machinename"),
                        MasterState = LicenseState.notFound,
                        MasterValidUntil = DateTime.Now,
                    }.ToXml();
                case "CreateMasterLicense":
                    return new MasterLicenseGroup(int.Parse(field("accountid")))
                    {
                        ID = Guid.Empty,
                        State = LicenseState.none,
                    }.ToXml();
                case "CreateAccount":
                    // 0: the account is refused.
                    return 0;
                default:
                    return null;
            }
        }
    }
}
