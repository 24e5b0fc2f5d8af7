/*
 * Declares seven static string-to-integer tables for use across the program; nothing here
 * initialises them, so each is null until assigned.
 */
using System;
using System.Collections.Generic;

class LookupTables
{
    internal static Dictionary<String, int> AttribCodes;
    internal static Dictionary<String, int> NodeCodes;
    internal static Dictionary<String, int> ValueCodes;
    internal static Dictionary<String, int> FlagCodes;
    internal static Dictionary<String, int> ElementCodes;
    internal static Dictionary<String, int> OptionCodes;
    internal static Dictionary<String, int> TokenCodes;
}
