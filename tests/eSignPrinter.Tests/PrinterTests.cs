/*
 * Runs the eSign printer's main form end to end against a print job and checks what a user and an
 * operator would see afterwards. Each test builds a job with Printer.MakeJob, or writes a raw
 * file, then hands it to Printer.Run with a callback. The callback receives the form and the list
 * of messages shown so far, and it drives the form's controls or reads its private fields.
 * Printer.Run returns every message box text, which the test asserts on together with log entries,
 * new session folders, PDFs, the browser log and registry values. Registry settings are reset
 * before and after each test so that settings changed by one test don't carry into the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eSignPrinter;
using eSignPrinter.LANLELIO;
using Microsoft.Win32;
using Xunit;

namespace eSignPrinter.Tests
{
    public class PrinterTests : IDisposable
    {
        /// <summary>
        /// The success message text, shared by every test whose job reaches eSign.
        /// </summary>
        const string Sent = "Your documents have been successfully sent to eSign. To continue please click OK.";

        public PrinterTests()
        {
            // Resets the registry to its defaults with no overrides, so each test starts from the
            // same settings.
            Printer.SetRegistry();
        }

        public void Dispose()
        {
            // Resets the registry again so that values a test set through SetRegistry, such as
            // IsColored or the stored login, don't leak into the next test.
            Printer.SetRegistry();
        }

        /// <summary>
        /// Fills in and submits the login form only while the credentials panel is up, using the
        /// shared password. It always returns false, so it never ends a run by itself; tests that
        /// need a stop condition combine it with `shown.Count &gt; 0`.
        /// </summary>
        static bool LogInOnPanel(frmMain form, string userName)
        {
            if (Printer.OnLoginPanel(form))
            {
                Printer.LogIn(form, userName, "demo123");
            }
            return false;
        }

        [Fact]
        public void OpensTheJobOnTheLoginPanelAndCancelCloses()
        {
            string topMessage = null;
            // A single null entry makes a one-page job; in the QR test below a null entry lands in
            // the eSignDoc group.
            List<string> messages = Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) =>
            {
                topMessage = Printer.Field<Label>(form, "lblTopMessage").Text;
                Printer.Field<Button>(form, "btnCancel").PerformClick();
                return false;
            });
            Assert.StartsWith("Please enter your username and password for eSign.", topMessage);
            // Cancel closes the form without a message box, so the list comes back empty.
            Assert.Empty(messages);
        }

        [Fact]
        public void RefusesAJobOver70MB()
        {
            string job = Path.Combine(Printer.Workspace, "bigjob");
            using (FileStream file = File.Create(job))
            {
                // SetLength reaches 71 MB without writing any data, which is just over the 70 MB
                // limit. The file is refused before login, so the callback never has to act.
                file.SetLength(71L * 1024 * 1024);
            }
            List<string> messages = Printer.Run(job, (form, shown) => false);
            Assert.Equal(new[] { "The file you are trying to process is too big to process for the AAReSignPrinter. Please try with a smaller file size" }, messages);
            File.Delete(job);
        }

        [Fact]
        public void FocusTimerTickRunsWithoutError()
        {
            // The log length is taken first so that LogSince returns only the entries written
            // during this run.
            long log = Printer.LogLength();
            List<string> messages = Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) =>
                Printer.OnLoginPanel(form) && !Printer.Field<Timer>(form, "timerFocus").Enabled);
            Assert.Empty(messages);
            // An empty string means the focus timer's tick wrote nothing to the log.
            Assert.Equal("", Printer.LogSince(log));
        }

        [Fact]
        public void LoginRequiresUserNameAndPassword()
        {
            bool userNameFocused = false;
            List<string> messages = Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) =>
            {
                // With no messages yet, the blank user name is submitted. After the first message
                // is shown, the test checks focus and then submits an empty password.
                if (shown.Count == 0)
                {
                    Printer.LogIn(form, " ", "demo123");
                    return false;
                }
                if (shown.Count == 1)
                {
                    userNameFocused = form.ActiveControl == Printer.Field<TextBox>(form, "txtUserName");
                    Printer.LogIn(form, "demo", "");
                    return false;
                }
                // The run stops once focus has moved to the password box after the second message.
                return form.ActiveControl == Printer.Field<TextBox>(form, "txtPassword");
            });
            // The order matters: the user name is checked before the password.
            Assert.Equal(new[] { "User name is required.", "Password is required." }, messages);
            Assert.True(userNameFocused);
        }

        [Fact]
        public void WrongPasswordBringsTheLoginPanelBack()
        {
            bool tried = false;
            string topMessage = null;
            List<string> messages = Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) =>
            {
                if (!tried)
                {
                    tried = true;
                    Printer.LogIn(form, "demo", "wrong");
                    return false;
                }
                topMessage = Printer.Field<Label>(form, "lblTopMessage").Text;
                return Printer.OnLoginPanel(form);
            });
            // The expected text uses a typographic apostrophe, so it must match the form's label
            // character for character.
            Assert.Contains("We can’t seem to locate your account", topMessage);
            Assert.Empty(messages);
        }

        [Fact]
        public void ServiceErrorShowsItsDialogAndIsLogged()
        {
            long log = Printer.LogLength();
            bool tried = false;
            List<string> messages = Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) =>
            {
                if (!tried)
                {
                    tried = true;
                    // The service is down: nothing listens at this address.
                    Printer.Field<GPWebservice>(form, "ws").Url = "http://127.0.0.1:1/gpconnector.asmx";
                    Printer.LogIn(form, "demo", "demo123");
                    return false;
                }
                return shown.Count > 0;
            });
            Assert.Equal(new[] { "There was an error connecting to the web-service, try again later. If problem persists, please report to the support." }, messages);
            // Log entries are tab-separated; this matches the error level followed by the user
            // name.
            Assert.Contains("\terror\tdemo\t", Printer.LogSince(log));
            Assert.Contains("Web-service method 'EncryptString' failed", Printer.LogSince(log));
        }

        [Fact]
        public void LoginSendsOnePdfPerQrTitleAndOpensTheLandingPage()
        {
            string[] before = Printer.NewSessions(new string[0]);
            // Worked case with five pages. "DOCA 1 R1" (01) and "doca 2 R2" (03) share one group,
            // because the title match ignores case and the group keeps its first spelling. "DOCB"
            // (02) is a group on its own. "SKIP" (04) appears in no group, and the untitled page
            // (05) goes to eSignDoc.
            string job = Printer.MakeJob(new[] { "DOCA 1 R1", "DOCB", "doca 2 R2", "SKIP", null });
            long log = Printer.LogLength();
            frmMain printer = null;
            List<string> messages = Printer.Run(job, (form, shown) =>
            {
                printer = form;
                return LogInOnPanel(form, "demo");
            });

            Assert.Equal(new[] { Sent }, messages);
            List<ImageData> groups = Printer.Field<List<ImageData>>(printer, "m_imageData");
            Assert.Equal(new[] { "DOCA", "DOCB", "eSignDoc" }, groups.Select(g => g.DocTitle));
            Assert.Equal(new[] { "01.jpg", "03.jpg" }, groups[0].ImagePaths.Select(Path.GetFileName));
            // The text after each page's title becomes its code and revision date, in page order;
            // a bare title such as DOCB adds none.
            Assert.Equal(new[] { "1", "2" }, groups[0].DocCodes);
            Assert.Equal(new[] { "R1", "R2" }, groups[0].DocRevDates);
            Assert.Equal(new[] { "02.jpg" }, groups[1].ImagePaths.Select(Path.GetFileName));
            Assert.Empty(groups[1].DocCodes);
            Assert.Equal(new[] { "05.jpg" }, groups[2].ImagePaths.Select(Path.GetFileName));
            // The transaction title is built from the first group's PDF name and today's date,
            // wrapped in pipes.
            Assert.Equal("|DOCA.pdf " + DateTime.Now.ToString("MM-dd-yyyy") + "|", Printer.Field<string>(printer, "m_transactionTitle"));

            string session = Assert.Single(Printer.NewSessions(before));
            Assert.Equal(new[] { "DOCA.pdf", "DOCB.pdf", "eSignDoc.pdf" }, Directory.GetFiles(session).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(2, Printer.PageCount(Path.Combine(session, "DOCA.pdf")));
            Assert.Equal(1, Printer.PageCount(Path.Combine(session, "DOCB.pdf")));
            Assert.Equal(1, Printer.PageCount(Path.Combine(session, "eSignDoc.pdf")));
            // One colour component means the PDF is greyscale under the default settings; compare
            // the colour test below, which expects three.
            Assert.Equal(1, Printer.ColourComponents(Path.Combine(session, "DOCA.pdf")));

            string sessionId = Path.GetFileName(session);
            // The landing URL carries the token, the user, the session folder name as ssid, and
            // page 1. BrowserLog's last line is the URL the form opened.
            string landing = "http://127.0.0.1:" + Printer.Service.Port + "/landing?token=" + Printer.Field<string>(printer, "m_token") + "&user=demo&ssid=" + sessionId + "&page=1";
            Assert.Equal(landing, File.ReadAllLines(Printer.BrowserLog).Last());
            Assert.Contains("\tapplication\tdemo\t", Printer.LogSince(log));
            // The log joins the session id to the PDF names, which are concatenated with no
            // separator.
            Assert.Contains(sessionId + "\tDOCA.pdfDOCB.pdfeSignDoc.pdf", Printer.LogSince(log));
            // After a successful send, both the job file and its extracted images folder are
            // removed.
            Assert.False(File.Exists(job));
            Assert.False(Directory.Exists(job + "_images"));
        }

        [Fact]
        public void SessionRefusedByTheServiceIsNotReportedAsSent()
        {
            string[] before = Printer.NewSessions(new string[0]);
            List<string> messages = Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) =>
            {
                // The token runs out while the pages are processed, so the service refuses the session; Cancel.
                if (!Printer.Field<Panel>(form, "pnlCredentials").Visible && Printer.Field<string>(form, "m_token").Length > 0)
                {
                    typeof(frmMain).GetField("m_token", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "expired");
                }
                return LogInOnPanel(form, "demo") || shown.Count > 0;
            });

            Assert.Equal(new[] { "An error has occurred sending your documents to eSign. Please try again or for assistance please contact support@helpdesk.example  or call (555) 555-0100" }, messages);
            // A refused session leaves no new session folder behind.
            Assert.Empty(Printer.NewSessions(before));
        }

        [Fact]
        public void WithScanningOffEveryPageGoesToESignDocInColour()
        {
            // IsColored is set to 1, so this run is expected to produce colour output.
            Printer.SetRegistry("IsColored", "1");
            string[] before = Printer.NewSessions(new string[0]);
            List<string> messages = Printer.Run(Printer.MakeJob(new[] { "DOCA", null }), (form, shown) => LogInOnPanel(form, "noscan"));

            Assert.Equal(new[] { Sent }, messages);
            string session = Assert.Single(Printer.NewSessions(before));
            Assert.Equal(new[] { "eSignDoc.pdf" }, Directory.GetFiles(session).Select(Path.GetFileName));
            Assert.Equal(2, Printer.PageCount(Path.Combine(session, "eSignDoc.pdf")));
            // Three components, against one in the default run, confirm that the PDF was written
            // in colour.
            Assert.Equal(3, Printer.ColourComponents(Path.Combine(session, "eSignDoc.pdf")));
        }

        [Fact]
        public void RememberedLoginIsStoredAndSkipsTheLoginPanel()
        {
            // The remember-login flag is on and the stored credentials are blank, so the first run
            // still shows the panel and then saves what was typed.
            Printer.SetRegistry("IsPrivate", "1", "Name", "", "Password", "");
            Assert.Equal(new[] { Sent }, Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) => LogInOnPanel(form, "demo")));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\AlnoVik"))
            {
                Assert.Equal("demo", key.GetValue("Name"));
                // The stored password is neither the plain text nor empty.
                Assert.NotEqual("demo123", key.GetValue("Password"));
                Assert.NotEqual("", key.GetValue("Password"));
            }

            string[] before = Printer.NewSessions(new string[0]);
            bool panelShown = false;
            List<string> messages = Printer.Run(Printer.MakeJob(new string[] { null }), (form, shown) =>
            {
                // On the second run, any sighting of the credentials panel is recorded; the stored
                // login must skip it entirely.
                panelShown |= Printer.Field<Panel>(form, "pnlCredentials").Visible;
                return false;
            });
            Assert.Equal(new[] { Sent }, messages);
            Assert.False(panelShown);
            Assert.Single(Printer.NewSessions(before));
        }

        [Fact]
        public void SessionOver20MBIsNotSent()
        {
            Printer.SetRegistry("IsColored", "1");
            string[] before = Printer.NewSessions(new string[0]);
            string job = Printer.MakeJob(new string[0], true);
            List<string> messages = Printer.Run(job, (form, shown) => LogInOnPanel(form, "demo") || shown.Count > 0);

            // Only one message is expected, and it starts with the 20 MB session limit.
            Assert.StartsWith("The current file size exceeds the maximum eSign session limit of 20 MB.", Assert.Single(messages));
            Assert.Empty(Printer.NewSessions(before));
            // The images folder is deleted here because it still exists after the refused send;
            // Directory.Delete would throw if it were missing.
            Directory.Delete(job + "_images", true);
        }
    }
}
