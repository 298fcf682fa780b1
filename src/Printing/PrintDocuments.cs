/*
 * Runs a batch print job when the form loads: it asks a data service for the documents matching
 * the form's identifiers, downloads every document's bytes at once, merges all text documents into
 * one, and sends each document to its printer. The print path depends on document type: PDF4NET
 * prints PDFs, GemBox prints HTML, and text goes through a chain of receipt-printer methods that
 * ends in plain Windows printing. Steps on the UI thread log through Log, while print work on pool
 * threads logs through CrossThreadLog. Fetching, downloading, combining and printing must run in
 * that order, since combining and printing read the downloaded bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Net.Http;
using System.Windows.Forms;
using System.IO;
using Flurl;
using Flurl.Http;
using GemBox.Document;
using O2S.Components.PDF4NET.PDFFile;
using O2S.Components.PDFView4NET;
using O2S.Components.PDFView4NET.Printing;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Microsoft.PointOfService;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace RaltaLix.Printing
{
    public partial class PrintDocuments : ZenlariaForm
    {
        public PrintDocuments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends one line stamped with the 12-hour clock and no AM/PM marker, e.g. "[03:07:09]
        /// Found 2 documents to print". It touches the text box directly, so it is only for code
        /// running on the UI thread.
        /// </summary>
        private void Log(string logText)
        {
            txtLog.AppendText(
                    DateTime.Now.ToString("[hh:mm:ss]")
                    + " " + logText 
                    + "\r\n");
        }

        /// <summary>
        /// Matches CrossThreadLog's signature so Invoke can pass both arguments through when it
        /// re-runs the method.
        /// </summary>
        private delegate void CrossThreadLogCallback(TextBox c, string logText);

        /// <summary>
        /// Writes the same line format as Log from any thread; a worker caller blocks until the UI
        /// thread has appended the text.
        /// </summary>
        private void CrossThreadLog(TextBox c, string logText)
        {
            // True when called from a worker thread. Invoke then re-runs this method on the UI
            // thread with the same arguments and waits for it to finish. It is the text box's own
            // Invoke: under Mono the form reports no invoke required while its Load still runs,
            // and its Invoke would then call this method again on the worker thread without end.
            if (c.InvokeRequired)
            {
                CrossThreadLogCallback ctlc
                    = new CrossThreadLogCallback(CrossThreadLog);
                c.Invoke(ctlc, new object[] { c, logText });
            }
            else
                c.AppendText(DateTime.Now.ToString("[hh:mm:ss]") + " " + logText + "\r\n");
        }

        /// <summary>
        /// Drives the whole job. GetDocuments blocks the UI thread, but the download and print
        /// stages are awaited, so the window keeps repainting and log lines show as they arrive.
        /// Each await here resumes on the UI thread, which lets the later Log calls and
        /// CombineTextDocuments touch the form directly.
        /// </summary>
        private async void PrintDocuments_Load(object sender, EventArgs e)
        {
            // close forms already open with same parameters
            Program.CloseForms(this.GetType(), this.InstanceId);

            var sw = System.Diagnostics.Stopwatch.StartNew();

            // Set before any GemBox load, save or print, all of which happen later in this run.
            ComponentInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");

            Log("v:" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Log("CompanyId: " + this.CompanyId.ToString());
            Log("UserId: " + this.UserId.ToString());
            Log("HdrId: " + this.HdrId.ToString());
            Log("TransId: " + this.TransId.ToString());
            // Format "B" writes the GUID in braces with hyphens.
            Log("SessionId: " + this.SessionId.ToString("B"));
            Log("Svc URL: " + Globals.DataServicesHttpUrl);
            Log("ChecksOnly: " + this.ChecksOnly.ToString());

            // minimize and bring back so this form is active
            this.WindowState = FormWindowState.Minimized;
            this.Show();
            this.Activate();
            this.WindowState = FormWindowState.Normal;
            // Runs the queued restore and paint messages now, because the next call holds the UI
            // thread until the service replies.
            Application.DoEvents();

            // Null when the service call failed.
            List<PrintDocument> docs = this.GetDocuments();

            if (docs != null && docs.Count > 0)
            {
                Application.DoEvents();

                var tasks = new List<Task>();

                // download documents
                foreach (var doc in docs)
                {
                    // All downloads start before any is awaited, so they overlap. Each task
                    // catches its own errors, so one failure does not stop the others and leaves
                    // that document's DocumentData as it was, which PrintDocs then skips if unset.
                    tasks.Add(DownloadDocumentData(doc));
                }

                await Task.WhenAll(tasks);

                // combine text documents
                docs = this.CombineTextDocuments(docs);

                // print
                await PrintDocs(docs);
            }

            sw.Stop();

            // Whole seconds, truncated: 2.9 s elapsed is logged as "Process completed in 2s".
            Log($"Process completed in {(int)sw.Elapsed.TotalSeconds}s");
        }

        /// <summary>
        /// Sends one GET request to the data service URL with credentials in the "un" and "pw"
        /// headers and the form's identifiers as query parameters, and blocks on it with Result.
        /// NullValueHandling.Remove drops any property whose value is null from the query string,
        /// and ChecksOnly is sent as 1 for any value of 1 or more and 0 otherwise, e.g. 3 becomes 1
        /// and -1 becomes 0. On any failure the error is logged and null is returned.
        /// </summary>
        private List<PrintDocument> GetDocuments()
        {
            List<PrintDocument> docs = null;

            try
            {
                docs = Globals.DataServicesHttpUrl
                    .WithHeader("un", "YOUR_SERVICE_USER")
                    .WithHeader("pw", "YOUR_SERVICE_PASSWORD")
                    .SetQueryParams(
                        new
                        {
                            commName = "getdocuments",
                            CompanyID = this.CompanyId,
                            UserID = this.UserId,
                            CustomerID = this.CustomerId,
                            HdrID = this.HdrId,
                            TransID = this.TransId,
                            SessionID = this.SessionId,
                            ChecksOnly = (this.ChecksOnly >= 1) ? 1 : 0
                        },
                        NullValueHandling.Remove)
                    .GetJsonAsync<List<PrintDocument>>()
                    .Result
                    .ToList();

                if (docs != null)
                {
                    this.Log($"Found {docs.Count()} documents to print");
                }
                else
                {
                    this.Log("Did not find any documents to print");
                }
            }
            catch (Exception ex)
            {
                // Result wraps the failure in an AggregateException, so the loop walks down to the
                // innermost exception and the log shows that message rather than the wrapper's.
                while (ex.InnerException != null)
                    ex = ex.InnerException;
                this.Log("Error getting documents to print: " + ex.Message);
            }

            return docs;
        }

        /// <summary>
        /// Started from the UI thread, and its await returns to the UI synchronization context,
        /// which is why it can log through Log instead of CrossThreadLog. The whole response body
        /// becomes DocumentData.
        /// </summary>
        private async Task DownloadDocumentData(PrintDocument doc)
        {
            try
            {
                Log("Getting document: '" + doc.DocumentName + "'");
                // Flurl throws for a non-success HTTP status as well as for network errors, so
                // both reach the catch below.
                doc.DocumentData = await doc.DocumentUrl
                    .GetBytesAsync();
            }
            catch (Exception ex)
            {
                // Same unwrapping as in GetDocuments, so the innermost message is logged.
                while (ex.InnerException != null)
                    ex = ex.InnerException;
                Log("Error getting document data for '" + doc.DocumentName + "': " + ex.Message);
            }
        }

        /// <summary>
        /// Groups documents by AutoPrintPrinterName and returns one entry per printer. A printer
        /// with a single document gets that document back unchanged; for several, each is turned
        /// into a PDF stream and the streams are merged into one PDF whose name joins the
        /// originals. The converted streams for every printer go into one shared list and are
        /// closed only after all merges are done.
        /// </summary>
        private List<PrintDocument> CombineDocumentsByPrinter(List<PrintDocument> docs)
        {
            Log("Combining documents by printer name");

            var combinedDocs = new List<PrintDocument>();

            // get list of distinct prnter
            var printers = docs.Select(x => x.AutoPrintPrinterName)
                    .Distinct()
                    .ToList();

            // Shared across all printers; each printer's merge reads only its own slice of this
            // list, marked by firstStream.
            var memStreams = new List<MemoryStream> { };

            Log($"Found {printers.Count} distinct printers for this batch");

            foreach (var printerName in printers)
            {
                Log("Combining documetns for printer: " + printerName);

                var doc = new PrintDocument() { AutoPrintPrinterName = printerName };
                // Plain string equality, so documents with a null printer name form their own
                // group, just as Distinct gives null its own entry.
                var documents = docs.Where(x => x.AutoPrintPrinterName == printerName).ToList();
                // This printer's streams follow those of the printers before it.
                var firstStream = memStreams.Count;

                // Returned as is, keeping its original type and data with no PDF conversion.
                if (documents.Count == 1)
                {
                    Log("- 1 document for: " + printerName + ": " + documents[0].DocumentName);
                    combinedDocs.Add(documents[0]);
                    continue;
                }


                // combine all files into a single pdf
                foreach (var x in documents)
                {
                    // Builds names like "A | B | " for documents A and B, starting from the null
                    // initial name.
                    doc.DocumentName = doc.DocumentName + x.DocumentName + " | ";
                    doc.PrintChainDocumentType = x.PrintChainDocumentType;
                    // Only the first document allocates here; the array is replaced by the merged
                    // PDF bytes after this loop.
                    if (doc.DocumentData == null)
                    {
                        doc.DocumentData = new byte[x.DocumentData.Length];
                    }

                    // HTML and text are converted to PDF with GemBox and PDF bytes are wrapped
                    // directly; a document of any other type adds no stream and is left out of the
                    // merge.
                    switch (x.PrintChainDocumentType)
                    {
                        case PrintDocument.PrintChainDocumentTypes.HtmlTemplate:
                            // Not wrapped in using, since the stream must stay open until
                            // MergeFiles reads it; the final loop closes it.
                            MemoryStream temporaryHtmlStream = new MemoryStream();
                            using (MemoryStream inputStream = new MemoryStream(x.DocumentData))
                            {
                                DocumentModel temporaryDoc = DocumentModel.Load(inputStream, LoadOptions.HtmlDefault);
                                temporaryDoc.Save(temporaryHtmlStream, SaveOptions.PdfDefault);

                                memStreams.Add(temporaryHtmlStream);
                            }

                            break;
                        case PrintDocument.PrintChainDocumentTypes.PdfDocument:
                            memStreams.Add(new MemoryStream(x.DocumentData));
                            break;
                        case PrintDocument.PrintChainDocumentTypes.TxtDocument:
                            MemoryStream temporaryTxtStream = new MemoryStream();
                            using (MemoryStream txtStream = new MemoryStream(x.DocumentData))
                            {
                                DocumentModel temporaryDoc = DocumentModel.Load(txtStream, LoadOptions.TxtDefault);

                                temporaryDoc.Save(temporaryTxtStream, SaveOptions.PdfDefault);
                                memStreams.Add(temporaryTxtStream);

                            }
                            break;
                    }
                }

                // Merges only this printer's streams. Example: a first printer with two documents
                // adds streams 0 and 1; the next printer starts with firstStream = 2, so Skip(2)
                // passes only its own streams.
                using (MemoryStream masterPdfStream = new MemoryStream())
                {
                    // Set on the class right before the merge call.
                    PDFFile.SerialNumber = "YOUR-PDF4NET-SERIAL-NUMBER";
                    PDFFile.MergeFiles(masterPdfStream, memStreams.Skip(firstStream).ToArray());
                    doc.DocumentData = masterPdfStream.ToArray();
                }

                combinedDocs.Add(doc);
            }

            // dispose memory streams
            foreach (var memStream in memStreams)
            {
                memStream.Close();
                memStream.Dispose();
            }

            return combinedDocs;
        }

        /// <summary>
        /// Merges every downloaded text document into one, in place in the passed list, so a single
        /// receipt job is printed instead of several. With zero or one such document the list is
        /// returned untouched.
        /// </summary>
        private List<PrintDocument> CombineTextDocuments(List<PrintDocument> docs)
        {
            // check if only one doc or none
            int textDocCount = docs.Where(x => x.PrintChainDocumentType == PrintDocument.PrintChainDocumentTypes.TxtDocument && x.DocumentData != null).Count();
            // Counts only text documents that actually downloaded; e.g. one text document and
            // three PDFs leave the list unchanged.
            if (textDocCount <= 1)
            {
                return docs;
            }

            Log($"Combining {textDocCount} text documents");

            // Created from the first downloaded text document in list order, so its printer name,
            // HdrId, CustomerId and IsAutoPrint apply to the merged text, and every text document
            // prints on that first document's printer.
            PrintDocument combinedDoc = null;
            string combinedDocText = string.Empty;

            for (int i = 0; i < docs.Count; i++)
            {
                PrintDocument doc = docs[i];
                if (doc.PrintChainDocumentType != PrintDocument.PrintChainDocumentTypes.TxtDocument || doc.DocumentData == null)
                {
                    // only interested in text documents that were downloaded at this point
                    continue;
                }

                if (combinedDoc == null)
                {
                    combinedDoc = new PrintDocument()
                    {
                        PrintChainDocumentType = doc.PrintChainDocumentType,
                        AutoPrintPrinterName = doc.AutoPrintPrinterName,
                        HdrId = doc.HdrId,
                        CustomerId = doc.CustomerId,
                        IsAutoPrint = doc.IsAutoPrint
                    };
                }

                Log("Combining text document '" + doc.DocumentName + "' into final text document");

                // Prepends, so the name lists documents in reverse order: R1 then R2 give "R1 | "
                // and then "R2 | R1 | ".
                combinedDoc.DocumentName = doc.DocumentName + " | " + combinedDoc.DocumentName;
                // Text is appended in list order, each part followed by one space: "t1 " then "t1
                // t2 ". Bytes are read as UTF-8 here and encoded back to UTF-8 below.
                combinedDocText = combinedDocText + Encoding.UTF8.GetString(doc.DocumentData) + " ";

                // remove document from list
                docs.RemoveAt(i);
                // Steps back so the element that shifted into index i is examined next; removing
                // index 2 moves index 3 to 2, and the loop's i++ returns to 2.
                i--;
            }

            if (combinedDoc != null)
            {
                combinedDoc.DocumentData = Encoding.UTF8.GetBytes(combinedDocText);
            }

            // Not null here, since the count check guaranteed at least two text documents. It goes
            // after all other documents, so its print task starts last.
            docs.Add(combinedDoc);
            return docs;
        }

        /// <summary>
        /// Starts one print task per document that has data and a usable printer, choosing the
        /// method by type, then waits for all of them together. The tasks run at the same time on
        /// pool threads, so documents for different printers print in parallel and their log lines
        /// may interleave. Documents without data, such as failed downloads, are skipped without a
        /// log entry.
        /// </summary>
        private async Task PrintDocs(List<PrintDocument> docs)
        {
            List<Task> printTasks = new List<Task>();

            foreach (var doc in docs)
            {
                if (doc.DocumentData != null)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(doc.AutoPrintPrinterName))
                        {
                            // IsValid is true only when this name matches an installed Windows
                            // printer.
                            PrinterSettings ps = new PrinterSettings() { PrinterName = doc.AutoPrintPrinterName};

                            if (ps.IsValid == true)
                            {
                                switch (doc.PrintChainDocumentType)
                                {
                                    case PrintDocument.PrintChainDocumentTypes.HtmlTemplate:
                                        // The handler runs only if the print task faults;
                                        // otherwise this continuation ends canceled.
                                        printTasks.Add(this.PrintHTML(doc, ps)
                                            .ContinueWith(this.OnPrintDocumentMethodFailed,TaskContinuationOptions.OnlyOnFaulted));
                                        break;
                                    case PrintDocument.PrintChainDocumentTypes.PdfDocument:
                                        printTasks.Add(this.PrintPdf(doc, ps)
                                            .ContinueWith(this.OnPrintDocumentMethodFailed, TaskContinuationOptions.OnlyOnFaulted));
                                        break;
                                    case PrintDocument.PrintChainDocumentTypes.TxtDocument:
                                        printTasks.Add(this.PrintText(doc, ps)
                                            .ContinueWith(this.OnPrintDocumentMethodFailed, TaskContinuationOptions.OnlyOnFaulted));
                                        break;
                                    default:
                                        Log("Document type for document '" + doc.DocumentName + "' is unknown");
                                        break;
                                }
                            }
                            else // could not find printer
                            {
                                // Text documents are still tried with an unknown Windows name,
                                // since the point-of-service and helper paths look the name up as
                                // their own device name.
                                if (doc.PrintChainDocumentType == PrintDocument.PrintChainDocumentTypes.TxtDocument)
                                {
                                    printTasks.Add(this.PrintText(doc, ps)
                                        .ContinueWith(this.OnPrintDocumentMethodFailed, TaskContinuationOptions.OnlyOnFaulted));
                                }
                                else
                                {
                                    Log("Printer name '" + doc.AutoPrintPrinterName + "' does not exist on local computer");
                                }
                            }
                        }
                        else
                        {
                            // Null or empty name: logged and not printed.
                            Log("Printer name for document '" + doc.DocumentName + "' is empty/not set. Check Zenlaria printing setup for this store");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches only errors raised while choosing and starting the tasks;
                        // failures inside the print work surface through the tasks.
                        Log("Error printing '" + doc.DocumentName + "': " + ex.Message);
                    }

                }
            }

            if (printTasks.Count > 0)
            {
                try
                {
                    // A successful print leaves its OnlyOnFaulted continuation canceled, so
                    // WhenAll ends canceled and this await throws TaskCanceledException whenever
                    // any print succeeds. ConfigureAwait(false) affects only the rest of this
                    // method; PrintDocuments_Load still resumes on the UI thread.
                    await Task.WhenAll(printTasks).ConfigureAwait(false);
                }
                catch (TaskCanceledException)
                {
                    // swallow and continue
                    // this is expected on task failure and just for closing form
                }
            }
        }

        /// <summary>
        /// Loads and prints the PDF on a pool thread so the UI stays responsive; a print error is
        /// caught and logged here rather than faulting the returned task.
        /// </summary>
        private async Task PrintPdf(PrintDocument doc, PrinterSettings ps)
        {
            await Task.Run(() =>
            {
                try
                {
                    // Sends output to the printer named in ps.
                    var pdfSettings = new PDFPrintSettings(ps)
                    {
                        DownscaleLargeImages = true
                    };

                    using (var pdfDoc = new PDFDocument())
                    {
                        // Set on each document instance before Load.
                        pdfDoc.SerialNumber = "YOUR-PDF4NET-SERIAL-NUMBER";
                        using (MemoryStream pdfStream = new MemoryStream(doc.DocumentData))
                        {
                            pdfDoc.Load(pdfStream);
                            this.CrossThreadLog(this.txtLog, "Printing '" + doc.DocumentName + "' on '" + doc.AutoPrintPrinterName + "'");
                            pdfDoc.Print(pdfSettings);
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.CrossThreadLog(this.txtLog, "Error printing '" + doc.DocumentName + "' on '" + doc.AutoPrintPrinterName + "': " + ex.Message);
                }
            });
        }

        /// <summary>
        /// Receives the faulted print task; its Exception is an AggregateException wrapping the
        /// print method's error.
        /// </summary>
        private void OnPrintDocumentMethodFailed(Task task)
        {
            this.Log("Error printing pdf document: " + task.Exception.Message);
        }

        /// <summary>
        /// Renders the HTML bytes with GemBox and prints them to the printer by name on a pool
        /// thread; errors are logged here rather than faulting the task.
        /// </summary>
        private async Task PrintHTML(PrintDocument doc, PrinterSettings ps)
        {
            await Task.Run(() =>
            {
                try
                {
                    // print HTML with gembox
                    using (MemoryStream ms = new MemoryStream(doc.DocumentData))
                    {
                        DocumentModel document = DocumentModel.Load(ms, LoadOptions.HtmlDefault);
                        this.CrossThreadLog(this.txtLog, "Printing '" + doc.DocumentName + "' on '" + doc.AutoPrintPrinterName + "'");
                        document.Print(ps.PrinterName);
                    }
                }
                catch (Exception ex)
                {
                    this.CrossThreadLog(this.txtLog, "Error printing '" + doc.DocumentName + "' on '" + doc.AutoPrintPrinterName + "': " + ex.Message);
                }
            });
        }

        /// <summary>
        /// Tries three ways in turn, each logging and returning false on failure: a
        /// point-of-service device, then the command-line helper, then GemBox printing to the
        /// Windows printer. A later method runs only when every earlier one returned false.
        /// </summary>
        private async Task PrintText(PrintDocument doc, PrinterSettings ps)
        {
            await Task.Run(() =>
            {
                try
                {
                    // try to print with pos first
                    if (!this.PrintText_PointOfService(doc, ps))
                    {
                        // print with oposcmdline
                        if (!this.PrintText_OposCmdLine(doc, ps))
                        {
                            // oposcmdline failed, try gembox
                            this.PrintText_GemBox(doc, ps);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The extra CRLF adds a blank line after this entry, since CrossThreadLog adds
                    // its own.
                    this.CrossThreadLog(this.txtLog, "Failed to print to receipt printer: " + ex.Message + "\r\n");
                }
            });
        }

        /// <summary>
        /// Last fallback: loads the bytes as a plain-text document and prints it to the Windows
        /// printer of that name; returns false after logging if that fails, e.g. when the name is
        /// no installed printer.
        /// </summary>
        private bool PrintText_GemBox(PrintDocument doc, PrinterSettings ps)
        {
            try
            {
                this.CrossThreadLog(this.txtLog, "Printing '" + doc.DocumentName + "' on Windows printer: '" + ps.PrinterName + "'");
                using (MemoryStream ms = new MemoryStream(doc.DocumentData))
                {
                    DocumentModel document = DocumentModel.Load(ms, LoadOptions.TxtDefault);
                    this.CrossThreadLog(this.txtLog, "Printing '" + doc.DocumentName + "' on '" + doc.AutoPrintPrinterName + "'");
                    document.Print(ps.PrinterName);

                    return true;
                }
            }
            catch (Exception ex)
            {
                this.CrossThreadLog(this.txtLog, "Error printing '" + doc.DocumentName + "' on '" + doc.AutoPrintPrinterName + "': " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Finds the point-of-service printer whose logical name equals the printer name, opens and
        /// claims it, prints the text on the receipt station, feeds paper and cuts, then disables,
        /// releases and closes it. Each failure becomes an exception so the single catch can close
        /// the device and return false.
        /// </summary>
        private bool PrintText_PointOfService(PrintDocument doc, PrinterSettings ps)
        {
            PosPrinter pd = null;
            try
            {
                CrossThreadLog(this.txtLog, "Printing '" + doc.DocumentName + "' on Point of Service Printer: '" + ps.PrinterName + "'");
                var ed = new PosExplorer();
                
                if(!(ed is PosExplorer))
                {
                    throw new Exception("Failed to create service explorer");
                }

                // Null when no PosPrinter device has this logical name.
                var di = ed.GetDevice("PosPrinter", ps.PrinterName);

                if(di == null)
                {
                    throw new Exception("Failed to create device with name " + ps.PrinterName);
                }

                pd = (PosPrinter)ed.CreateInstance(di);

                if(!(pd is PosPrinter))
                {
                    throw new Exception("Failed to create instance of device " + ps.PrinterName);
                }

                pd.Open();
                // Waits up to 1000 ms for exclusive access; Claimed shows whether it was granted.
                pd.Claim(1000);

                if(pd.Claimed == true)
                {
                    pd.DeviceEnabled = true;
                    pd.PrintNormal(PrinterStation.Receipt, Encoding.UTF8.GetString(doc.DocumentData));
                    // Feeds as many blank lines as the device reports between the print line and
                    // the cutter, e.g. 4 gives "\n\n\n\n", so the last printed line clears the
                    // blade before the cut.
                    pd.PrintNormal(PrinterStation.Receipt, new string('\n', pd.RecLinesToPaperCut));
                    // Asks for a 95 percent cut instead of a full 100 percent one.
                    pd.CutPaper(95);
                    pd.DeviceEnabled = false;
                    pd.Release();
                    pd.Close();

                    return true;
                }

                // Reached when Claim returned without granting the claim.
                throw new Exception("Failed to claim print device");
            }
            catch (Exception ex)
            {
                // Closing an opened device also releases its claim, so a later print can claim it.
                if (pd != null && pd.State != ControlState.Closed)
                    pd.Close();
                CrossThreadLog(this.txtLog, "Failed to print to '" + doc.AutoPrintPrinterName + "' using point of service: " + ex.Message + "\r\n");
                return false;
            }
        }

        /// <summary>
        /// Runs the helper executable under Program Files (x86), passing the printer name and the
        /// decoded text as two quoted arguments, and logs whatever it writes to standard output. It
        /// returns true once that output has been read to the end, and false only when starting or
        /// reading the process throws.
        /// </summary>
        private bool PrintText_OposCmdLine(PrintDocument doc, PrinterSettings ps)
        {
            try
            {
                CrossThreadLog(this.txtLog, "Printing '" + doc.DocumentName + "' on OPOS Printer: '" + ps.PrinterName + "' using Zenlaria.OposPrinter");

                string outputText;
                using (Process process = new Process())
                {
                    process.StartInfo.RedirectStandardOutput = true;
                    // Output redirection needs UseShellExecute off; CreateNoWindow keeps the
                    // console hidden.
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;

                    process.StartInfo.FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)
                        + "\\Zenlaria LMS\\Zenlaria.OposPrinter\\OposPrinter.exe";
                    // Each value is quoted separately, so spaces, quotes and line breaks in the
                    // receipt text stay inside one argument.
                    process.StartInfo.Arguments = QuoteArgument(ps.PrinterName) + " " + QuoteArgument(Encoding.UTF8.GetString(doc.DocumentData));
                    process.Start();

                    using (var output = process.StandardOutput)
                    {
                        // Blocks this pool thread until the helper closes its output, normally
                        // when it exits.
                        outputText = output.ReadToEnd();
                    }
                }

                if (!string.IsNullOrEmpty(outputText))
                {
                    this.CrossThreadLog(this.txtLog, outputText + "\r\n");
                }

                return true;
            }
            catch (Exception ex)
            {
                this.CrossThreadLog(this.txtLog, "Failed to print to '" + doc.AutoPrintPrinterName + "' using Zenlaria.OposPrinter: " + ex.Message + "\r\n");
                return false;
            }
        }

        /// <summary>
        /// Wraps a value in double quotes so the Windows command-line parser reads it back as one
        /// unchanged argument. Backslashes are literal unless they precede a quote, so a run before
        /// a quote is doubled and one more escapes the quote, and a run at the end is doubled so
        /// the closing quote stays unescaped. Examples: a"b gives "a\"b", C:\dir\ gives "C:\dir\\",
        /// and null gives "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value ?? string.Empty)
            {
                // Held back and counted, since how many to write depends on the next character.
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }

                // For x\"y, one pending backslash becomes three before the quote, giving x\\\"y.
                if (ch == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);

                sb.Append(ch);
                backslashes = 0;
            }

            // Trailing run doubled, e.g. C:\dir\ ends as \\ before the closing quote.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// Prints through the OPOS COM control instead of the point-of-service library: it opens
        /// the device by the printer name, claims it within 5000 ms, prints the text on station 2,
        /// cuts, then disables, releases and closes it. Returns false after logging on any failure,
        /// including a denied claim.
        /// </summary>
        private bool PrintText_EpsonOpos(PrintDocument doc, PrinterSettings ps)
        {
            POS.Devices.OPOSPOSPrinter printer1 = null;
            try
            {
                // try low level printer direct (const)
                this.CrossThreadLog(this.txtLog, "Printing '" + doc.DocumentName + "' on OPOS Printer: '" + ps.PrinterName + "'");
                // Creates the COM control from its class ID and uses it through its interop type.
                printer1 = (POS.Devices.OPOSPOSPrinter)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("CCB90152-B81E-11D2-AB74-0040054C3719")));
                printer1.Open(ps.PrinterName);
                printer1.ClaimDevice(5000);
                if (printer1.Claimed == true)
                {
                    printer1.DeviceEnabled = true;
                    printer1.PrintNormal(2, Encoding.UTF8.GetString(doc.DocumentData));
                    printer1.CutPaper(95);
                    printer1.DeviceEnabled = false;
                    printer1.ReleaseDevice();
                    printer1.Close();

                    return true;
                }

                throw new Exception("Failed to claim print device");
            }
            catch (Exception ex)
            {
                // Close releases the claim too; on a control that is not open it only returns an error code.
                printer1?.Close();
                this.CrossThreadLog(this.txtLog, "Failed to print to '" + doc.AutoPrintPrinterName + "' using OPOS: " + ex.Message + "\r\n");
                return false;
            }
        }
    }
}
