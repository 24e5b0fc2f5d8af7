using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Automation.Core.TaskModel.CommandModel;
using System.ComponentModel;
using Automation.Core.TaskModel;

namespace Automation.Core.Shared
{
    /// <summary>
    /// Validation class provides functionality to validate whether the values can be converted to data type or not
    /// </summary>
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public static class Validation
    {
        static Validation()
        {
            LicenseManager.Validate(typeof(Validation));
        }

        /// <summary>
        /// It shows whether teh value can be converted to Integer or not
        /// </summary>
        /// <param name="value">Value to be converted to int</param>
        /// <returns>true if value can be converted to int else false</returns>
        public static bool isInteger(this string value)
        {
            int i = 0;
            return int.TryParse(value, out i);
        }

        /// <summary>
        /// It shows whether teh value can be converted to float or not
        /// </summary>
        /// <param name="value">Value to be converted to float</param>
        /// <returns>true if value can be converted to float else false</returns>
        public static bool isFloat(this string value)
        {
            float i = 0;
            return float.TryParse(value, out i);
        }

        /// <summary>
        /// It shows whether teh value can be converted to Long or not
        /// </summary>
        /// <param name="value">Value to be converted to long</param>
        /// <returns>true if value can be converted to long else false</returns>
        public static bool isLong(string value)
        {
            long l = 0;
            return long.TryParse(value, out l);
        }

        /// <summary>
        /// It shows whether teh value can be converted to Double or not
        /// </summary>
        /// <param name="value">Value to be converted to double</param>
        /// <returns>true if value can be converted to double else false</returns>
        public static bool isDouble(this string value)
        {
            double l = 0;
            return double.TryParse(value, out l);
        }

        /// <summary>
        /// It shows whether teh value can be converted to Numeric or not
        /// </summary>
        /// <param name="value">Value to be converted to double</param>
        /// <returns>true if value can be converted to double else false</returns>
        public static bool isNumeric(this string value)
        {
            double l = 0;
            return double.TryParse(value, out l);
        }

        /// <summary>
        /// It shows whether teh value can be converted to Date or not
        /// </summary>
        /// <param name="value">Value to be converted to dateTime</param>
        /// <returns>true if value can be converted to double else false</returns>
        public static bool isDate(this string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value) && Shared.Common.validDateFormats != null)
                {
                    DateTime result = DateTime.MinValue;
                    return DateTime.TryParseExact(value, Shared.Common.validDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);

                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks whether the supplied string contains variable
        /// </summary>
        /// <param name="value">Value to e traversed</param>
        /// <returns>true if string contains variable else false</returns>
        public static bool isContainsVariable(string value)
        {
            if (value.Contains(Constants.VariableDeclarationIdentifier))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether the supplied string matches to variable description
        /// </summary>
        /// <param name="value">value to checked</param>
        /// <param name="command">Command from which it is to be checked</param>
        /// <returns>true if sring is a valid variabel else false</returns>
        public static bool isVariable(this string value, ICommand command)
        {
            if (value.StartsWith(Constants.VariableFunctionStarter) && value.EndsWith(Constants.VariableFunctionFinisher))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates whether the supplied variable is valid or not
        /// </summary>
        /// <param name="value">Value to be checked</param>
        /// <param name="displayName">Diaplay name of teh variable</param>
        /// <param name="command">Command from which it is to be verified</param>
        /// <returns>Error to be displayed on the UI</returns>
        public static string isValidVariable(this string value, string displayName, ICommand command)
        {
            return "";
        }

        /// <summary>
        /// Checks whether suplied value is a boolean
        /// </summary>
        /// <param name="value">value to be checked</param>
        /// <returns>true if value is boolean or false if the value is not boolean</returns>
        public static bool isBoolean(this string value)
        {
            if (value.ToLower().Equals("true") ||
                value.ToLower().Equals("yes") ||
                value.ToLower().Equals("1") ||
                value.ToLower().Equals("verified")
                )
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Checks whether provided string has suffix \ written in it or not
        /// \ in string is a way of telling that is currently a folder which can be created
        /// </summary>
        /// <param name="value">value to be checked</param>
        /// <returns>Returns whether last char of string is \ or not</returns>
        public static bool isFile(string value)
        {
            if (isContainsVariable(value))
            {
                return true;
            }
            Regex r = new Regex(@"^(?:[\x20-\x7E][:][\\][a-zA-Z0-9_-].*[a-zA-Z0-9s][.][a-zA-Z]{3,5}|[\x20-\x7E][:][\\][a-zA-Z0-9_-].*[a-zA-Z0-9s]|[\x20-\x7E][:][\\][a-zA-Z0-9_-])$");
            return r.IsMatch(value);
        }
        /// <summary>
        /// Checks whether provided string has suffix \ written in it or not
        /// \ in string is a way of telling that is currently a folder which can be created
        /// </summary>
        /// <param name="value">value to be checked</param>
        /// <returns>Returns whether last char of string is \ or not</returns>
        public static bool isFolder(string value)
        {
            if (isContainsVariable(value))
            {
                return true;
            }
            Regex r = new Regex(@"^(?:[\x20-\x7E][:][\\][a-zA-Z0-9_-].*[a-zA-Z0-9s]\\+|[\x20-\x7E][:][\\][a-zA-Z0-9_-].*|[\x20-\x7E][:][\\][a-zA-Z0-9_-])$");
            return r.IsMatch(value);
        }

        /// <summary>
        /// Checks whether the provides value is a list
        /// </summary>
        /// <param name="value">Value to be checked</param>
        /// <returns>true if teh value is a list or false if value is not a List</returns>
        public static bool isList(this Object value)
        {
            if (value != null && value.GetType().ToString().ToUpper().Equals(typeof(List<string>).ToString().ToUpper()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether the supplied Name of varible is valid or not
        /// </summary>
        /// <param name="name">Name to be checked</param>
        /// <returns>Empty string if the name is valid else error message</returns>
        public static string isValidVariableName(string name)
        {
            string isLetterPresentMessage = "Variable name should start with Alphabet.";
            string isControlCharPresentMessage = "Variable name should not contains special character: {0}";
            if (string.IsNullOrEmpty(name) || !char.IsLetter(name[0]))
            {
                return isLetterPresentMessage;
            }
            foreach (char ch in name)
            {

                if (!char.IsLetterOrDigit(ch) && ch !='-' && ch != '_')
                {
                    return string.Format(isControlCharPresentMessage, ch);
                }

            }
            return "";

        }
    }
}
