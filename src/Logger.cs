/*
 * Appends timestamped text lines to program.log in the parent folder of the application's common
 * data path, and shows errors in message boxes. The logging methods funnel into WriteLog, which
 * opens the file for appending, writes one line, closes it and then calls
 * ApplicationDataAndAccesInSystem.SetFileAttributes on the path. LogBinaryData also appends raw
 * bytes directly. File errors while writing are shown in a message box instead of being thrown to
 * the caller.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Text;
internal static class Logger
{
    
    /// <summary>
    /// The ".." step moves one folder up from CommonAppDataPath, and GetFullPath resolves it while
    /// keeping a trailing separator, so a file name can be appended directly.
    /// </summary>
    private static string pathToErrorCatalog { get {
        return System.IO.Path.GetFullPath(System.Windows.Forms.Application.CommonAppDataPath + "\\..\\");
    } }
    private static string pathToErrorLog
    {
        get
        {
            return pathToErrorCatalog + logFilename;
        }
    }
    /// <summary>
    /// Returns the folder, not the log file's path.
    /// </summary>
    public static string PathToLogFile
    {
        get
        {
            return pathToErrorCatalog;
        }
    }
    public static void BreakInDebugMode()
    {
    }


    #region Method Error

    static string logFilename = "program.log";
    public static bool silentMode = false;

    /// <summary>
    /// The stack trace is written as a separate INFO line, and only when the exception has one.
    /// </summary>
    public static void LogError(Exception e)
    {
        WriteError(e.Message);
        if (e.StackTrace != null)
            LogInfo(e.StackTrace);
    }

    public static void LogError(string errorText)
    {
        WriteError(errorText);
    }

    /// <summary>
    /// Logs the message and stack trace, then blocks on a modal message box showing the message.
    /// </summary>
    public static void LogAndDisplayError(Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ex.Message);
    }
    public static void LogAndDisplayExErrorMessage(Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ex.Message);
    }



    public static void LogAndDisplayError(string ErrorMessageName, Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
    }
    

    /// <summary>
    /// Only shows a message and writes nothing to the log. Null or empty text falls back to
    /// "Error".
    /// </summary>
    public static void ShowErrorWindow(string ErrorMessageName)
    {
        if (string.IsNullOrEmpty(ErrorMessageName))
            ErrorMessageName = "Error";
        MessageBox.Show(ErrorMessageName);
    }


    #endregion
    #region Method Log

    /// <summary>
    /// When the log is larger than maxSizeInMegabytes MiB (5 → 5,242,880 bytes), opening it without
    /// append truncates it to empty. Errors here are written back to the same log.
    /// </summary>
    public static void CleanupLog(int maxSizeInMegabytes)
    {
        try
        {

            if (File.Exists(pathToErrorLog))
            {
                FileInfo fi = new FileInfo(pathToErrorLog);
                if (fi.Length > maxSizeInMegabytes * 1024 * 1024)
                {
                    StreamWriter sw = new StreamWriter(pathToErrorLog, false);
                    sw.Close();
                }
            }
        }
        catch (Exception ex)
        {
            WriteError(ex);
        }

    }
    /// <summary>
    /// start loggin session
    /// </summary>
    internal static void StartLogSession(string ProgramName, string ProgramVersion)
    {
        WriteLog("\n\n\n=============================================================");
        WriteLog("Application: " + ProgramName);
        WriteLog("Version: " + ProgramVersion);
    }

    /// <summary>
    /// Log normal message to file.
    /// </summary>
    internal static void LogInfo(string MessageText)
    {
       
        {
            WriteLog("INFO: " + MessageText);
        }
        
    }

    /// <summary>
    /// Log Exception message to file.
    /// </summary>
    public static void WriteError(Exception ex)
    {
        // Written as two log calls, each with its own timestamp. The leading CRLF moves "Details"
        // onto the line after its timestamp.
        WriteLog("ERROR: " + ex.Message);
        WriteLog("\r\nDetails: " + ex.StackTrace);
    }
    public static void WriteError(string text)
    {
        WriteLog("ERROR: " + text);
    }

    

    /// <summary>
    /// Saves parameter to file, if file does not exist, function create file, and opens it for writing.
    /// </summary>
    private static void WriteLog(string text)
    {
        // The file is opened and closed for each line, so it is not held open between writes.
        // Timestamps use the current culture's format.
        if (pathToErrorLog != null)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(pathToErrorLog, true))
                    sw.WriteLine(DateTime.Now.ToString() + ": " + text);
                ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }

        }

    }
    /// <summary>
    /// Brackets the data between an INFO line holding prefix and an "End of binary data" line. The
    /// data goes in as Encoding.Default bytes plus a newline, with no timestamp.
    /// </summary>
    public static void LogBinaryData(string prefix, string data)
    {
        FileStream fs = null;
        LogInfo(prefix);
        if (pathToErrorLog != null)
        {
            try
            {
                fs = new FileStream(pathToErrorLog, FileMode.OpenOrCreate, FileAccess.Write);
                BinaryWriter w = new BinaryWriter(fs);
                // OpenOrCreate does not append by itself, so seeking to the end keeps the existing
                // content.
                w.Seek(0, SeekOrigin.End);
                w.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
                w.Close();
                fs.Close();
                fs.Dispose();
                ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }
        LogInfo("End of binary data");
    }
    #endregion
}
