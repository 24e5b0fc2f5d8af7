/*
 * Holds one suite entry: test file path, test name and enabled flag, all set by the constructor
 * and kept as public writable fields.
 */
using System.ComponentModel;

namespace Automation.Core.CommonFiles.RunSuite
{
	#region TestInfo Class
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class TestInfo
    {
        public string TestFilePath;
        public string TestName;
        public bool Enabled;
        public TestInfo(string TaskFilePath, string TestName, bool Enabled)
        {
            this.TestFilePath = TaskFilePath;
            this.TestName = TestName;
            this.Enabled = Enabled;
        }

        /// <summary>
        /// Runs once before first use; if validation throws, the type cannot be used.
        /// </summary>
        static TestInfo()
        {
            LicenseManager.Validate(typeof(TestInfo));
        }
    } 
	#endregion 

}
