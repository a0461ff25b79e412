// Stand-in for the maker's notice server, which can't be had: an HTTP server that answers
// GET /notice.ys?soft=NAME with the JSON notice list in data\NAME.json, and 404 Not Found for a
// name it has no file for.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace NoticeServer
{
    public class NoticeServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataDir;

        public NoticeServer(string prefix, string dataDir)
        {
            listener.Prefixes.Add(prefix);
            this.dataDir = dataDir;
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

        private void Serve()
        {
            while (listener.IsListening)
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
                string file = Path.Combine(dataDir, context.Request.QueryString["soft"] + ".json");
                if (context.Request.Url.AbsolutePath == "/notice.ys" && File.Exists(file))
                {
                    byte[] body = Encoding.UTF8.GetBytes(File.ReadAllText(file));
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public static void Main(string[] args)
        {
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            new NoticeServer("http://127.0.0.1:8180/", dataDir).Start();
            Console.WriteLine("Notice server on http://127.0.0.1:8180/notice.ys?soft=NAME, data in " + dataDir);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
