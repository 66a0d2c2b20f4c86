using System.Collections.Concurrent;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading;

namespace Cpos.XmlCore.Tests
{
    /// <summary>
    /// Serves the tests' feed documents on the loopback address named by the test config's sap_url;
    /// a path with no document answers 404.
    /// </summary>
    public static class FeedServer
    {
        private static readonly ConcurrentDictionary<string, string> Documents = new ConcurrentDictionary<string, string>();

        static FeedServer()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["sap_url"]);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    if (Documents.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out var document))
                    {
                        var bytes = Encoding.UTF8.GetBytes(document);
                        context.Response.ContentType = "application/xml; charset=utf-8";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Serves root, in the feeds' namespace, around body at the path of the given feed setting.
        /// </summary>
        public static void Serve(string setting, string root, string body)
        {
            Documents[ConfigurationManager.AppSettings[setting]] = "<" + root
                + " xmlns=\"http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models\">" + body + "</" + root + ">";
        }

        public static void Remove(string setting)
        {
            Documents.TryRemove(ConfigurationManager.AppSettings[setting], out _);
        }
    }
}
