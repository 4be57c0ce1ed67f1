// Stand-in for the eSign web service, which can't be had here: a small SOAP 1.1 server on 127.0.0.1
// answering the five methods eSignPrinter calls, in namespace http://signing-service.example/ws/.
// Its users are in users.txt beside it; each session's files are stored under
// <data folder>/sessions/<session id>, and /landing shows a session's user and documents.
// Usage: mono GPService.exe <port> [data folder]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace GPService
{
    class Program
    {
        const string Ns = "http://signing-service.example/ws/";

        static string[][] users;
        static readonly Dictionary<string, string> userOfToken = new Dictionary<string, string>();
        static string sessionsFolder;
        static string landingUrl;

        static void Main(string[] args)
        {
            string address = "http://127.0.0.1:" + int.Parse(args[0]) + "/";
            sessionsFolder = Path.Combine(args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory, "sessions");
            users = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"))
                .Where(line => line.Length > 0 && !line.StartsWith("#")).Select(line => line.Split('\t')).ToArray();
            landingUrl = address + "landing?";

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Console.WriteLine("eSign stand-in listening on " + address);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/landing")
                    {
                        Reply(context.Response, "text/html", LandingPage(context.Request.QueryString["token"], context.Request.QueryString["user"], context.Request.QueryString["ssid"]));
                    }
                    else
                    {
                        XmlDocument request = new XmlDocument();
                        request.Load(context.Request.InputStream);
                        XmlElement call = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
                        string result = Call(call.LocalName, call.ChildNodes.OfType<XmlElement>().ToDictionary(e => e.LocalName));
                        Reply(context.Response, "text/xml; charset=utf-8", Envelope("<" + call.LocalName + "Response xmlns=\"" + Ns + "\"><" + call.LocalName + "Result>" + SecurityElement.Escape(result) + "</" + call.LocalName + "Result></" + call.LocalName + "Response>"));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    Reply(context.Response, "text/xml; charset=utf-8", Envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>"));
                }
            }
        }

        static string Call(string method, Dictionary<string, XmlElement> parameters)
        {
            Func<string, string> text = name => parameters[name].InnerText;
            switch (method)
            {
                case "EncryptString":
                    return Encrypt(text("text"), text("saltKey"));
                case "GetTokenUserNamePassword":
                    string[] user = users.FirstOrDefault(u => u[0] == text("userName") && Encrypt(u[1], text("saltKey")) == text("password"));
                    if (user == null)
                    {
                        return "Bad user name or password";
                    }
                    string token = Guid.NewGuid().ToString("N");
                    userOfToken[token] = user[0];
                    return token;
                case "GetProcessQACode":
                    return users.Any(u => u[0] == text("userName") && u[2] == "1") ? "true" : "false";
                case "StartNeweSignPrinterSession":
                    string owner;
                    if (!userOfToken.TryGetValue(text("token"), out owner) || owner != text("userName"))
                    {
                        return "Could not authenticate the token of " + text("userName");
                    }
                    string sessionId = Guid.NewGuid().ToString();
                    string folder = Directory.CreateDirectory(Path.Combine(sessionsFolder, sessionId)).FullName;
                    XmlElement[] files = parameters["files"].ChildNodes.OfType<XmlElement>().ToArray();
                    XmlElement[] fileNames = parameters["fileNames"].ChildNodes.OfType<XmlElement>().ToArray();
                    for (int i = 0; i < files.Length; i++)
                    {
                        File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(fileNames[i].InnerText)), Convert.FromBase64String(files[i].InnerText));
                    }
                    return sessionId;
                case "GetLandingURL":
                    return landingUrl;
                default:
                    throw new InvalidOperationException("Unknown method " + method);
            }
        }

        /// <summary>A keyed, repeatable encryption: AES with a key and IV made from the salt key.</summary>
        static string Encrypt(string text, string saltKey)
        {
            byte[] key = Encoding.UTF8.GetBytes(saltKey);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(SHA256.Create().ComputeHash(key), MD5.Create().ComputeHash(key)))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        static string LandingPage(string token, string userName, string sessionId)
        {
            string owner;
            string folder = Path.Combine(sessionsFolder, Path.GetFileName(sessionId ?? ""));
            if (token == null || !userOfToken.TryGetValue(token, out owner) || owner != userName || !Directory.Exists(folder))
            {
                return "<html><body><p>Could not authenticate this session.</p></body></html>";
            }
            string documents = string.Concat(Directory.GetFiles(folder).OrderBy(f => f).Select(f => "<li>" + WebUtility.HtmlEncode(Path.GetFileName(f)) + "</li>"));
            return "<html><body><h1>eSign session " + WebUtility.HtmlEncode(sessionId) + "</h1><p>User: " + WebUtility.HtmlEncode(userName) + "</p><ul>" + documents + "</ul></body></html>";
        }

        static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
        }

        static void Reply(HttpListenerResponse response, string contentType, string content)
        {
            byte[] data = Encoding.UTF8.GetBytes(content);
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }
    }
}
