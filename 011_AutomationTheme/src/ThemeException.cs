/*
 * Carries one of four failure kinds and turns it into a message looked up in the assembly's string
 * resources.
 */
using System;
using Automation.Theme.Properties;

namespace Automation.Theme
{
    class ThemeException : Exception
    {
        public enum ExceptionType
        {
            ThemeFileNotFound,
            IndexedPropertyNotCorrectlyDefined,
            PropertyNotFound,
            UnexpectedException

        }

        protected ExceptionType Type;
        public ThemeException(ExceptionType exceptionType)
        {
            this.Type = exceptionType;

        }

        public override string Message
        {
            get
            {
                switch (Type)
                {
                    case ExceptionType.IndexedPropertyNotCorrectlyDefined:
                        return Resources.IndexedPropertyNotCorrectlyDefined;
                    case ExceptionType.ThemeFileNotFound:
                        return Resources.ThemeFileNotFound;
                    case ExceptionType.PropertyNotFound:
                        return Resources.PropertyNotFound;
                    // UnexpectedException, and any value that is not listed, fall to the
                    // unexpected-exception text.
                    default:
                        return Resources.UnexpectedException;
                }
            }
        }

    }
}
