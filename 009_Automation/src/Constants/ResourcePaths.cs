/*
 * Holds internal constant strings: a resource folder path and the Document and MetaInfo tag names.
 */
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Management;
using System.IO.Packaging;

using Microsoft.Win32;

using Automation.Core.Shared;

namespace Constants
{
    internal class ResourcePaths
    {
        // Methods
        public ResourcePaths()
        {
        }

        // Fields
        internal const string ResourceFolder = "Automation/Resource";
        internal const string DocumentTag = "Document";
        /// <summary>
        /// Same text as the element AvatarFile looks up under its document root.
        /// </summary>
        internal const string MetaInfoTag = "MetaInfo";
    }
}
