/*
 * Builds a one-line readable description of a recorded automation command from its Group, Name or
 * API and its parameters. DescribeCommand stores the command in the currentCommand field and then
 * dispatches on the upper-cased Group, and usually on the Name or API too, to one Describe helper.
 * Each helper reads values through GetParameter on currentCommand and places them between fixed
 * strings fetched from Integrity.StringTable. Several helpers also set the command's ImageIndex as
 * a side effect. Because every helper, including the public ones, reads currentCommand,
 * DescribeCommand must run first, and the static constructor validates a license before any
 * instance can be used.
 */
using System;
using System.Collections.Generic;

namespace CommandDescriptions
{
/// <summary>
/// Names the provider class that LicenseManager.Validate, called from the static constructor,
/// consults when deciding whether this type may be used.
/// </summary>
[System.ComponentModel.LicenseProviderAttribute(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    class CommandDescriber
    {
  /// <summary>
  /// Shared state for the whole class. Every Describe helper reads the command from here rather
  /// than taking it as an argument, so each call to DescribeCommand replaces what later helper
  /// calls see. It stays null until DescribeCommand is first called.
  /// </summary>
  private Automation.Core.TaskModel.CommandModel.Command currentCommand=null;
        /// <summary>
        /// Entry point. A command with a non-blank Group and a blank Name is a group header: it
        /// gets a fixed description and an image index. Any other command goes to the helper for
        /// its group. When no branch matches, the result is the empty string set below. Group and
        /// Name must be non-null because Trim and ToUpper are called on them directly. The compact
        /// flag is used only by DescribeTextEntry.
        /// </summary>
        public string DescribeCommand(Automation.Core.TaskModel.CommandModel.Command command, bool compact=false)
        {
            string description=default(string);

            // Must be assigned before any helper runs, because the helpers and IsCheckpoint read
            // this field and never the argument passed to DescribeCommand.
            currentCommand = command;
            // This default is what callers get for any group or name the chain below does not
            // recognise, and also when a matched helper declines to produce text.
            description = "";
            // Trim makes a whitespace-only Name count as blank. For example, Group "A" with Name "
            // " takes this header branch, while Group "A" with Name "x" takes the dispatch branch
            // further down.
            if (command.Group.Trim().Length > 0 && command.Name.Trim().Length == 0)
            {
                // Only the Group is upper-cased. Each table string is compared with ==, which is
                // ordinal, so it matches only if it equals the upper-cased group exactly.
                string group = command.Group.ToUpper();
                if (group == Integrity.StringTable.Get(34946))
                {
                    description = Integrity.StringTable.Get(35066);
                    // Header branches set the icon on the command itself as well as returning
                    // text. Two different groups share index 20, at this branch's fourth and sixth
                    // cases.
                    command.ImageIndex = 14;
                }
                else if (group == Integrity.StringTable.Get(34960))
                {
                    description = Integrity.StringTable.Get(35082);
                    command.ImageIndex = 37;
                }
                else if (group == Integrity.StringTable.Get(34996))
                {
                    description = Integrity.StringTable.Get(35122);
                    command.ImageIndex = 48;
                }
                else if (group == Integrity.StringTable.Get(35014))
                {
                    description = Integrity.StringTable.Get(35142);
                    command.ImageIndex = 20;
                }
                else if (group == Integrity.StringTable.Get(35034))
                {
                    description = Integrity.StringTable.Get(35164);
                    command.ImageIndex = 13;
                }
                else if (group == Integrity.StringTable.Get(35046))
                {
                    description = Integrity.StringTable.Get(35176);
                    command.ImageIndex = 20;
                }
                else
                {
                    // An unrecognised header group is returned as its original Group text, not
                    // upper-cased, and ImageIndex is left unchanged.
                    description = command.Group;
                }
            }
            else
            {
                // From here on both Group and, in most branches, Name or API decide the helper. A
                // recognised group whose Name matches none of the listed names still returns the
                // empty string.
                string group = command.Group.ToUpper();
                if (group == Integrity.StringTable.Get(35196))
                {
                    // This group produces text only for the three listed product types. For every
                    // other ProductType the description stays empty.
                    if (Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.TA || Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.TAS || Automation.Core.Shared.Common.ProductType == Automation.Core.Shared.Enums.ProductTypes.TAES)
                        description = DescribeProductCommand();
                }
                else if (group == Integrity.StringTable.Get(35222) || group == Integrity.StringTable.Get(35254) ||
                         group == Integrity.StringTable.Get(35294) || group == Integrity.StringTable.Get(35350))
                {
                    // Four groups share one helper. DescribeObjectCommand tells them apart again
                    // by prefix on the group to choose its wording and image index.
                    description = DescribeObjectCommand();
                }
                else if (group == Integrity.StringTable.Get(35398) || group == Integrity.StringTable.Get(35428) ||
                         group == Integrity.StringTable.Get(35466) || group == Integrity.StringTable.Get(35520))
                {
                    description = DescribeObjectAction();
                }
                else if (group == Integrity.StringTable.Get(35566) || group == Integrity.StringTable.Get(35574) ||
                         group == Integrity.StringTable.Get(35590) || group == Integrity.StringTable.Get(35622))
                {
                    // The Name is upper-cased before each Equals, so the table strings it is
                    // compared with must already be upper case to match.
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36300)))
                        description = DescribeObjectWait();
                    else if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36320)))
                    {
                        // The same group and name lead to two different helpers, depending on the
                        // parameter that IsCheckpoint reads.
                        if (IsCheckpoint(command))
                            description = DescribeCheckpointProperty();
                        else
                            description = DescribeObjectCheck();
                    }
                    else if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36356)))
                        description = DescribeConditions();
                }
                else if (group == Integrity.StringTable.Get(35646))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36380)))
                        description = DescribeDataComparison();
                }
                else if (group == Integrity.StringTable.Get(35660))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36392)))
                        description = DescribeTextEntry(compact);
                }
                else if (group == Integrity.StringTable.Get(35684) || group == Integrity.StringTable.Get(35718) ||
                         group == Integrity.StringTable.Get(35760) || group == Integrity.StringTable.Get(35818))
                {
                    // Two different names for these four groups share the element-locator
                    // description.
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36416)) ||
                        command.Name.ToUpper().Equals(Integrity.StringTable.Get(36452)))
                        description = DescribeElementLocator();
                }
                else if (group == Integrity.StringTable.Get(35868))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36500)))
                        description = DescribeListCommand();
                }
                else if (group == Integrity.StringTable.Get(35888))
                {
                    // No Name check here: any command in this group goes to
                    // DescribeParameterCommand.
                    description = DescribeParameterCommand();
                }
                else if (group == Integrity.StringTable.Get(35898))
                {
                    // Like the parameter group, every command in this group is described, whatever
                    // its Name.
                    description = DescribeRangeCommand();
                }
                else if (group == Integrity.StringTable.Get(35930) || group == Integrity.StringTable.Get(35970) ||
                         group == Integrity.StringTable.Get(36018) || group == Integrity.StringTable.Get(36082))
                {
                    // Four groups times four names all map to one helper. DescribeObjectPair then
                    // picks its wording from the Name again.
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36518)) ||
                        command.Name.ToUpper().Equals(Integrity.StringTable.Get(36560)) ||
                        command.Name.ToUpper().Equals(Integrity.StringTable.Get(36606)) ||
                        command.Name.ToUpper().Equals(Integrity.StringTable.Get(36648)))
                        description = DescribeObjectPair();
                }
                else if (group == Integrity.StringTable.Get(36138))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36702)))
                        description = DescribeCredentials();
                    else if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36732)))
                        description = DescribeFormatted();
                }
                else if (group == Integrity.StringTable.Get(36164))
                {
                    // Two names share the key-entry description, and a third name in the same
                    // group goes to the table-cell helper.
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36786)) ||
                        command.Name.ToUpper().Equals(Integrity.StringTable.Get(36806)))
                        description = DescribeKeyEntry();
                    else if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36840)))
                        description = DescribeTableCellAction();
                }
                else if (group == Integrity.StringTable.Get(36172))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36860)))
                        description = DescribeOptionalTarget();
                }
                else if (group == Integrity.StringTable.Get(36182))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36884)))
                        description = DescribeWildcardPath();
                    else if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36910)))
                        description = DescribePath();
                }
                else if (group == Integrity.StringTable.Get(36200))
                {
                    // Both the Name and a parameter value must match. Convert.ToString turns a
                    // null parameter into an empty string, so Trim cannot throw here, and a
                    // missing parameter simply fails the comparison.
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(36936)) &&
                     System.Convert.ToString(command.GetParameter(Integrity.StringTable.Get(36978))).Trim().Equals(Integrity.StringTable.Get(36996)))
                        description = DescribeTransfer();
                }
                else if (group == Integrity.StringTable.Get(36212))
                {
                    string name = command.Name.ToUpper();
                    if (name == Integrity.StringTable.Get(37002) || name == Integrity.StringTable.Get(37036) || name == Integrity.StringTable.Get(37058))
                    {
                        // Only commands whose named parameter is null, empty or whitespace are
                        // described. Otherwise the description stays empty. The Name is passed in
                        // its original case, and DescribeNamedAction upper-cases it itself.
                        if (string.IsNullOrEmpty(System.Convert.ToString(command.GetParameter(Integrity.StringTable.Get(37082)))
                            .Trim()))
                            description = DescribeNamedAction(command.Name);
                    }
                }
                else if (group == Integrity.StringTable.Get(36232))
                {
                    // This group is the only one that dispatches on API instead of Name. Ten API
                    // values are accepted, and even then text is produced only when IsCheckpoint
                    // is true.
                    string api = command.API.ToUpper();
                    if (api == Integrity.StringTable.Get(37104) || api == Integrity.StringTable.Get(37122) ||
                        api == Integrity.StringTable.Get(37148) || api == Integrity.StringTable.Get(37186) ||
                        api == Integrity.StringTable.Get(37208) || api == Integrity.StringTable.Get(37236) ||
                        api == Integrity.StringTable.Get(37272) || api == Integrity.StringTable.Get(37306) ||
                        api == Integrity.StringTable.Get(37344) || api == Integrity.StringTable.Get(37380))
                    {
                        if (IsCheckpoint(command))
                            description = DescribeMobileEvent();
                    }
                }
                else if (group == Integrity.StringTable.Get(36262))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(37408)))
                        description = DescribeIndexedItem();
                }
                else if (group == Integrity.StringTable.Get(36272))
                {
                    if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(37434)))
                        description = DescribeVerification();
                    else if (command.Name.ToUpper().Equals(Integrity.StringTable.Get(37468)))
                        description = DescribeFileReference();
                }
            }
            // Returns the empty string whenever no branch or helper supplied text.
            return description;
        }
       /// <summary>
       /// Builds a verification sentence from a kind, target, property and expected value, plus a
       /// two-item list of extra values. Each kind either writes its own complete sentence and
       /// turns off useDefaultEnding, or writes an opening and relies on the default ending that
       /// adds property, target and expected. A non-empty extra is always appended last. There is
       /// no try block, so a null parameter makes ToString throw to the caller.
       /// </summary>
       public string DescribeVerification()
        {
            string e=default(string);

            e = string.Empty;
            bool useDefaultEnding = true;
            // These four GetParameter results have ToString called on them directly, so each
            // parameter must be present and non-null.
            string kind = currentCommand.GetParameter(Integrity.StringTable.Get(37502)).ToString();
            string target = currentCommand.GetParameter(Integrity.StringTable.Get(37524)).ToString();
            string property = currentCommand.GetParameter(Integrity.StringTable.Get(37542)).ToString();
            string expected = currentCommand.GetParameter(Integrity.StringTable.Get(37560)).ToString();
            string extra = string.Empty;
            // A value that is null or not a List<string> becomes two empty items, so list[0] and
            // list[1] are always valid in that case. A list that is supplied needs at least two
            // items for the branches that read list[1].
            List<string> list = currentCommand.GetParameter(Integrity.StringTable.Get(37578)) as List<string>;
            if (list == null)
            {
                list = new List<string>();
                list.Add(string.Empty);
                list.Add(string.Empty);
            }
            // e starts as the raw kind text. The combined-kind branches and the final else build
            // on it, so those outputs begin with the kind exactly as stored.
            e = kind;
            // Kinds are matched in lower case against the table strings, so "Foo" and "FOO" select
            // the same branch.
            string kindKey = kind.ToLower();
            if (kindKey == Integrity.StringTable.Get(37594))
            {
                // A complete sentence with target and both list items. Turning off the default
                // ending means only the expected value is appended later.
                e = Integrity.StringTable.Get(38420) + target + Integrity.StringTable.Get(38434) + list[0] + Integrity.StringTable.Get(38494) + list[1] + Integrity.StringTable.Get(38510);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(37622))
            {
                e = Integrity.StringTable.Get(38518) + target + Integrity.StringTable.Get(38532) + list[0] + Integrity.StringTable.Get(38576);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(37640))
            {
                // This branch leaves useDefaultEnding true, so the property, target and expected
                // clause is still added after this opening.
                e = Integrity.StringTable.Get(38584) + target + Integrity.StringTable.Get(38598) + list[0] + Integrity.StringTable.Get(38642);
            }
            else if (kindKey == Integrity.StringTable.Get(37658))
            {
                e = Integrity.StringTable.Get(38650) + target + Integrity.StringTable.Get(38664) + list[0] + Integrity.StringTable.Get(38710);
            }
            else if (kindKey == Integrity.StringTable.Get(37678))
            {
                // When IsValueMasked is true, the value is replaced by asterisks of the same
                // length. For example, "abc" prints as "***". Otherwise the value is shown as is.
                if (IsValueMasked())
                    e = Integrity.StringTable.Get(38718) + new string('*', list[0].Length) + Integrity.StringTable.Get(38742);
                else
                    e = Integrity.StringTable.Get(38756) + list[0] + Integrity.StringTable.Get(38780);
            }
            else if (kindKey == Integrity.StringTable.Get(37696))
            {
                // Same masking rule as the previous kind, with different surrounding wording.
                if (IsValueMasked())
                    e = Integrity.StringTable.Get(38794) + new string('*', list[0].Length) + Integrity.StringTable.Get(38824);
                else
                    e = Integrity.StringTable.Get(38838) + list[0] + Integrity.StringTable.Get(38868);
            }
            else if (kindKey == Integrity.StringTable.Get(37720))
            {
                e = Integrity.StringTable.Get(38882) + list[0] + Integrity.StringTable.Get(38902);
            }
            else if (kindKey == Integrity.StringTable.Get(37756))
            {
                e = Integrity.StringTable.Get(38916) + list[0] + Integrity.StringTable.Get(38964);
            }
            else if (kindKey == Integrity.StringTable.Get(37794))
            {
                // These kinds keep a fixed opening and move list[0] into extra, which is appended
                // after the ending as its own clause.
                e = Integrity.StringTable.Get(38978);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(37824))
            {
                e = Integrity.StringTable.Get(39020);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(37852))
            {
                e = Integrity.StringTable.Get(39060);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(37886))
            {
                e = Integrity.StringTable.Get(39106);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(37920))
            {
                e = Integrity.StringTable.Get(39152);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(37956))
            {
                e = Integrity.StringTable.Get(39200);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(37990))
            {
                e = Integrity.StringTable.Get(39262);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(38026))
            {
                // Uses list[0] inside the opening and list[1] as the trailing extra clause.
                e = Integrity.StringTable.Get(39326) + list[0] + Integrity.StringTable.Get(39340);
                extra = list[1];
            }
            else if (kindKey == Integrity.StringTable.Get(38052))
            {
                e = Integrity.StringTable.Get(39372);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(38074))
            {
                e = Integrity.StringTable.Get(39404);
                extra = list[0];
            }
            else if (kindKey == Integrity.StringTable.Get(38092))
            {
                e = Integrity.StringTable.Get(39432) + target + Integrity.StringTable.Get(39466) + list[0] + Integrity.StringTable.Get(39490);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38120))
            {
                // Own complete sentence with list[0] before target. list[1] still becomes the
                // trailing extra.
                e = Integrity.StringTable.Get(39498) + list[0] + Integrity.StringTable.Get(39572) + target + Integrity.StringTable.Get(39600);
                extra = list[1];
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38150))
            {
                e = Integrity.StringTable.Get(39608) + list[0] + Integrity.StringTable.Get(39648) + target + Integrity.StringTable.Get(39676);
                extra = list[1];
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38182))
            {
                // Note the order: list[1] appears before list[0] in this sentence.
                e = Integrity.StringTable.Get(39684) + list[1] + Integrity.StringTable.Get(39698) + list[0] + Integrity.StringTable.Get(39756) + target + Integrity.StringTable.Get(39784);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38212))
            {
                e = Integrity.StringTable.Get(39792) + list[1] + Integrity.StringTable.Get(39806) + list[0] + Integrity.StringTable.Get(39832) + target + Integrity.StringTable.Get(39860);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38244))
            {
                e = Integrity.StringTable.Get(39868) + target + Integrity.StringTable.Get(39896) + list[0] + Integrity.StringTable.Get(39930);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38270) || kindKey == Integrity.StringTable.Get(38284) || kindKey == Integrity.StringTable.Get(38302))
            {
                // Three kinds share this wording. It appends to e, which still holds the original
                // kind text, so the output starts with that kind.
                e = e + Integrity.StringTable.Get(39938) + target + Integrity.StringTable.Get(39946);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38318))
            {
                e = e + Integrity.StringTable.Get(39972) + target + Integrity.StringTable.Get(39980);
                useDefaultEnding = false;
            }
            else if (kindKey == Integrity.StringTable.Get(38334))
            {
                // Replaces e with a fixed string but keeps the default ending, so property, target
                // and expected are still appended.
                e = Integrity.StringTable.Get(40012);
            }
            else if (kindKey == Integrity.StringTable.Get(38348))
            {
                e = Integrity.StringTable.Get(40034);
            }
            else if (kindKey == Integrity.StringTable.Get(38370))
            {
                e = Integrity.StringTable.Get(40066);
            }
            else if (kindKey == Integrity.StringTable.Get(38394))
            {
                e = Integrity.StringTable.Get(40100);
            }
            else
            {
                // Unknown kind: the raw kind text plus a separator, followed by the default
                // ending. For kind "Foo", property "Text", target "btn" and expected "x", the
                // result is "Foo", then the separator, then "text", the target string, "btn", the
                // expected string, "x" and the closing string.
                e += Integrity.StringTable.Get(40136);
            }
            // The property name is lower-cased here only. Target and expected go in unchanged.
            if (useDefaultEnding)
            {
                string start = e;
                e = start + property.ToLower() + Integrity.StringTable.Get(40142) + target + Integrity.StringTable.Get(40150) + expected + Integrity.StringTable.Get(40180);
            }
            else
            {
                // Short ending for branches that already named the target themselves: only the
                // expected value and its surrounding strings are added.
                e = e + Integrity.StringTable.Get(40186) + expected + Integrity.StringTable.Get(40212);
            }
            // Extra is appended after either ending, so it always comes last in the sentence.
            if (!string.IsNullOrEmpty(extra))
            {
                e = e + Integrity.StringTable.Get(40218) + extra + Integrity.StringTable.Get(40288);
            }

            return e;
        }
        /// <summary>
        /// Reads a two-column table parameter and inspects only its last row. If that row's first
        /// cell, lower-cased, equals the table string, the second cell is converted to bool. Any
        /// failure gives false: a missing or non-array parameter, an empty or one-dimensional
        /// array, or an unconvertible value.
        /// </summary>
        bool IsValueMasked()
        {
            bool result;
            try
            {
                Array parameter = currentCommand.GetParameter(Integrity.StringTable.Get(40296)) as Array;
                // For a table with three rows, length is 2, so row 2 is read. With zero rows the
                // index is -1, GetValue throws, and the catch returns false.
                int length = parameter.GetLength(0) - 1;
                if (parameter.GetValue(length, 0).ToString().ToLower().Equals(Integrity.StringTable.Get(40310)))
                {
                    result = System.Convert.ToBoolean(parameter.GetValue(length, 1));
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Describes a file reference: an item, the file name with any folder part removed, and an
        /// optional trailing clause. There is no try block, so null parameters throw to the caller.
        /// </summary>
        public string DescribeFileReference()
        {
            string e=default(string);

            string item = currentCommand.GetParameter(Integrity.StringTable.Get(40336)).ToString();
            string text = currentCommand.GetParameter(Integrity.StringTable.Get(40352)).ToString();
            string text2 = currentCommand.GetParameter(Integrity.StringTable.Get(40364)).ToString();
            string str = text;
            // Keeps only the text after the last backslash. For example, "dir\sub\file.txt"
            // becomes "file.txt". A name with no backslash is used unchanged.
            if (new List<char>(text).Contains('\\'))
                str = text.Substring(text.LastIndexOf('\\') + 1);
            e = Integrity.StringTable.Get(40380) + item + Integrity.StringTable.Get(40402) + str +
                   Integrity.StringTable.Get(40426);
            // The trailing clause is added only when the third parameter is non-empty.
            if (!string.IsNullOrEmpty(text2))
            {
                e = e + Integrity.StringTable.Get(40432) + text2 + Integrity.StringTable.Get(40518);
            }

            return e;
        }
        /// <summary>
        /// Chooses between two phrasings from a count parameter, then appends a closing clause from
        /// another parameter. There is no try block here.
        /// </summary>
        public string DescribeIndexedItem()
        {
            string e=default(string);

            // The count parameter's text must parse as an Int16. Otherwise FormatException or
            // OverflowException reaches the caller of DescribeCommand.
            int count = Convert.ToInt16(currentCommand.GetParameter(Integrity.StringTable.Get(40526)).ToString());
            e = Integrity.StringTable.Get(40544);
            // Exactly 1 takes the first phrasing. Every other value, including 0 and negatives,
            // takes the second.
            if (count == 1)
            {
                e = e + Integrity.StringTable.Get(40598) + Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(40656))) +
                    Integrity.StringTable.Get(40674);
            }
            else
            {
                e = e + Integrity.StringTable.Get(40682) + Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(40728))) +
                    Integrity.StringTable.Get(40740);
            }
            e = e + Integrity.StringTable.Get(40748) + currentCommand.GetParameter(Integrity.StringTable.Get(40774)).ToString() + Integrity.StringTable.Get(40792);

            return e;
        }
        /// <summary>
        /// Reads the flag from currentCommand. DescribeCommand has already set that field to the
        /// same command it passes in, so both refer to one object at that point.
        /// </summary>
        bool IsCheckpoint(Automation.Core.TaskModel.CommandModel.Command command)
        {
            bool p = false;
            // bool.TryParse accepts "true" or "false" in any case, with surrounding whitespace.
            // Any other text leaves p false. A null parameter makes ToString throw.
            bool.TryParse(currentCommand.GetParameter(Integrity.StringTable.Get(40798)).ToString(), out p);
            return p;
        }
        /// <summary>
        /// Picks a resource format string by the command's API and builds the matching argument
        /// array, then fills it in with string.Format. Each array's length and order must match the
        /// placeholders of its resource string, or string.Format throws FormatException. There is
        /// no try block.
        /// </summary>
        private string DescribeMobileEvent()
        {
            string e=default(string);

            e = string.Empty;
            object[] p = null;

            string api = currentCommand.API.ToUpper();
            if (api == Integrity.StringTable.Get(40818))
            {
                // Case-insensitive comparison of one parameter chooses between the set-text and
                // append-text formats. Both use the same four arguments.
                if (currentCommand.GetParameter(Integrity.StringTable.Get(41122)).ToString().Equals(Integrity.StringTable.Get(41146), StringComparison.OrdinalIgnoreCase))
                {
                    e = Automation.Core.Properties.Resources.MobileEventData_SetText;
                }
                else
                {
                    e = Automation.Core.Properties.Resources.MobileEventData_AppendText;
                }
                p = new object[4] {
                     currentCommand.GetParameter(Integrity.StringTable.Get(41160)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41178)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41196)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41222)).ToString() };
            }
            else if (api == Integrity.StringTable.Get(40836))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_GetProperty;
                p = new object[4] {
                     currentCommand.GetParameter(Integrity.StringTable.Get(41234)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41252)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41270)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41296)).ToString() };
            }
            else if (api == Integrity.StringTable.Get(40862))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_CheckBoxSetStatus;
                // The status argument is an Int16 parsed from text and turned into a name by
                // GetCheckStatusName, so it must lie between 0 and 3.
                p = new object[3] {
                     currentCommand.GetParameter(Integrity.StringTable.Get(41316)).ToString(),
                     GetCheckStatusName(Convert.ToInt16(currentCommand.GetParameter(Integrity.StringTable.Get(41334)).ToString())) ,
                     currentCommand.GetParameter(Integrity.StringTable.Get(41364)).ToString() };
            }
            else if (api == Integrity.StringTable.Get(40900))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_CheckBoxGetStatus;
                p = new object[3] {
                     currentCommand.GetParameter(Integrity.StringTable.Get(41390)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41408)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41434)).ToString() };
            }
            else if (api == Integrity.StringTable.Get(40922))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_ComboBox_GetTotalItems;
                // Three combo-box APIs share the same four arguments, taken from
                // GetComboBoxArguments.
                p = GetComboBoxArguments(currentCommand);
            }
            else if (api == Integrity.StringTable.Get(40950))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_ComboBox_GetSelectedIndex;
                p = GetComboBoxArguments(currentCommand);
            }
            else if (api == Integrity.StringTable.Get(40986))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_ComboBox_GetSelectedText;
                p = GetComboBoxArguments(currentCommand);
            }
            else if (api == Integrity.StringTable.Get(41020))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_ComboBox_SelectItemByIndex;
                p = new object[4] {
                     currentCommand.GetParameter(Integrity.StringTable.Get(41456)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41470)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41488)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41506)).ToString()};
            }
            else if (api == Integrity.StringTable.Get(41058))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_ComboBox_SelectItemByText;
                p = new object[4] {
                     currentCommand.GetParameter(Integrity.StringTable.Get(41532)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41544)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41562)).ToString(),
                     currentCommand.GetParameter(Integrity.StringTable.Get(41580)).ToString()};
            }
            else if (api == Integrity.StringTable.Get(41094))
            {
                e = Automation.Core.Properties.Resources.MobileEventData_ComboBox_GetTotalRows;
                p = GetComboBoxArguments(currentCommand);
            }
            // Fills the selected resource template's placeholders with p in index order.
            return string.Format(e, p);
        }
        /// <summary>
        /// Formats the checkpoint-property resource with the object kind from the group and three
        /// parameter values. There is no catch, so a null parameter throws to the caller.
        /// </summary>
        private string DescribeCheckpointProperty()
        {
            object[] arg = new object[4] {
                GetObjectKind(),
                currentCommand.GetParameter(Integrity.StringTable.Get(41606)).ToString(),
                currentCommand.GetParameter(Integrity.StringTable.Get(41624)).ToString(),
                currentCommand.GetParameter(Integrity.StringTable.Get(41642)).ToString() };

            return string.Format(Automation.Core.Properties.Resources.MobileEventData_CheckPointObjectProperty, arg);
        }
        /// <summary>
        /// Maps the upper-cased Group, by exact match, to one of four fixed kind strings. Any other
        /// group yields the empty string, so the formatted text then has nothing in that slot.
        /// </summary>
        private string GetObjectKind()
        {
            string empty = string.Empty;
            string group = currentCommand.Group.ToUpper();
            if (group == Integrity.StringTable.Get(41668))
                empty = Integrity.StringTable.Get(41748);
            else if (group == Integrity.StringTable.Get(41692))
                empty = Integrity.StringTable.Get(41774);
            else if (group == Integrity.StringTable.Get(41700))
                empty = Integrity.StringTable.Get(41782);
            else if (group == Integrity.StringTable.Get(41716))
                empty = Integrity.StringTable.Get(41800);
            return empty;
        }
        /// <summary>
        /// Maps 0 to 3 to one of four fixed status strings. The list is rebuilt on every call. An
        /// index outside 0 to 3 throws ArgumentOutOfRangeException, which is not caught by
        /// DescribeMobileEvent.
        /// </summary>
        private string GetCheckStatusName(int index)
        {
            List<string> names = new List<string>
            {
            Integrity.StringTable.Get(41824),
            Integrity.StringTable.Get(41848),
            Integrity.StringTable.Get(41862),
            Integrity.StringTable.Get(41880)
            };
            return names[index].ToString();
        }
        /// <summary>
        /// Uses its command argument, not the field. The four values are returned in a fixed order
        /// that the combo-box resource strings rely on.
        /// </summary>
        private object[] GetComboBoxArguments(Automation.Core.TaskModel.CommandModel.Command command)
        {
            return new object[4] {
                command.GetParameter(Integrity.StringTable.Get(41896)).ToString(),
                command.GetParameter(Integrity.StringTable.Get(41914)).ToString(),
                command.GetParameter(Integrity.StringTable.Get(41932)).ToString(),
                command.GetParameter(Integrity.StringTable.Get(41958)).ToString()
            };
        }
        /// <summary>
        /// Describes a text entry. The compact flag picks shorter templates and also suppresses the
        /// trailing item clause. Convert.ToBoolean and Convert.ToString return false and empty for
        /// null, so missing parameters do not throw. A non-boolean string in the mask flag does
        /// throw, and the catch then returns whatever p holds.
        /// </summary>
        string DescribeTextEntry(bool compact)
        {
            string p = "";
            try
            {
                bool masked = System.Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(41980)));
                string text = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(41998)));
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(42010)));
                string item = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(42020)));
                if (masked)
                {
                    // A mask of fixed length hides the length of the text.
                    string text3 = new string('*', 16);
                    // Both masked templates show the same 16 asterisks. Compact and full forms
                    // differ only in the surrounding strings.
                    if (compact)
                    {
                        p = Integrity.StringTable.Get(42034) + text3 + Integrity.StringTable.Get(42050) + text2 + Integrity.StringTable.Get(42084);
                    }
                    else
                    {
                        p = Integrity.StringTable.Get(42090) + text3 + Integrity.StringTable.Get(42118) + text2 + Integrity.StringTable.Get(42132);
                    }
                }
                else if (compact)
                {
                    p = Integrity.StringTable.Get(42138) + text + Integrity.StringTable.Get(42154) + text2 + Integrity.StringTable.Get(42188);
                }
                else
                {
                    p = Integrity.StringTable.Get(42194) + text + Integrity.StringTable.Get(42222) + text2 + Integrity.StringTable.Get(42236);
                }
                // The item clause is added only in the full form, and only when the item differs
                // from the table string.
                if (!item.Equals(Integrity.StringTable.Get(42242)) && !compact)
                {
                    p = p + Integrity.StringTable.Get(42248) + item + Integrity.StringTable.Get(42278);
                }
            }
            catch
            {
                // Every assignment to p happens as one statement, so on failure p is either still
                // empty or a complete template.
                return p;
            }
            return p;
        }
        /// <summary>
        /// Describes four object-command names. The group prefix chooses an opening (str), a
        /// closing (str2) and an image index, and the name chooses a template that embeds three
        /// parameter values. A group with none of the prefixes leaves str and str2 empty and the
        /// image index unchanged. A name with none of the matches returns the empty string.
        /// </summary>
        private string DescribeObjectCommand()
        {
            string e = "";
            string str = "";
            string str2 = "";
            try
            {
                // Prefixes are tested in order with StartsWith, so a group that begins with more
                // than one prefix takes the first that matches.
                if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(42288)))
                {
                    str = Integrity.StringTable.Get(42306);
                    str2 = Integrity.StringTable.Get(42324);
                    currentCommand.ImageIndex = 12;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(42338)))
                {
                    str = Integrity.StringTable.Get(42348);
                    str2 = Integrity.StringTable.Get(42356);
                    currentCommand.ImageIndex = 11;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(42370)))
                {
                    str = Integrity.StringTable.Get(42384);
                    // For this prefix the closing is added only when the flag parameter converts
                    // to true. A null parameter converts to false.
                    if (Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(42408))))
                    {
                        str2 = Integrity.StringTable.Get(42426);
                    }
                    else
                    {
                        str2 = "";
                    }
                    currentCommand.ImageIndex = 18;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(42488)))
                {
                    str = Integrity.StringTable.Get(42514);
                    str2 = "";
                    currentCommand.ImageIndex = 60;
                }
                string name = currentCommand.Name.ToUpper();
                if (name == Integrity.StringTable.Get(42540))
                {
                    // Parameter values are concatenated as objects, so a null value contributes
                    // nothing instead of throwing.
                    e = str + Integrity.StringTable.Get(42652) + currentCommand.GetParameter(Integrity.StringTable.Get(42682)) + Integrity.StringTable.Get(42710) + currentCommand.GetParameter(Integrity.StringTable.Get(42740)) + Integrity.StringTable.Get(42768) + currentCommand.GetParameter(Integrity.StringTable.Get(42786)) + Integrity.StringTable.Get(42820) + str2;
                }
                else if (name == Integrity.StringTable.Get(42572))
                {
                    e = str + Integrity.StringTable.Get(42858) + currentCommand.GetParameter(Integrity.StringTable.Get(42878)) + Integrity.StringTable.Get(42908) + currentCommand.GetParameter(Integrity.StringTable.Get(42938)) + Integrity.StringTable.Get(42964) + currentCommand.GetParameter(Integrity.StringTable.Get(42982)) + Integrity.StringTable.Get(43026) + str2;
                }
                else if (name == Integrity.StringTable.Get(42600))
                {
                    e = str + Integrity.StringTable.Get(43064) + currentCommand.GetParameter(Integrity.StringTable.Get(43092)) + Integrity.StringTable.Get(43118) + currentCommand.GetParameter(Integrity.StringTable.Get(43148)) + Integrity.StringTable.Get(43170) + currentCommand.GetParameter(Integrity.StringTable.Get(43188)) + Integrity.StringTable.Get(43232) + str2;
                }
                else if (name == Integrity.StringTable.Get(42628))
                {
                    e = str + Integrity.StringTable.Get(43270) + currentCommand.GetParameter(Integrity.StringTable.Get(43290)) + Integrity.StringTable.Get(43314) + currentCommand.GetParameter(Integrity.StringTable.Get(43344)) + Integrity.StringTable.Get(43368) + currentCommand.GetParameter(Integrity.StringTable.Get(43386)) + Integrity.StringTable.Get(43430) + str2;
                }
            }
            catch
            {
                // e is assigned only in the final step, so any earlier exception returns the empty
                // string.
                return e;
            }
            return e;
        }
        /// <summary>
        /// Describes a data comparison in four parts: an opening chosen by a mode parameter, a
        /// phrase for a pair of values, an optional clause, and a final value. Convert.ToInt32 on a
        /// null parameter returns 0, so a missing mode takes the first opening. A mode other than 0
        /// or 1 adds no opening. Any exception returns what has been built so far.
        /// </summary>
        private string DescribeDataComparison()
        {
            string e = "";
            try
            {
                string str = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(43468)));
                string str2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(43486)));
                string str3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(43496)));
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(43506)));
                string text = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(43518)));
                // The two mode checks read parameters under different table keys. Each is
                // converted separately.
                if (System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(43530))) == 0)
                {
                    e = Integrity.StringTable.Get(43546) + str2 + Integrity.StringTable.Get(43576);
                }
                else if (System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(43586))) == 1)
                {
                    e = Integrity.StringTable.Get(43602) + str2 + Integrity.StringTable.Get(43638) + System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(43658))) + Integrity.StringTable.Get(43684);
                }
                // The pair is matched trimmed and lower-cased against nine known combinations, and
                // each match adds one fixed phrase.
                if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(43694)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(43716)))
                {
                    e += Integrity.StringTable.Get(43738);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(43782)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(43804)))
                {
                    e += Integrity.StringTable.Get(43814);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(43856)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(43878)))
                {
                    e += Integrity.StringTable.Get(43904);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(43976)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(43986)))
                {
                    e += Integrity.StringTable.Get(44008);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(44064)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(44074)))
                {
                    e += Integrity.StringTable.Get(44084);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(44126)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(44136)))
                {
                    e += Integrity.StringTable.Get(44162);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(44222)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(44248)))
                {
                    e += Integrity.StringTable.Get(44270);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(44342)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(44368)))
                {
                    e += Integrity.StringTable.Get(44378);
                }
                else if (text2.Trim().ToLower().Equals(Integrity.StringTable.Get(44438)) && text.Trim().ToLower().Equals(Integrity.StringTable.Get(44464)))
                {
                    e += Integrity.StringTable.Get(44490);
                }
                else
                {
                    // No known pair: both values are shown in their original case and spacing,
                    // between fixed strings.
                    string str4 = e;
                    e = str4 + Integrity.StringTable.Get(44536) + text2 + Integrity.StringTable.Get(44556) + text + Integrity.StringTable.Get(44568);
                }
                // A third parameter equal to 0, or missing, adds the clause with str3.
                if (System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(44574))) == 0)
                {
                    e = e + Integrity.StringTable.Get(44590) + str3 + Integrity.StringTable.Get(44624);
                }
                // The first parameter always closes the sentence after a separator.
                e = e + Integrity.StringTable.Get(44630) + str;
            }
            catch
            {
                return e;
            }
            return e;
        }
        /// <summary>
        /// Describes a wait on an object: an opening from the group prefix, a clause chosen by a
        /// mode parameter, an optional time or value clause, and a closing. text2 is an optional
        /// suffix built before the try block, so a conversion failure in it reaches the caller.
        /// Convert.ToInt32 on a null parameter gives 0, which leaves text2 empty.
        /// </summary>
        private string DescribeObjectWait()
        {
            string e = "";
            string str = "";
            string text = "";
            string text2 = (Integrity.StringTable.Get(44656) + currentCommand.GetParameter(Integrity.StringTable.Get(44662))) != null && System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(44674))) != 0 ? Integrity.StringTable.Get(44686) + currentCommand.GetParameter(Integrity.StringTable.Get(44716)).ToString() + Integrity.StringTable.Get(44728) : "";
            try
            {
                // Same prefix and image-index scheme as DescribeObjectCommand. The first three
                // prefixes also append text2 to the closing. The fourth uses no closing at all.
                if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(44790)))
                {
                    str = Integrity.StringTable.Get(44806);
                    text = Integrity.StringTable.Get(44844);
                    text += text2;
                    currentCommand.ImageIndex = 12;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(44858)))
                {
                    str = Integrity.StringTable.Get(44866);
                    text = Integrity.StringTable.Get(44894);
                    text += text2;
                    currentCommand.ImageIndex = 11;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(44908)))
                {
                    str = Integrity.StringTable.Get(44920);
                    if (Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(44964))))
                    {
                        text = Integrity.StringTable.Get(44982);
                    }
                    else
                    {
                        text = "";
                    }
                    text += text2;
                    currentCommand.ImageIndex = 18;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(45044)))
                {
                    str = Integrity.StringTable.Get(45068);
                    text = "";
                    currentCommand.ImageIndex = 60;
                }
                // ToString on a null mode parameter throws inside the try. e is still empty then,
                // so the empty string is returned.
                string mode = currentCommand.GetParameter(Integrity.StringTable.Get(45114)).ToString();
                // Two mode values get their own template. Any other mode, including an unknown
                // one, falls through to the third template.
                if (mode == Integrity.StringTable.Get(45138))
                {
                    e = str + Integrity.StringTable.Get(45150) + currentCommand.GetParameter(Integrity.StringTable.Get(45160)) +
                        Integrity.StringTable.Get(45180);
                }
                else if (mode == Integrity.StringTable.Get(45144))
                {
                    e = str + Integrity.StringTable.Get(45222) + currentCommand.GetParameter(Integrity.StringTable.Get(45232)) +
                        Integrity.StringTable.Get(45252);
                }
                else
                {
                    e = str + Integrity.StringTable.Get(45292) + currentCommand.GetParameter(Integrity.StringTable.Get(45302)) + Integrity.StringTable.Get(45322);
                }
                object obj = currentCommand.GetParameter(Integrity.StringTable.Get(45364));
                // The optional clause needs a non-empty value parameter and a type of 1, 2 or 3.
                // Type 1 lists four counts, type 2 shows two values and type 3 shows one.
                if (!string.IsNullOrEmpty(System.Convert.ToString(obj)) && System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(45378))) == 1)
                {
                    int num = System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(45392)));
                    int num2 = System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(45404)));
                    int num3 = System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(45418)));
                    int num4 = System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(45436)));
                    e += Integrity.StringTable.Get(45454);
                    // Counts are joined like a spoken list. Non-positive counts are skipped, each
                    // count gets a unit string that depends on whether it equals 1, and the joiner
                    // before the last non-zero count differs from the one between earlier counts.
                    // For num=1, num2=0, num3=2 and num4=0, e gets the opening, then "1" with its
                    // unit, then the final joiner, then "2" with its plural unit.
                    if (num > 0)
                    {
                        e += num.ToString();
                        if (num == 1)
                        {
                            e += Integrity.StringTable.Get(45474);
                        }
                        else
                        {
                            e += Integrity.StringTable.Get(45486);
                        }
                    }
                    if (num2 > 0)
                    {
                        if (num > 0)
                        {
                            // Between the first and second counts, the inner joiner is used if a
                            // later count follows, and the final joiner if this count is the last.
                            if (num3 > 0 || num4 > 0)
                            {
                                e += Integrity.StringTable.Get(45500);
                            }
                            else
                            {
                                e += Integrity.StringTable.Get(45508);
                            }
                        }
                        e += num2.ToString();
                        if (num2 == 1)
                        {
                            e += Integrity.StringTable.Get(45522);
                        }
                        else
                        {
                            e += Integrity.StringTable.Get(45536);
                        }
                    }
                    if (num3 > 0)
                    {
                        if (num > 0 || num2 > 0)
                        {
                            if (num4 > 0)
                            {
                                e += Integrity.StringTable.Get(45552);
                            }
                            else
                            {
                                e += Integrity.StringTable.Get(45560);
                            }
                        }
                        e = e + num3.ToString();
                        if (num3 == 1)
                        {
                            e += Integrity.StringTable.Get(45574);
                        }
                        else
                        {
                            e += Integrity.StringTable.Get(45592);
                        }
                    }
                    if (num4 > 0)
                    {
                        // The fourth count is always last, so when anything precedes it only its
                        // own joiner is used.
                        if (num > 0 || num2 > 0 || num3 > 0)
                        {
                            e += Integrity.StringTable.Get(45612);
                        }
                        e = e + num4.ToString();
                        if (num4 == 1)
                        {
                            e += Integrity.StringTable.Get(45626);
                        }
                        else
                        {
                            e += Integrity.StringTable.Get(45644);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(System.Convert.ToString(obj)) && System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(45664))) == 2)
                {
                    string str2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(45678)));
                    string text3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(45692)));
                    string str3 = e;
                    e = str3 + Integrity.StringTable.Get(45706) + str2 + Integrity.StringTable.Get(45728) + text3 + Integrity.StringTable.Get(45742);
                }
                else if (!string.IsNullOrEmpty(System.Convert.ToString(obj)) && System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(45756))) == 3)
                {
                    string text4 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(45770)));
                    e = e + Integrity.StringTable.Get(45782) + text4 + Integrity.StringTable.Get(45802);
                }
                // The closing chosen from the group prefix always ends the sentence, even when it
                // is empty.
                e = e + Integrity.StringTable.Get(45816) + text;
            }
            catch
            {
                return e;
            }
            return e;
        }
        /// <summary>
        /// Appends one locator clause to the builder. For types 1 to 10, the first non-empty value
        /// among first, second and third wins, and that value is formatted with its own label.
        /// Types 3 to 8 and 10 also pass value into the format. Types 11 and 13 use only value.
        /// Type 12, any other number, or all three inputs empty append nothing. first, second and
        /// third must be non-null because Equals is called on them, and callers pass
        /// Convert.ToString results, which are never null.
        /// </summary>
        private void AppendLocator(ref System.Text.StringBuilder e, int locatorType, string first, string second, string third, string value)
        {
            switch (locatorType)
            {
                case 1:
                    // Priority example: with first "", second "abc" and third "xyz", only the
                    // second format is appended, with "abc", and the method returns.
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(45822), Integrity.StringTable.Get(45848), first);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(45866), Integrity.StringTable.Get(45892), second);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(45910), Integrity.StringTable.Get(45936), third);
                        return;
                    }
                    break;
                case 2:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(45954), Integrity.StringTable.Get(45980), first);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46006), Integrity.StringTable.Get(46032), second);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46058), Integrity.StringTable.Get(46084), third);
                        return;
                    }
                    break;
                case 3:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46110), Integrity.StringTable.Get(46146), first, value);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46160), Integrity.StringTable.Get(46196), second, value);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46210), Integrity.StringTable.Get(46246), third, value);
                        return;
                    }
                    break;
                case 4:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46260), Integrity.StringTable.Get(46296), first, value);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46316), Integrity.StringTable.Get(46352), second, value);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46372), Integrity.StringTable.Get(46408), third, value);
                        return;
                    }
                    break;
                case 5:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46428), Integrity.StringTable.Get(46462), first, value);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46484), Integrity.StringTable.Get(46518), second, value);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46540), Integrity.StringTable.Get(46574), third, value);
                        return;
                    }
                    break;
                case 6:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46596), Integrity.StringTable.Get(46630), first, value);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46646), Integrity.StringTable.Get(46680), second, value);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46696), Integrity.StringTable.Get(46730), third, value);
                        return;
                    }
                    break;
                case 7:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46746), Integrity.StringTable.Get(46782), first, value);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46804), Integrity.StringTable.Get(46840), second, value);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46862), Integrity.StringTable.Get(46898), third, value);
                        return;
                    }
                    break;
                case 8:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46920), Integrity.StringTable.Get(46954), first, value);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(46974), Integrity.StringTable.Get(47008), second, value);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(47028), Integrity.StringTable.Get(47062), third, value);
                        return;
                    }
                    break;
                case 9:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(47082), Integrity.StringTable.Get(47108), first);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(47128), Integrity.StringTable.Get(47154), second);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(47174), Integrity.StringTable.Get(47200), third);
                        return;
                    }
                    break;
                case 10:
                    if (!first.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(47220), Integrity.StringTable.Get(47256), first, value);
                        return;
                    }
                    if (!second.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(47270), Integrity.StringTable.Get(47306), second, value);
                        return;
                    }
                    if (!third.Equals(string.Empty))
                    {
                        e.AppendFormat(Integrity.StringTable.Get(47320), Integrity.StringTable.Get(47356), third, value);
                        return;
                    }
                    break;
                case 11:
                    // Type 11 ignores first, second and third and formats value alone.
                    e.AppendFormat(Integrity.StringTable.Get(47370), Integrity.StringTable.Get(47392), value);
                    return;
                case 13:
                    // Type 13 builds its label by appending the application name to a table
                    // string, then formats value.
                    e.AppendFormat(Integrity.StringTable.Get(47412), Integrity.StringTable.Get(47434) + Automation.Core.Shared.EnvironmentVariables.ApplicationName, value);
                    return;
                default:
                    return;
            }
        }
        /// <summary>
        /// Describes an element-locator command: an opening with the application name, a verb
        /// chosen by Name, a locator clause from AppendLocator, the element's caption or name, and
        /// a closing from the group prefix. Any exception inside the try returns the empty string.
        /// text2 is computed before the try, as in DescribeObjectWait.
        /// </summary>
        private string DescribeElementLocator()
        {
            string e = "";
            string str = "";
            string text = "";
            string text2 = (Integrity.StringTable.Get(47460) + currentCommand.GetParameter(Integrity.StringTable.Get(47466))) != null && System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(47498))) != 0 ? Integrity.StringTable.Get(47530) + currentCommand.GetParameter(Integrity.StringTable.Get(47560)).ToString() + Integrity.StringTable.Get(47592) : "";
            try
            {
                if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(47654)))
                {
                    str = Integrity.StringTable.Get(47670) + Automation.Core.Shared.EnvironmentVariables.ApplicationName;
                    text = Integrity.StringTable.Get(47698);
                    text += text2;
                    currentCommand.ImageIndex = 12;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(47714)))
                {
                    str = Integrity.StringTable.Get(47722) + Automation.Core.Shared.EnvironmentVariables.ApplicationName;
                    text = Integrity.StringTable.Get(47740);
                    text += text2;
                    currentCommand.ImageIndex = 11;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(47756)))
                {
                    str = Integrity.StringTable.Get(47768) + Automation.Core.Shared.EnvironmentVariables.ApplicationName;
                    if (Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(47802))))
                    {
                        text = Integrity.StringTable.Get(47820);
                    }
                    else
                    {
                        text = "";
                    }
                    text += text2;
                    currentCommand.ImageIndex = 18;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(47882)))
                {
                    str = Integrity.StringTable.Get(47908) + Automation.Core.Shared.EnvironmentVariables.ApplicationName;
                    text = "";
                    currentCommand.ImageIndex = 60;
                }
                // A separator is always added, then one of two strings depending on whether the
                // lower-cased Name equals the table string.
                str += Integrity.StringTable.Get(47944);
                if (currentCommand.Name.ToLower().Equals(Integrity.StringTable.Get(47950)))
                {
                    str += Integrity.StringTable.Get(47986);
                }
                else
                {
                    str += Integrity.StringTable.Get(48006);
                }
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // locatorType selects the case in AppendLocator. A null parameter converts to 0,
                // which appends no locator clause.
                int locatorType = System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(48042)));
                string name = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48070)));
                string caption = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48088)));
                string first = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48110)));
                string second = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48136)));
                string third = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48158)));
                string value = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48192)));
                AppendLocator(ref builder, locatorType, first, second, third, value);
                // The caption wins when it is non-empty. For example, caption "" and name "OK"
                // give "OK", while caption "Save" gives "Save".
                string str2 = ((caption.Length <= 0) ? name : caption);
                builder.AppendFormat(Integrity.StringTable.Get(48220), str2);
                // The locator clause comes before the caption or name, and the group closing comes
                // last.
                e = str + builder.ToString() + text;
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return e;
        }
        /// <summary>
        /// Formats one or two table templates. When the value parameter is non-empty, both
        /// templates are joined into one format string with the first parameter as argument 0 and
        /// the value as argument 1. Otherwise only the first template is used, with one argument.
        /// There is no try block.
        /// </summary>
        private string DescribeFormatted()
        {
            string e = Integrity.StringTable.Get(48268);
            string p = Integrity.StringTable.Get(48338);
            string value = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48410)));
            if (!string.IsNullOrEmpty(value))
            {
                e = string.Format(e + p, System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48430))), value);
            }
            else
            {
                e = string.Format(e, System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48444))));
            }
            return e;
        }
        /// <summary>
        /// Describes a credential step, but only when the mode parameter converts to 2. Any other
        /// mode, or a null one converting to 0, returns the empty string. A second parameter must
        /// equal one of two table strings to choose the wording, or the method returns early with
        /// the empty string.
        /// </summary>
        private string DescribeCredentials()
        {
            string e = "";
            string str = "";
            string text = "";
            try
            {
                int num = System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(48458)));
                if (num == 2)
                {
                    if (System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48486))) == Integrity.StringTable.Get(48502))
                    {
                        str = Integrity.StringTable.Get(48508);
                        text = Integrity.StringTable.Get(48530);
                    }
                    else if (System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48538))) == Integrity.StringTable.Get(48554))
                    {
                        str = Integrity.StringTable.Get(48562);
                        text = Integrity.StringTable.Get(48590);
                    }
                    else
                    {
                        return e;
                    }
                    string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48602)));
                    string text3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48620)));
                    string text4 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48642)));
                    string text7 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(48724)));
                    // The third parameter is preferred as the target when it is non-empty.
                    // Otherwise the second is used.
                    string target = ((text3.Length <= 0) ? text2 : text3);
                    // The secret is shown as asterisks of the same length, so an 8-character value
                    // prints as eight asterisks.
                    e = str + Integrity.StringTable.Get(48750) + string.Empty.PadLeft(text7.Length, '*') + Integrity.StringTable.Get(48756) + text + Integrity.StringTable.Get(48764) + text4 + Integrity.StringTable.Get(48770) + target + Integrity.StringTable.Get(48808);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return e;
        }
        /// <summary>
        /// Describes an action that involves two objects. The group prefix gives an opening with
        /// the lower-cased application name and a trailing space, plus a closing and an image
        /// index. The Name adds a verb phrase, and the two parameter values are joined. Unlike
        /// DescribeObjectCommand, a Name with no match still produces text, only without the verb
        /// phrase. A null parameter makes ToString throw, and the catch returns the empty string.
        /// </summary>
        private string DescribeObjectPair()
        {
            string e = "";
            string str = "";
            string text = "";
            try
            {
                if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(48814)))
                {
                    str = Integrity.StringTable.Get(48830) + Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower() + ' ';
                    text = Integrity.StringTable.Get(48866);
                    currentCommand.ImageIndex = 12;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(48880)))
                {
                    str = Integrity.StringTable.Get(48888) + Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower() + ' ';
                    text = Integrity.StringTable.Get(48914);
                    currentCommand.ImageIndex = 11;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(48928)))
                {
                    str = Integrity.StringTable.Get(48940) + Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower() + ' ';
                    if (Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(48982))))
                    {
                        text = Integrity.StringTable.Get(49000);
                    }
                    else
                    {
                        text = "";
                    }
                    currentCommand.ImageIndex = 18;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(49062)))
                {
                    str = Integrity.StringTable.Get(49088) + Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower() + ' ';
                    text = "";
                    currentCommand.ImageIndex = 60;
                }
                if (currentCommand.Name.ToLower().Equals(Integrity.StringTable.Get(49132)))
                {
                    str += Integrity.StringTable.Get(49174);
                }
                else if (currentCommand.Name.ToLower().Equals(Integrity.StringTable.Get(49196)))
                {
                    str += Integrity.StringTable.Get(49250);
                }
                else if (currentCommand.Name.ToLower().Equals(Integrity.StringTable.Get(49288)))
                {
                    str += Integrity.StringTable.Get(49330);
                }
                else if (currentCommand.Name.ToLower().Equals(Integrity.StringTable.Get(49358)))
                {
                    str += Integrity.StringTable.Get(49404);
                }
                string text2 = currentCommand.GetParameter(Integrity.StringTable.Get(49440)).ToString();
                string text3 = currentCommand.GetParameter(Integrity.StringTable.Get(49466)).ToString();
                e = str + text2 + Integrity.StringTable.Get(49492) + text3 + Integrity.StringTable.Get(49532) + text;
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return e;
        }
        /// <summary>
        /// Describes one of three named actions from its upper-cased name. All three share a fixed
        /// opening (str) and a middle string (text2), and each embeds one or two trimmed parameter
        /// values. An unmatched name returns the empty string.
        /// </summary>
        private string DescribeNamedAction(string name)
        {
            string text;
            try
            {
                text = "";
                string str = Integrity.StringTable.Get(49538);
                string text2 = Integrity.StringTable.Get(49562);
                string upperName = name.ToUpper();
                if (upperName == Integrity.StringTable.Get(49584))
                {
                    str += Integrity.StringTable.Get(49664);
                    text = str + Integrity.StringTable.Get(49710) + text2 + Integrity.StringTable.Get(49716) + System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(49746))).Trim() +
                         Integrity.StringTable.Get(49756) + System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(49786))).Trim() +
                          Integrity.StringTable.Get(49804);
                }
                else if (upperName == Integrity.StringTable.Get(49618))
                {
                    str += Integrity.StringTable.Get(49810);
                    text = str + Integrity.StringTable.Get(49840) + text2 + Integrity.StringTable.Get(49846) + System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(49876))).Trim() +
                         Integrity.StringTable.Get(49886);
                }
                else if (upperName == Integrity.StringTable.Get(49640))
                {
                    str += Integrity.StringTable.Get(49892);
                    text = str + Integrity.StringTable.Get(49932) + text2 + Integrity.StringTable.Get(49938) + System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(49968))).Trim() +
                         Integrity.StringTable.Get(49978);
                }
            }
            catch (Exception)
            {
                text = string.Empty;
            }
            return text;
        }
        /// <summary>
        /// Builds a fixed-shape sentence from two trimmed parameters, an optional flag word (empty
        /// when the flag is false or missing), and one of two strings chosen by comparing a third
        /// parameter with a table string. Any exception returns the empty string.
        /// </summary>
        private string DescribeTransfer()
        {
            try
            {
                string text = "";
                string str = Integrity.StringTable.Get(49984);
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(50012))).Trim();
                string text3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(50024))).Trim();
                string obj = Integrity.StringTable.Get(50036);
                string text4 = System.Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(50048))) ? Integrity.StringTable.Get(50058) : "";
                string text5 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(50068))).Trim().Equals(Integrity.StringTable.Get(50098)) ? Integrity.StringTable.Get(50116) : Integrity.StringTable.Get(50104);
                string text6 = text2 + Integrity.StringTable.Get(50140) + text3 + Integrity.StringTable.Get(50170) + text4 + Integrity.StringTable.Get(50178) + obj + Integrity.StringTable.Get(50208) + text5 + Integrity.StringTable.Get(50248);
                text = str + Integrity.StringTable.Get(50254) + text6;
                return text;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Describes a path parameter after trimming it. Nested Contains and EndsWith checks on
        /// table strings choose one of several sentences. Two of those branches split the path at
        /// its last '/' into a leading part and a final segment. An empty path returns the empty
        /// string, and any exception returns the empty string too.
        /// </summary>
        private string DescribePath()
        {
            try
            {
                string text = "";
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(50306))).Trim();
                if (!text2.Equals(""))
                {
                    if (text2.Contains(Integrity.StringTable.Get(50320)))
                    {
                        if (text2.Contains(Integrity.StringTable.Get(50326)))
                        {
                            if (!text2.Contains(Integrity.StringTable.Get(50332)))
                            {
                                text = Integrity.StringTable.Get(50338) + text2 + Integrity.StringTable.Get(50402);
                            }
                            else
                            {
                                // Split example: "a/b/c" gives text3 "a/b" and text4 "c". The
                                // slash itself appears in neither part.
                                int num = text2.LastIndexOf('/');
                                string text3 = text2.Substring(0, num);
                                string text4 = text2.Substring(num + 1);
                                text = Integrity.StringTable.Get(50408) + text3 + Integrity.StringTable.Get(50502) + text4 + Integrity.StringTable.Get(50540);
                            }
                        }
                        else
                        {
                            text = Integrity.StringTable.Get(50546) + text2 + Integrity.StringTable.Get(50610);
                        }
                    }
                    else if (text2.EndsWith(Integrity.StringTable.Get(50616)))
                    {
                        if (text2.Contains(Integrity.StringTable.Get(50622)))
                        {
                            int num2 = text2.LastIndexOf('/');
                            string text5 = text2.Substring(0, num2);
                            string text6 = text2.Substring(num2 + 1);
                            text = Integrity.StringTable.Get(50628) + text5 + Integrity.StringTable.Get(50722) + text6 + Integrity.StringTable.Get(50760);
                        }
                        else
                        {
                            text = Integrity.StringTable.Get(50766) + text2 + Integrity.StringTable.Get(50830);
                        }
                    }
                    else
                    {
                        text = Integrity.StringTable.Get(50836) + text2 + Integrity.StringTable.Get(50900);
                    }
                }
                return text;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Describes two path fields that may hold a '*' pattern. The first field is checked for a
        /// pattern, then the second, then a plain first field, then a plain second field, so the
        /// first field wins when both qualify. When both are empty, the empty string is returned.
        /// </summary>
        private string DescribeWildcardPath()
        {
            try
            {
                string text = "";
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(50906))).Trim();
                string text3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(50920))).Trim();
                if (!text2.Equals("") || !text3.Equals(""))
                {
                    if (text2.Contains(Integrity.StringTable.Get(50930)))
                    {
                        string[] array = text2.Split(new char[] { '*' });
                        string text4 = "";
                        if (array[0].Length > 0)
                        {
                            text4 = array[0].Substring(0, array[0].Length - 1);
                        }
                        text = Integrity.StringTable.Get(50936) + text4 + Integrity.StringTable.Get(51010) + text2 + Integrity.StringTable.Get(51048);
                    }
                    else if (text3.Contains(Integrity.StringTable.Get(51054)))
                    {
                        string[] array2 = text3.Split(new char[] { '*' });
                        string text5 = "";
                        if (array2[0].Length > 0)
                        {
                            text5 = array2[0].Substring(0, array2[0].Length - 1);
                        }
                        text = Integrity.StringTable.Get(51060) + text5 + Integrity.StringTable.Get(51134) + text3 + Integrity.StringTable.Get(51172);
                    }
                    else if (!text2.Equals(""))
                    {
                        text = Integrity.StringTable.Get(51178) + text2 + Integrity.StringTable.Get(51222);
                    }
                    else if (!text3.Equals(""))
                    {
                        text = Integrity.StringTable.Get(51228) + text3 + Integrity.StringTable.Get(51272);
                    }
                }
                return text;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Chooses between a short form and a longer form. The longer form is used when the trimmed
        /// first parameter is non-empty and includes it. The third value is always appended last,
        /// without a closing string.
        /// </summary>
        private string DescribeOptionalTarget()
        {
            try
            {
                string text = "";
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(51278))).Trim();
                string text3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(51290)));
                string text4 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(51308)));
                if (string.IsNullOrEmpty(text2))
                {
                    text = Integrity.StringTable.Get(51322) + text4 + Integrity.StringTable.Get(51400) + text3;
                }
                else
                {
                    text = Integrity.StringTable.Get(51428) + text2 + Integrity.StringTable.Get(51480) + text4 + Integrity.StringTable.Get(51546) + text3;
                }
                return text;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Translates a key code into a display name through a fixed 47-entry dictionary, rebuilt
        /// on every call. The lookup is exact and case-sensitive, and an unknown key is returned
        /// unchanged. The table keys must be distinct, because Dictionary.Add throws on a
        /// duplicate. The key must be non-null for ContainsKey, and both callers pass
        /// Convert.ToString results, which are never null.
        /// </summary>
        private string MapKeyName(string key)
        {
            string p=default(string);

            Dictionary<string, string> names = default(Dictionary<string, string>);

            p = key;
            names = new Dictionary<string, string>();
            names.Add(Integrity.StringTable.Get(51574), Integrity.StringTable.Get(51580));
            names.Add(Integrity.StringTable.Get(51600), Integrity.StringTable.Get(51606));
            names.Add(Integrity.StringTable.Get(51636), Integrity.StringTable.Get(51642));
            names.Add(Integrity.StringTable.Get(51668), Integrity.StringTable.Get(51674));
            names.Add(Integrity.StringTable.Get(51696), Integrity.StringTable.Get(51702));
            names.Add(Integrity.StringTable.Get(51722), Integrity.StringTable.Get(51728));
            names.Add(Integrity.StringTable.Get(51752), Integrity.StringTable.Get(51758));
            names.Add(Integrity.StringTable.Get(51782), Integrity.StringTable.Get(51788));
            names.Add(Integrity.StringTable.Get(51808), Integrity.StringTable.Get(51814));
            names.Add(Integrity.StringTable.Get(51836), Integrity.StringTable.Get(51842));
            names.Add(Integrity.StringTable.Get(51864), Integrity.StringTable.Get(51872));
            names.Add(Integrity.StringTable.Get(51904), Integrity.StringTable.Get(51912));
            names.Add(Integrity.StringTable.Get(51932), Integrity.StringTable.Get(51940));
            names.Add(Integrity.StringTable.Get(51964), Integrity.StringTable.Get(51972));
            names.Add(Integrity.StringTable.Get(51992), Integrity.StringTable.Get(52000));
            names.Add(Integrity.StringTable.Get(52030), Integrity.StringTable.Get(52038));
            names.Add(Integrity.StringTable.Get(52056), Integrity.StringTable.Get(52064));
            names.Add(Integrity.StringTable.Get(52082), Integrity.StringTable.Get(52090));
            names.Add(Integrity.StringTable.Get(52108), Integrity.StringTable.Get(52116));
            names.Add(Integrity.StringTable.Get(52138), Integrity.StringTable.Get(52146));
            names.Add(Integrity.StringTable.Get(52172), Integrity.StringTable.Get(52180));
            names.Add(Integrity.StringTable.Get(52204), Integrity.StringTable.Get(52212));
            names.Add(Integrity.StringTable.Get(52244), Integrity.StringTable.Get(52252));
            names.Add(Integrity.StringTable.Get(52268), Integrity.StringTable.Get(52276));
            names.Add(Integrity.StringTable.Get(52294), Integrity.StringTable.Get(52302));
            names.Add(Integrity.StringTable.Get(52320), Integrity.StringTable.Get(52328));
            names.Add(Integrity.StringTable.Get(52346), Integrity.StringTable.Get(52354));
            names.Add(Integrity.StringTable.Get(52372), Integrity.StringTable.Get(52380));
            names.Add(Integrity.StringTable.Get(52398), Integrity.StringTable.Get(52406));
            names.Add(Integrity.StringTable.Get(52424), Integrity.StringTable.Get(52432));
            names.Add(Integrity.StringTable.Get(52450), Integrity.StringTable.Get(52458));
            names.Add(Integrity.StringTable.Get(52476), Integrity.StringTable.Get(52484));
            names.Add(Integrity.StringTable.Get(52502), Integrity.StringTable.Get(52510));
            names.Add(Integrity.StringTable.Get(52530), Integrity.StringTable.Get(52538));
            names.Add(Integrity.StringTable.Get(52558), Integrity.StringTable.Get(52566));
            names.Add(Integrity.StringTable.Get(52586), Integrity.StringTable.Get(52594));
            names.Add(Integrity.StringTable.Get(52614), Integrity.StringTable.Get(52622));
            names.Add(Integrity.StringTable.Get(52642), Integrity.StringTable.Get(52650));
            names.Add(Integrity.StringTable.Get(52670), Integrity.StringTable.Get(52678));
            names.Add(Integrity.StringTable.Get(52698), Integrity.StringTable.Get(52706));
            names.Add(Integrity.StringTable.Get(52726), Integrity.StringTable.Get(52734));
            names.Add(Integrity.StringTable.Get(52754), Integrity.StringTable.Get(52762));
            names.Add(Integrity.StringTable.Get(52782), Integrity.StringTable.Get(52790));
            names.Add(Integrity.StringTable.Get(52810), Integrity.StringTable.Get(52818));
            names.Add(Integrity.StringTable.Get(52838), Integrity.StringTable.Get(52846));
            names.Add(Integrity.StringTable.Get(52866), Integrity.StringTable.Get(52874));
            names.Add(Integrity.StringTable.Get(52894), Integrity.StringTable.Get(52902));
            if (names.ContainsKey(key))
            {
                p = names[key];
            }
            return p;
        }
        /// <summary>
        /// Describes a key entry into a field. The first flag masks the typed text with asterisks
        /// of the same length. The second flag adds a key clause, using MapKeyName to turn the raw
        /// key into a display name. Convert functions turn missing values into empty or false, and
        /// any exception returns the empty string.
        /// </summary>
        private string DescribeKeyEntry()
        {
            try
            {
                string text = "";
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(52922)));
                string text3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(52940)));
                string text4 = "";
                bool flag = System.Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(52952)));
                bool flag2 = System.Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(52970)));
                if (flag)
                {
                    text3 = new string('*', text3.Length);
                }
                if (flag2)
                {
                    string text5 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(52992)));
                    text4 = MapKeyName(text5);
                    text = Integrity.StringTable.Get(53010) + text3 + Integrity.StringTable.Get(53076) + text4 + Integrity.StringTable.Get(53110) + text2 + Integrity.StringTable.Get(53166);
                }
                else
                {
                    text = Integrity.StringTable.Get(53172) + text3 + Integrity.StringTable.Get(53238) + text2 + Integrity.StringTable.Get(53294);
                }
                return text;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Describes a list command: a fixed opening with one parameter, then the first-column
        /// values of a table parameter joined by a separator, an optional clause when a flag is
        /// set, an optional clause for a non-empty parameter, and a closing parameter. A failed
        /// cast, a null flag or a null closing parameter throws, and the catch returns the empty
        /// string.
        /// </summary>
        private string DescribeListCommand()
        {
            try
            {
                string text = string.Empty;
                object obj = null;
                string text2 = string.Empty;
                text = Integrity.StringTable.Get(53300);
                text = text + currentCommand.GetParameter(Integrity.StringTable.Get(53350)) + Integrity.StringTable.Get(53362);
                // The cast requires an Array or null. A null table skips the item list entirely.
                obj = (System.Array)currentCommand.GetParameter(Integrity.StringTable.Get(53372));
                if (obj != null)
                {
                    for (int i = 0; i < ((System.Array)obj).GetLength(0); i++)
                    {
                        // An item is treated as the first one while text2 is still empty. For
                        // example, rows "a", "b", "c" give "a", separator, "b", separator, "c",
                        // and rows "", "b" give "b" with no leading separator.
                        if (text2.Length == 0)
                        {
                            text2 = ((System.Array)obj).GetValue(i, 0).ToString();
                        }
                        else
                        {
                            text2 = text2 + Integrity.StringTable.Get(53394) + ((System.Array)obj).GetValue(i, 0).ToString();
                        }
                    }
                    if (text2.Length > 0)
                    {
                        text = text + Integrity.StringTable.Get(53402) + text2 + Integrity.StringTable.Get(53434);
                    }
                }
                // The flag must be a boxed bool. A null value or any other type throws, and the
                // whole description becomes empty.
                if ((bool)currentCommand.GetParameter(Integrity.StringTable.Get(53444)))
                {
                    // text2 is reused here, so the joined item list is no longer available after
                    // this point. It has already been appended to text above.
                    text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(53468)));
                    text = text + Integrity.StringTable.Get(53478) + text2 + Integrity.StringTable.Get(53534);
                    if ((bool)currentCommand.GetParameter(Integrity.StringTable.Get(53540)))
                    {
                        text += Integrity.StringTable.Get(53556);
                    }
                    text += Integrity.StringTable.Get(53608);
                }
                if (!currentCommand.GetParameter(Integrity.StringTable.Get(53616)).ToString().Equals(string.Empty))
                {
                    text = text + Integrity.StringTable.Get(53634) + currentCommand.GetParameter(Integrity.StringTable.Get(53654)) + Integrity.StringTable.Get(53672);
                }
                text = text + Integrity.StringTable.Get(53696) + currentCommand.GetParameter(Integrity.StringTable.Get(53722)).ToString() + Integrity.StringTable.Get(53740);
                return text;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Reads parameter values through the Parameters indexer as well as GetParameter. Three
        /// independent blocks each assign the whole text, so when more than one applies, the last
        /// matching block decides the result. When none applies, the empty string is returned.
        /// </summary>
        private string DescribeParameterCommand()
        {
            try
            {
                string text = string.Empty;
                if (currentCommand.Parameters[Integrity.StringTable.Get(53746)].Value.ToString().ToUpper().Contains(Integrity.StringTable.Get(53772)))
                {
                    if (currentCommand.Parameters[Integrity.StringTable.Get(53784)].Value.ToString().Equals(Integrity.StringTable.Get(53800)))
                    {
                        text = Integrity.StringTable.Get(53808) + currentCommand.GetParameter(Integrity.StringTable.Get(53874)).ToString() + Integrity.StringTable.Get(53900) + currentCommand.GetParameter(Integrity.StringTable.Get(53948)) + Integrity.StringTable.Get(53970);
                    }
                    else if (currentCommand.Parameters[Integrity.StringTable.Get(53976)].Value.ToString().Equals(Integrity.StringTable.Get(53992)))
                    {
                        text = Integrity.StringTable.Get(54000) + currentCommand.GetParameter(Integrity.StringTable.Get(54084)).ToString() + Integrity.StringTable.Get(54110) + currentCommand.GetParameter(Integrity.StringTable.Get(54158)) + Integrity.StringTable.Get(54180);
                    }
                    else if (currentCommand.Parameters[Integrity.StringTable.Get(54186)].Value.ToString().Equals(Integrity.StringTable.Get(54202)))
                    {
                        text = Integrity.StringTable.Get(54210) + currentCommand.GetParameter(Integrity.StringTable.Get(54292)).ToString() + Integrity.StringTable.Get(54318) + currentCommand.GetParameter(Integrity.StringTable.Get(54366)) + Integrity.StringTable.Get(54388);
                    }
                }
                // This block applies only when a value equals the table string and another
                // parameter is empty. It overwrites anything the first block produced.
                if (currentCommand.Parameters[Integrity.StringTable.Get(54394)].Value.ToString().Equals(Integrity.StringTable.Get(54410)) && currentCommand.GetParameter(Integrity.StringTable.Get(54416)).ToString().Equals(string.Empty))
                {
                    text = Integrity.StringTable.Get(54430) + currentCommand.GetParameter(Integrity.StringTable.Get(54466)).ToString() + Integrity.StringTable.Get(54478) + currentCommand.GetParameter(Integrity.StringTable.Get(54510)) + Integrity.StringTable.Get(54536);
                }
                if (currentCommand.Parameters[Integrity.StringTable.Get(54542)].Value.ToString().ToUpper().Contains(Integrity.StringTable.Get(54568)))
                {
                    if (currentCommand.Parameters[Integrity.StringTable.Get(54590)].Value.ToString().Equals(Integrity.StringTable.Get(54606)))
                    {
                        text = Integrity.StringTable.Get(54614) + currentCommand.GetParameter(Integrity.StringTable.Get(54708)) + Integrity.StringTable.Get(54734) + currentCommand.GetParameter(Integrity.StringTable.Get(54782)) + Integrity.StringTable.Get(54804);
                    }
                    else if (currentCommand.Parameters[Integrity.StringTable.Get(54810)].Value.ToString().Equals(Integrity.StringTable.Get(54826)))
                    {
                        text = Integrity.StringTable.Get(54834) + currentCommand.GetParameter(Integrity.StringTable.Get(54930)) + Integrity.StringTable.Get(54956) + currentCommand.GetParameter(Integrity.StringTable.Get(55004)) + Integrity.StringTable.Get(55026);
                    }
                    else if (currentCommand.Parameters[Integrity.StringTable.Get(55032)].Value.ToString().Equals(Integrity.StringTable.Get(55048)))
                    {
                        // This is the only template here that trims its second value.
                        text = Integrity.StringTable.Get(55054) + currentCommand.GetParameter(Integrity.StringTable.Get(55154)) + Integrity.StringTable.Get(55180) + currentCommand.GetParameter(Integrity.StringTable.Get(55200)).ToString().Trim() + Integrity.StringTable.Get(55220);
                    }
                }
                return text;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Describes a range: a fixed opening with one parameter, an optional bounds clause when a
        /// flag is set, and a closing parameter. With both bounds present one clause names both.
        /// With only one present a clause names that one. With neither present no clause is added.
        /// A non-bool flag or a null parameter makes the catch return the empty string.
        /// </summary>
        private string DescribeRangeCommand()
        {
            string text2;
            try
            {
                string text = string.Empty;
                text = Integrity.StringTable.Get(55226);
                text = text + Integrity.StringTable.Get(55314) + currentCommand.GetParameter(Integrity.StringTable.Get(55320)) + Integrity.StringTable.Get(55346);
                if ((bool)currentCommand.GetParameter(Integrity.StringTable.Get(55352)))
                {
                    if (!string.IsNullOrEmpty(currentCommand.GetParameter(Integrity.StringTable.Get(55392)).ToString()) && !string.IsNullOrEmpty(currentCommand.GetParameter(Integrity.StringTable.Get(55408)).ToString()))
                    {
                        string text3 = text;
                        text = text3 + Integrity.StringTable.Get(55422) + currentCommand.GetParameter(Integrity.StringTable.Get(55446)).ToString() + Integrity.StringTable.Get(55462) + currentCommand.GetParameter(Integrity.StringTable.Get(55480)).ToString() + Integrity.StringTable.Get(55494);
                    }
                    else if (!string.IsNullOrEmpty(currentCommand.GetParameter(Integrity.StringTable.Get(55500)).ToString()) && string.IsNullOrEmpty(currentCommand.GetParameter(Integrity.StringTable.Get(55516)).ToString()))
                    {
                        text = text + Integrity.StringTable.Get(55530) + currentCommand.GetParameter(Integrity.StringTable.Get(55550)).ToString() + Integrity.StringTable.Get(55566);
                    }
                    else if (string.IsNullOrEmpty(currentCommand.GetParameter(Integrity.StringTable.Get(55572)).ToString()) && !string.IsNullOrEmpty(currentCommand.GetParameter(Integrity.StringTable.Get(55588)).ToString()))
                    {
                        text = text + Integrity.StringTable.Get(55602) + currentCommand.GetParameter(Integrity.StringTable.Get(55624)).ToString() + Integrity.StringTable.Get(55638);
                    }
                }
                text = text + Integrity.StringTable.Get(55644) + currentCommand.GetParameter(Integrity.StringTable.Get(55678)).ToString();
                text2 = text;
            }
            catch
            {
                text2 = string.Empty;
            }
            return text2;
        }
        /// <summary>
        /// Same prefix, closing and image-index scheme as DescribeObjectCommand, but the Name is
        /// lower-cased and each of four templates embeds one or two parameter values. An unmatched
        /// Name returns the empty string, as does any exception.
        /// </summary>
        private string DescribeObjectAction()
        {
            string e = "";
            string str = "";
            string text = "";
            try
            {
                if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(55714)))
                {
                    str = Integrity.StringTable.Get(55732);
                    text = Integrity.StringTable.Get(55750);
                    currentCommand.ImageIndex = 12;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(55764)))
                {
                    str = Integrity.StringTable.Get(55774);
                    text = Integrity.StringTable.Get(55782);
                    currentCommand.ImageIndex = 11;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(55796)))
                {
                    str = Integrity.StringTable.Get(55810);
                    if (Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(55834))))
                    {
                        text = Integrity.StringTable.Get(55852);
                    }
                    else
                    {
                        text = "";
                    }
                    currentCommand.ImageIndex = 18;
                }
                else if (currentCommand.Group.ToUpper().StartsWith(Integrity.StringTable.Get(55914)))
                {
                    str = Integrity.StringTable.Get(55940);
                    text = "";
                    currentCommand.ImageIndex = 60;
                }
                string name = currentCommand.Name.ToLower();
                if (name == Integrity.StringTable.Get(55966))
                {
                    e = str + Integrity.StringTable.Get(56090) + currentCommand.GetParameter(Integrity.StringTable.Get(56138)) + Integrity.StringTable.Get(56148) + text;
                }
                else if (name == Integrity.StringTable.Get(55994))
                {
                    e = str + Integrity.StringTable.Get(56154) + currentCommand.GetParameter(Integrity.StringTable.Get(56218)) + Integrity.StringTable.Get(56228) + text;
                }
                else if (name == Integrity.StringTable.Get(56028))
                {
                    e = str + Integrity.StringTable.Get(56234) + currentCommand.GetParameter(Integrity.StringTable.Get(56286)) + Integrity.StringTable.Get(56300) + currentCommand.GetParameter(Integrity.StringTable.Get(56330)) + Integrity.StringTable.Get(56340) + text;
                }
                else if (name == Integrity.StringTable.Get(56056))
                {
                    e = str + Integrity.StringTable.Get(56346) + currentCommand.GetParameter(Integrity.StringTable.Get(56414)) + Integrity.StringTable.Get(56428) + currentCommand.GetParameter(Integrity.StringTable.Get(56458)) + Integrity.StringTable.Get(56468) + text;
                }
                return e;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Describes typing into a table cell. The cell is addressed one way when the mode converts
        /// to 0, which includes a null mode, and another way for any other value. The typed text
        /// can be masked with same-length asterisks, and an optional key clause uses MapKeyName.
        /// Public, but it reads currentCommand, so DescribeCommand must have run first.
        /// </summary>
        public string DescribeTableCellAction()
        {
            try
            {
                string text = "";
                string str = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(56474)));
                string text2 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(56492)));
                int num = System.Convert.ToInt32(currentCommand.GetParameter(Integrity.StringTable.Get(56504)));
                string text3 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(56526)));
                string text4 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(56550)));
                string text5 = "";
                string text6 = "";
                string keyName = "";
                bool flag = System.Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(56572)));
                bool flag2 = System.Convert.ToBoolean(currentCommand.GetParameter(Integrity.StringTable.Get(56590)));
                if (flag)
                {
                    text2 = new string('*', text2.Length);
                }
                // Mode 0 pairs the first label with text3. Any other mode pairs the second label
                // with text4.
                if (num == 0)
                {
                    text5 = Integrity.StringTable.Get(56612);
                    text6 = text3;
                }
                else
                {
                    text5 = Integrity.StringTable.Get(56632);
                    text6 = text4;
                }
                if (flag2)
                {
                    string text7 = System.Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(56650)));
                    keyName = MapKeyName(text7);
                    text = Integrity.StringTable.Get(56668) + text5 + Integrity.StringTable.Get(56732) + text6 + Integrity.StringTable.Get(56740) + text2 + Integrity.StringTable.Get(56762) + keyName + Integrity.StringTable.Get(56796) + str + Integrity.StringTable.Get(56852);
                }
                else
                {
                    text = Integrity.StringTable.Get(56858) + text5 + Integrity.StringTable.Get(56922) + text6 + Integrity.StringTable.Get(56930) + text2 + Integrity.StringTable.Get(56952) + str + Integrity.StringTable.Get(57008);
                }
                return text;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Describes an object check. The Group, matched exactly after upper-casing, gives an
        /// object word, and a comparison parameter of 1, 2 or 3 gives a qualifier. Any other value,
        /// or null, gives none. A non-numeric comparison value throws in Convert.ToInt32, and the
        /// catch returns the empty string.
        /// </summary>
        private string DescribeObjectCheck()
        {
            try
            {
                string empty = string.Empty;
                string text = string.Empty;
                string text2 = string.Empty;
                object parameter = currentCommand.GetParameter(Integrity.StringTable.Get(57014));
                object parameter2 = currentCommand.GetParameter(Integrity.StringTable.Get(57032));
                object parameter3 = currentCommand.GetParameter(Integrity.StringTable.Get(57050));
                if (currentCommand.Group.ToUpper().Equals(Integrity.StringTable.Get(57066)))
                {
                    text = Integrity.StringTable.Get(57090);
                }
                else if (currentCommand.Group.ToUpper().Equals(Integrity.StringTable.Get(57116)))
                {
                    text = Integrity.StringTable.Get(57124);
                }
                else if (currentCommand.Group.ToUpper().Equals(Integrity.StringTable.Get(57132)))
                {
                    text = Integrity.StringTable.Get(57148);
                }
                else if (currentCommand.Group.ToUpper().Equals(Integrity.StringTable.Get(57166)))
                {
                    text = Integrity.StringTable.Get(57198);
                }
                if (parameter3 != null && Convert.ToInt32(parameter3) == 1)
                {
                    text2 = Integrity.StringTable.Get(57222);
                }
                else if (parameter3 != null && Convert.ToInt32(parameter3) == 2)
                {
                    text2 = Integrity.StringTable.Get(57240);
                }
                else if (parameter3 != null && Convert.ToInt32(parameter3) == 3)
                {
                    text2 = Integrity.StringTable.Get(57276);
                }
                // Without the first parameter the short template is used. With it, its value is
                // inserted between the second parameter and the final value.
                if (string.IsNullOrEmpty(Convert.ToString(parameter)))
                {
                    empty = text + Integrity.StringTable.Get(57314) + text2 + Integrity.StringTable.Get(57320) + Convert.ToString(parameter2) + Integrity.StringTable.Get(57342) + Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(57402))) + Integrity.StringTable.Get(57428);
                }
                else
                {
                    empty = text + Integrity.StringTable.Get(57434) + text2 + Integrity.StringTable.Get(57440) + Convert.ToString(parameter2) + Integrity.StringTable.Get(57462) + parameter + Integrity.StringTable.Get(57472) + Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(57534))) + Integrity.StringTable.Get(57560);
                }
                return empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Starts from a fixed opening. When both parameters are present, a clause with both is
        /// added. When only the first is present, a clause with it alone is added. When only the
        /// second is present, nothing is added. Any exception returns whatever description holds at
        /// that moment.
        /// </summary>
        private string DescribeProductCommand()
        {
            string description = string.Empty;
            try
            {
                object parameter = currentCommand.GetParameter(Integrity.StringTable.Get(57566));
                object parameter2 = currentCommand.GetParameter(Integrity.StringTable.Get(57592));
                description = Integrity.StringTable.Get(57608);
                if (!string.IsNullOrEmpty(Convert.ToString(parameter)) && !string.IsNullOrEmpty(Convert.ToString(parameter2)))
                {
                    string start = description;
                    description = start + Integrity.StringTable.Get(57622) + parameter + Integrity.StringTable.Get(57628) + Convert.ToString(parameter2) + Integrity.StringTable.Get(57634);
                }
                else if (!string.IsNullOrEmpty(Convert.ToString(parameter)))
                {
                    string start = description;
                    description = start + Integrity.StringTable.Get(57640) + parameter + Integrity.StringTable.Get(57646);
                }
                return description;
            }
            catch
            {
                return description;
            }
        }
        /// <summary>
        /// Describes a condition list stored as XML. A parameter picks the joiner word, the group
        /// picks an opening, and each selected XML node adds its operator, its value and a joiner.
        /// Certain groups add a closing. Invalid XML makes LoadXml throw before anything is
        /// appended, so the result is empty. A failure inside the loop returns the text built so
        /// far.
        /// </summary>
        private string DescribeConditions()
        {
            string empty = string.Empty;
            try
            {
                string text = ((Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(57652)))
                    .Equals(Integrity.StringTable.Get(57686)) ? Integrity.StringTable.Get(57702) : Integrity.StringTable.Get(57692)));
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // With XmlResolver null, LoadXml does not fetch external DTDs or entities while
                // parsing the stored condition text.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(Convert.ToString(currentCommand.GetParameter(Integrity.StringTable.Get(57710))));
                System.Xml.XmlNodeList xmlNodeList = xmlDocument.DocumentElement.SelectNodes(Integrity.StringTable.Get(57734));
                // Group comparisons here use the raw Group with case-sensitive Equals, unlike the
                // upper-cased checks elsewhere in the class.
                if (Integrity.StringTable.Get(57774).Equals(currentCommand.Group))
                {
                    empty += Integrity.StringTable.Get(57806);
                }
                else
                {
                    empty += (Integrity.StringTable.Get(57832).Equals(currentCommand.Group)
                        ? Integrity.StringTable.Get(57858)
                        : Integrity.StringTable.Get(57848));
                }
                // Maps operator codes to display words. DescribeConditionOperator looks up each
                // node's operator text in this map.
                Dictionary<string, string> parameterEnums = Automation.Core.Shared.Common.MyXmlMap.GetParameterEnums(Integrity.StringTable.Get(57878), Integrity.StringTable.Get(57886), Integrity.StringTable.Get(57910), "", true);
                // The index reaches Count. XmlNodeList's indexer returns null for an out-of-range
                // index, and the null check below skips that position.
                for (int i = 0; i <= xmlNodeList.Count; i++)
                {
                    System.Xml.XmlNode xmlNode = xmlNodeList[i];
                    if (xmlNode != null)
                    {
                        empty = empty + DescribeConditionOperator(xmlNode, parameterEnums) + DescribeConditionValue(xmlNode) + GetJoiner(text, i, xmlNodeList.Count);
                    }
                }
                empty += (currentCommand.Group.Equals(Integrity.StringTable.Get(57930)) || currentCommand.Group.Equals(Integrity.StringTable.Get(57938)))
                    ? Integrity.StringTable.Get(57954)
                    : "";
            }
            catch (Exception)
            {
                return empty;
            }
            return empty;
        }
        /// <summary>
        /// Returns the joiner plus a separator after every item except the last. For count 3,
        /// indexes 0 and 1 get the joiner and index 2 gets the empty string.
        /// </summary>
        private string GetJoiner(string joiner, int index, int count)
        {
            if (index >= count - 1)
            {
                return "";
            }
            return joiner + Integrity.StringTable.Get(57966);
        }
        /// <summary>
        /// Reads the first child element with each given name. When the checked child's text
        /// differs from the table string, that child's text is returned with a suffix. Otherwise
        /// another child's text is wrapped between two strings. A missing child makes node[...]
        /// return null, and the resulting exception ends DescribeConditions through its catch.
        /// </summary>
        private string DescribeConditionValue(System.Xml.XmlNode node)
        {
            if (!Integrity.StringTable.Get(57972).Equals(node[Integrity.StringTable.Get(57978)].InnerText))
            {
                return node[Integrity.StringTable.Get(57990)].InnerText + Integrity.StringTable.Get(58002);
            }
            return Integrity.StringTable.Get(58008) + node[Integrity.StringTable.Get(58014)].InnerText + Integrity.StringTable.Get(58026);
        }
        /// <summary>
        /// The operator text is looked up in the map. An unknown operator leaves text null, which
        /// adds nothing to the string. The result joins another child's text, a separator, the
        /// mapped word and a closing.
        /// </summary>
        private string DescribeConditionOperator(System.Xml.XmlNode node, Dictionary<string, string> operatorValue)
        {
            string text;
            operatorValue.TryGetValue(node[Integrity.StringTable.Get(58034)].InnerText, out text);
            return node[Integrity.StringTable.Get(58042)].InnerText + Integrity.StringTable.Get(58052) + text + Integrity.StringTable.Get(58058);
        }
        /// <summary>
        /// Runs once, before the first use of the type. LicenseManager.Validate throws
        /// LicenseException when no valid license is granted, and an exception here surfaces as a
        /// TypeInitializationException on every later use of the class.
        /// </summary>
        static CommandDescriber()
        {
System.ComponentModel.LicenseManager.Validate(typeof(CommandDescriber));
  }
  }
}
