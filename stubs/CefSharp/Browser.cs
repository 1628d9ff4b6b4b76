// Stand-in for the CefSharp embedded browser (CefSharp.WinForms.ChromiumWebBrowser) and for the page it shows.
// Only the members the cashier program uses. The "page" is standard input and output:
//   every script the program runs in the page is printed as "script: <js>", ShowDevTools as "devtools";
//   a standard-input line "name.method(<JSON args>)" calls that method of the object registered under name
//   (on a background thread, as CEF does) and prints "result: <JSON>" or "error: <message>".
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CefSharp
{
    public enum CefState { Default, Enabled, Disabled }

    public class BrowserSettings
    {
        public CefState WebSecurity { get; set; }
        public CefState FileAccessFromFileUrls { get; set; }
    }

    public static class CefSharpSettings
    {
        public static bool LegacyJavascriptBindingEnabled { get; set; }
    }

    public class BindingOptions
    {
        public static BindingOptions DefaultBinder { get; } = new BindingOptions();
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url) { Url = url; }
        public string Url { get; }
    }

    public class BrowserHost
    {
        public void ShowDevTools() { Console.WriteLine("devtools"); }
    }

    public class Browser
    {
        private readonly BrowserHost host = new BrowserHost();
        public BrowserHost GetHost() { return host; }
    }

    /// <summary>Objects the page can call, by name; standard input is the page of the last browser that registered one.</summary>
    public class JavascriptObjectRepository
    {
        private static JavascriptObjectRepository page;
        private readonly ConcurrentDictionary<string, object> objects = new ConcurrentDictionary<string, object>();

        public void Register(string name, object objectToBind, bool isAsync, BindingOptions options)
        {
            objects[name] = objectToBind;
            if (Interlocked.Exchange(ref page, this) == null)
                new Thread(() => { string line; while ((line = Console.In.ReadLine()) != null) if (line.Trim() != "") Console.WriteLine(page.Call(line)); }) { IsBackground = true }.Start();
        }

        /// <summary>Runs a page call "name.method(args)" and gives "result: JSON" or "error: message".</summary>
        public string Call(string line)
        {
            try
            {
                Match m = Regex.Match(line.Trim(), @"^(\w+)\.(\w+)\((.*)\);?$");
                if (!m.Success) throw new ArgumentException("not name.method(args): " + line);
                if (!objects.TryGetValue(m.Groups[1].Value, out object target)) throw new ArgumentException(m.Groups[1].Value + " is not registered");
                JArray args = JArray.Parse("[" + m.Groups[3].Value + "]");
                // method names as the page sees them: first letter lower case
                MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x =>
                    char.ToLowerInvariant(x.Name[0]) + x.Name.Substring(1) == m.Groups[2].Value && x.GetParameters().Length == args.Count);
                if (method == null) throw new MissingMethodException("no method " + m.Groups[1].Value + "." + m.Groups[2].Value + " with " + args.Count + " arguments");
                object[] values = method.GetParameters().Select((p, i) => args[i].ToObject(p.ParameterType)).ToArray();
                return "result: " + JsonConvert.SerializeObject(method.Invoke(target, values));
            }
            catch (Exception e)
            {
                return "error: " + ((e as TargetInvocationException)?.InnerException ?? e).Message;
            }
        }
    }
}

namespace CefSharp.WinForms
{
    /// <summary>The browser control; it shows the address of its page.</summary>
    public class ChromiumWebBrowser : Control
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
            Text = address;
        }

        public string Address { get; }
        public BrowserSettings BrowserSettings { get; } = new BrowserSettings();
        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();
        private readonly Browser browser = new Browser();

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public Browser GetBrowser() { return browser; }

        public void ExecuteScriptAsync(string script)
        {
            Console.WriteLine("script: " + script);
        }

        public void ExecuteScriptAsync(string methodName, params object[] args)
        {
            ExecuteScriptAsync(methodName + "(" + string.Join(",", args.Select(a => JsonConvert.SerializeObject(a))) + ")");
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(Address));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(Address, Font, Brushes.Black, 10, 10);
        }
    }
}
