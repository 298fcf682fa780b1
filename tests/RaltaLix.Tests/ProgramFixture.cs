using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RaltaLix.Properties;
using Xunit;

namespace RaltaLix.Tests
{
    /// <summary>
    /// Starts the program once, through its own Main, on a thread of its own, listening on a test
    /// port.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public const string BaseUrl = "http://localhost:18085/";
        public const string DataServicesUrl = "http://localhost:18086/ds";
        public readonly StubServer.Server DataServices = new StubServer.Server(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
        public readonly HttpClient Http = new HttpClient { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(60) };

        public ProgramFixture()
        {
            DataServices.Start("http://localhost:18086/", 0);
            Settings.Default["ListenUrl"] = BaseUrl;
            var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var thread = new Thread(() => main.Invoke(null, null)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            WaitFor(() => Globals.MainForm != null && Globals.MainForm.IsHandleCreated && MainLog().Contains("Listening"), "the main window");
        }

        public string MainLog() => (string)Globals.MainForm.Invoke(new Func<string>(() => Globals.MainForm.txtLog.Text));

        public HttpResponseMessage Get(string path) => Http.GetAsync(path).Result;

        public HttpResponseMessage PostJson(string path, string json) =>
            Http.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json")).Result;

        /// <summary>Posts one command to /execute with the test data services.</summary>
        public HttpResponseMessage Execute(string cmd, Guid sessionId, string more = "") =>
            PostJson("execute", "[{\"cmd\":\"" + cmd + "\",\"sessionId\":\"" + sessionId + "\",\"dsUrl\":\"" + DataServicesUrl + "\"" + more + "}]");

        /// <summary>Reads a private field of a form, as the form's own code sees it.</summary>
        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>Clicks a button on the program's UI thread and waits for the handler.</summary>
        public static void Click(Control form, Button button) => OnForm(form, button.PerformClick);

        /// <summary>Closes a form on the program's UI thread and waits until it is gone.</summary>
        public static void Close(Form form)
        {
            if (!form.IsDisposed)
                OnForm(form, form.Close);
            WaitFor(() => form.IsDisposed, "the form to close");
        }

        /// <summary>The open module form of a type for a session, once it is shown.</summary>
        public static T FindForm<T>(Guid sessionId) where T : ZenlariaForm =>
            Application.OpenForms.OfType<T>().FirstOrDefault(f => f.SessionId == sessionId && f.Visible);

        public static T WaitForForm<T>(Guid sessionId) where T : ZenlariaForm
        {
            T form = null;
            WaitFor(() => (form = FindForm<T>(sessionId)) != null, typeof(T).Name);
            return form;
        }

        /// <summary>
        /// Runs a function for a form on the program's UI thread, through the main window: its handle
        /// exists from the start, while a form still loading may run an Invoke inline on the caller.
        /// </summary>
        public static TResult OnForm<TResult>(Control form, Func<TResult> func) => (TResult)Globals.MainForm.Invoke(func);

        public static void OnForm(Control form, Action action) => Globals.MainForm.Invoke(new MethodInvoker(action));

        public static void WaitFor(Func<bool> condition, string what, int seconds = 60)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < until)
            {
                try
                {
                    if (condition())
                        return;
                }
                catch (Exception)
                {
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("Waited in vain for " + what);
        }

        public void Dispose()
        {
            DataServices.Stop();
            if (Globals.MainForm != null && Globals.MainForm.IsHandleCreated)
                Globals.MainForm.Invoke(new MethodInvoker(Globals.MainForm.Close));
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
