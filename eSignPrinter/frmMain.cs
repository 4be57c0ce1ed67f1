/*
 * Takes one PDF on disk into an eSign session through a single web-service proxy, whose
 * asynchronous calls chain through their completion handlers. Credentials come either from the
 * registry, already encrypted, or from the login panel, where the password is first sent to
 * EncryptString; both paths reach GetTokenUserNamePassword. Once a token arrives, Ghostscript
 * renders each page to an image, and a QR code in each page's bottom-right corner decides which
 * document group the page joins; each group becomes its own PDF. The PDF bytes go to
 * StartNeweSignPrinterSession, then GetLandingURL yields a page opened in the browser and the form
 * closes. The form's fields carry user, token, session id and collected files between these
 * handlers, so they must run in this order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using Microsoft.Win32;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;
using ThoughtWorks.QRCode.Codec.Util;
using System.Web.Services.Description;
using System.Drawing.Drawing2D;


using com.google.zxing;
using com.google.zxing.qrcode;




namespace eSignPrinter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Parallel lists filled together, one entry per generated PDF: the file name with
        /// extension, its bytes, and the name without extension used as form id. Index i in each
        /// list refers to the same PDF, and all three are passed as arrays in this order to
        /// StartNeweSignPrinterSession.
        /// </summary>
        List<string> m_fileNamesToSend = new List<string>();
        List<byte[]> m_filesToSend = new List<byte[]>();
        List<string> m_formIdsToSend = new List<string>();

        /// <summary>
        /// Passed unchanged as the last argument of the credential-bearing web calls:
        /// EncryptString, GetTokenUserNamePassword, GetProcessQACode and GetLandingURL.
        /// </summary>
        private const string k_SaltKey = "YOUR_SALT_KEY";

        /// <summary>
        /// Password as returned by EncryptString or as read from the registry; this, not
        /// m_password, is what later web calls send and what is saved back to the registry.
        /// </summary>
        private string m_encryptedPassword = string.Empty;
        /// <summary>
        /// Token returned by GetTokenUserNamePassword; reused for the session upload and embedded
        /// in the landing URL.
        /// </summary>
        private string m_token = string.Empty;
        private string m_userName = string.Empty;
        /// <summary>
        /// Plain password typed in the login panel, held only to be sent to EncryptString.
        /// </summary>
        private string m_password = string.Empty;
        /// <summary>
        /// Set by StartNeweSignPrinterSession; until then it is empty, so log entries written
        /// earlier carry an empty session id.
        /// </summary>
        private string m_sessionId = string.Empty;

        /// <summary>
        /// Pipe-wrapped title sent with the session and written into every log entry; reset to
        /// empty each time a token reply arrives.
        /// </summary>
        private string m_transactionTitle = string.Empty;
        /// <summary>
        /// Set from GetProcessQACode before page scanning; when false every page goes to the
        /// eSignDoc group and the transaction title becomes eSignDoc.pdf.
        /// </summary>
        private bool m_scanQRCode = false;

        /// <summary>
        /// Standard Win32 ShowWindow commands: 5 shows the window in its current state, 9 restores
        /// it when minimized.
        /// </summary>
        private const int SW_SHOW = 5;
        private const int SW_RESTORE = 9;
        
        /// <summary>
        /// Full path of the PDF to process, handed in through the constructor; its folder and base
        /// name also locate the image folder and the files CleanUp removes.
        /// </summary>
        string _fileName;

        /// <summary>
        /// These user32 imports are used only by ForceForegroundWindow. GetWindowThreadProcessId is
        /// called with a null process-id pointer, so only its return value, the owning thread id,
        /// is used.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);
        [DllImport("user32.dll")]
        static extern IntPtr AttachThreadInput(IntPtr idAttach, IntPtr idAttachTo, bool fAttach);
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        static extern IntPtr SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern IntPtr ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// One entry per document group found while scanning, holding the group title and its page
        /// image paths in page order; each entry later becomes one PDF.
        /// </summary>
        List<ImageData> m_imageData;
        /// <summary>
        /// Single proxy shared by every web call; its Url is set and its four completion events are
        /// subscribed in frmMain_Load, so the asynchronous replies all land in this form's
        /// handlers.
        /// </summary>
        eSignPrinter.LANLELIO.GPWebservice ws = new eSignPrinter.LANLELIO.GPWebservice();

        /// <summary>
        /// args holds the path of the PDF to process, stored for the load handler to check and
        /// convert.
        /// </summary>
        public frmMain(string args)
        {
            _fileName = args;
            m_imageData = new List<ImageData>();
            InitializeComponent();
        }

        /// <summary>
        /// Appends one line to the status box. DoEvents lets the box repaint while long synchronous
        /// work, such as the Ghostscript run and page scanning, holds the UI thread; it also lets
        /// queued clicks run in between.
        /// </summary>
        private void PushStatusMsg(string status)
        {
            txtStatus.Text = txtStatus.Text + status + Environment.NewLine;
            Application.DoEvents();
        }

        /// <summary>
        /// Switches the form to the login panel: hides the status box, progress bar, exit button
        /// and wait label, re-enables both panel buttons, and starts timerFocus so the window is
        /// pushed to the foreground shortly after.
        /// </summary>
        private void ShowCredentialWindow()
        {
            try
            {
                lblTopMessage.Text = "Please enter your username and password for eSign. For assistance please contact support@helpdesk.example  or call (555) 555-0100";
                pnlCredentials.Visible = true;
                txtStatus.Visible = false;
                progressBar.Visible = false;
                btnExit.Visible = false;

                btnLogin.Enabled = true;
                btnCancel.Enabled = true;
                lblPleaseWait.Visible = false;

                this.Activate();
                
                txtUserName.Focus();
                // Activate and Focus do not pull the window in front of another program's window;
                // the one-shot timer retries through ForceForegroundWindow.
                timerFocus.Enabled = true;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Logs the message, exception text and stack through EMailLog with the current user, title
        /// and session id, re-enables Login so a failed attempt can be retried, and shows only a
        /// generic message to the user.
        /// </summary>
        private void ShowErrorMessage(Exception ex)
        {
            string message = "The application encountered an error, try to complete the task again. If problem persists, please report to the support.";

            string exceptionMessage = message + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace;
            EMailLog mLog = new EMailLog();
            mLog.AddNewEntry(m_userName, m_transactionTitle, m_sessionId, "", exceptionMessage, "error");

            btnLogin.Enabled = true;
            MessageBox.Show(this, message, "AAReSignPrinter 1.5", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void ShowErrorMessageWS(string serviceName, string error, Exception ex)
        {
            btnLogin.Enabled = true;
            string exMsg = string.Empty;

            // Walks the InnerException chain, appending each nested message and stack; when ex is
            // null because the service returned an error string rather than throwing, only the
            // service name and error text are logged.
            while (ex != null)
            {
                exMsg = exMsg + Environment.NewLine + Environment.NewLine + ex.Message + ":" + ex.StackTrace;
                ex = ex.InnerException;
            }

            exMsg = "Web-service method '" + serviceName + "' failed with the error:" + error + Environment.NewLine + exMsg;
            EMailLog mLog = new EMailLog();
            mLog.AddNewEntry(m_userName, m_transactionTitle, m_sessionId, "", exMsg, "error");

            MessageBox.Show(this, "There was an error connecting to the web-service, try again later. If problem persists, please report to the support.", "AAReSignPrinter 1.5", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Unlike the exception overload, the given text is both logged and shown to the user as
        /// is.
        /// </summary>
        private void ShowErrorMessage(string msg)
        {
            EMailLog mLog = new EMailLog();
            mLog.AddNewEntry(m_userName, m_transactionTitle, m_sessionId, "", msg, "error");

            btnLogin.Enabled = true;
            MessageBox.Show(this, msg, "AAReSignPrinter 1.5", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Opposite of ShowCredentialWindow: hides the login panel and shows status, progress, exit
        /// button and wait label under a line naming the logged-in user.
        /// </summary>
        private void ShowDocumentProcessingWindow()
        {
            try
            {
                lblTopMessage.Text = "You are logged-in as " + m_userName;
                pnlCredentials.Visible = false;
                txtStatus.Visible = true;
                progressBar.Visible = true;
                btnExit.Visible = true;
                lblPleaseWait.Visible = true;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Returns false when the image folder cannot be prepared or when rendering or scanning
        /// throws. On true, m_imageData holds the scanned pages grouped by document and the source
        /// PDF has been deleted.
        /// </summary>
        private bool ConvertPdfToImageAndDoQrScan()
        {
            //Convert each page of the pdf to an image kept in a folder beside the pdf
            //Do QRScan on all images
            //Keep the images grouped by the doc title in their QRCodes, in page sequence
            string imageFolderName = string.Empty;
            string imageFileName = string.Empty;
            try
            {
                // For jobs\print.pdf the folder is jobs\print_images and the output pattern is
                // jobs\print_images\%02d.jpg; Ghostscript replaces %02d with the page number,
                // giving 01.jpg, 02.jpg and so on.
                imageFolderName = Path.Combine(Path.GetDirectoryName(_fileName), Path.GetFileNameWithoutExtension(_fileName) + "_images");
                imageFileName = Path.Combine(imageFolderName, Path.ChangeExtension("%02d", ".jpg"));

                if (!Directory.Exists(imageFolderName))
                {
                    Directory.CreateDirectory(imageFolderName);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
                return false;
            }

            try
            {
                //render the pages with ghostscript
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software\\AlnoVik");
                // The IsColored registry value picks the Ghostscript device: "1" gives 24-bit
                // colour (png16m); anything else, including a missing key or value, gives
                // grayscale (pnggray). Both render at 300 dpi on A4 paper.
                string isColored = "0";
                if (regKey != null)
                {
                    isColored = regKey.GetValue("IsColored") == null ? "0" : regKey.GetValue("IsColored").ToString();
                }
                string command = string.Empty;
                if (isColored == "1")
                {
                    // {0} is the application base directory holding the bundled Ghostscript. The
                    // command must start with the quoted executable path, because ProcessFile
                    // splits program from arguments at the second quote.
                    command = string.Format("\"{0}\\InstallationFiles\\gs\\gs8.53\\bin\\gswin32c.exe\"  -I\"{0}\\InstallationFiles\\gs\\gs8.53\\bin\\gsdll32.dll;{0}\\InstallationFiles\\gs\\gs8.53\\lib;{0}\\InstallationFiles\\gs\\fonts;{0}\\InstallationFiles\\gs\\gs8.53\\Resource\" -q -dSAFER -dQUIET -dBATCH  -r300 -sPAPERSIZE=a4 -dNOPAUSE -sDEVICE=png16m -sOutputFile=\"" + imageFileName + "\" -c save pop -dBATCH \"" + _fileName + "\"", AppDomain.CurrentDomain.BaseDirectory);
                }
                else
                {
                    command = string.Format("\"{0}\\InstallationFiles\\gs\\gs8.53\\bin\\gswin32c.exe\"  -I\"{0}\\InstallationFiles\\gs\\gs8.53\\bin\\gsdll32.dll;{0}\\InstallationFiles\\gs\\gs8.53\\lib;{0}\\InstallationFiles\\gs\\fonts;{0}\\InstallationFiles\\gs\\gs8.53\\Resource\" -q -dSAFER -dQUIET -dBATCH  -r300 -sPAPERSIZE=a4 -dNOPAUSE -sDEVICE=pnggray -sOutputFile=\"" + imageFileName + "\" -c save pop -dBATCH \"" + _fileName + "\"", AppDomain.CurrentDomain.BaseDirectory);
                }
                
                // Blocks until Ghostscript exits. A failure is reported inside ProcessFile and not
                // rethrown, so scanning goes on over whatever images the folder holds.
                ProcessFile(command);
                PushStatusMsg("Creating pdf... Done!");

                // Synchronous service call that decides whether pages are QR-scanned at all; it
                // runs once before the loop, so the choice holds for every page.
                m_scanQRCode = ws.GetProcessQACode(m_userName, m_encryptedPassword, k_SaltKey);

                //page images in page order: 01.jpg ... 99.jpg, 100.jpg ...
                string[] pageFiles = Directory.GetFiles(imageFolderName);
                // The listing is taken once, so the _qrc crops written into this same folder
                // during the loop are never scanned. Sorting by length first puts 99.jpg before
                // 100.jpg, where a plain ordinal sort would put 100.jpg before 11.jpg.
                Array.Sort(pageFiles, (a, b) => a.Length == b.Length ? string.CompareOrdinal(a, b) : a.Length - b.Length);
                foreach (string file in pageFiles)
                {
                    if (m_scanQRCode)
                    {
                        // Crop path in the image folder beside the page: page 03.jpg gives
                        // 03_qrc.jpg.
                        string codeFileName = Path.Combine(Path.GetDirectoryName(imageFileName), Path.ChangeExtension(Path.GetFileNameWithoutExtension(file) + "_qrc", Path.GetExtension(file)));

                        //take only the qrc part of the page image
                        Bitmap img = System.Drawing.Image.FromFile(file) as Bitmap;

                        try
                        {
                            // Pages 500 pixels or smaller in either dimension are neither cropped
                            // nor added to any group, so they are left out of every PDF.
                            if (img.Height > 500 && img.Width > 500)
                            {
                                // Cuts a 300 by 300 pixel square whose bottom-right corner sits 10
                                // pixels in from the page's bottom-right corner; a 2480 by 3508
                                // page image gives a square starting at 2170, 3198.
                                System.Drawing.Rectangle cloneRect = new System.Drawing.Rectangle(img.Width - 310, img.Height - 310, 300, 300);
                                using (Bitmap cloneBitmap = new Bitmap(cloneRect.Width, cloneRect.Height))
                                {
                                    using (var g = Graphics.FromImage(cloneBitmap))
                                    {
                                        g.DrawImage(img, new System.Drawing.Rectangle(0, 0, cloneBitmap.Width, cloneBitmap.Height), cloneRect, GraphicsUnit.Pixel);
                                    }
                                    // The crop is saved to disk as well as decoded; CleanUp later
                                    // removes it with the rest of the image folder.
                                    cloneBitmap.Save(codeFileName);

                                    try
                                    {
                                        QRCodeDecoder decoder = new ThoughtWorks.QRCode.Codec.QRCodeDecoder();
                                        string decoderString = string.Empty;
                                        // Tells the catch below whether ZXing itself threw (still
                                        // true) or the fallback threw after ZXing returned empty
                                        // text (set false), so the fallback decoder never runs
                                        // twice for one page.
                                        bool zxingException = true;

                                        try
                                        {
                                            com.google.zxing.qrcode.QRCodeReader reader = new com.google.zxing.qrcode.QRCodeReader();

                                            com.google.zxing.Binarizer binarizer =  new com.google.zxing.common.HybridBinarizer(new RGBLuminanceSource(cloneBitmap, cloneBitmap.Width, cloneBitmap.Height));

                                            // ZXing with TRY_HARDER, limited to QR codes, is tried
                                            // first; the ThoughtWorks decoder is the fallback when
                                            // ZXing throws or returns empty text.
                                            Result result = reader.decode(new BinaryBitmap(binarizer), buildHints(true, false, false, false));
                                            decoderString = result.Text;

                                            if (string.IsNullOrEmpty(decoderString))
                                            {
                                                zxingException = false;
                                                decoderString = decoder.decode(new QRCodeBitmapImage(cloneBitmap));
                                            }
                                        }
                                        catch
                                        {
                                            if (zxingException)
                                            {
                                                // If this fallback throws too, the exception reaches
                                                // the outer catch, which files the page under
                                                // eSignDoc.
                                                decoderString = decoder.decode(new QRCodeBitmapImage(cloneBitmap));
                                            }
                                        }


                                        // The text is upper-cased and split on single spaces: the
                                        // first word is the document title, an optional second a
                                        // document code and an optional third a revision date.
                                        // FORMA X1 R2 puts the page in group FORMA with code X1
                                        // and date R2. Any text containing SKIP drops the page
                                        // entirely.
                                        if (!string.IsNullOrEmpty(decoderString))
                                        {
                                            string qrCodeText = decoderString.ToUpper();
                                            if (!qrCodeText.Contains("SKIP"))
                                            {
                                                string[] docInfo = qrCodeText.Split(' ');

                                                if (docInfo.Length > 0)
                                                {
                                                    bool availablePage = false;
                                                    foreach (ImageData data in m_imageData)
                                                    {
                                                        // Titles are compared upper-case, and new groups
                                                        // store the already upper-cased word, so later pages
                                                        // with the same first word join the same group in
                                                        // page order.
                                                        if (data.DocTitle.ToUpper() == docInfo[0])
                                                        {
                                                            data.ImagePaths.Add(file);
                                                            availablePage = true;

                                                            if (docInfo.Length > 1)
                                                            {
                                                                // Codes and dates are appended per page, so a
                                                                // group's DocCodes and DocRevDates can be shorter
                                                                // than its ImagePaths when some pages omit them.
                                                                data.DocCodes.Add(docInfo[1]);
                                                                if (docInfo.Length > 2)
                                                                {
                                                                    data.DocRevDates.Add(docInfo[2]);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    //if page not found in list add a new entry
                                                    if (!availablePage)
                                                    {
                                                        ImageData idata = new ImageData();
                                                        idata.ImagePaths.Add(file);
                                                        idata.DocTitle = docInfo[0];

                                                        if (docInfo.Length > 1)
                                                        {
                                                            idata.DocCodes.Add(docInfo[1]);
                                                            if (docInfo.Length > 2)
                                                            {
                                                                idata.DocRevDates.Add(docInfo[2]);
                                                            }
                                                        }
                                                        m_imageData.Add(idata);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                PushStatusMsg("Got skip instruction for the page.");
                                            }
                                        }
                                        else
                                        {
                                            //No qr data found
                                            bool availablePage = false;
                                            // A page with no readable code joins the eSignDoc
                                            // group. The name is compared case-insensitively, so
                                            // such pages also merge with a group whose QR title
                                            // was ESIGNDOC.
                                            foreach (ImageData data in m_imageData)
                                            {
                                                if (string.Compare(data.DocTitle, "eSignDoc", true) == 0)
                                                {
                                                    data.ImagePaths.Add(file);
                                                    availablePage = true;
                                                    break;
                                                }
                                            }
                                            //if page not found in list add a new entry
                                            if (!availablePage)
                                            {
                                                ImageData idata = new ImageData();
                                                idata.ImagePaths.Add(file);
                                                idata.DocTitle = "eSignDoc";
                                                m_imageData.Add(idata);
                                            }
                                            PushStatusMsg("No QR data found........");
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Reached when the fallback decoder throws. The page is
                                        // handled like one without QR data, and the status line
                                        // ends with !! to tell the two cases apart.
                                        bool availablePage = false;
                                        foreach (ImageData data in m_imageData)
                                        {
                                            if (string.Compare(data.DocTitle, "eSignDoc", true) == 0)
                                            {
                                                data.ImagePaths.Add(file);
                                                availablePage = true;
                                                break;
                                            }
                                        }
                                        //if page not found in list add a new entry
                                        if (!availablePage)
                                        {
                                            ImageData idata = new ImageData();
                                            idata.ImagePaths.Add(file);
                                            idata.DocTitle = "eSignDoc";
                                            m_imageData.Add(idata);
                                        }
                                        PushStatusMsg("No QR data found........!!");
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The page bitmap is released even when decoding throws, so the image
                            // file is no longer held open when CleanUp later deletes the folder.
                            if (img != null)
                            {
                                img.Dispose();
                            }
                        }
                    }
                    else
                    {
                        // With scanning off, all rendered pages go into a single eSignDoc group in
                        // page order.
                        PushStatusMsg("QRCode scan skipped........!!");

                        bool availablePage = false;
                        foreach (ImageData data in m_imageData)
                        {
                            if (string.Compare(data.DocTitle, "eSignDoc", true) == 0)
                            {
                                data.ImagePaths.Add(file);
                                availablePage = true;
                                break;
                            }
                        }
                        //if page not found in list add a new entry
                        if (!availablePage)
                        {
                            ImageData idata = new ImageData();
                            idata.ImagePaths.Add(file);
                            idata.DocTitle = "eSignDoc";
                            m_imageData.Add(idata);
                        }
                    }
                }


                PushStatusMsg("Scanning QR Codes... Done!");
                // The source PDF is removed only after every page has been grouped; the rendered
                // images stay on disk and are used to build the new PDFs.
                File.Delete(_fileName);
                return true;
            }
            catch (Exception ex)
            {
                // Shows the technical details in a dialog first, then the generic message through
                // ShowErrorMessage, which also logs them.
                MessageBox.Show(this, "Could not generate PDF or error while generating PDF. Please ensure you have configured AAReSignPrinter correctly!" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, "PCPostit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ShowErrorMessage(ex);
                return false;
            }
        }

        /**
		 * <summary>Builds up a collection of optional hints that can be used to inform decoding of the Barcode.</summary>
		 * 
		 * <param name="tryHarder">look harder for the barcode</param>
		 * <param name="pureBarcode">treat the image as holding only the barcode</param>
		 * <param name="productsOnly">not used</param>
		 * <param name="checkCode39">checkdigits on Code 39</param>
		 * <returns>Hashtable encapsulating optional information such as DecodeHintType.TRY_HARDER to be used in decoding the barcode</returns>
		 */
        private static System.Collections.Hashtable buildHints(bool tryHarder, bool pureBarcode, bool productsOnly, bool checkCode39)
        {
            // hints
            System.Collections.Hashtable hints = new System.Collections.Hashtable(3);

            
            // Only QR_CODE is listed, so ZXing looks for no other symbology. Each set flag adds
            // its hint with the string "True" as value, and productsOnly adds nothing; the
            // scanning code passes tryHarder alone.
            List<BarcodeFormat> baseFormats = new List<BarcodeFormat>();
            baseFormats.Add(BarcodeFormat.QR_CODE);
            hints.Add(DecodeHintType.POSSIBLE_FORMATS, baseFormats);

            if (tryHarder) hints.Add(DecodeHintType.TRY_HARDER, Boolean.TrueString);

            if (pureBarcode) hints.Add(DecodeHintType.PURE_BARCODE, Boolean.TrueString);

            if (checkCode39) hints.Add(DecodeHintType.ASSUME_CODE_39_CHECK_DIGIT, Boolean.TrueString);

            return hints;
        }

        /// <summary>
        /// Starts the flow when the form loads. Files over 70 MB are refused; the division
        /// truncates, so 70.9 MB is still accepted and 71 MB is not. With stored private
        /// credentials, the saved encrypted password goes straight to StartTransfer; otherwise the
        /// login panel is shown and the flow waits for btnLogin_Click.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The proxy URL comes from the GPWebserviceUrl appSetting in the executable's
            // configuration file.
            ws.Url = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["GPWebserviceUrl"].Value;
            
            try
            {
                FileInfo fi = new FileInfo(_fileName);
                long fileSize = fi.Length / (1024 * 1024);
                if (fileSize > 70)
                {
                    MessageBox.Show(this, "The file you are trying to process is too big to process for the AAReSignPrinter. Please try with a smaller file size", "eSignPrinter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    return;
                }

                // Handlers are attached once here. Each completion handler starts the next call,
                // forming the chain EncryptString, GetTokenUserNamePassword,
                // StartNeweSignPrinterSession, GetLandingURL.
                ws.EncryptStringCompleted += new eSignPrinter.LANLELIO.EncryptStringCompletedEventHandler(ws_EncryptStringCompleted);
                ws.GetTokenUserNamePasswordCompleted += new eSignPrinter.LANLELIO.GetTokenUserNamePasswordCompletedEventHandler(ws_GetTokenUserNamePasswordCompleted);
                ws.StartNeweSignPrinterSessionCompleted += new eSignPrinter.LANLELIO.StartNeweSignPrinterSessionCompletedEventHandler(ws_StartNeweSignPrinterSessionCompleted);
                ws.GetLandingURLCompleted += new eSignPrinter.LANLELIO.GetLandingURLCompletedEventHandler(ws_GetLandingURLCompleted);

                PushStatusMsg("Initializing... Done!");

                RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software\\AlnoVik");
                pnlCredentials.Visible = false;
                txtStatus.Visible = true;
                if (regKey != null)
                {
                    // IsPrivate "1" means Name and Password were saved by an earlier successful
                    // login; either stored value being empty falls back to the login panel.
                    string isPrivate = regKey.GetValue("IsPrivate") == null ? "0" : regKey.GetValue("IsPrivate").ToString();
                    if (isPrivate == "1")
                    {
                        m_userName = txtUserName.Text = regKey.GetValue("Name").ToString();
                        m_encryptedPassword = txtPassword.Text = regKey.GetValue("Password").ToString();
                        if (m_userName.Length == 0 || m_encryptedPassword.Length == 0)
                        {
                            ShowCredentialWindow();
                            return;
                        }
                        else
                        {
                            ShowDocumentProcessingWindow();
                            StartTransfer();
                        }
                    }
                    else
                    {
                        ShowCredentialWindow();
                        return;
                    }
                }
                else
                {
                    ShowCredentialWindow();
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Expects the command to begin with a double-quoted program path: the text between the
        /// first two quotes is the program and the rest is the argument string. Backslashes in the
        /// program path become the platform separator. It waits for the process to finish, and
        /// exceptions are reported, not rethrown.
        /// </summary>
        private void ProcessFile(string command)
        {
            try
            {
                var process = new Process();
                //the command is the quoted program followed by its arguments
                int programEnd = command.IndexOf('"', 1);
                // For "gs\gswin32c.exe" -q ..., programEnd is the index of the closing quote, the
                // program is gs\gswin32c.exe, and the arguments are everything after that quote,
                // starting with the space before -q.
                var info = new ProcessStartInfo(command.Substring(1, programEnd - 1).Replace('\\', Path.DirectorySeparatorChar), command.Substring(programEnd + 1));
                info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                info.CreateNoWindow = true;
                info.UseShellExecute = false;

                process.StartInfo = info;
                process.Start();
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Used when stored credentials exist: the registry already holds the encrypted password,
        /// so EncryptString is skipped and the token is requested directly.
        /// </summary>
        private void StartTransfer()
        {
            try
            {
                ws.GetTokenUserNamePasswordAsync(m_userName, m_encryptedPassword, k_SaltKey);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// A transport error or a result containing "error" in any case counts as failure.
        /// Otherwise the encrypted result replaces m_encryptedPassword and the token is requested,
        /// continuing the login begun in btnLogin_Click.
        /// </summary>
        void ws_EncryptStringCompleted(object sender, eSignPrinter.LANLELIO.EncryptStringCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null && !e.Result.ToLower().Contains("error"))
                {
                    m_encryptedPassword = e.Result;
                    ws.GetTokenUserNamePasswordAsync(m_userName, m_encryptedPassword, k_SaltKey);
                }
                else
                {
                    ShowErrorMessageWS("EncryptString", e.Error == null ? e.Result : e.Error.Message, e.Error);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Does the main work once a token is back: checks the token, saves credentials, renders
        /// and groups pages, builds one PDF per group, checks the combined size and starts the
        /// upload. Any exception along the way is logged and shown through ShowErrorMessage.
        /// </summary>
        void ws_GetTokenUserNamePasswordCompleted(object sender, eSignPrinter.LANLELIO.GetTokenUserNamePasswordCompletedEventArgs e)
        {
            try
            {
                // The upload lists are rebuilt on each token reply, so a retried login does not
                // send files collected by an earlier attempt.
                m_transactionTitle = string.Empty;
                m_filesToSend = new List<byte[]>();
                m_fileNamesToSend = new List<string>();
                m_formIdsToSend = new List<string>();

                if (e.Error == null)
                {
                    m_token = e.Result;
                    // The service reports failed authentication in the token text itself, through
                    // bad, authenticate or invalid in any case. A hidden panel means the
                    // stored-credentials path was taken, so the user is told and the login panel
                    // is shown.
                    if (m_token.ToLower().Contains("bad") || m_token.ToLower().Contains("authenticate") || m_token.ToLower().Contains("invalid"))
                    {
                        lblTopMessage.Text = "Hmmm…We can’t seem to locate your account. Please re-enter your username and or password and try again. For assistance please contact support@helpdesk.example  or call (555) 555-0100";

                        if (pnlCredentials.Visible == false)
                        {
                            MessageBox.Show(this, "Login Failed.", "AAReSignPrinter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ShowCredentialWindow();
                            txtUserName.Focus();
                        }
                        pnlCredentials.Visible = true;
                        txtStatus.Visible = false;
                        progressBar.Visible = false;
                        btnLogin.Enabled = true;
                        return;
                    }
                    else if (m_token.ToLower().Contains("error"))
                    {
                        ShowErrorMessageWS("GetTokenUserNamePassword", e.Result, e.Error);
                        return;
                    }

                    // Opened writable, and created when absent; a freshly created key has no
                    // IsPrivate value, so it reads as "0" and no credentials are saved.
                    RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software\\AlnoVik", true);
                    if (regKey == null)
                    {
                        regKey = Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("AlnoVik");
                    }
                    string isPrivate = regKey.GetValue("IsPrivate") == null ? "0" : regKey.GetValue("IsPrivate").ToString();
                    if (isPrivate == "1")
                    {
                        regKey.SetValue("Name", m_userName);
                        regKey.SetValue("Password", m_encryptedPassword);
                    }

                    
                    ShowDocumentProcessingWindow();
                    if (ConvertPdfToImageAndDoQrScan())
                    {
                        if (m_imageData.Count > 0)
                        {
                            //Create pdf files out of images.. associate each image with same title and document code together in a single pdf
                            float pageWidth = 612;
                            // Images are placed on 612 by 792 point pages, US Letter at 72 points
                            // per inch, with zero margins.
                            float pageHeight = 792;

                            long totalFileSize = 0;

                            foreach (ImageData data in m_imageData)
                            {
                                iTextSharp.text.Rectangle pageSize = new iTextSharp.text.Rectangle(pageWidth, pageHeight);
                                Document pdfDoc = new Document(pageSize, 0, 0, 0, 0);

                                //Remove Invalid Characters
                                string regexSearch = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                                // Strips every character invalid in file names or paths from the
                                // title before it becomes a PDF name, so A/B becomes AB.
                                Regex r = new Regex(string.Format("[{0}]", Regex.Escape(regexSearch)));

                                data.DocTitle = r.Replace(data.DocTitle, "");

                                // Each PDF is written next to its group's first page image, in the
                                // image folder, and named after the group title, as in FORMA.pdf.
                                string outputFileName = Path.Combine(Path.GetDirectoryName(data.ImagePaths[0]), data.DocTitle + ".pdf");
                                try
                                {
                                    PdfWriter writer = PdfWriter.GetInstance(pdfDoc, new FileStream(outputFileName, FileMode.Create));
                                    writer.SetPdfVersion(PdfWriter.PdfVersion15);
                                    writer.SetFullCompression();

                                    writer.SetPageSize(pageSize);
                                    pdfDoc.Open();

                                    // A one-column borderless table whose cells are fixed to the
                                    // page height, with each image scaled to the full page, places
                                    // one image per page.
                                    PdfPTable table = new PdfPTable(1);
                                    table.WidthPercentage = 100;
                                    table.DefaultCell.Border = 0;
                                    table.DefaultCell.BorderWidth = 0;
                                    table.DefaultCell.Padding = 1;
                                    table.DefaultCell.FixedHeight = pageHeight;

                                    // Insert images to table cells

                                    foreach (string imagePath in data.ImagePaths)
                                    {
                                        iTextSharp.text.Image pix = iTextSharp.text.Image.GetInstance(imagePath);
                                        pix.ScaleAbsolute(pageWidth, pageHeight);
                                        table.AddCell(pix);
                                        pdfDoc.NewPage();
                                    }

                                    pdfDoc.Add(table);
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                finally
                                {
                                    if (pdfDoc.IsOpen())
                                    {
                                        pdfDoc.Close();
                                    }
                                }


                                // The size is taken from the written file and its bytes are read
                                // into memory here; this must happen before CleanUp deletes the
                                // image folder holding these PDFs.
                                FileInfo fi = new FileInfo(outputFileName);
                                totalFileSize = totalFileSize + fi.Length;
                                m_filesToSend.Add(FileToByteArray(outputFileName));
                                m_fileNamesToSend.Add(Path.GetFileName(outputFileName));
                                m_formIdsToSend.Add(Path.GetFileNameWithoutExtension(outputFileName));

                                // The transaction title is the first collected file name other
                                // than eSignDoc.pdf, or eSignDoc.pdf when there is none or
                                // scanning is off. It is then stamped with the current date as
                                // MM-dd-yyyy and wrapped in pipes.
                                if (m_scanQRCode)
                                {
                                    foreach (string name in m_fileNamesToSend)
                                    {
                                        if (string.Compare(name, "eSignDoc.pdf", true) == 0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            m_transactionTitle = name;
                                            break;
                                        }
                                    }
                                    if (m_transactionTitle.Length == 0)
                                    {
                                        m_transactionTitle = "eSignDoc.pdf";
                                    }
                                }
                                else
                                {
                                    m_transactionTitle = "eSignDoc.pdf";
                                }
                                m_transactionTitle = "|" + m_transactionTitle + " " + DateTime.Now.ToString("MM-dd-yyyy") + "|";
                            }
                            // The combined limit is 20 MB with truncating division, so a total of
                            // 20.9 MB still passes. An oversized job only shows a message; nothing
                            // is sent and its files stay on disk.
                            long fileSize = totalFileSize / (1024 * 1024);
                            if (fileSize > 20)
                            {
                                MessageBox.Show(this, "The current file size exceeds the maximum eSign session limit of 20 MB. The combined size of current session is " + fileSize + " MB", "AAReSignPrinter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // Local files are deleted before the upload starts, since the PDF
                                // bytes are already held in m_filesToSend.
                                CleanUp();
                                ws.StartNeweSignPrinterSessionAsync(m_token, m_userName, string.Empty, m_transactionTitle, m_filesToSend.ToArray(), m_fileNamesToSend.ToArray(), m_formIdsToSend.ToArray());
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "There are no valid pages to be transferred to the eSign session.", "AAReSignPrinter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            progressBar.Visible = false;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    ShowErrorMessageWS("GetTokenUserNamePassword", e.Error == null ? e.Result : e.Error.Message, e.Error);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Deletes each file and folder in the source PDF's directory whose name starts with the
        /// PDF's base name: print.pdf, print_images and anything else beginning with print. Errors
        /// are ignored, so cleanup never stops the upload.
        /// </summary>
        private void CleanUp()
        {
            try
            {
                string[] files = Directory.GetFiles(Path.GetDirectoryName(_fileName), Path.GetFileNameWithoutExtension(_fileName) + "*.*");
                for (int ii = 0; ii < files.Length; ii++)
                {
                    string file = files[ii];
                    File.Delete(file);
                }

                string[] folders = Directory.GetDirectories(Path.GetDirectoryName(_fileName), Path.GetFileNameWithoutExtension(_fileName) + "*.*");
                for (int ii = 0; ii < folders.Length; ii++)
                {
                    string folder = folders[ii];
                    Directory.Delete(folder, true);
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// A transport error or an error result is logged and reported, and the form closes. A
        /// session id naming bad or authenticate instead offers Retry, which resends the same
        /// arrays and comes back to this handler.
        /// </summary>
        void ws_StartNeweSignPrinterSessionCompleted(object sender, eSignPrinter.LANLELIO.StartNeweSignPrinterSessionCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null || e.Result.ToLower().Contains("error"))
                {
                    ShowErrorMessageWS("StartNeweSignPrinterSession", e.Error == null ? e.Result : e.Error.Message, e.Error);
                    Close();
                    return;
                }

                m_sessionId = e.Result;

                if (m_sessionId.ToLower().Contains("error") || m_sessionId.ToLower().Contains("bad") || m_sessionId.ToLower().Contains("authenticate"))
                {
                    PushStatusMsg("Transferring docs....Failed !" + m_sessionId);

                    if (MessageBox.Show(this, "An error has occurred sending your documents to eSign. Please try again or for assistance please contact support@helpdesk.example  or call (555) 555-0100", "AAReSignPrinter", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question) == DialogResult.Retry)
                    {
                        ws.StartNeweSignPrinterSessionAsync(m_token, m_userName, string.Empty, m_transactionTitle, m_filesToSend.ToArray(), m_fileNamesToSend.ToArray(), m_formIdsToSend.ToArray());
                    }
                    return;
                }
                else
                {
                    // File names are joined without separators for the log entry.
                    string fileName = string.Empty;
                    foreach (string file in m_fileNamesToSend)
                    {
                        fileName += file;
                    }
                    EMailLog mLog = new EMailLog();
                    mLog.AddNewEntry(m_userName, m_transactionTitle, m_sessionId, fileName, "docs sent", "application");
                    PushStatusMsg("Transferring docs....Done !");
                }
                progressBar.Visible = false;

                MessageBox.Show(this, "Your documents have been successfully sent to eSign. To continue please click OK.", "AAReSignPrinter", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Requested only after the user acknowledges success; its completion handler opens
                // the landing page.
                ws.GetLandingURLAsync(m_userName, m_encryptedPassword, k_SaltKey);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// The token, user, session id and page=1 are appended directly to the returned URL, so it
        /// must already end where a query parameter can begin, such as after ? or &amp;. On Unix
        /// xdg-open opens it; elsewhere Process.Start hands the URL to the shell. The form closes
        /// only after a non-empty URL has been opened.
        /// </summary>
        void ws_GetLandingURLCompleted(object sender, eSignPrinter.LANLELIO.GetLandingURLCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null || e.Result.ToLower().Contains("error"))
                {
                    ShowErrorMessageWS("GetLandingURL", e.Error == null ? e.Result : e.Error.Message, e.Error);
                    return;
                }

                string landingURL = e.Result;
                if (landingURL.Length > 0)
                {
                    string url = landingURL + "token=" + m_token + "&user=" + m_userName + "&ssid=" + m_sessionId + "&page=1";
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                        Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
                    else
                        Process.Start(url);
                    Close();
                }
                else
                {
                    MessageBox.Show(this, "Error: Unable to get the landing URL");
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessageWS("GetLandingURL", e.Result, ex);
            }
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the whole file into one array, casting its length to Int32. On failure the error
        /// is written to the console and reported, and null is returned.
        /// </summary>
        public byte[] FileToByteArray(string _FileName)
        {
            byte[] _Buffer = null;

            try
            {
                //Open a file stream for reading
                FileStream _FileStream = new FileStream(_FileName, FileMode.Open, FileAccess.Read);

                //Create a Binary reader to read the file contents into memory.
                BinaryReader _BinaryReader = new BinaryReader(_FileStream);

                // Find the length of the file
                long _TotalBytes = new FileInfo(_FileName).Length;

                //Read contents of the file into the array
                _Buffer = _BinaryReader.ReadBytes((Int32)_TotalBytes);

                //Close the File Stream
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();
            }
            catch (Exception _Exception)
            {
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
                ShowErrorMessage(_Exception);
            }

            return _Buffer;
        }

        /// <summary>
        /// Both fields must be non-blank after trimming, but the password is kept untrimmed. Login
        /// stays disabled until a reply or an error path turns it back on, so repeated clicks do
        /// not start parallel logins.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtUserName.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "User name is required.", "AAReSignPrinter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtUserName.Focus();
                    return;
                }
                if (txtPassword.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "Password is required.", "AAReSignPrinter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtPassword.Focus();
                    return;
                }

                m_userName = txtUserName.Text.Trim();
                m_password = txtPassword.Text;

                btnLogin.Enabled = false;

                try
                {
                    // Starts the chain; ws_EncryptStringCompleted carries it on.
                    ws.EncryptStringAsync(m_password, k_SaltKey);
                }
                catch(Exception ex )
                {
                    progressBar.Visible = false;
                    MessageBox.Show(this, "Error" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer sets no Interval, so the timer uses the Windows Forms default of 100 ms.
        /// Disabling it on the first tick makes it fire once per ShowCredentialWindow call.
        /// </summary>
        private void timerFocus_Tick(object sender, EventArgs e)
        {
            timerFocus.Enabled = false;
            this.ForceForegroundWindow(Process.GetCurrentProcess().MainWindowHandle);
        }

        /// <summary>
        /// Windows limits which process may take the foreground. So when another thread owns it,
        /// that thread's input is attached to this window's thread around the SetForegroundWindow
        /// call and detached right after. The window is then restored if minimized, or shown
        /// otherwise. Returns true at once if already in front; otherwise returns whether
        /// SetForegroundWindow reported success.
        /// </summary>
        public bool ForceForegroundWindow(IntPtr hWnd)
        {
            if (hWnd == GetForegroundWindow())
                return true;

            IntPtr foreThread = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            IntPtr appThread = GetWindowThreadProcessId(hWnd, IntPtr.Zero);
            IntPtr ret;

            if (foreThread != appThread)
            {
                AttachThreadInput(foreThread, appThread, true);
                ret = SetForegroundWindow(hWnd);
                AttachThreadInput(foreThread, appThread, false);
            }
            else
            {
                ret = SetForegroundWindow(hWnd);
            }

            if (IsIconic(hWnd))
            {
                ShowWindow(hWnd, SW_RESTORE);
            }
            else
            {
                ShowWindow(hWnd, SW_SHOW);
            }
            return (ret != IntPtr.Zero);
        }
    }
}
