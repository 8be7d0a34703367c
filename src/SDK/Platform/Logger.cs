/*
 * Appends timestamped debug lines to one log file per day under the common application data folder
 * and prunes old files. DebugLog holds one static lock while it builds today's file name, runs the
 * cleanup when that name differs from the last one used, makes sure the folder exists and appends
 * the lines. The prefix and the folder come from environment options read on each call, so a
 * changed option takes effect with the next line. Write and delete errors are swallowed, so
 * logging never throws to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace VideoOS.Platform.SDK.Platform
{
    public class Logger
    {
        static private string _currentFileName = "";
        static private int _dayToKeepLog = 30;

        /// <summary>
        /// The date part is fixed-width and year-first (yyyyMMdd), so names with the same prefix
        /// sort in date order, which the cutoff comparison in CheckDeleteLogFiles relies on.
        /// </summary>
        static private string BuildFileName(DateTime date, string FirstName, string Ext)
        {
            string name = "";
            {
                name = String.Format("{0:yyyyMMdd}", date);
            }

            return FirstName + name + "." + Ext;
        }
        static private bool _configFilePathInitialized = false;
        static private string _configFilePath = "";
        /// <summary>
        /// The path is recomputed on first use and whenever the CompanyNameFolder option differs
        /// from the cached company. Its form is CommonApplicationData, then the company folder,
        /// then MIPSDK.
        /// </summary>
        static internal string ConfigurationPath
        {
            get
            {
                string newCompany = company;

                if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("CompanyNameFolder"))
                    newCompany = EnvironmentManager.Instance.EnvironmentOptions["CompanyNameFolder"];

                if (!_configFilePathInitialized || company != newCompany)
                {
                    company = newCompany;
                    _configFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), company + @"\MIPSDK");
                    _configFilePathInitialized = true;
                }
                return _configFilePath;
            }
        }
        static private string company = "Northwind";
        /// <summary>
        /// The file is opened once per call, but each line is stamped with its own time to the
        /// millisecond and also sent to Trace. If opening or writing fails, the remaining lines are
        /// dropped silently.
        /// </summary>
        static private void DebugLogLocation(string path, params string[] LogLine)
        {
            try
            {
                using (StreamWriter w = File.AppendText(path))
                {
                    foreach (string s in LogLine)
                    {
                        DateTime Now = DateTime.Now;

                        w.WriteLine(Now.ToString(@"yyyy-MM-dd HH:mm:ss.fff") + " " + s);
                        Trace.WriteLine("MIP: " + s);
                    }

                    w.Flush();
                }
            }
            catch (Exception)
            {
                // ignore, could not write to logfile then
            }
        }

        static private object _lockObject = new object();

        static public void DebugLog(params string[] LogLine)
        {
            lock (_lockObject)
            {
                // The stored name starts empty, so the first call always runs the cleanup, and
                // each later change of day (or of prefix) runs it again.
                string newFileName = BuildFileName(DateTime.Now, LogFilePrefix, "log");

                if (newFileName != _currentFileName)
                {
                    CheckDeleteLogFiles();
                    _currentFileName = newFileName;
                }

                try
                {
                    if (!Directory.Exists(ConfigurationPath))
                        Directory.CreateDirectory(ConfigurationPath);
                }
                catch (Exception)
                {
                }
                DebugLogLocation(Path.Combine(ConfigurationPath, newFileName), LogLine);
            }
        }

        private static void CheckDeleteLogFiles()
        {
            try
            {
                string[] files = Directory.GetFiles(ConfigurationPath);
                // The cutoff is the file name for the date 30 days ago. Files with the prefix
                // whose names sort before it are deleted, so the file from exactly 30 days ago is
                // kept.
                string deleteTillFilename = BuildFileName(DateTime.Now - TimeSpan.FromDays(_dayToKeepLog), LogFilePrefix, "log");
                foreach (string filepath in files)
                {
                    string filename = Path.GetFileName(filepath);
                    if (filename.StartsWith(LogFilePrefix) && filename.CompareTo(deleteTillFilename) < 0)
                    {
                        try
                        {
                            File.Delete(filepath);
                        }
                        catch (Exception)
                        {
                            // A file that cannot be deleted is skipped, and the loop continues
                            // with the next one.
                            continue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Unable to delete old log files:" + ex.Message);
            }
        }
        /// <summary>
        /// The prefix is the LogPrefix option when it is set, otherwise "MIP".
        /// </summary>
        static private string LogFilePrefix
        {
            get
            {
                if (EnvironmentManager.Instance.EnvironmentOptions.ContainsKey("LogPrefix"))
                    return EnvironmentManager.Instance.EnvironmentOptions["LogPrefix"];
                return "MIP";
            }
        }
    }
}
