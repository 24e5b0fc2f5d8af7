/*
 * Checks that a string of $-delimited variable references, with optional bracketed parameters, is
 * well formed and that each name it refers to exists in the task or among the system variables.
 * ValidateVariable first runs a recursive-descent parse over the character array c. Each Eval
 * method advances the shared index field and either hands off to the next method or writes
 * errorMsg and stops. The parse counts as successful only if errorMsg is still empty afterwards.
 * If the syntax passes, MatchVariables splits the original string on '$' and looks up each
 * extracted name. After a false result, the reason is available through ErrorMessage.
 */
using System;
using System.ComponentModel;
using Automation.Core.TaskModel;
using System.Collections;
using System.Linq;

namespace Automation.Core.Shared
{
    /// <summary>
    /// VariableValidator class is used to validate variables used in Tasks
    /// </summary>
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class VariableValidator
    {
        /// <summary>
        /// Holds the first failure reason; the parser treats an empty value as success.
        /// </summary>
        private string errorMsg;
        /// <summary>
        /// The trimmed input as characters; ValidateVariable sets it and every Eval method reads
        /// it, so those methods can only run after it is set.
        /// </summary>
        private char[] c;
        /// <summary>
        /// Shared parse position; each Eval method leaves it just past what it consumed. It stays
        /// -1 until IsValidStartDeclaration sets it.
        /// </summary>
        private int index;
        /// <summary>
        /// Supplies the task variables that MatchVariables resolves names against.
        /// </summary>
        private ITask taskObj;

        /// <summary>
        /// Property to get Error Message
        /// </summary>
        public string ErrorMessage { get { return errorMsg; } }

        /// <summary>
        /// Runs once before the type is first used; LicenseManager.Validate throws a
        /// LicenseException when no valid license is granted.
        /// </summary>
        static VariableValidator()
        {
            LicenseManager.Validate(typeof(VariableValidator));
        }

        /// <summary>
        /// Default constructor for validation
        /// </summary>
        /// <param name="task">Task on which the variable are used</param>
        public VariableValidator(ITask task)
        {
            Bootstrap.Initializer.StartMethod();
            errorMsg = string.Empty;
            index = -1;
            taskObj = task;
        }

        /// <summary>
        /// Validate whether the supplied variable is valid or not
        /// </summary>
        /// <param name="strVariable">String which contains the variabe to be visualized</param>
        /// <returns>true for valid variable else false</returns>
        public bool ValidateVariable(string strVariable)
        {
            bool validDeclaration = false;
            int cursor = 0;
            // Trimming removes surrounding whitespace, so the parse never meets trailing blanks.
            strVariable = strVariable.Trim();
            c = strVariable.ToCharArray();
            if (c.Length == 0)
            {
                this.errorMsg = "Variable is empty.";
                return false;
            }
            // After the trim the first character is never a space, so this yields 0.
            cursor = GetNextNoneBlankPosition(0);

            // The input must open with a reference; plain text such as "abc" fails here.
            if (c[cursor] != '$')
            {
                this.errorMsg = "Variable does not start with a $.";
                return false;
            }

            /***********************************
             * 
             * VARIABLE EVALUATION STARTS HERE *
             * 
             * *********************************/

            validDeclaration = IsValidStartDeclaration(cursor);
            // The name lookup runs only after the syntax passes, because MatchVariables relies on
            // the $ and bracket layout to cut names out.
            if (validDeclaration)
            {
                if (!MatchVariables(strVariable))
                    validDeclaration = false;
            }

            return validDeclaration;
        }

        /// <summary>
        /// Cuts names out of the pieces between '$' signs and wraps each one back in '$' before the
        /// lookup. Example: "$Table($Row$,2)$" splits into "", "Table(", "Row", ",2)" and "", which
        /// gives "$Table($" and "$Row$". The piece ",2)" starts with a comma and is dropped.
        /// Returns true only when every extracted name is found.
        /// </summary>
        private bool MatchVariables(string value)
        {
            bool result = false;
            bool falg = false;
            System.Collections.ArrayList arylst = new ArrayList();
            string match = "";
            string[] ary = value.Split('$');
            for (int i = 0; i < ary.Length; i++)
            {
                match = "";
                if (ary[i] == "")
                {
                    continue;
                }
                // A '(' not at the start marks a call; it stays in the match so the second loop
                // can tell calls apart.
                if (ary[i].Contains('(') && (ary[i].IndexOf('(') != 0))
                {
                    match = ary[i].Substring(0, ary[i].IndexOf('(') + 1);
                }
                // A piece that starts with ',' or ')' is a parameter tail left after a nested
                // variable and holds no name.
                if (match == "" && (ary[i].Contains(',')))
                {
                    if (ary[i].IndexOf(',') != 0)
                    {
                        match = ary[i].Substring(0, ary[i].IndexOf(','));
                    }
                    else
                    {
                        ary[i] = "";
                    }
                }
                if (match == "" && (ary[i].Contains(')')))
                {
                    if (ary[i].IndexOf(')') != 0)
                    {
                        match = ary[i].Substring(0, ary[i].IndexOf(')'));
                    }
                    else
                    {
                        ary[i] = "";
                    }
                }
                // A piece with no brackets or commas, such as "Row", is taken whole as the name.
                if (match == "" && (!string.IsNullOrEmpty(ary[i].Trim())))
                {
                    match = ary[i];
                }
                if (!string.IsNullOrEmpty(match.Trim()))
                {
                    arylst.Add("$" + match + "$");
                }
            }
            string d = "";
            bool isFunctionOut = false;
            for (int i = 0; i < arylst.Count; i++)
            {
                d = "";
                isFunctionOut = false;
                // For "$Table($" this gives d = "$Table$" with isFunctionOut set.
                if (arylst[i].ToString().Contains('('))
                {
                    d = arylst[i].ToString().Replace("(", "");
                    isFunctionOut = true;
                }
                else
                {
                    d = arylst[i].ToString();
                }
                falg = false;
                // Task variables are searched first, ignoring case, and the key still carries its
                // '$' delimiters.
                foreach (TaskModel.VariableModel.Variable v in this.taskObj.Variables)
                {
                    if (v.Name.Equals(d, StringComparison.OrdinalIgnoreCase))
                    {
                        falg = true;
                        // Only DataTable variables may be called with brackets.
                        if (isFunctionOut && (v.Type != TaskModel.VariableModel.Variable.Types.DataTable))
                        {
                            this.errorMsg = d + " is not a iterable variable.";
                            return false;
                        }
                        break;
                    }
                }
                if (!falg)
                {
                    // Fallback lookup through every system variable category, also
                    // case-insensitive.
                    foreach (SystemVariables.Category systemCategory in SystemVariables.Manager.Categories)
                    {
                        foreach (SystemVariables.SystemVariable systemVariable in systemCategory.Variables)
                        {
                            if (systemVariable.Name.ToLower().Equals(d.ToLower()))
                            {
                                falg = true;
                                break;
                            }
                        }
                        if (falg)
                            break;
                    }
                }
                // Stops at the first unknown name, leaving falg false so the method returns false.
                if (!falg)
                {
                    this.errorMsg = "The variable reference '" + arylst[i].ToString() + "' is not defined. If variable is not string then please use toString or other functions for proper type conversion or alternatively add the variable into " + EnvironmentVariables.APPLICATION_NAME.ToLower() + ".";
                    break;
                }
            }
            // falg reflects the last name checked, so it is true only if no name broke the loop.
            // If no names were extracted, it keeps its initial false.
            if (falg)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Compares the shared index field, not the argument, with c.Length; equality means every
        /// character has been consumed.
        /// </summary>
        private bool IsEndOfDeclaration(int cursor)
        {
            if (index == this.c.Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first position at or after cursor that holds something other than a space.
        /// If none exists, or the match is at 0, next stays 0 and cursor itself is returned. When
        /// cursor equals c.Length the loop does not run, so c.Length comes back and
        /// IsEndOfDeclaration reports the end.
        /// </summary>
        private int GetNextNoneBlankPosition(int cursor)
        {
            int next = 0;
            for (int i = cursor; i < c.Length; i++)
            {
                if (c[i] != ' ')
                {
                    next = i;
                    break;
                }
            }
            if (next == 0)
            {
                next = cursor;
            }
            return next;
        }

        /*
         * IsValidStartDeclaration takes the position of '$' and starts evalvaluating the string
         * and always the next char is checked whether it is an letter.
         *
         * Examples of valid declarations would be:
         *		$Foo$.....
         *		$MyFoo$....
         *		$Su$....
         * 
         */

        private bool IsValidStartDeclaration(int cursor)
        {
            /* consume the $ and increment the cursor by one */
            index = cursor + 1;

            // The input "$" on its own stops here, since index 1 equals length 1.
            if (IsEndOfDeclaration(cursor))
            {
                this.errorMsg = "Variable is not a valid evaluation";
                return false;
            }

            // The whole chain of Eval calls runs inside this call, and its only verdict is whether
            // errorMsg was written.
            EvalNextChar();
            if (string.IsNullOrEmpty(errorMsg))
            {
                return true;
            }
            return false;
        }

        private void EvalNextChar()
        {
            /*
             * Check whether the cursor has not reached the end of the declaration
             * If end of declaration is reached before it should be valid.
             * 
             */
            if (IsEndOfDeclaration(index))
            {
                this.errorMsg = "Variable is not a valid evaluation";
                return;
            }
            /*
             * Check whether the char is a space
             * no space allowed
             * 
             */
            if (c[index] == ' ')
            {
                this.errorMsg = "Variable name cannot include any empty space";

                return;
            }
            // The first character of a name must be an ASCII letter, so "$1A$" and "$_A$" fail.
            if (!IsVariableStartChar(c[index]))
            {
                this.errorMsg = "Variable is not starting with an alphabet";
                return;
            }
            index++;
            EvalMiddleChars();
            return;
        }

        /*
         * Checks the remaining chars after $VFOO.....
         * one it found an error it stops. otherwise it is always valid.
         * 
         */

        private void EvalMiddleChars()
        {
            // Scans the rest of a name until '$' closes it or '(' opens a call. Any character
            // rejected by IsVariableContainedChar ends the scan with an error.
            bool openBracket = false;
            bool dollarSign = false;

            /*
             * Check whether the char is one of the following:
             * 1. Letter (inlusive numbers + and -)
             * 2. Dolalr sign
             * 3. Space
             * 4. Opening Bracket
             * 
             * One of this charachters must be present now. And based on
             * this the valkidation is continued.
             */

            for (int i = index; i < c.Length; i++)
            {
                index = i;
                if (IsEndOfDeclaration(index))
                {
                    this.errorMsg = "Variable needs to end with a $-char.";
                    break;
                }

                if (c[i] == '$')
                {
                    dollarSign = true;
                    break;
                }
                if (c[i] == '(')
                {
                    openBracket = true;
                    break;
                }
                if (!IsVariableContainedChar(c[i]))
                {
                    this.errorMsg = "Variable name contains empty spaces or non-alpabetc charachers";
                    break;
                }
            }

            /*
             * Check whether the variable has another dollar sign
             * As we stop the evaluation when we have found another
             * $-char we can now index index + 1
             * 
             */

            if (dollarSign)
            {
                // Moves past the closing '$' so EvalFuncParams sees what follows the name.
                index = index + 1;
                EvalFuncParams();
            }

            /*
             * Check whether the variable has calls
             * If calls we jump into the call evaluationmethod
             * 
             */
            if (openBracket)
            {
                index = index + 1;
                EvalFuncStart();
            }

            // Running out of input without a '$' or '(' fails. For "$A" the loop does not run at
            // all and this message is set.
            if (!(openBracket) && !(dollarSign) && (string.IsNullOrEmpty(this.errorMsg)))
            {
                this.errorMsg = "$-char not found.";
            }
            return;
        }

        /// <summary>
        /// Decides what may follow a closing '$'. End of input means success and clears errorMsg. A
        /// ',' starts the next parameter, and a ')' closes the enclosing call. A '$' begins an
        /// adjacent variable, as in "$A$$B$". Anything else, such as text after a variable, is an
        /// error.
        /// </summary>
        private void EvalFuncParams()
        {
            index = GetNextNoneBlankPosition(index);

            if (IsEndOfDeclaration(index))
            {
                this.errorMsg = string.Empty;
                return;
            }

            if (c[index] == ',')
            {
                index = index + 1;
                EvalFuncStart();
            }
            else if (c[index] == ')')
            {
                index = index + 1;
                EvalFuncFinisher();
            }
            else if (c[index] != '$')
            {
                this.errorMsg = "Function parameter structure invalid.";
                return;
            }
            else
            {
                index = index + 1;
                EvalNextChar();
            }
        }

        /// <summary>
        /// After ')', the call must be closed by '$' with no space between, as in "$Table(1)$".
        /// EvalFuncParams then handles what follows, which lets calls sit inside parameters.
        /// </summary>
        private void EvalFuncFinisher()
        {
            if (IsEndOfDeclaration(index))
            {
                this.errorMsg = "Variable is not terminated with a $-char. char number: " + index;
                return;
            }
            if (c[index] == ' ')
            {
                this.errorMsg = "Variable is terminated with empty space. char number: " + index + "";
                return;
            }
            if (c[index] == '$')
            {
                index = index + 1;
                EvalFuncParams();
                return;
            }
            else
            {
                this.errorMsg = "Variable is not terminated with a $-char. char number: " + index + "";
                return;
            }
        }

        /*
         * Checks whether the startof the call is valid.
         */

        private void EvalFuncStart()
        {
            // Reads one parameter, which is either a nested variable starting with '$' or a
            // number.
            index = GetNextNoneBlankPosition(index);
            if (IsEndOfDeclaration(index))
            {
                this.errorMsg = "Variable has ended within a function declaration.";
                return;
            }
            if (c[index] == '$')
            {
                index = index + 1;
                EvalNextChar();
                return;
            }
            if (c[index] == ',')
            {
                this.errorMsg = "No parameter supplied.";
                return;
            }
            // A number must not start with '0'. Because this method runs again after each comma,
            // "$T(1,0)$" fails too. char.IsNumber also admits non-ASCII numeric characters.
            if (char.IsNumber(c[index]))
            {
                if (c[index] == '0')
                {
                    this.errorMsg = "\r\n First parameter must be greater 0";
                    return;
                }
                index = index + 1;
                EvalId();
                return;
            }
            this.errorMsg = "Not numeric first parameter found: " + c[index] + " char number: " + index + "";
            return;
        }

        /* Checks the remaining chars after the comma "," till end
		 * one it found an error it stops. otherwise it is always valid.
		 * 
		 */

        private void EvalId()
        {
            // Consumes the remaining digits, then requires ',' or ')'. Trace of "$Table(1,2)$":
            // '(' at 6 leads to '1', and this loop meets ',' at 8. Then '2' is read and ')' at 10
            // is met. EvalFuncFinisher finds '$' at 11, and EvalFuncParams reaches index 12, which
            // equals the length, so the parse succeeds.
            for (int i = index; i < c.Length; i++)
            {
                index = i;
                if (IsEndOfDeclaration(index))
                {
                    this.errorMsg = "Variable has ended within a function declaration.";
                    break;
                }
                if (!char.IsNumber(c[i]))
                {
                    if (c[i] == ',')
                    {
                        index = index + 1;
                        EvalFuncStart();
                        return;
                    }
                    if (c[i] == ')')
                    {
                        index = index + 1;
                        EvalFuncFinisher();
                        return;
                    }
                    else
                    {
                        this.errorMsg = "Non numeric id delected: " + index;
                        break;
                    }
                }
            }
            // Digits that run to the end of input with no ')', as in "$T(12", end here.
            if (string.IsNullOrEmpty(this.errorMsg))
            {
                this.errorMsg = "Variable has ended within a function declaration.";
            }
        }

        /*
         * Check whether the variable starts with a letter as
         * specified in the documentation of this class.
         */

        private bool IsVariableStartChar(char ch)
        {
            // char.IsLetter also accepts non-ASCII letters such as 'é', so the range test limits
            // this character to A–Z and a–z.
            if ((char.IsLetter(ch)))
            {
                if ((ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z'))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /*
         * Checks whether the variable declaration in the middle only
         * contain alpabetic values
         */

        private bool IsVariableContainedChar(char ch)
        {
            // Uses the same ASCII letter rule, and also allows '-', '_', a space and any
            // char.IsNumber character, so "$My Var$" passes the parse.
            if (char.IsLetter(ch))
            {
                if ((ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z'))
                    return true;
                else
                    return false;
            }
            else if ((ch == '-') || (ch == '_'))
                return true;
            else if (ch == ' ')
                return true;
            else if (char.IsNumber(ch))
                return true;
            else
                return false;
        }
    }
}
