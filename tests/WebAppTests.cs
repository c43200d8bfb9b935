using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace CyviNix.Tests
{
    // Runs the example web application (examples/WebApp) in the web server stand-in and drives the handler over HTTP.
    public class WebAppTests : IDisposable
    {
        readonly Process host;
        readonly string baseUrl;
        readonly CookieContainer cookies = new CookieContainer();

        public WebAppTests()
        {
            string app = Path.GetDirectoryName(new Uri(typeof(WebAppTests).Assembly.CodeBase).LocalPath);
            // Walks up from the test assembly's folder until examples/WebApp appears; if no
            // ancestor has it, GetDirectoryName reaches null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(app, "examples", "WebApp")))
                app = Path.GetDirectoryName(app);
            app = Path.Combine(app, "examples", "WebApp");
            // Port 0 lets the OS choose a free port; the probe stops before launch so the host can
            // bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(app, "bin", "WebHost.exe") + "\" \"" + app + "\" " + port)
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the host writes its first line, so no request is sent before then.
            host.StandardOutput.ReadLine();
            baseUrl = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            host.Kill();
            host.WaitForExit();
        }

        string Send(string path, string body, out HttpStatusCode status)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseUrl + path);
            // xUnit creates a new instance for each test, so each test gets its own host and
            // cookie jar; sharing the jar keeps one ASP.NET session across that test's requests.
            request.CookieContainer = cookies;
            request.Timeout = 120000;
            if (body != null)
            {
                request.Method = "POST";
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream s = request.GetRequestStream())
                    s.Write(data, 0, data.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                status = response.StatusCode;
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// For calls that must succeed: anything other than 200 fails the test.
        /// </summary>
        string Send(string path, string body = null)
        {
            HttpStatusCode status;
            string text = Send(path, body, out status);
            Assert.Equal(HttpStatusCode.OK, status);
            return text;
        }

        string StartSession()
        {
            // This request only serves to obtain the session cookie; its body is ignored.
            Send("SyveVioHandler.axd?action=resource&type=lng");
            return cookies.GetCookies(new Uri(baseUrl))["ASP.NET_SessionId"].Value;
        }

        // The client's first exchange, then the SQL typed in; returns the answer to the second.
        string Sync(string session, string sql)
        {
            Send("SyveVioHandler.axd?action=sync", "{\"SessionID\":\"" + session + "\",\"Actions\":[\"sync\"],\"Metadata\":{}}");
            return PostSync(session, "\"Actions\":[\"refresh\"],\"SQL\":\"" + sql + "\"");
        }

        string PostSync(string session, string fields)
        {
            return Send("SyveVioHandler.axd?action=sync", "{\"SessionID\":\"" + session + "\",\"Metadata\":{}," + fields + "}");
        }

        [Fact]
        public void SyncParsesTheQueryAndAnswersWithItsStructure()
        {
            string session = StartSession();
            Assert.Equal("true", Send("SyveVioHandler.axd?action=ping&sessionID=" + session));
            string result = Sync(session, "select o.OrderId, c.Name from Orders o inner join Customers c on c.CustomerId = o.CustomerId");
            Assert.Contains("Inner Join Customers c On c.CustomerId = o.CustomerId", result);
            Assert.Contains("\"Caption\":\"c (Customers) \"", result);
            Assert.Contains("\"QueryStructure\":{", result);
        }

        [Fact]
        public void GridAndContextMenuChangesRebuildTheSQL()
        {
            string session = StartSession();
            Sync(session, "select o.OrderId from Orders o");
            Assert.Contains("Select o.Amount,", PostSync(session, "\"Actions\":[],\"Grid\":{\"Rows\":[{\"Expression\":\"o.Amount\",\"Select\":true}]}"));
            Assert.Contains("Union", PostSync(session, "\"Actions\":[],\"ContextMenu\":{\"Action\":\"new-union-sub-query\"}"));
            // Removing the union must restore the single query, with the grid-added o.Amount
            // listed before o.OrderId.
            Assert.Contains("\"SQL\":\"Select o.Amount,\\r\\n  o.OrderId\\r\\nFrom Orders o\"", PostSync(session, "\"Actions\":[],\"ContextMenu\":{\"Action\":\"remove\"}"));
        }

        [Fact]
        public void TreeAndExpressionChecksAnswerFromTheOfflineMetadata()
        {
            string session = StartSession();
            Assert.Contains("Orders", Send("SyveVioHandler.axd?action=GetTreeNode", "{\"SessionID\":\"" + session + "\",\"TreeView\":{\"Path\":\"\"}}"));
            // The filter contains an open parenthesis, and the answer must still mark the node
            // list as filtered.
            Assert.Contains("\"IsFiltered\":true", Send("SyveVioHandler.axd?action=GetTreeNode", "{\"SessionID\":\"" + session + "\",\"TreeView\":{\"Path\":\"\",\"Filter\":\"Ord(\"}}"));
            Assert.Contains("OK", Send("SyveVioHandler.axd?action=validateExpression", "{\"SessionID\":\"" + session + "\",\"Expression\":\"Amount * 2\"}"));
            HttpStatusCode status;
            // An incomplete expression is answered with 409, so the overload that does not assert
            // 200 is used.
            Send("SyveVioHandler.axd?action=validateExpression", "{\"SessionID\":\"" + session + "\",\"Expression\":\"Amount * \"}", out status);
            Assert.Equal(HttpStatusCode.Conflict, status);
        }

        [Fact]
        public void PagesRenderTheControlsWithTheHandlerPath()
        {
            Assert.Contains("HandlersPath=\"SyveVioHandler.axd\"", Send("Default.aspx"));
            Assert.Contains("HandlersPath=\"SyveVioHandler.axd\"", Send("mvc/Index"));
        }

        [Fact]
        public void PostbackKeepsTheControlsClassesOnce()
        {
            string page = Send("Default.aspx");
            string viewState = System.Text.RegularExpressions.Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            // The view state is sent back in the query string; the exact class strings checked
            // below fail if a postback repeats a class name.
            page = Send("Default.aspx?__VIEWSTATE=" + Uri.EscapeDataString(viewState));
            Assert.Contains("class=\" QueryBuilderControl\"", page);
            Assert.Contains("class=\" block-flat\"", page);
        }
    }
}
