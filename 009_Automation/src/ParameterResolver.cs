/*
 * Maps a command name and an operation string to a replacement operation string, chosen from the
 * values in a parameter collection. ResolveParameter looks the command up in a shared code table,
 * which it builds on first use, and switches on the code. Most branches first match the operation
 * against fixed texts, then require one gating parameter to be present, then test parameter values
 * through the private helpers. Every text, whether a parameter key, an expected value or a result,
 * is fetched by numeric id through Text. When a check fails or nothing matches, the input
 * operation comes back unchanged, and a static constructor validates the license before the type
 * is first used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Automation.Core.Shared;
using Automation.Core.TaskModel.CommandModel.ParameterModel;

/// <summary>
/// The attribute names the provider that LicenseManager.Validate consults for this type when the
/// static constructor runs.
/// </summary>
[LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
internal class ParameterResolver
{
    // Methods

    public string ResolveParameter(string command, string operation, ParameterCollection parameters)
    {
        // A null command cannot be looked up in the table, so it is passed through before any
        // table work is done.
        if (command == null)
        {
            // The operation is returned exactly as given, and that includes null.
            return operation;
        }
        // The command-to-code table is shared static state and is filled only while it is still
        // null, so every call after the first reuses the same dictionary.
        if (LookupTables.NodeCodes == null)
        {
            // The capacity of 20 matches the twenty entries added below, and the codes 0 to 19 are
            // the case labels of the switch, so an entry's code decides which branch its command
            // takes.
            Dictionary<string, int> dictionary = new Dictionary<string, int>(20);
            // Add throws ArgumentException on a duplicate key, so the twenty texts must all be
            // distinct or this call fails before the table is stored.
            dictionary.Add(Text(23252), 0);
            dictionary.Add(Text(23266), 1);
            dictionary.Add(Text(23278), 2);
            dictionary.Add(Text(23296), 3);
            dictionary.Add(Text(23312), 4);
            dictionary.Add(Text(23320), 5);
            dictionary.Add(Text(23340), 6);
            dictionary.Add(Text(23354), 7);
            dictionary.Add(Text(23364), 8);
            dictionary.Add(Text(23382), 9);
            dictionary.Add(Text(23392), 10);
            dictionary.Add(Text(23402), 11);
            dictionary.Add(Text(23428), 12);
            dictionary.Add(Text(23444), 13);
            dictionary.Add(Text(23464), 14);
            dictionary.Add(Text(23494), 15);
            dictionary.Add(Text(23504), 16);
            dictionary.Add(Text(23520), 17);
            dictionary.Add(Text(23558), 18);
            dictionary.Add(Text(23586), 19);
            // The table is assigned only after the last Add, so if any Add throws, the property
            // stays null and the next call starts the build again.
            LookupTables.NodeCodes = dictionary;
        }
        int code;
        // The dictionary uses the default string comparer, which is ordinal and case-sensitive, so
        // a command that differs from a key only in letter case is treated as unknown.
        if (!LookupTables.NodeCodes.TryGetValue(command, out code))
        {
            // Unknown commands, like null ones, leave the operation unchanged.
            return operation;
        }
        // This check comes after the lookup, so every known command, even code 18, which never
        // reads parameters, needs a non-null collection before it can change the operation.
        if (parameters == null)
        {
            return operation;
        }

        // Each branch follows one pattern: an operation text picks a sub-rule, IsSet requires a
        // gating key, and then ValueEquals, LowerValueEquals or FirstMatch chooses the result,
        // while any mismatch returns operation.
        switch (code)
        {
            case 0:
                // Code 0 ignores the operation entirely, so once the gating key is present the
                // result is one of two fixed texts, and even a null operation is replaced.
                if (!IsSet(parameters, 23596))
                {
                    return operation;
                }
                // A matching value returns the first text and any other value returns the second;
                // the comparison is exact and case-sensitive.
                return ValueEquals(parameters, 23612, 23628) ? Text(23646) : Text(23674);

            case 1:
                // All three conditions must hold, namely a non-null operation, equality with one
                // fixed text and the gating key being present, before any triple is tried.
                if (operation == null || operation != Text(23700) || !IsSet(parameters, 23718))
                {
                    return operation;
                }
                // The four triples are tried in order, and the first key that holds its expected
                // value gives the result; if none does, the operation itself is the fallback.
                return FirstMatch(parameters, operation,
                    23734, 23750, 23756,
                    23766, 23782, 23788,
                    23804, 23820, 23826,
                    23864, 23880, 23886);

            // Null is returned at once, because none of the operation texts below can match it.
            case 2:
                if (operation == null)
                {
                    return operation;
                }
                // Operation texts are compared with ==, which is ordinal and case-sensitive, so
                // each sub-branch fires only on an exact match.
                if (operation == Text(23908))
                {
                    if (!IsSet(parameters, 23998))
                    {
                        return operation;
                    }
                    return ValueEquals(parameters, 24014, 24030) ? Text(24048) : Text(24066);
                }
                if (operation == Text(23924))
                {
                    if (!IsSet(parameters, 24102))
                    {
                        return operation;
                    }
                    // LowerValueEquals lowercases the stored value before comparing it, so the
                    // parameter may be written in any letter case, but the expected text can only
                    // match if it contains no uppercase letters.
                    return LowerValueEquals(parameters, 24124, 24146) ? Text(24160) : Text(24180);
                }
                if (operation == Text(23950))
                {
                    if (!IsSet(parameters, 24204))
                    {
                        return operation;
                    }
                    return LowerValueEquals(parameters, 24226, 24248) ? Text(24262) : Text(24282);
                }
                if (operation == Text(23976))
                {
                    if (!IsSet(parameters, 24306))
                    {
                        return operation;
                    }
                    return ValueEquals(parameters, 24322, 24338) ? Text(24344) : Text(24372);
                }
                return operation;

            case 3:
                if (!IsSet(parameters, 24408))
                {
                    return operation;
                }
                // Like code 0, code 3 never looks at the operation, so a present gating key alone
                // forces one of the two results.
                return LowerValueEquals(parameters, 24428, 24448) ? Text(24462) : Text(24480);

            case 4:
                if (operation == null)
                {
                    return operation;
                }
                if (operation == Text(24510))
                {
                    // For this operation the product type picks the rule set: the enum's default
                    // value, AAS and AAES share the first set, and every other product type uses
                    // the second.
                    if (Common.ProductType == default(Automation.Core.Shared.Enums.ProductTypes)
                        || Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.AAS
                        || Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.AAES)
                    {
                        if (!IsSet(parameters, 24596))
                        {
                            return operation;
                        }
                        // Either of the two key/value pairs selects the first result, and the
                        // alternative text is returned only when both fail, so a present gating
                        // key always replaces the operation here.
                        if (ValueEquals(parameters, 24608, 24620) || ValueEquals(parameters, 24626, 24638))
                        {
                            return Text(24644);
                        }
                        return Text(24656);
                    }
                    if (!IsSet(parameters, 24678))
                    {
                        return operation;
                    }
                    // The other product types get a single two-way test with their own gating key.
                    return ValueEquals(parameters, 24694, 24710) ? Text(24716) : Text(24728);
                }
                if (operation == Text(24528))
                {
                    if (!IsSet(parameters, 24750))
                    {
                        return operation;
                    }
                    return LowerValueEquals(parameters, 24772, 24794) ? Text(24806) : Text(24840);
                }
                if (operation == Text(24548))
                {
                    if (!IsSet(parameters, 24860))
                    {
                        return operation;
                    }
                    // The triples follow the same ordered scheme as elsewhere, so an earlier pair
                    // that matches hides every later one, and the order of the triples is part of
                    // the rule.
                    return FirstMatch(parameters, operation,
                        24880, 24900, 24906,
                        24932, 24952, 24958,
                        24984, 25004, 25010,
                        25030, 25050, 25056);
                }
                if (operation == Text(24566))
                {
                    if (!IsSet(parameters, 25086))
                    {
                        return operation;
                    }
                    // This list has five triples, and if none matches, the original operation
                    // comes back even though the gating key was present.
                    return FirstMatch(parameters, operation,
                        25102, 25118, 25124,
                        25144, 25160, 25166,
                        25198, 25214, 25220,
                        25248, 25264, 25270,
                        25298, 25314, 25320);
                }
                if (operation == Text(24578))
                {
                    if (!IsSet(parameters, 25344))
                    {
                        return operation;
                    }
                    // When two triples are given, i takes the values 0 and 3, and the loop stops
                    // at 6.
                    return FirstMatch(parameters, operation,
                        25360, 25376, 25382,
                        25400, 25416, 25422);
                }
                return operation;

            case 5:
                // This is a single-operation rule like code 1, but the final decision is a two-way
                // case-insensitive test rather than a list of triples.
                if (operation == null || operation != Text(25444) || !IsSet(parameters, 25460))
                {
                    return operation;
                }
                return LowerValueEquals(parameters, 25484, 25508) ? Text(25522) : Text(25542);

            case 6:
                if (operation == null)
                {
                    return operation;
                }
                if (operation == Text(25572))
                {
                    if (!IsSet(parameters, 25698))
                    {
                        return operation;
                    }
                    // Every sub-branch of code 6 has the same shape: an exact operation text, its
                    // own gating key and its own ordered list of triples.
                    return FirstMatch(parameters, operation,
                        25718, 25738, 25744,
                        25770, 25790, 25796,
                        25830, 25850, 25856,
                        25886, 25906, 25912);
                }
                if (operation == Text(25592))
                {
                    if (!IsSet(parameters, 25946))
                    {
                        return operation;
                    }
                    // If no triple matches, FirstMatch returns the operation that was passed in.
                    return FirstMatch(parameters, operation,
                        25966, 25986, 25992,
                        26022, 26042, 26048);
                }
                if (operation == Text(25610))
                {
                    if (!IsSet(parameters, 26082))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        26102, 26122, 26128,
                        26164, 26184, 26190);
                }
                if (operation == Text(25630))
                {
                    if (!IsSet(parameters, 26210))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        26230, 26250, 26256,
                        26292, 26312, 26318);
                }
                if (operation == Text(25656))
                {
                    if (!IsSet(parameters, 26358))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        26374, 26390, 26396,
                        26408, 26424, 26430);
                }
                if (operation == Text(25668))
                {
                    if (!IsSet(parameters, 26448))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        26464, 26480, 26486,
                        26514, 26530, 26536);
                }
                return operation;

            case 7:
                if (operation == null)
                {
                    return operation;
                }
                if (operation == Text(26562))
                {
                    if (!IsSet(parameters, 26688))
                    {
                        return operation;
                    }
                    // The gating key for this operation is checked once, and after that only the
                    // values under the keys in the triples decide the result.
                    return FirstMatch(parameters, operation,
                        26700, 26712, 26718,
                        26748, 26760, 26766,
                        26842, 26854, 26860,
                        26912, 26924, 26930);
                }
                if (operation == Text(26580))
                {
                    if (!IsSet(parameters, 26974))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        26990, 27006, 27012,
                        27038, 27054, 27060);
                }
                if (operation == Text(26614))
                {
                    if (!IsSet(parameters, 27086))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        27102, 27118, 27124,
                        27148, 27164, 27170);
                }
                if (operation == Text(26638))
                {
                    if (!IsSet(parameters, 27222))
                    {
                        return operation;
                    }
                    // The three triples are walked at i = 0, 3 and 6, and the loop stops at 9
                    // because 11 < 9 is false.
                    return FirstMatch(parameters, operation,
                        27234, 27246, 27252,
                        27294, 27306, 27312,
                        27344, 27356, 27362);
                }
                if (operation == Text(26670))
                {
                    if (!IsSet(parameters, 27402))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        27418, 27434, 27440,
                        27460, 27476, 27482);
                }
                return operation;

            case 8:
                // Codes 8, 9 and 17 apply their lists whatever the operation is, so when no triple
                // matches, even a null operation is returned as it came.
                if (!IsSet(parameters, 27502))
                {
                    return operation;
                }
                return FirstMatch(parameters, operation,
                    27518, 27534, 27540,
                    27550, 27566, 27572);

            case 9:
                if (!IsSet(parameters, 27582))
                {
                    return operation;
                }
                return FirstMatch(parameters, operation,
                    27598, 27614, 27620,
                    27678, 27694, 27700,
                    27760, 27776, 27782,
                    27834, 27850, 27856);

            case 10:
                if (operation == null || operation != Text(27906) || !IsSet(parameters, 27936))
                {
                    return operation;
                }
                // This is the longest list in the method, and the triples are checked one by one,
                // so an earlier entry always takes precedence over a later one.
                return FirstMatch(parameters, operation,
                    27952, 27968, 27974,
                    27998, 28014, 28020,
                    28050, 28066, 28072,
                    28112, 28128, 28134,
                    28172, 28188, 28194,
                    28220, 28236, 28242,
                    28280, 28296, 28302,
                    28340, 28356, 28362,
                    28406, 28422, 28428,
                    28466, 28482, 28490,
                    28526, 28542, 28550,
                    28584, 28600, 28608,
                    28626, 28642, 28650,
                    28668, 28684, 28692,
                    28720, 28736, 28744,
                    28782, 28798, 28806,
                    28842, 28858, 28866,
                    28902, 28918, 28926,
                    28960, 28976, 28984,
                    29010, 29026, 29034,
                    29066, 29082, 29090,
                    29120, 29136, 29144,
                    29172, 29188, 29196,
                    29224, 29240, 29248,
                    29280, 29296, 29304,
                    29334, 29350, 29358,
                    29402, 29418, 29426,
                    29472, 29488, 29496,
                    29528, 29544, 29552,
                    29586, 29602, 29610,
                    29646, 29662, 29670,
                    29696, 29712, 29720);

            case 11:
                if (operation == null || operation != Text(29748) || !IsSet(parameters, 29778))
                {
                    return operation;
                }
                // Code 11 has a single sub-rule, because the operation must equal one fixed text,
                // and its long list is then tried in order.
                return FirstMatch(parameters, operation,
                    29794, 29810, 29816,
                    29848, 29864, 29870,
                    29888, 29904, 29910,
                    29928, 29944, 29950,
                    29966, 29982, 29990,
                    30014, 30030, 30036,
                    30074, 30090, 30098,
                    30136, 30152, 30158,
                    30202, 30218, 30226,
                    30250, 30266, 30274,
                    30324, 30340, 30346,
                    30376, 30392, 30398,
                    30432, 30448, 30454,
                    30490, 30506, 30512,
                    30544, 30560, 30568,
                    30606, 30622, 30630,
                    30666, 30682, 30690,
                    30716, 30732, 30740,
                    30762, 30778, 30786);

            case 12:
                if (operation == null)
                {
                    return operation;
                }
                if (operation == Text(30808))
                {
                    if (!IsSet(parameters, 30918))
                    {
                        return operation;
                    }
                    // Each operation under code 12 has its own gating key and its own list of
                    // triples, and this one has eight.
                    return FirstMatch(parameters, operation,
                        30934, 30950, 30956,
                        30980, 30996, 31002,
                        31026, 31042, 31048,
                        31086, 31102, 31108,
                        31148, 31164, 31170,
                        31208, 31224, 31230,
                        31274, 31290, 31296,
                        31328, 31344, 31350);
                }
                if (operation == Text(30832))
                {
                    if (!IsSet(parameters, 31384))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        31400, 31416, 31422,
                        31448, 31464, 31470,
                        31496, 31512, 31518,
                        31556, 31572, 31578,
                        31622, 31638, 31644);
                }
                if (operation == Text(30854))
                {
                    if (!IsSet(parameters, 31680))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        31696, 31712, 31718,
                        31746, 31762, 31768,
                        31796, 31812, 31818,
                        31842, 31858, 31864);
                }
                if (operation == Text(30876))
                {
                    if (!IsSet(parameters, 31902))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        31918, 31934, 31940,
                        31976, 31992, 31998);
                }
                if (operation == Text(30892))
                {
                    if (!IsSet(parameters, 32018))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        32034, 32050, 32056,
                        32068, 32084, 32090,
                        32104, 32120, 32126,
                        32146, 32162, 32168,
                        32208, 32224, 32230);
                }
                return operation;

            case 13:
                if (operation == null || operation != Text(32258) || !IsSet(parameters, 32280))
                {
                    return operation;
                }
                // The list is reached only when the operation equals the fixed text and the gating
                // key is present.
                return FirstMatch(parameters, operation,
                    32296, 32312, 32318,
                    32340, 32356, 32362);

            case 14:
                // The operation test here uses Equals, which gives the same ordinal result as !=;
                // the null check in front is what keeps Equals from being called on a null
                // operation.
                if (operation == null || !operation.Equals(Text(32384)) || !IsSet(parameters, 32412))
                {
                    return operation;
                }
                // The states are picked by position, so the order of these 32 texts is part of the
                // mapping, and valid indices run from 0 to 31.
                string[] states = new string[]
                {
                    Text(32422), Text(32436), Text(32458), Text(32494), Text(32528), Text(32556), Text(32584), Text(32618),
                    Text(32650), Text(32680), Text(32724), Text(32770), Text(32796), Text(32814), Text(32852), Text(32890),
                    Text(32928), Text(32964), Text(32996), Text(33026), Text(33052), Text(33068), Text(33094), Text(33122),
                    Text(33136), Text(33164), Text(33186), Text(33198), Text(33210), Text(33246), Text(33282), Text(33316)
                };
                int index = 0;
                // The return value of TryParse is ignored, and on a non-numeric value it sets
                // index to 0, so the first state is chosen; a value of "5" picks the sixth entry.
                int.TryParse(parameters.GetValue(Text(33360)).ToString(), out index);
                return states[index];

            case 15:
                // The gating key is tested before the null check on the operation, and since both
                // must pass, the outcome is the same either way.
                if (!IsSet(parameters, 33370) || operation == null)
                {
                    return operation;
                }
                if (operation == Text(33386))
                {
                    // There is no separate gating key per sub-branch here, because the single key
                    // checked above covers both operation texts.
                    return FirstMatch(parameters, operation,
                        33438, 33454, 33460,
                        33482, 33498, 33504);
                }
                if (operation == Text(33412))
                {
                    return FirstMatch(parameters, operation,
                        33530, 33546, 33552,
                        33574, 33590, 33596);
                }
                // Any other operation passes through even when the gating key is set.
                return operation;

            case 16:
                if (operation == null || operation != Text(33622) || !IsSet(parameters, 33634))
                {
                    return operation;
                }
                // The three triples are tried in order, and if none matches the operation is kept.
                return FirstMatch(parameters, operation,
                    33650, 33666, 33672,
                    33684, 33700, 33706,
                    33726, 33742, 33748);

            case 17:
                if (!IsSet(parameters, 33770))
                {
                    return operation;
                }
                // Code 17 runs its three triples for any operation.
                return FirstMatch(parameters, operation,
                    33786, 33802, 33808,
                    33824, 33840, 33846,
                    33866, 33882, 33888);

            case 18:
                if (operation == null)
                {
                    return operation;
                }
                // Code 18 is a fixed rename of two operation texts with no parameter test, and
                // every other operation passes through.
                if (operation == Text(33924))
                {
                    return Text(33992);
                }
                if (operation == Text(33958))
                {
                    return Text(34022);
                }
                return operation;

            case 19:
                if (operation == null)
                {
                    return operation;
                }
                if (operation == Text(34052))
                {
                    if (!IsSet(parameters, 34126))
                    {
                        return operation;
                    }
                    // The gating key id is also the key of the first triple, so its mere presence
                    // is not enough and its value must also equal the expected text for that
                    // triple to win.
                    return FirstMatch(parameters, operation,
                        34126, 34144, 34150,
                        34188, 34206, 34212);
                }
                if (operation == Text(34078))
                {
                    if (!IsSet(parameters, 34246))
                    {
                        return operation;
                    }
                    // This list has nine triples, and it is tried only after the operation's own
                    // gating key is found.
                    return FirstMatch(parameters, operation,
                        34262, 34278, 34284,
                        34304, 34320, 34326,
                        34346, 34362, 34368,
                        34388, 34404, 34410,
                        34436, 34452, 34458,
                        34484, 34500, 34506,
                        34532, 34548, 34554,
                        34584, 34600, 34606,
                        34634, 34650, 34656);
                }
                if (operation == Text(34102))
                {
                    if (!IsSet(parameters, 34690))
                    {
                        return operation;
                    }
                    return FirstMatch(parameters, operation,
                        34706, 34722, 34728,
                        34754, 34770, 34776,
                        34800, 34816, 34822,
                        34852, 34868, 34874,
                        34896, 34912, 34918);
                }
                // An operation that matches none of the three texts is left unchanged.
                return operation;

            default:
                // Codes without a case label fall through to the unchanged operation, and the
                // table above yields only 0 to 19, all of which have cases.
                return operation;
        }
    }

    /// <summary>
    /// All texts go through this one lookup: every key, expected value and result in the class is
    /// an id passed here, so changing an id changes behaviour without any visible string in the
    /// code changing.
    /// </summary>
    private static string Text(int id)
    {
        return Integrity.StringTable.Get(id);
    }

    /// <summary>
    /// This is a presence test only, so a key whose stored value is null counts as unset, and the
    /// value itself is not inspected.
    /// </summary>
    private static bool IsSet(ParameterCollection parameters, int keyId)
    {
        return parameters.GetValue(Text(keyId)) != null;
    }

    /// <summary>
    /// The stored value is converted with ToString and compared with string.Equals, which is
    /// ordinal and case-sensitive, so the value under keyId must be non-null for ToString to run.
    /// </summary>
    private static bool ValueEquals(ParameterCollection parameters, int keyId, int expectedId)
    {
        return parameters.GetValue(Text(keyId)).ToString().Equals(Text(expectedId));
    }

    /// <summary>
    /// ToLower uses the current culture, so some letters can lower differently on different
    /// machines, and the expected text is compared as stored.
    /// </summary>
    private static bool LowerValueEquals(ParameterCollection parameters, int keyId, int expectedId)
    {
        return parameters.GetValue(Text(keyId)).ToString().ToLower().Equals(Text(expectedId));
    }

    // Checks are given as triples of parameter key, expected value and result.
    private static string FirstMatch(ParameterCollection parameters, string fallback, params int[] rules)
    {
        // The loop steps three ids at a time, and the test i + 2 < Length stops before an
        // incomplete tail, so with 7 ids only the triples at 0 and 3 are tried; an empty list
        // returns the fallback at once.
        for (int i = 0; i + 2 < rules.Length; i += 3)
        {
            if (ValueEquals(parameters, rules[i], rules[i + 1]))
            {
                // Only the result text of the winning triple is fetched, so the result ids of
                // later triples are never read.
                return Text(rules[i + 2]);
            }
        }
        // The fallback is the caller's operation, so when nothing matches the operation comes back
        // unchanged, null included.
        return fallback;
    }

    // Constructors
    static ParameterResolver()
    {
        // This runs once, before the first instance is made or any static member is used, and
        // LicenseManager.Validate throws LicenseException when no valid license is granted, after
        // which every later use of the type throws TypeInitializationException.
        LicenseManager.Validate(typeof(ParameterResolver));
    }
}
