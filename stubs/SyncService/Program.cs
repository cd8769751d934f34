// Stand-in for the remote department's synchronisation web service SyncService (a SOAP web service
// on the department's own server, which these machines lack). An HTTP server on 127.0.0.1 that
// answers the calls of the proxy NewSync.NewSync.SyncService (SOAP 1.1, document/literal, namespace
// TALDAVIO.NewSync) by running them with NewSync.Data on the department's database through the SQL
// Server stand-in: Echoo (the server's time), GetNewUpdateRows (All.GetNewUpdateRows), Metod1
// (SQLScripts.RunScript), ShiftInDocInsert and ShiftInLinesInsert (Shifts). An error comes back as a
// SOAP fault. Settings: SYNCSTUB_PORT (default 8733), SYNCSTUB_CONNECTION (the department's database,
// default Initial Catalog ValmeTorRemote on 127.0.0.1,1433 as admin).
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using NewSync.Data;

namespace SyncServiceStandIn
{
    static class Program
    {
        const string Ns = "TALDAVIO.NewSync", Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        static void Main()
        {
            // The service's own log file is named by the date in its culture (NewSync.Log.Logger).
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            NewSync.Log.Logger.LogDirectoryPath = Path.GetTempPath();
            // No pooled connections: this server outlives restarts of the SQL Server stand-in, which
            // leave a pooled connection dead.
            Common.ConnectionString = new System.Data.SqlClient.SqlConnectionStringBuilder(Environment.GetEnvironmentVariable("SYNCSTUB_CONNECTION")
                ?? "Data Source=127.0.0.1,1433;Initial Catalog=ValmeTorRemote;User ID=admin;Password=admin") { Pooling = false }.ConnectionString;
            string prefix = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SYNCSTUB_PORT") ?? "8733") + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("SyncService stand-in on " + prefix);
            // Requests are served one at a time on this thread, so a slow database call holds up
            // every other client, unlike a web service hosted by ASP.NET, which serves requests
            // concurrently.
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] answer;
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    // The method is taken from the first element in the SOAP Body; the SOAPAction
                    // header is never read, while an ASP.NET web service routes by that header by
                    // default.
                    XmlElement call = (XmlElement)request.GetElementsByTagName("Body", Soap)[0].FirstChild;
                    while (call.NodeType != XmlNodeType.Element) call = (XmlElement)call.NextSibling;
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + call.LocalName);
                    answer = Envelope(w => Run(call, w));
                    context.Response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    answer = Envelope(w =>
                    {
                        w.WriteStartElement("soap", "Fault", Soap);
                        w.WriteElementString("faultcode", "soap:Server");
                        w.WriteElementString("faultstring", (ex.InnerException ?? ex).Message);
                        w.WriteEndElement();
                    });
                    context.Response.StatusCode = 500;
                }
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        static byte[] Envelope(Action<XmlWriter> body)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    w.WriteStartElement("soap", "Envelope", Soap);
                    w.WriteStartElement("soap", "Body", Soap);
                    body(w);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                return stream.ToArray();
            }
        }

        static string Text(XmlElement call, string name)
        {
            XmlElement e = call[name, Ns];
            return e == null ? null : e.InnerText;
        }

        static DateTime Date(XmlElement call, string name)
        {
            return XmlConvert.ToDateTime(Text(call, name), XmlDateTimeSerializationMode.Local);
        }

        static T Read<T>(XmlElement call, string name)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(name) { Namespace = Ns });
            return (T)serializer.Deserialize(new XmlNodeReader(call[name, Ns]));
        }

        /// <summary>
        /// Runs the call on the department's database and writes its response element.
        /// </summary>
        static void Run(XmlElement call, XmlWriter w)
        {
            string method = call.LocalName;
            w.WriteStartElement(method + "Response", Ns);
            switch (method)
            {
                case "Echoo":
                    w.WriteElementString("EchooResult", Ns, XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
                    break;
                case "GetNewUpdateRows":
                    IdMD[] rows = All.GetNewUpdateRows(Read<IdMD[]>(call, "outerList"), Text(call, "tableName"));
                    w.WriteStartElement("GetNewUpdateRowsResult", Ns);
                    foreach (IdMD row in rows)
                    {
                        w.WriteStartElement("IdMD", Ns);
                        w.WriteElementString("Id", Ns, XmlConvert.ToString(row.Id));
                        w.WriteElementString("MD", Ns, XmlConvert.ToString(row.MD, XmlDateTimeSerializationMode.Local));
                        w.WriteElementString("Operation", Ns, row.Operation.ToString());
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    break;
                case "Metod1":
                    w.WriteElementString("Metod1Result", Ns, new SQLScripts().RunScript(Text(call, "script")));
                    break;
                case "ShiftInDocInsert":
                    int id;
                    string docNumber;
                    DateTime mD;
                    Shifts.ShiftInDocInsert(out id, Date(call, "docDate"), out docNumber, int.Parse(Text(call, "shiftDepartmentId")),
                        Date(call, "contragentDocDate"), Text(call, "contragentDocNumber"), int.Parse(Text(call, "parentId")),
                        Text(call, "note"), out mD, Text(call, "mW"));
                    w.WriteElementString("ShiftInDocInsertResult", Ns, XmlConvert.ToString(id));
                    w.WriteElementString("docNumber", Ns, docNumber);
                    w.WriteElementString("mD", Ns, XmlConvert.ToString(mD, XmlDateTimeSerializationMode.Local));
                    break;
                case "ShiftInLinesInsert":
                    Shifts.ShiftInLinesInsert(Read<InputLines>(call, "line"));
                    break;
                default:
                    throw new InvalidOperationException("Нет такого метода: " + method);
            }
            w.WriteEndElement();
        }
    }
}
