using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eSignPrinter;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eSignPrinter.Tests
{
    /// <summary>
    /// Runs eSignPrinter as the console relay starts it, against the eSign stand-in (stubs/GPService)
    /// started in this process on the address of App.config, with print jobs made here.
    /// </summary>
    static class Printer
    {
        public static readonly string Workspace = Path.Combine(Path.GetTempPath(), "eSignPrinterTests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Sessions = Path.Combine(Workspace, "service", "sessions");
        public static readonly string BrowserLog = Path.Combine(Workspace, "browser.log");
        public static readonly Uri Service = new Uri(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["GPWebserviceUrl"].Value);

        static Printer()
        {
            Directory.CreateDirectory(Workspace);
            // The browser: an xdg-open on PATH that writes down the address it is asked to open.
            string browser = Path.Combine(Workspace, "bin");
            Directory.CreateDirectory(browser);
            File.WriteAllText(Path.Combine(browser, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + BrowserLog + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(browser, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", browser + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            MethodInfo service = Assembly.Load("GPService").EntryPoint;
            new Thread(() => service.Invoke(null, new object[] { new[] { Service.Port.ToString(), Path.Combine(Workspace, "service") } })) { IsBackground = true }.Start();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Service.Port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Starts eSignPrinter's Program.Main on the job in this thread. Every 100 ms each message box it shows
        /// is answered OK and its text kept, or else step is given the window and the texts so far; when step
        /// returns true the window is closed. Returns the texts once the window has closed.
        /// </summary>
        public static List<string> Run(string job, Func<frmMain, List<string>, bool> step)
        {
            List<string> messages = new List<string>();
            Stopwatch clock = Stopwatch.StartNew();
            bool stepping = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                List<Form> boxes = Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain)).ToList();
                foreach (Form box in boxes)
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages.Add(text == null ? box.GetType().Name + ": " + box.Text : (string)text.GetValue(box));
                    box.DialogResult = DialogResult.OK;
                }
                // The newest: Mono can keep a window closed during its Load among the open forms.
                frmMain main = Application.OpenForms.OfType<frmMain>().LastOrDefault();
                if (main == null || !main.IsHandleCreated || stepping || boxes.Count > 0)
                {
                    return;
                }
                if (clock.Elapsed > TimeSpan.FromMinutes(3))
                {
                    messages.Add("timed out");
                    main.Close();
                    return;
                }
                // Steps begin once the window has loaded: Load ends by setting the top message.
                if (Field<Label>(main, "lblTopMessage").Text == "You are currently logged-in with the following credentials")
                {
                    return;
                }
                // Outside the tick, so that a message box the step brings up is answered by a later tick.
                stepping = true;
                main.BeginInvoke((Action)(() =>
                {
                    if (step(main, messages))
                    {
                        main.Close();
                    }
                    stepping = false;
                }));
            };
            timer.Start();
            // The web service's answers come back through the window's own context, as in the program, not the test's.
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                typeof(frmMain).Assembly.EntryPoint.Invoke(null, new object[] { new[] { job } });
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(testContext);
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>Types the user name and password into the login panel and clicks Login.</summary>
        public static void LogIn(frmMain form, string userName, string password)
        {
            Field<TextBox>(form, "txtUserName").Text = userName;
            Field<TextBox>(form, "txtPassword").Text = password;
            Field<Button>(form, "btnLogin").PerformClick();
        }

        public static bool OnLoginPanel(frmMain form)
        {
            return Field<Panel>(form, "pnlCredentials").Visible && Field<Button>(form, "btnLogin").Enabled;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Writes a print job of A4 pages, each with its number and, where its code is not null, that QR code
        /// in the bottom-right square that eSignPrinter reads. A noise page is a full-page colour image of noise.
        /// </summary>
        public static string MakeJob(string[] codes, bool noisePage = false)
        {
            string job = Path.Combine(Workspace, Path.GetRandomFileName().Replace(".", ""));
            Document document = new Document(PageSize.A4, 36, 36, 36, 36);
            PdfWriter.GetInstance(document, new FileStream(job, FileMode.Create));
            document.Open();
            for (int page = 0; page < codes.Length; page++)
            {
                document.NewPage();
                document.Add(new Paragraph("Page " + (page + 1)));
                if (codes[page] != null)
                {
                    ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = { Width = 240, Height = 240, Margin = 1 } };
                    using (MemoryStream png = new MemoryStream())
                    {
                        writer.Write(codes[page]).Save(png, ImageFormat.Png);
                        iTextSharp.text.Image code = iTextSharp.text.Image.GetInstance(png.ToArray());
                        code.ScaleAbsolute(60, 60);
                        code.SetAbsolutePosition(PageSize.A4.Width - 66, 6);
                        document.Add(code);
                    }
                }
            }
            if (noisePage)
            {
                byte[] noise = new byte[2480 * 3508 * 3];
                new Random(1).NextBytes(noise);
                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(2480, 3508, 3, 8, noise);
                image.ScaleAbsolute(PageSize.A4.Width, PageSize.A4.Height);
                image.SetAbsolutePosition(0, 0);
                document.NewPage();
                document.Add(image);
            }
            document.Close();
            return job;
        }

        /// <summary>The sessions the stand-in has stored since the given ones: their folders, newest last.</summary>
        public static string[] NewSessions(string[] before)
        {
            return (Directory.Exists(Sessions) ? Directory.GetDirectories(Sessions) : new string[0]).Except(before).OrderBy(Directory.GetCreationTimeUtc).ToArray();
        }

        public static int PageCount(string pdf)
        {
            return new PdfReader(pdf).NumberOfPages;
        }

        /// <summary>The colour components of the first page's image: 1 grey, 3 colour.</summary>
        public static int ColourComponents(string pdf)
        {
            PdfDictionary images = new PdfReader(pdf).GetPageN(1).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
            PdfObject colourSpace = PdfReader.GetPdfObject(((PdfDictionary)PdfReader.GetPdfObject(images.Get(images.Keys.First()))).Get(PdfName.Colorspace));
            if (colourSpace.IsArray())
            {
                return ((PdfDictionary)PdfReader.GetPdfObject(((PdfArray)colourSpace)[1])).GetAsNumber(PdfName.N).IntValue;
            }
            return PdfName.Devicergb.Equals(colourSpace) ? 3 : 1;
        }

        /// <summary>What EMailLog has written since its log was the given length.</summary>
        public static string LogSince(long length)
        {
            byte[] log = File.Exists(EMailLog.LogFile) ? File.ReadAllBytes(EMailLog.LogFile) : new byte[0];
            return System.Text.Encoding.UTF8.GetString(log, (int)length, log.Length - (int)length);
        }

        public static long LogLength()
        {
            return File.Exists(EMailLog.LogFile) ? new FileInfo(EMailLog.LogFile).Length : 0;
        }

        /// <summary>Sets the values under HKCU\Software\AlnoVik, the key eSignPrinter reads, after removing it.</summary>
        public static void SetRegistry(params string[] namesAndValues)
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software\\AlnoVik", false);
            if (namesAndValues.Length > 0)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\AlnoVik"))
                {
                    for (int i = 0; i < namesAndValues.Length; i += 2)
                    {
                        key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
                    }
                }
            }
        }
    }
}
