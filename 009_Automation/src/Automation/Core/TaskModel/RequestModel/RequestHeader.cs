using System;

namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    ///  Class for request header, This will be used in HTTP Request Tasks to manage HTTP headers of an HTTP request message.
    /// </summary>
    [Serializable]
    public class RequestHeader
    {
        private string m_name;
        private string m_value;

        /// <summary>
        /// Name of the HTTP request header
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Value of the HTTP request header
        /// </summary>
        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Duplicate an instance of this class
        /// </summary>
        /// <returns> A clone of this instance</returns>
        public RequestHeader Clone()
        {
            return new RequestHeader
            {
                Name = Name,
                Value = Value
            };
        }
    }
}
