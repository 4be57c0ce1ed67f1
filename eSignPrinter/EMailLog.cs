using System;
using System.IO;

namespace eSignPrinter
{
    /// <summary>
    /// Keeps a log of what happened to each print job, in EMailLog.txt in the program's
    /// local application-data folder.
    /// </summary>
    public class EMailLog
    {
        public static readonly string LogFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "eSignPrinter"), "EMailLog.txt");

        public void AddNewEntry(string userName, string title, string sessionId, string fileNames, string message, string type)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
            File.AppendAllText(LogFile, string.Join("\t", DateTime.Now.ToString("s"), type, userName, title, sessionId, fileNames) + Environment.NewLine + message + Environment.NewLine + Environment.NewLine);
        }
    }
}
