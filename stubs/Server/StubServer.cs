// Stand-in for the three servers IxsaTia talks to and that cannot be had:
//  - the user activities SOAP service (UserActivitiesWebservice.UserActivitiesSoap, InsertMySql only,
//    the one operation TransferUserData calls), reached by basicHttpBinding (SOAP 1.1);
//  - the licence REST service under AppSettings "LicenseBaseUrl" (GET licenses?MachineCode=...),
//    which here refuses every machine, so TransferUserData treats it as unlicensed;
//  - the update site named by Update.xml's connection baseurl (UpdateProvider: Update.xml, files/*).
// Usage: mono StubServer.exe <port> <updateFolder> [recordsFolder]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace StubServer
{
    internal static class Program
    {
        const string Ns = "http://www.exchanger-tool.example/UserActivitiesWebservice";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static string updateDir, recordsFile;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: StubServer <port> <updateFolder> [recordsFolder]");
                return 1;
            }
            updateDir = Path.GetFullPath(args[1]);
            string recordsDir = args.Length > 2 ? args[2] : AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(recordsDir);
            recordsFile = Path.Combine(Path.GetFullPath(recordsDir), "records.txt");

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:{0}/ ; records: {1}", args[0], recordsFile);
            while (true)
            {
                var ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); ctx.Response.StatusCode = 500; }
                ctx.Response.Close();
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            Console.WriteLine("{0} {1}", ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery);
            if (path == "/UserActivitiesWebservice" && ctx.Request.HttpMethod == "POST")
                Soap11(ctx);
            else if (path == "/licenses")
                ctx.Response.StatusCode = 403; // no licence is ever granted
            else if (path.StartsWith("/update/"))
                ServeFile(ctx.Response, Path.GetFullPath(Path.Combine(updateDir, Uri.UnescapeDataString(path.Substring(8)))));
            else
                ctx.Response.StatusCode = 404;
        }

        // One call of the service: <InsertMySql><savingdata/></InsertMySql> in, <InsertMySqlResponse><InsertMySqlResult/> out.
        static void Soap11(HttpListenerContext ctx)
        {
            string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            XDocument req;
            using (var sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                req = XDocument.Parse(sr.ReadToEnd());
            XElement call = req.Root.Element(Soap + "Body").Element(XName.Get("InsertMySql", Ns));
            XElement reply;
            if (action != Ns + "/InsertMySql" || call == null)
            {
                ctx.Response.StatusCode = 500;
                reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", "Unknown operation: " + action));
            }
            else
            {
                string data = (string)call.Element(XName.Get("savingdata", Ns)) ?? "";
                File.AppendAllText(recordsFile, data.Replace("\r", "&#xD;").Replace("\n", "&#xA;") + Environment.NewLine);
                reply = new XElement(XName.Get("InsertMySqlResponse", Ns), new XElement(XName.Get("InsertMySqlResult", Ns), 1));
            }
            var env = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply));
            byte[] body = new UTF8Encoding(false).GetBytes(env.ToString(SaveOptions.DisableFormatting));
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }

        static void ServeFile(HttpListenerResponse resp, string file)
        {
            if (!file.StartsWith(updateDir + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                resp.StatusCode = 404;
                return;
            }
            byte[] body = File.ReadAllBytes(file);
            resp.ContentType = file.EndsWith(".xml") ? "text/xml" : "application/octet-stream";
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
        }
    }
}
