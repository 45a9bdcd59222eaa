// Stand-in for the three servers the plug-in talks to (the HIS web service, the insurance platform
// service and the insurance centre): one HTTP listener on 127.0.0.1 with real storage in SQLite.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class Server
    {
        public Db Db { get; private set; }
        public int Port { get; private set; }
        private HttpListener listener;

        // StandInServer <port> [database file] [--no-seed]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: StandInServer <port> [database file] [--no-seed]");
                return 2;
            }
            string file = args.Length > 1 && !args[1].StartsWith("--") ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin.db");
            Server s = Start(int.Parse(args[0]), file, Array.IndexOf(args, "--no-seed") < 0);
            Console.WriteLine("listening on http://127.0.0.1:" + s.Port + "/ (his, insu, center), data in " + file);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        // Starts listening on 127.0.0.1:port (0 picks a free port); a new database gets the schema and, when asked, the seed rows.
        public static Server Start(int port, string dbFile, bool seed)
        {
            Server s = new Server { Db = new Db(dbFile, seed) };
            if (port == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            s.Port = port;
            s.listener = new HttpListener();
            s.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            s.listener.Start();
            new Thread(s.Loop) { IsBackground = true }.Start();
            return s;
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            byte[] body;
            try
            {
                string text = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JObject req = JObject.Parse(text);
                string path = ctx.Request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
                object reply;
                lock (Db)
                {
                    if (path.StartsWith("his")) reply = HisService.Handle(req, Db);
                    else if (path.StartsWith("insu")) reply = PlatformService.Handle(req, Db);
                    else if (path.StartsWith("center")) reply = CenterService.Handle(req, Db);
                    else reply = Db.Error("unknown path /" + path);
                }
                body = reply as byte[] ?? Encoding.UTF8.GetBytes(reply.ToString());
                ctx.Response.ContentType = reply is byte[] ? "application/octet-stream" : "application/json; charset=utf-8";
            }
            catch (Exception e)
            {
                body = Encoding.UTF8.GetBytes(Db.Error(e.Message).ToString());
                ctx.Response.ContentType = "application/json; charset=utf-8";
            }
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
