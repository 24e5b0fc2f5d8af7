/*
 * Maps integer message numbers to display text taken from the StringTable lookup, for callers such
 * as the hotkey trigger registry's event-log entries. GetMessageText is a single switch in which
 * each known number reads one fixed StringTable entry, or joins two entries around
 * EnvironmentVariables.TaskWord or Environment.NewLine. Any number without a case falls through to
 * one shared default entry. Four static text fields sit beside the method, and nothing in the
 * method refers to them. The class holds no other state, so calls can come in any order.
 */
using System;
using LocalizedStrings;
using Automation.Common;

namespace Messages
{
    /// <summary>
    /// Static-only holder: nothing here reads or writes instance state, so the type is never
    /// instantiated in the shown code.
    /// </summary>
    class TaskMessages
    {
        /// <summary>
        /// These four initializers run once, during type initialization, so each field keeps the
        /// text StringTable returned at that moment rather than re-reading it on every access.
        /// </summary>
        public static string FirstText = StringTable.e7owgJ0jhs(33330);
        public static string SecondText = StringTable.e7owgJ0jhs(33390);
        public static string ThirdText = StringTable.e7owgJ0jhs(33534);
        public static string FourthText = StringTable.e7owgJ0jhs(33608);

        /// <summary>
        /// Returns the text for message number e; the result is built fresh on each call, so the
        /// TaskWord-based cases reflect TaskWord's value at call time.
        /// </summary>
        public static string GetMessageText(int e)
        {
            // Numbering has gaps: 0 and below, 43, 44, 54, 61 through 83 and anything above 129
            // have no case and all return the default entry, so a mistyped number yields that
            // generic text rather than an exception.
            switch (e)
            {
                // Most cases return exactly one StringTable entry; the argument is a fixed table
                // offset, so editing a message means changing the table, not this switch.
                case 1:
                    return
                        StringTable.e7owgJ0jhs(24986);
                case 2:
                    return
                        StringTable.e7owgJ0jhs(25026);
                case 3:
                    return
                        StringTable.e7owgJ0jhs(25100);
                case 4:
                    return
                        StringTable.e7owgJ0jhs(25140);
                case 5:
                    return
                        StringTable.e7owgJ0jhs(25178);
                case 6:
                    return
                        StringTable.e7owgJ0jhs(25218);
                case 7:
                    return
                        StringTable.e7owgJ0jhs(25256);
                case 8:
                    return
                        StringTable.e7owgJ0jhs(25368);
                case 9:
                    return StringTable.e7owgJ0jhs(25480);
                case 10:
                    return StringTable.e7owgJ0jhs(25564);
                case 11:
                    return StringTable.e7owgJ0jhs(25624);
                case 12:
                    // Built from three parts: a table entry, TaskWord lower-cased, then a second
                    // entry. ToLower() uses the current culture, and it throws
                    // NullReferenceException if TaskWord is null, unlike the cases that only
                    // concatenate TaskWord.
                    return StringTable.e7owgJ0jhs(25674) + EnvironmentVariables.TaskWord.ToLower() + StringTable.e7owgJ0jhs(25738);
                case 13:
                    return StringTable.e7owgJ0jhs(25790);
                case 14:
                    return StringTable.e7owgJ0jhs(25872);
                case 15:
                    return StringTable.e7owgJ0jhs(25940);
                case 16:
                    return StringTable.e7owgJ0jhs(26024);
                case 17:
                    return StringTable.e7owgJ0jhs(26086);
                case 18:
                    return StringTable.e7owgJ0jhs(26146);
                case 19:
                    return StringTable.e7owgJ0jhs(26200) + EnvironmentVariables.TaskWord.ToLower() + StringTable.e7owgJ0jhs(26268);
                case 20:
                    return StringTable.e7owgJ0jhs(26320);
                case 21:
                    return StringTable.e7owgJ0jhs(26408);
                case 22:
                    return StringTable.e7owgJ0jhs(26480);
                case 23:
                    return StringTable.e7owgJ0jhs(26546);
                case 24:
                    return StringTable.e7owgJ0jhs(26616);
                case 25:
                    return StringTable.e7owgJ0jhs(26680);
                case 26:
                    return StringTable.e7owgJ0jhs(26762);
                case 27:
                    return
                        StringTable.e7owgJ0jhs(26810);
                case 28:
                    return StringTable.e7owgJ0jhs(26876);
                case 29:
                    return StringTable.e7owgJ0jhs(26930);
                case 30:
                    return StringTable.e7owgJ0jhs(27004);
                case 31:
                    return StringTable.e7owgJ0jhs(27066);
                case 32:
                    return
                        StringTable.e7owgJ0jhs(27128);
                case 33:
                    return
                        StringTable.e7owgJ0jhs(27184);
                case 34:
                    return
                        StringTable.e7owgJ0jhs(27258);
                case 35:
                    return
                        StringTable.e7owgJ0jhs(27314);
                case 36:
                    return StringTable.e7owgJ0jhs(27372);
                case 37:
                    return StringTable.e7owgJ0jhs(27424);
                case 38:
                    return StringTable.e7owgJ0jhs(27470);
                case 39:
                    // Here TaskWord is prefixed as-is, without ToLower, so its original casing is
                    // kept, and a null TaskWord just concatenates as empty.
                    return EnvironmentVariables.TaskWord + StringTable.e7owgJ0jhs(27544);
                case 40:
                    return EnvironmentVariables.TaskWord + StringTable.e7owgJ0jhs(27622);
                case 41:
                    return StringTable.e7owgJ0jhs(27716);
                case 42:
                    return StringTable.e7owgJ0jhs(27784) + EnvironmentVariables.TaskWord.ToLower() + StringTable.e7owgJ0jhs(27808);
                // Message 45 is the only case that returns a literal, and that literal is empty;
                // callers that format or log it get blank text.
                case 45:
                    return
                        "";
                case 46:
                    return EnvironmentVariables.TaskWord + StringTable.e7owgJ0jhs(27854);
                case 47:
                    return EnvironmentVariables.TaskWord + StringTable.e7owgJ0jhs(27922);
                case 48:
                    return
                        StringTable.e7owgJ0jhs(27998);
                case 49:
                    return StringTable.e7owgJ0jhs(28086);
                case 50:
                    return StringTable.e7owgJ0jhs(28194);
                case 51:
                    return StringTable.e7owgJ0jhs(28242);
                // The hotkey registry logs this with string.Format and the trigger file path as
                // its only argument, at the start of each trigger refresh.
                case 52:
                    return StringTable.e7owgJ0jhs(28336);
                case 53:
                    return StringTable.e7owgJ0jhs(28408);
                // Message 54 has no case, so it gets the default text.
                case 55:
                    return StringTable.e7owgJ0jhs(28490);
                case 56:
                    return EnvironmentVariables.TaskWord + StringTable.e7owgJ0jhs(28578);
                case 57:
                    return StringTable.e7owgJ0jhs(28646);
                case 58:
                    return StringTable.e7owgJ0jhs(28736);
                case 59:
                    return StringTable.e7owgJ0jhs(28828);
                case 60:
                    return StringTable.e7owgJ0jhs(28910);
                // Messages 61 to 83 have no cases and resolve to the default entry.
                case 84:
                    return StringTable.e7owgJ0jhs(28964);
                // The hotkey registry passes this assembled text to string.Format with two
                // arguments, the task file name and its full path, when a trigger's task file is
                // missing. The text therefore acts as a format string, and changing either table
                // entry must keep it valid for two arguments.
                case 85:
                    return StringTable.e7owgJ0jhs(29044) + EnvironmentVariables.TaskWord.ToLower() + StringTable.e7owgJ0jhs(29102);
                case 86:
                    return StringTable.e7owgJ0jhs(29154);
                case 87:
                    return StringTable.e7owgJ0jhs(29198);
                case 88:
                    return StringTable.e7owgJ0jhs(29286);
                case 89:
                    return StringTable.e7owgJ0jhs(29388);
                case 90:
                    return StringTable.e7owgJ0jhs(29464);
                case 91:
                    return StringTable.e7owgJ0jhs(29566);
                case 92:
                    // Two entries joined by Environment.NewLine, so the returned text spans two
                    // lines; messages 96, 97 and 98 follow the same pattern.
                    return StringTable.e7owgJ0jhs(29642) + Environment.NewLine + StringTable.e7owgJ0jhs(29754);
                case 93:
                    return StringTable.e7owgJ0jhs(29792);
                case 94:
                    return StringTable.e7owgJ0jhs(29914);
                case 95:
                    return StringTable.e7owgJ0jhs(30018);
                case 96:
                    return StringTable.e7owgJ0jhs(30142) + Environment.NewLine + StringTable.e7owgJ0jhs(30234);
                case 97:
                    return StringTable.e7owgJ0jhs(30262) + Environment.NewLine + StringTable.e7owgJ0jhs(30348);
                case 98:
                    return StringTable.e7owgJ0jhs(30376) + Environment.NewLine + StringTable.e7owgJ0jhs(30492);
                case 99:
                    return StringTable.e7owgJ0jhs(30518);
                case 100:
                    return StringTable.e7owgJ0jhs(30626);
                case 101:
                    return StringTable.e7owgJ0jhs(30730);
                case 102:
                    return StringTable.e7owgJ0jhs(30834);
                case 103:
                    return StringTable.e7owgJ0jhs(30918);
                case 104:
                    return StringTable.e7owgJ0jhs(31004);
                case 105:
                    return StringTable.e7owgJ0jhs(31098);
                case 106:
                    return StringTable.e7owgJ0jhs(31178);
                case 107:
                    return StringTable.e7owgJ0jhs(31262);
                case 108:
                    return StringTable.e7owgJ0jhs(31344);
                case 109:
                    return StringTable.e7owgJ0jhs(31430);
                case 110:
                    // Same three-part pattern as message 12: the lower-cased TaskWord is placed
                    // between two table entries.
                    return StringTable.e7owgJ0jhs(31490) + EnvironmentVariables.TaskWord.ToLower() + StringTable.e7owgJ0jhs(31554);
                case 111:
                    return
                        StringTable.e7owgJ0jhs(31602);
                case 112:
                    return StringTable.e7owgJ0jhs(31662);
                case 113:
                    return StringTable.e7owgJ0jhs(31718);
                case 114:
                    return StringTable.e7owgJ0jhs(31836);
                case 115:
                    return StringTable.e7owgJ0jhs(31922);
                case 116:
                    return StringTable.e7owgJ0jhs(32072);
                case 117:
                    return StringTable.e7owgJ0jhs(32142);
                case 118:
                    return StringTable.e7owgJ0jhs(32262);
                case 119:
                    return StringTable.e7owgJ0jhs(32332);
                case 120:
                    return StringTable.e7owgJ0jhs(32472);
                case 121:
                    return StringTable.e7owgJ0jhs(32568);
                case 122:
                    return StringTable.e7owgJ0jhs(32642);
                case 123:
                    return StringTable.e7owgJ0jhs(32716);
                case 124:
                    return StringTable.e7owgJ0jhs(32790);
                case 125:
                    return StringTable.e7owgJ0jhs(32866);
                case 126:
                    return StringTable.e7owgJ0jhs(32928);
                case 127:
                    return StringTable.e7owgJ0jhs(32990);
                case 128:
                    return StringTable.e7owgJ0jhs(33052);
                case 129:
                    return StringTable.e7owgJ0jhs(33116);
                // Every unmatched number, including negative ones, lands here, so this one entry
                // is the fallback for all gaps in the numbering.
                default:
                    return StringTable.e7owgJ0jhs(33260);
            }
        }
    }
}
