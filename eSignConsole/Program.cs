using System;
using System.IO;
using System.Diagnostics;

namespace eSignConsole {
	class Program {


        // name of our application
        const string APP_NAME = "eSignPrinter";

		static void Main( string[] args ) {

			System.Security.Principal.WindowsIdentity.Impersonate (System.Security.Principal.WindowsIdentity.GetCurrent ().Token);
			string commandLine = string.Empty;
			foreach ( var arg in args )
				commandLine += arg + " ";
			// A "%1" placeholder left at the end of the arguments is removed with the spaces around it.
			// Example: args "sign.exe" "%1" give "sign.exe %1 ", then "sign.exe".
			commandLine = System.Text.RegularExpressions.Regex.Replace( commandLine, @"\s*%1\s*$", "" ).Trim();

			string tempFile = GetTempFile();
			using ( StreamWriter sw = new StreamWriter( tempFile ) ) {
				// Blocks until the piping process closes standard input, so the whole print job is
				// held in memory before it is written.
				sw.Write( Console.In.ReadToEnd() );
				sw.Flush();
				sw.Close();
			}
			// The joined command line is the program to start, and the temp file path is its only
			// argument.
			ProcessFile( commandLine, "\"" + tempFile + "\"" );
		}

        /// <summary>
        /// Gets the full path to a temp file
        /// </summary>
        /// <returns>File fullpath in the temp location</returns>
        public static String GetTempFile()
        {
            // get the local app folder
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), APP_NAME);

            // try to create a folder
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                string tempPath = System.IO.Path.Combine(path, "Temp");

                if (!System.IO.Directory.Exists(tempPath))
                {
                    System.IO.Directory.CreateDirectory(tempPath);
                }

                // A random file name keeps concurrent print jobs from sharing one file.
                tempPath = System.IO.Path.Combine(tempPath, System.IO.Path.GetRandomFileName());
                if (!System.IO.File.Exists(tempPath))
                {
                    System.IO.File.Create(tempPath).Dispose();
                }

                return tempPath;
            }
            catch (UnauthorizedAccessException muaex)
            {
                Console.WriteLine("error 3:" + muaex.Message);
                // something went wrong creating our folders, use the application folder path
            }

            return path;
        }


		/// <summary>
		/// fileName is the program to run, and arguments is passed to it unchanged.
		/// </summary>
		private static void ProcessFile( String fileName, String arguments ) {
            try
            {
			    Process process = new Process();
			    ProcessStartInfo psi = new ProcessStartInfo( fileName, arguments );
			    psi.CreateNoWindow = false;
                psi.Verb = "runas";
                psi.UseShellExecute = false;
			    process.StartInfo = psi;
			    process.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("error 3:" + ex.Message);
                Environment.ExitCode = 1;
            }
		}

	}
}
