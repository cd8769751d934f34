/*
 * Appends timestamped, titled entries to one log file per day, encoded in code page 1251.
 * WriteError, WriteWarning and WriteInformation each call WriteLine with a fixed title. WriteLine
 * creates the directory if needed, opens the day's file at its end and writes an entry framed by
 * separator lines.
 */
using System;
using System.Text;
using System.IO;

namespace NewSync.Log
{
    public class Logger
    {
        private static string _directoryPath = @"C:\Log\";
        public static String LogDirectoryPath
        {
            get
            {
                // A null or empty setting falls back to a Log folder under the current working
                // directory.
                if (String.IsNullOrEmpty(_directoryPath))
                {
                    string dir = Directory.GetCurrentDirectory() + "\\Log\\";
                    return dir;
                }
                else
                {
                    return _directoryPath;
                }
            }
            set
            {
                _directoryPath = value;
            }
        }

        public static String LogFilePath
        {
            get
            {
                string logFileName;
                // The name is today's date in the current culture's short date pattern plus .log,
                // so each day gets its own file.
                logFileName = DateTime.Now.Date.ToString("d") + ".log";
                string filePath = LogDirectoryPath + logFileName;
                return filePath;
            }

        }

        private static Encoding en = Encoding.GetEncoding(1251);
        public static void WriteLine(String title, String line)
        {
            try
            {
                Directory.CreateDirectory(LogDirectoryPath);
                using (FileStream fs = new FileStream(LogFilePath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    // Seeking to the end turns OpenOrCreate into an append. Without it, new text
                    // would overwrite the start of an existing file.
                    fs.Position = fs.Length;

                    using (StreamWriter writer = new StreamWriter(fs, en))
                    {
                        writer.WriteLine(DateTime.Now.ToString());
                        writer.WriteLine(title);
                        writer.WriteLine("==========================================================");
                        writer.WriteLine(line);
                        writer.WriteLine("==========================================================");
                        // WriteLine of Environment.NewLine writes two line breaks, which leaves
                        // two blank lines between entries.
                        writer.WriteLine(Environment.NewLine);
                    }
                }
            }
            catch (IOException ioExceprion)
            {
                // Both handlers rethrow, so a failed log write reaches whoever called the Write
                // method.
                var s = ioExceprion.ToString();
                throw ioExceprion;
            }
            catch (Exception ex)
            {
                var s = ex.ToString();
                throw ex;
            }
        }

        /// <summary>
        /// Записывает в логфайл ошибку.
        /// </summary>
        public static void WriteError(String error)
        {
            WriteLine("Ошибка", error);
        }

        public static void WriteWarning(String warning)
        {
            WriteLine("Предупреждение", warning);
        }
        public static void WriteInformation(String information)
        {
            WriteLine("Информация", information);
        }
    }
}
