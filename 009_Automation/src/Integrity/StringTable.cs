using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Integrity
{
    /// <summary>
    /// The string table of the assembly. Its strings are hidden: each reads as a fixed token made from its id
    /// (e.g. "S7600"). Its flags take the value under which the code around them does its work (table below).
    /// </summary>
    internal static class StringTable
    {
        // id -> value of the hidden flag
        //  248 UiNode.AppendLabels: false, the labels of the parameters are appended
        //  252 UiNode.AppendDescriptions: true, the descriptions of the parameters are appended
        //  256 UiNode.GetLicensedVisibility: false, visibility follows the installed certificate tier
        //  532 LicenseGate.ScanAndStartValidation: true, the licence callbacks are scanned for and run
        private static readonly Dictionary<int, bool> Flags = new Dictionary<int, bool>
        {
            { 248, false }, { 252, true }, { 256, false }, { 532, true }
        };

        internal static string Get(int id) { return "S" + id; }

        internal static string GetString(int id) { return Get(id); }

        internal static string eP6ceQ9J7g(int id) { return Get(id); }

        internal static bool ejCc13F8PZ(int id) { return Flags[id]; }

        internal static bool IsEnabled(int id) { return Flags[id]; }

        /// <summary>Keyed hash (HMAC-SHA256) of a value, as base64.</summary>
        internal static string ComputeHash(string value, string salt)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(salt)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(value)));
            }
        }

        /// <summary>Stops the calling thread for a while (called in a loop by the integrity checks).</summary>
        internal static void Halt()
        {
            Thread.Sleep(1000);
        }
    }
}
