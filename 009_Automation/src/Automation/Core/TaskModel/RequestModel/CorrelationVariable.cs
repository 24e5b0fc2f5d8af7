using System;
using System.Linq;

namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Represents  a URL parameter which is extracted from the response
    /// </summary>
    [Serializable]
    public class CorrelationVariable
    {
        //Internal member variables.
        private string m_name;
        private string m_param_name;
        private string m_regexp;

        /// <summary>
        /// Gets or sets the name of the URL parameter.
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets a Parameter name to reference correlated variable
        /// </summary>
        public string ParameterName
        {
            get { return m_param_name; }
            set { m_param_name = value; }
        }

        /// <summary>
        /// Gets or sets the regular expression.
        /// </summary>
        public string RegularExpression
        {
            get { return m_regexp; }
            set { m_regexp = value; }
        }

        /// <summary>
        /// Creates a copy of this class
        /// </summary>
        /// <returns>Cloned CorrelationVariable</returns>
        public CorrelationVariable Clone()
        {
            return new CorrelationVariable
            {
                Name = Name,
                RegularExpression = RegularExpression,
                ParameterName = ParameterName
            };
        }
    }
}
