using System;
using System.Collections.Generic;
using System.Linq;

namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Represents an HTTP response.
    /// </summary>
    [Serializable]
    public class Response
    {

        private string m_url;
        /// <summary>
        /// Gets or sets the URL of the Internet resource that responded to the request.
        /// </summary>
        public string URL
        {
            get { return m_url; }
            set { m_url = value; }
        }

        /// <summary>
        /// Gets or sets the response received from the server
        /// </summary>
        private string m_header;

        public string Header
        {
            get { return m_header; }
            set { m_header = value; }
        }

        private string m_response_time;
        /// <summary>
        /// Time taken for HTTP Request - Response
        /// </summary>
        public string ResponseTime
        {
            get { return m_response_time; }
            set { m_response_time = value; }
        }

        private List<CorrelationVariable> m_correlationVariables;

        public List<CorrelationVariable> CorrelationVariables
        {
            get { return m_correlationVariables; }
            set { m_correlationVariables = value; }
        }

        private int m_response_code;

        public int ResponseCode
        {
            get { return m_response_code; }
            set { m_response_code = value; }
        }

        ///<summary>Gets the length of the body data that was received in response to the request.</summary>
        ///<returns>Content length of the response</returns>
        private int m_ContentLength;
        public int ContentLength
        {
            get { return m_ContentLength; }
            set { m_ContentLength = value; }
        }

        private DateTime m_startTime;
        public DateTime StartTime
        {
            get { return m_startTime; }
            set { m_startTime = value; }
        }

        private DateTime m_endTime;
        public DateTime EndTime
        {
            get { return m_endTime; }
            set { m_endTime = value; }
        }

        ///<summary>
        ///Creates an instance of the class 
        ///</summary>
        public Response()
        {
            CorrelationVariables = new List<CorrelationVariable>();
        }

        public Response Clone()
        {
            var clone = new Response
            {
                ContentLength = ContentLength,
                EndTime = EndTime,
                Header = Header,
                ResponseCode = ResponseCode,
                ResponseTime = ResponseTime,
                CorrelationVariables = new List<CorrelationVariable>(),
                StartTime = StartTime,
                URL = URL,
            };

            foreach (CorrelationVariable cVar in CorrelationVariables)
            {
                clone.CorrelationVariables.Add(cVar.Clone());
            }

            return clone;
        }
    }
}
