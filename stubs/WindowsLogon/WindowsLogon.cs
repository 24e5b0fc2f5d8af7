// Stand-in for the Windows logon check (advapi32 LogonUser), which Mono on Linux does not have: on Windows it
// asks LogonUser; elsewhere it checks the account against the stand-in's account list, a text file
// WindowsLogon/accounts in the user's application-data folder with one "DOMAIN\user<TAB>password" per line.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal static class WindowsLogon
{
    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool LogonUser(string user, string domain, string password, int logonType, int logonProvider, out IntPtr token);

    [DllImport("kernel32.dll")]
    private static extern bool CloseHandle(IntPtr handle);

    internal static string AccountsFile
    {
        get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WindowsLogon"), "accounts"); }
    }

    internal static bool Verify(string user, string password, string domain)
    {
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            IntPtr token;
            if (!LogonUser(user, domain, password, 2, 0, out token))
                return false;
            CloseHandle(token);
            return true;
        }
        if (!File.Exists(AccountsFile))
            return false;
        string account = domain + "\\" + user;
        foreach (string line in File.ReadAllLines(AccountsFile))
        {
            string[] parts = line.Split('\t');
            if (parts.Length == 2 && string.Equals(parts[0], account, StringComparison.OrdinalIgnoreCase) && parts[1] == password)
                return true;
        }
        return false;
    }
}
