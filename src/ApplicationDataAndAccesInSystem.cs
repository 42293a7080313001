using System;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Data.SqlClient;

/// <summary>
/// Klasa oblsuguje uprawnienia dostępu, operacje na plikach i do danych
/// </summary>
internal class ApplicationDataAndAccesInSystem
{
    #region Set attributes On Disk
    /// <summary>
    /// Gives every account named in an inherited rule an explicit Full Control allow rule on the
    /// file. Does nothing for a missing file or on anything older than Windows NT 6.
    /// </summary>
    internal static void SetFileAttributes(string plik)
    {
        if (!File.Exists(plik))
            return;
        if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6)
            return;
        FileSecurity od = File.GetAccessControl(plik);
        // GetAccessRules(false, true, ...) returns inherited rules only, with identities as
        // account names. An account that only has a deny rule still gets the allow rule added.
        foreach (FileSystemAccessRule item in od.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount")))
        {
            string Account = item.IdentityReference.Value;
            od.AddAccessRule(new FileSystemAccessRule(Account, FileSystemRights.FullControl, AccessControlType.Allow));
        }
        File.SetAccessControl(plik, od);
    }
    /// <summary>
    /// Same as SetFileAttributes, applied to a folder's access list.
    /// </summary>
    internal static void SetDirectoryAttributes(string directory)
    {

        if (!Directory.Exists(directory))
            return;
        if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6)
            return;
        DirectorySecurity od = Directory.GetAccessControl(directory);
        foreach (FileSystemAccessRule item in od.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount")))
        {
            string Account = item.IdentityReference.Value;
            od.AddAccessRule(new FileSystemAccessRule(Account, FileSystemRights.FullControl, AccessControlType.Allow));
        }
        Directory.SetAccessControl(directory, od);

    }
    #endregion
    internal static string CurrentPublicDataDirectory
    {
        get
        {
            // Steps one folder up from the common application data path and guarantees a trailing
            // backslash, so callers can append a name directly.
            string DataPath = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
            if (!DataPath.EndsWith("\\"))
                DataPath += "\\";
            return DataPath;
        }
    }
    /// <summary>
    /// Returns the folder path without a trailing backslash, whether or not it had to be created.
    /// </summary>
    internal static string CreatePublicDirectory(string DirectoryName)
    {
        string ProgramDataPath = null;
        if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {
            Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            ProgramDataPath = CurrentPublicDataDirectory + DirectoryName;
        }
        else
        {
            ProgramDataPath = CurrentPublicDataDirectory + DirectoryName;
        }
        return ProgramDataPath;
    }

    /// <summary>
    /// Files are copied before subfolders. File.Copy does not overwrite, so an existing destination
    /// file throws and leaves the earlier copies in place.
    /// </summary>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        if (!Directory.Exists(destFolder))
            Directory.CreateDirectory(destFolder);
        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string name = Path.GetFileName(file);
            string dest = Path.Combine(destFolder, name);
            File.Copy(file, dest);
        }
        string[] folders = Directory.GetDirectories(sourceFolder);
        foreach (string folder in folders)
        {
            string name = Path.GetFileName(folder);
            string dest = Path.Combine(destFolder, name);
            CopyFolderRecursively(folder, dest);
        }
    }
    /// <summary>
    /// Copies only when the destination is missing and the source exists; otherwise nothing
    /// happens. Returns the public data folder, not the file path. destinationFile may contain
    /// subfolders, which are created and given the same widened access.
    /// </summary>
    internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
    {
        string PublicDataPath = CurrentPublicDataDirectory;
        if (!File.Exists(PublicDataPath + destinationFile))
        {
            if (File.Exists(sourceFile))
            {
                if (!Directory.Exists(Path.GetDirectoryName(PublicDataPath + destinationFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(PublicDataPath + destinationFile));
                    SetDirectoryAttributes(Path.GetDirectoryName(PublicDataPath + destinationFile));
                }
                File.Copy(sourceFile, PublicDataPath + destinationFile);
                SetFileAttributes(PublicDataPath + destinationFile);
            }
        }
        return PublicDataPath;
    }

    internal static string CurrentUserDataDirectory
    {
        get
        {
            string DataPath = Path.GetFullPath(Application.LocalUserAppDataPath + "\\..\\");
            if (!DataPath.EndsWith("\\"))
                DataPath += "\\";
            return DataPath;
        }
    }

    /// <summary>
    /// Unlike CreatePublicDataFile, no parent folder is created, so destinationFile must name a
    /// file in a folder that already exists.
    /// </summary>
    internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
    {
        string DataPath = CurrentUserDataDirectory;

        if (!File.Exists(DataPath + destinationFile))
        {

            if (File.Exists(sourceFile))
            {
                File.Copy(sourceFile, DataPath + destinationFile);
                SetFileAttributes(DataPath + destinationFile);
            }

        }
        return DataPath;
    }

    /// <summary>
    /// Null or empty is rejected. The match is a case-insensitive prefix test, so anything under
    /// Program Files or the system folder is refused. A sibling whose name starts the same is
    /// refused too: "...\Program Files (x86)" begins with "...\Program Files".
    /// </summary>
    internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
    {

        if (string.IsNullOrEmpty(userDirectory))
            return false;

        string dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        if (userDirectory.StartsWith(dir, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }
        dir = Environment.GetFolderPath(Environment.SpecialFolder.System);
        if (userDirectory.StartsWith(dir, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }
        return true;


    }

}
