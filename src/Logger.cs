using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace OTProgramTool
{
    /// <summary>
    /// Appends each programming result to a CSV log in the program's ProgramData folder, where
    /// FormAutoProgram.sync_log_file copies it from.
    /// </summary>
    class Logger
    {
        private const string LogTimeColumn = "Log Time";
        private const string ResultColumn = "Result";

        /// <summary>
        /// One file per computer, so logs copied from several stations into one shared logging
        /// folder do not overwrite each other.
        /// </summary>
        public string GetLogFileName()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SYROVIO BRARINEX OTProgram Tool");
            return Path.Combine(folder, "OTProgramTool_Log_" + Environment.MachineName + ".csv");
        }

        /// <summary>
        /// Writes one row: the log time, the result and the programming options. The first line
        /// of the file names the columns; a key not seen before adds a column at the end.
        /// </summary>
        public void Log(string result, Dictionary<string, string> programmingOptions)
        {
            try
            {
                string fileName = GetLogFileName();
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));

                // Only the header is read for a row; the whole file only when the header changes.
                string header = File.Exists(fileName) ? File.ReadLines(fileName, Encoding.UTF8).FirstOrDefault() : null;
                // Column names are the program's own keys, none of which holds a comma or a quote.
                List<string> columns = header != null ? header.Split(',').ToList() : new List<string> { LogTimeColumn, ResultColumn };
                List<string> newColumns = programmingOptions.Keys.Where(k => !columns.Contains(k)).ToList();
                columns.AddRange(newColumns);

                Dictionary<string, string> row = new Dictionary<string, string>(programmingOptions);
                row[LogTimeColumn] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                row[ResultColumn] = result;
                string line = string.Join(",", columns.Select(c => Quote(row.ContainsKey(c) ? row[c] : "")));

                if (header == null || newColumns.Count > 0)
                {
                    // The header is (re)written; earlier rows simply lack the added columns.
                    List<string> lines = header == null ? new List<string>() : File.ReadAllLines(fileName, Encoding.UTF8).Skip(1).ToList();
                    lines.Insert(0, string.Join(",", columns));
                    lines.Add(line);
                    File.WriteAllLines(fileName, lines, Encoding.UTF8);
                }
                else
                {
                    File.AppendAllText(fileName, line + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                // A log that cannot be written must not stop the programming.
                Console.WriteLine(ex);
            }
        }

        private static string Quote(string value)
        {
            if (value == null)
            {
                return "";
            }
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
