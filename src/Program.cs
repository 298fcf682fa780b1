using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaltaLix.CheckScanners;
using RaltaLix.Common;
using RaltaLix.Printing;
using RaltaLix.SignatureDevices.TopazPad;
using RaltaLix.SignatureDevices.VeriFonePoint;

namespace RaltaLix
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Globals.MainForm = new HostForm();
            Application.Run(Globals.MainForm);
        }

        /// <summary>
        /// Shows a module form: takes the form itself, or a ModuleStartOptions naming the form
        /// type and its values. Every form runs on the main window's UI thread: Mono's X11 driver
        /// reads one X connection for all threads, and a second UI thread pumping it while a form
        /// scrolls a text box deadlocks both.
        /// </summary>
        public static void StartModule(object module)
        {
            Globals.MainForm.Invoke(new MethodInvoker(() =>
            {
                var form = module as ZenlariaForm;
                try
                {
                    if (module is ModuleStartOptions options)
                    {
                        form = (ZenlariaForm)Activator.CreateInstance(options.ModuleType);
                        form.CompanyId = options.CompanyId;
                        form.UserId = options.UserId;
                        form.CustomerId = options.CustomerId;
                        form.HdrId = options.HdrId;
                        form.TransId = options.TransId;
                        form.SessionId = options.SessionId;
                    }
                    form.Show();
                }
                catch (Exception ex)
                {
                    Globals.MainForm.Log("Error in module " + form?.GetType().Name + ": " + ex.Message + "\r\n");
                }
            }));
        }

        /// <summary>
        /// Closes the open forms of a type, except the one with the given InstanceId.
        /// </summary>
        public static void CloseForms(Type formType, Guid instanceId)
        {
            foreach (var form in OpenModuleForms().Where(f => f.GetType() == formType && f.InstanceId != instanceId))
                form.BeginInvoke(new MethodInvoker(form.Close));
        }

        /// <summary>
        /// Closes the open module forms of a session, each from its own thread.
        /// </summary>
        public static void CloseForm(Guid sessionId)
        {
            foreach (var form in OpenModuleForms().Where(f => f.SessionId == sessionId))
                new Thread(() => form.Invoke(new MethodInvoker(form.Close))).Start();
        }

        /// <summary>
        /// Starts the module of each command on its own thread and returns at once.
        /// </summary>
        internal static void ExecuteCommands(List<VphCommand> commands)
        {
            foreach (var command in commands)
            {
                Globals.DataServicesBaseUrl = command.dsUrl;
                new Thread(() =>
                {
                    var form = CreateModule(command);
                    if (form != null)
                        StartModule(form);
                }).Start();
            }
        }

        private static ZenlariaForm CreateModule(VphCommand c)
        {
            ZenlariaForm form;
            switch (c.cmd?.ToLowerInvariant())
            {
                case "checkscan":
                    form = IsDev(c, "dcc") ? new DccCx30Ts240() : (ZenlariaForm)new CheckScanners.MagTek_ExcellaSTX { DataServicesUrl = c.dsUrl };
                    break;
                case "idscan":
                    form = IsDev(c, "magtek") ? new IdScanners.MagTek_ExcellaSTX { DataServicesUrl = c.dsUrl } : (ZenlariaForm)new IdScanners.TwainScanner { DeviceName = c.dev ?? string.Empty };
                    break;
                case "docscan":
                    form = new DocumentScanners.TwainScanner();
                    break;
                case "sign":
                    form = IsDev(c, "vfp") ? new VfpSignatureCapture() : (ZenlariaForm)new LBKDevice { DeviceName = c.dev };
                    break;
                case "print":
                    form = new PrintDocuments { ChecksOnly = c.checksOnly };
                    break;
                case "cardswipe":
                    form = new Msr.MsrCardSwipe();
                    break;
                default:
                    Globals.MainForm?.Log("Unknown command: " + c.cmd + "\r\n");
                    return null;
            }
            form.CompanyId = c.companyId;
            form.UserId = c.userId;
            form.CustomerId = c.customerId;
            form.HdrId = c.hdrId;
            form.TransId = c.transId;
            form.StoreId = c.storeId;
            form.SessionId = c.sessionId;
            form.ZenlariaModule = c.module;
            return form;
        }

        private static bool IsDev(VphCommand c, string dev) => string.Equals(c.dev, dev, StringComparison.OrdinalIgnoreCase);

        private static List<ZenlariaForm> OpenModuleForms()
        {
            lock (Application.OpenForms)
                return Application.OpenForms.OfType<ZenlariaForm>().ToList();
        }
    }
}
