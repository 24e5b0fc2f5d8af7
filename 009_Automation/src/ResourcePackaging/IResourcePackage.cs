/*
 * Declares a store for images and streams held in a System.IO.Packaging package and addressed by
 * string resource ids. Most operations return a string, while the lookups return streams, images,
 * objects or package parts.
 */
using System.Drawing;
using System.IO;
using System.IO.Packaging;

using static Automation.Core.Shared.Enums;

namespace ResourcePackaging
{
    internal interface IResourcePackage
    {
        string CreatePackage(string packagePath);
        string CreateTempPackage(string packagePath);
        string OpenPackage(string packagePath, System.IO.FileAccess fileAccess, System.IO.FileShare fileShare);
        string ClosePackage();
        string AddResource(System.Drawing.Image image);
        string AddResource(System.IO.Stream stream);
        /// <summary>
        /// Unlike the other two overloads, this one takes the content type and resource id from the
        /// caller.
        /// </summary>
        string AddResource(System.Drawing.Image image, Automation.Core.Shared.Enums.ResourceContentType contentType, string resourceId);
        string RemoveResource(string resourceId);
        string RemoveResource(string[] resourceIds);
        System.IO.Stream GetImageSteam(string resourceId);
        /// <summary>
        /// Returns the resource as a plain object and gives its content type through the out
        /// parameter.
        /// </summary>
        object GetResource(string resourceId, out string contentType);
        System.IO.Packaging.PackagePartCollection GetResources(string filter);
        System.Drawing.Image GetImage(string resourceId);
        string TransferResource(Packaging.Resources2.ResourcePackage destinationPackage, string resourceId);
        string GetNewGuid();
        string Save();
        string ResetId();
        bool IsItemExists(string resourceId);

        string TaskPath { get; set; }
    }
}
