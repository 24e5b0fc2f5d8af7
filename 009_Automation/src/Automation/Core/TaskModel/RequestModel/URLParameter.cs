/*
 * Holds one name/value pair of a URL, along with a flag saying whether the value is encoded and
 * the name of a correlation variable it refers to; Clone gives an independent copy.
 */
using System;

namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Instance of this class holds Name Value pair of URL.
    /// </summary>
    [Serializable]
    public class URLParameter
    {
        //Internal member variables.
        private string m_name;
        private string m_value;
        private bool m_is_encoded;
        private string m_correlation_parameter_name;

        ///<summary>
        ///Creates an instance of the class 
        ///</summary>
        public URLParameter()
        {
            IsEncoded = false;
        }

        /// <summary>
        /// Leaves IsEncoded at false and CorrelationVariableName at null, their field defaults, so
        /// a parameter built here starts unencoded and not linked to any correlation variable.
        /// </summary>
        public URLParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public bool IsEncoded
        {
            get { return m_is_encoded; }
            set { m_is_encoded = value; }
        }

        /// <summary>
        /// Stores the name exactly as given; nothing here checks that a matching correlation
        /// variable exists.
        /// </summary>
        public string CorrelationVariableName
        {
            get { return m_correlation_parameter_name; }
            set { m_correlation_parameter_name = value; }
        }

        /// <summary>
        /// Copies all four values into a new instance, so later property changes on the copy leave
        /// this one untouched.
        /// </summary>
        public URLParameter Clone()
        {
            return new URLParameter
            {
                Name = Name,
                Value = Value,
                IsEncoded = IsEncoded,
                CorrelationVariableName = CorrelationVariableName
            };
        }
    }
}
