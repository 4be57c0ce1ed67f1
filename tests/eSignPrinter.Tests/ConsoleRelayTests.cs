/*
 * Checks that the eSignConsole entry point reads a print job from standard input, saves it under
 * the eSignPrinter Temp folder in local application data, and starts the named program with that
 * file's path as its first argument. Standard input and XDG_DATA_HOME are swapped for the call and
 * restored in finally. The test then polls up to 10 seconds (100 waits of 100 ms) for what the
 * program writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace eSignPrinter.Tests
{
    public class ConsoleRelayTests
    {
        [Fact]
        public void RelaysTheJobOnStandardInputToTheNamedProgram()
        {
            // The named program writes down the argument it was started with.
            string received = Path.Combine(Printer.Workspace, "received");
            string program = Path.Combine(Printer.Workspace, "sign.sh");
            // The script writes to a .part file and renames it, so received appears only once it
            // is complete and the polling loop never reads a half-written line.
            File.WriteAllText(program, "#!/bin/sh\necho \"$1\" > '" + received + ".part' && mv '" + received + ".part' '" + received + "'\n");
            Process.Start("chmod", "+x " + program).WaitForExit();

            // The user's profile path has a space in it.
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Printer.Workspace, "John Smith"));
            // This is read while XDG_DATA_HOME points at the folder with a space in its name,
            // because on Linux LocalApplicationData is derived from that variable.
            string tempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "eSignPrinter", "Temp");
            TextReader standardInput = Console.In;
            Console.SetIn(new StringReader("%!PS\nthe print job\n"));
            try
            {
                Assembly.Load("eSignConsole").EntryPoint.Invoke(null, new object[] { new[] { program, "%1" } });
            }
            finally
            {
                Console.SetIn(standardInput);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            }
            for (int i = 0; i < 100 && !File.Exists(received); i++)
            {
                Thread.Sleep(100);
            }

            string tempFile = File.ReadAllText(received).Trim();
            Assert.Equal(tempFolder, Path.GetDirectoryName(tempFile));
            Assert.Equal("%!PS\nthe print job\n", File.ReadAllText(tempFile));
            // Deletes the temp file and any file whose name begins with its name.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(tempFile), Path.GetFileName(tempFile) + "*"))
            {
                File.Delete(file);
            }
        }
    }
}
