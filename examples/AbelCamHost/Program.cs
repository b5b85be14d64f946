// Example host: plays the camera web server's part for the CM15 plug-in, and no more. It starts
// the plug-in, serves its URL over HTTP on 127.0.0.1 and opens its configuration window from a
// button, as the server's configure button would.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CM15Plugin;

namespace AbelCamHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string dllpath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string configpath = Path.Combine(dllpath, "config");

            XMain plugin = new XMain();
            if (plugin.startPlugin(configpath, dllpath) != 0)
                return 1;

            string url = "";
            int type = 0;
            plugin.getPluginURL(ref url, ref type);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread server = new Thread(() => Serve(listener, plugin, url));
            server.IsBackground = true;
            server.Start();
            Console.WriteLine("Serving http://127.0.0.1:" + port + url);

            Form window = new Form();
            window.Text = plugin.getPluginName();
            Button configure = new Button();
            configure.Text = "Configure plug-in";
            configure.Dock = DockStyle.Fill;
            configure.Click += delegate { plugin.configurePlugin(configpath, dllpath); };
            window.Controls.Add(configure);
            window.FormClosing += (sender, e) => e.Cancel = !plugin.mayStopPlugin();
            Application.Run(window);

            plugin.stopPlugin();
            listener.Stop();
            return 0;
        }

        // Hands each request under the plug-in's URL to getHtml: the path first, then each
        // '&'-separated query pair as it came. Anything else is 404.
        static void Serve(HttpListener listener, XMain plugin, string url)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }

                string[] raw = context.Request.RawUrl.Split(new[] { '?' }, 2);
                string html = null;
                if (raw[0].StartsWith(url))
                {
                    string[] pairs = raw.Length > 1 && raw[1] != "" ? raw[1].Split('&') : new string[0];
                    html = plugin.getHtml(new[] { raw[0] }.Concat(pairs).ToArray());
                }
                else
                {
                    context.Response.StatusCode = 404;
                    html = "<html><body>404 - Not Found</body></html>";
                }

                byte[] body = Encoding.UTF8.GetBytes(html);
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
