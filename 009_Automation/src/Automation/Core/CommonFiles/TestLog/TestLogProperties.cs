/*
 * Exposes a test log's run properties as named string values. Each one is read and written through
 * the base class's GetElement and SetElement under a PROPERTY_ key. No value is parsed, checked or
 * converted here, so times, counts and addresses go in and come out exactly as text.
 */
namespace Automation.Core.CommonFiles.TestLog
{
    /// <summary>
    /// The class has no fields of its own, so every value below lives only in what the base class
    /// keeps for its key.
    /// </summary>
    public sealed class TestLogProperties : AbstractProperties
    {
        private const string PROPERTY_NAME = "Name";
        private const string PROPERTY_TITLE = "Title";
        private const string PROPERTY_TEST = "Test";
        private const string PROPERTY_START_TIME = "StartTime";
        private const string PROPERTY_END_TIME = "EndTime";
        private const string PROPERTY_STATUS = "Status";
        private const string PROPERTY_CP_PASSED = "CpPassed";
        private const string PROPERTY_CP_FAILED = "CpFailed";
        private const string PROPERTY_CP_TOTAL = "CpTotal";
        private const string PROPERTY_SOURCE = "Source";
        private const string PROPERTY_TOTAL_WARNING = "TotalWarning";
        private const string PROPERTY_PLAY_BROWSER = "PlayBrowser";
        private const string PROPERTY_MOBILE_IP = "MobileIp";

        public TestLogProperties(AbstractFile file, System.Xml.XmlNode node) : base(file, node) { }

        /// <summary>
        /// Gets or sets the name. This is a logical name for the test to be run.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            // The getter and setter must use the same key, or a value written through Name would
            // not be read back.
            get { return GetElement(PROPERTY_NAME); }
            set { SetElement(PROPERTY_NAME, value); }
        }

        /// <summary>
        /// Gets or sets the title. This is the description of the logical test to be run.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title
        {
            get { return GetElement(PROPERTY_TITLE); }
            set { SetElement(PROPERTY_TITLE, value); }
        }

        /// <summary>
        /// Gets or sets the test. This is the logical test method that is 
        /// defined in the test script that should be run.
        /// </summary>
        /// <value>
        /// The test.
        /// </value>
        public string Test
        {
            get { return GetElement(PROPERTY_TEST); }
            set { SetElement(PROPERTY_TEST, value); }
        }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>
        /// The start time.
        /// </value>
        public string StartTime
        {
            // StartTime and EndTime have no format imposed, and nothing checks that EndTime
            // follows StartTime. Any comparison or duration needs the caller to parse both strings
            // first.
            get { return GetElement(PROPERTY_START_TIME); }
            set { SetElement(PROPERTY_START_TIME, value); }
        }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        /// <value>
        /// The end time.
        /// </value>
        public string EndTime
        {
            get { return GetElement(PROPERTY_END_TIME); }
            set { SetElement(PROPERTY_END_TIME, value); }
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public string Status
        {
            get { return GetElement(PROPERTY_STATUS); }
            set { SetElement(PROPERTY_STATUS, value); }
        }

        /// <summary>
        /// Gets or sets the CP passed.
        /// </summary>
        /// <value>
        /// The CP passed.
        /// </value>
        public string CPPassed
        {
            // CPPassed, CPFailed and CPTotal are set independently, and nothing here ties them
            // together, so a caller that changes one must keep the others in step itself. Reading
            // them as numbers needs a parse, and int.Parse throws on empty text.
            get { return GetElement(PROPERTY_CP_PASSED); }
            set { SetElement(PROPERTY_CP_PASSED, value); }
        }

        /// <summary>
        /// Gets or sets the CP failed.
        /// </summary>
        /// <value>
        /// The CP failed.
        /// </value>
        public string CPFailed
        {
            get { return GetElement(PROPERTY_CP_FAILED); }
            set { SetElement(PROPERTY_CP_FAILED, value); }
        }


        /// <summary>
        /// Gets or sets the CP total.
        /// </summary>
        /// <value>
        /// The CP total.
        /// </value>
        public string CPTotal
        {
            get { return GetElement(PROPERTY_CP_TOTAL); }
            set { SetElement(PROPERTY_CP_TOTAL, value); }
        }

        /// <summary>
        /// Gets or sets the source of the test.
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        public string Source
        {
            get { return GetElement(PROPERTY_SOURCE); }
            set { SetElement(PROPERTY_SOURCE, value); }
        }

        /// <summary>
        /// Gets or sets the total warning.
        /// </summary>
        /// <value>
        /// The total warning.
        /// </value>
        public string TotalWarning
        {
            // TotalWarning is stored as text like the counts above, and this class does no
            // arithmetic on it.
            get { return GetElement(PROPERTY_TOTAL_WARNING); }
            set { SetElement(PROPERTY_TOTAL_WARNING, value); }
        }

        /// <summary>
        /// Gets or sets the PlayBack browser type.
        /// </summary>
        /// <value>
        /// The PlayBack browser type.
        /// </value>
        public string PlayBrowserType
        {
            // The property name and its key differ here (PlayBrowserType against
            // PROPERTY_PLAY_BROWSER), and MobileIPAddress below likewise uses PROPERTY_MOBILE_IP.
            // Lookups go by the key alone, so renaming a property leaves stored data readable only
            // if the key is unchanged.
            get { return GetElement(PROPERTY_PLAY_BROWSER); }
            set { SetElement(PROPERTY_PLAY_BROWSER, value); }
        }

        /// <summary>
        /// Gets or sets the mobile ip address.
        /// </summary>
        /// <value>
        /// The mobile ip address.
        /// </value>
        public string MobileIPAddress
        {
            get { return GetElement(PROPERTY_MOBILE_IP); }
            set { SetElement(PROPERTY_MOBILE_IP, value); }
        }
    }
}
