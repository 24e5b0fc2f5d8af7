/*
 * Wraps an OPC package file (System.IO.Packaging) that stores a task's resources as parts: images,
 * copied object parts and one XML properties part. A caller first opens or creates the package,
 * which sets the shared currentPackage and packagePath; OpenPackage also takes a named mutex keyed
 * on the path. Part-level methods then read, add, replace, transfer or delete parts through
 * currentPackage, and all of them copy bytes through one per-instance 4096-byte buffer.
 * MergeResources pulls referenced parts from another package or a local cache into this one,
 * prunes parts no key refers to, then saves and closes. ClosePackage, Dispose and the finaliser
 * release the mutex and delete the file when its extension marks it as temporary; most methods
 * report failure as a returned message string, with empty meaning success.
 */
namespace Packaging.Resources2
{
    using System;
    using System.IO;
    using System.IO.Packaging;
    using System.Xml;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Automation.Core.Shared;
    using static Automation.Core.Shared.Enums;
    using Automation.Core.CommonFiles.Avatar;
    using Automation.Core.TaskModel.PropertiesModel;
    using Licensing2;

    /// <summary>
    /// This class is a handling for opc package
    /// </summary>
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class ResourcePackage : ResourcePackaging.IResourcePackage, IDisposable
    {
        #region Data Members

        /// <summary>
        /// Each CopyStream read asks for at most this many bytes; the constructor also sizes
        /// copyBuffer with it.
        /// </summary>
        private const int BufferSize = 4096;                    //Buffer size for Temp file 
        /// <summary>
        /// Allocated once per instance and reused by every copy, so copies on one instance must not
        /// run at the same time; Dispose sets it to null, after which CopyStream can no longer run.
        /// </summary>
        private byte[] copyBuffer;
        /// <summary>
        /// Never assigned in this class, so it holds null, and RemoveResource, ResolveResourceId
        /// and ResetId return null rather than an empty string.
        /// </summary>
        private readonly string noError;
        /// <summary>
        /// Set by CreatePackage, CreateTempPackage, OpenPackage and GetResources; most part
        /// operations assume it is open and throw when it is null or already closed.
        /// </summary>
        internal Package currentPackage = null;                     //The Application package containing all the package parts
        /// <summary>
        /// Shared scratch reference overwritten by each add, get, transfer or replace; after a call
        /// it only reflects the last part touched.
        /// </summary>
        private PackagePart currentPart = null;                       //The part currently being read or written
        /// <summary>
        /// Decides which file DeleteTempPackage may remove when the package is closed; also exposed
        /// through TaskPath.
        /// </summary>
        private string packagePath = null;                           //Path of the open package
        /// <summary>
        /// Named system mutex created by OpenPackage so that instances opening the same path, in
        /// this or another process, take turns; released by ClosePackage.
        /// </summary>
        private System.Threading.Mutex packageMutex = null;
        /// <summary>
        /// True only between a successful WaitOne and the release, so ClosePackage never releases a
        /// mutex this instance does not own.
        /// </summary>
        private bool mutexAcquired = false;

        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes packagePath directly, so setting it changes which file a later close
        /// may delete as a temp package.
        /// </summary>
        public string TaskPath
        {
            get { return packagePath; }
            set { packagePath = value; }
        }
        #endregion

        #region Methods


        #region CreatePackage
        /// <summary>
        /// Runs ClosePackage when the object is collected; after Dispose it finds currentPackage
        /// and packagePath null and mutexAcquired false, so nothing further happens.
        /// </summary>
        ~ResourcePackage()
        {
            ClosePackage();

        }

        #region CreateTempPackage
        /// <summary>
        /// Create a temp package
        /// </summary>
        /// <param name="path">Temp package path</param>
        /// <returns></returns>
        public string CreateTempPackage(string path)
        {
            try
            {
                // Stored before the open so ClosePackage can later delete this file when its
                // extension matches the temp extension.
                packagePath = path;

                // Deleting any existing file first makes OpenOrCreate always produce a new, empty
                // package; failures are logged and returned as the exception message.
                if (File.Exists(packagePath))
                    File.Delete(packagePath);


                currentPackage = Package.Open(packagePath, System.IO.FileMode.OpenOrCreate);

                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log(Constants.exception_in + ex.Message);
                return ex.Message;
            }
        }
        #endregion

        #region DeleteTempPackage
        /// <summary>
        /// Delete the temp package
        /// </summary>
        private void DeleteTempPackage()
        {
            try
            {
                // Removes the file only when the path is set, its extension in lower case equals
                // Constants.temp_extension, and the file exists, so packages opened from ordinary
                // task files survive ClosePackage. Errors are logged rather than raised because
                // this runs inside ClosePackage's finally block.
                if (!string.IsNullOrEmpty(packagePath) && System.IO.Path.GetExtension(packagePath).ToLower().Equals(Constants.temp_extension) && File.Exists(packagePath))
                    File.Delete(packagePath);
            }
            catch (Exception ex)
            {
                Common.Log(Constants.exception_while_deleting_temp_package + ex.Message);
            }
        }
        #endregion

        #region CreatePackage
        /// <summary>
        /// Same steps as CreateTempPackage; only the log message differs. It takes no mutex itself,
        /// but OpenPackage calls it while already holding one when the file is missing.
        /// </summary>
        public string CreatePackage(string path)
        {
            try
            {
                packagePath = path;

                if (File.Exists(packagePath))
                    File.Delete(packagePath);

                currentPackage = Package.Open(packagePath, System.IO.FileMode.OpenOrCreate);

                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log(Constants.exception_while_create_package + ex.Message);
                return ex.Message;
            }
        }
        #region OpenPackage
        /// <summary>
        /// Opens an existing package with the caller's access and sharing, or creates a new one
        /// when the file is absent; returns empty string on success or the exception message.
        /// </summary>
        public string OpenPackage(string fileNameWithFullPath, FileAccess eFileAccess, FileShare eFileShare)
        {
            try
            {
                packagePath = fileNameWithFullPath;
                // The mutex name is the lower-cased path with every backslash turned into '*',
                // because Windows reads a backslash in a mutex name as a namespace separator;
                // lower-casing makes paths that differ only in case share one mutex. Example:
                // "C:\Work\Job1" gives "c:*work*job1".
                this.packageMutex = new System.Threading.Mutex(false, fileNameWithFullPath.ToLower().Replace('\\', '*'));
                // Waits up to 5000 ms for another holder to release; on timeout the
                // TimeoutException below is caught by this method and its message returned, with
                // no package opened.
                this.mutexAcquired = this.packageMutex.WaitOne(5000);
                if (!this.mutexAcquired)
                {
                    throw new TimeoutException();
                }

                if (File.Exists(fileNameWithFullPath))
                {
                    currentPackage = Package.Open(fileNameWithFullPath, System.IO.FileMode.Open, eFileAccess, eFileShare);
                }
                else
                {
                    // packagePath is already set and the mutex held, so the new package is created
                    // under this instance's lock.
                    return this.CreatePackage(fileNameWithFullPath);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log(Constants.exception_while_open_package + ex.Message);
                return ex.Message;
            }
        }
        #endregion
        /// <summary>
        /// Closes the package if one is set, then releases the mutex if this instance holds it and
        /// deletes the file when it is a temp package; returns the close exception's message or
        /// empty string.
        /// </summary>
        public string ClosePackage()
        {
            try
            {
                if (this.currentPackage != null)
                {
                    this.currentPackage.Close();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log(Constants.exception_close_the_package + ex.Message);
                return ex.Message;
            }
            finally
            {
                // Done in finally so the mutex is released even when Close throws; resetting
                // mutexAcquired keeps a second ClosePackage, such as Dispose followed by the
                // finaliser, from releasing twice.
                if (this.packageMutex != null && this.mutexAcquired == true)
                {
                    this.packageMutex.ReleaseMutex();
                    this.mutexAcquired = false;
                }
                // Runs after Close so the package no longer holds the file open when deletion is
                // attempted.
                this.DeleteTempPackage();
            }
        }

        #endregion

        #endregion

        #region Add

        #region Add Bitmap Image

        /// <summary>
        /// Stores an image as a new part and returns its part name. A null name is replaced by
        /// Constants.resource_prefix plus a fresh GUID; the name must form a valid part URI, and
        /// CreatePart throws when a part with that URI already exists. Exceptions are logged and
        /// rethrown rather than returned.
        /// </summary>
        public string AddResource(Image eResource, ResourceContentType eResourceType, string strResourceName)
        {
            try
            {
                strResourceName = strResourceName ?? Constants.resource_prefix + GetNewGuid();
                var uri = new Uri(strResourceName, UriKind.Relative);

                // The part's content type comes from Constants.jpeg_xtn; the bytes themselves are
                // in whatever format the image's RawFormat reports.
                currentPart = currentPackage.CreatePart(uri, Constants.jpeg_xtn);

                //Copy the source image to the destination stream
                using (var EMemoryStream = new MemoryStream())
                {
                    // Saving into memory turns the Image into bytes in its original encoding; the
                    // stream is rewound below because Save leaves the position at the end.
                    eResource.Save(EMemoryStream, eResource.RawFormat);
                    using (Stream eSourceStream = EMemoryStream)
                    {
                        eSourceStream.Position = 0;
                        using (Stream eDestinationStream = currentPart.GetStream())
                        {
                            CopyStream(eSourceStream, eDestinationStream);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Common.Log(Constants.exception_in_adding + e.Message);
                throw e;
            }

            return strResourceName;
        }
        #endregion
        #region Add Stream
        /// <summary>
        /// Copies the whole input stream into a new part with a generated name and returns that
        /// name. The stream must support seeking, since it is rewound to position 0 first;
        /// exceptions are logged and rethrown.
        /// </summary>
        public string AddResource(System.IO.Stream eStream)
        {
            var strResourceName = Constants.resource_prefix + GetNewGuid();

            try
            {
                var eUri = new Uri(strResourceName, UriKind.Relative);
                currentPart = currentPackage.CreatePart(eUri, Constants.jpeg_xtn);
                eStream.Position = 0;
                using (Stream eDestinationStream = currentPart.GetStream())
                {
                    CopyStream(eStream, eDestinationStream);
                }
            }
            catch (Exception e)
            {
                Common.Log(Constants.exception_in_adding_img + e.Message);
                throw e;
            }

            return strResourceName;
        }

        #endregion
        #region Save Image
        /// <summary>
        /// Save the Image with Resource types
        /// </summary>
        /// <param name="eResource"></param>
        /// <param name="eResourceType"></param>
        /// <returns></returns>
        public string AddImageResourceWithGuid(
            Image eResource,
            ResourceContentType eResourceType)
        {
            // Routes to the three-argument AddResource with a newly generated name, so the
            // returned name is always fresh.
            var strResourceName = Constants.resource_prefix + GetNewGuid();
            return this.AddResource(eResource, eResourceType, strResourceName);
        }
        #endregion
        #region Save Bitmap
        public string AddResource(Image eResource)
        {
            // Uses ResourceContentType.Jpeg and a generated name; the returned name is what later
            // fetch, replace or remove calls need.
            var strResourceName = Constants.resource_prefix + GetNewGuid();

            return this.AddResource(eResource, ResourceContentType.Jpeg, strResourceName);
        }
        #endregion

        #endregion

        #region Transfer
        /// <summary>
        /// Transfer a Resource to another OpcPackage object
        /// Normally called if a macro is shared with another task
        /// </summary>
        /// <param name="eOpcDestination"></param>
        /// <returns></returns>
        public string TransferResource(ResourcePackage eOpcDestination, string strGUID)
        {
            // Copies one part from this package into eOpcDestination under the same URI and
            // content type, skipping it when the destination already has that URI. IsItemExists
            // adds a leading '/' only for its own check, so strGUID should already start with '/'
            // for the URI below to match; MergeResources normalises keys before calling. Always
            // returns empty string, and failures surface as exceptions.
            if (this.IsItemExists(strGUID))
            {
                var eUri = new Uri(strGUID, UriKind.Relative);

                // Check if it exists on destination before transfer
                if (eOpcDestination.currentPackage.PartExists(eUri) == true)
                    return string.Empty;

                // this.currentPart now points at the source part.
                currentPart = currentPackage.GetPart(eUri);

                var eDestinationPart = eOpcDestination.currentPackage.CreatePart(eUri, currentPart.ContentType);

                // Both streams are disposed by the using blocks after CopyStream has flushed the
                // destination.
                using (Stream eDestinationStream = eDestinationPart.GetStream())
                using (Stream eSourceStream = currentPart.GetStream())
                {
                    this.CopyStream(eSourceStream, eDestinationStream);
                }
            }
            return string.Empty;
        }
        #endregion
        #region Remove
        /// <summary>
        /// Remove a resource stored in this package
        /// </summary>
        /// <param name="strGUID"></param>
        public string RemoveResource(string strGUID)
        {
            // Deletes the part with the given URI as written; unlike IsItemExists it adds no
            // leading '/'. Returns noError, which is null.
            var eUri = new Uri(strGUID, UriKind.Relative);
            currentPackage.DeletePart(eUri);
            return noError;
        }
        /// <summary>
        /// Deletes each listed part in order; a name that is not a valid part URI throws and stops
        /// the loop, leaving earlier deletions in place.
        /// </summary>
        public string RemoveResource(string[] aGUIDs)
        {
            foreach (var strGUID in aGUIDs)
            {
                var eUri = new Uri(strGUID, UriKind.Relative);

                this.currentPackage.DeletePart(eUri);
            }
            return noError;
        }
        #endregion

        #region Get
        #region Get Resourse
        /// <summary>
        /// Get a resource
        /// </summary>
        /// <param name="strResourceGUID"></param>
        /// <returns></returns>
        public object GetResource(string strResourceGUID, out string sContentType)
        {
            // Returns a Bitmap for a part whose content type equals Constants.ipeg_xtn or
            // Constants.gif_xtn, and null otherwise. sContentType carries the part's type when an
            // image is returned or when such a part is empty or undecodable; for a missing part or
            // any other type it comes back null, so callers cannot tell those two cases apart.
            object eResourceObject = null;
            var eUri = new Uri(strResourceGUID, UriKind.Relative);

            if (currentPackage.PartExists(eUri) == false)
            {
                sContentType = null;
                return eResourceObject;
            }

            currentPart = currentPackage.GetPart(eUri);

            sContentType = currentPart.ContentType;

            using (var eStream = currentPart.GetStream())
            {
                if (sContentType.Equals(Constants.ipeg_xtn) || sContentType.Equals(Constants.gif_xtn))
                {
                    // An empty part yields null without any attempt to decode it.
                    if (eStream.Length == 0)
                        return null;

                    try
                    {
                        // The bytes are copied into a MemoryStream that is left open, because GDI+
                        // needs the source stream alive for the Bitmap's lifetime, while the part
                        // stream is closed when the using block ends.
                        var eMemoryStream = new MemoryStream();
                        this.CopyStream(eStream, eMemoryStream);
                        eMemoryStream.Position = 0;
                        Bitmap eBitmap = new Bitmap(eMemoryStream,true);
                        return eBitmap;
                    }
                    catch
                    {

                    }
                    // Any decode failure is swallowed above and reported here as null.
                    return null;
                }
            }
            // Reached for content types other than the two image types.
            sContentType = null;
            return eResourceObject;
        }

        #endregion
        #region Get Image
        public Image GetImage(string imageGuid)
        {
            // Adds a leading '/' when missing, so "abc" and "/abc" fetch the same part.
            if (!imageGuid.StartsWith("/"))
            {
                imageGuid = '/' + imageGuid;
            }
            string contentType;
            object image = this.GetResource(imageGuid, out contentType);
            if (image != null)
            {
                // A new Bitmap copied from GetResource's result detaches the returned image from
                // the memory stream behind the original; null when GetResource returns null.
                return new Bitmap((Image)image);
            }
            return null;
        }
        #endregion
        #region Open Image
        /// <summary>
        /// Reads one image from another package file without touching currentPackage, the mutex or
        /// the packagePath field, which the parameter hides. The package is opened with
        /// FileMode.Open and the default read-write access, so any failure, including a locked file
        /// or a missing part, returns null.
        /// </summary>
        public Image LoadImageFromPackage(string packagePath, string imageGuid)
        {
            try
            {
                if (File.Exists(packagePath))
                {
                    var eUri = new Uri(imageGuid, UriKind.Relative);
                    var ePackage = Package.Open(packagePath, FileMode.Open);
                    try
                    {
                        var ePart = ePackage.GetPart(eUri);

                        using (var DataStream = ePart.GetStream(FileMode.Open, FileAccess.Read))
                        {
                            // Copied so the Image outlives both the part stream and the package,
                            // which are closed before the caller uses it.
                            var eMemoryStream = new MemoryStream();
                            this.CopyStream(DataStream, eMemoryStream);
                            eMemoryStream.Position = 0;
                            var retImg = Image.FromStream(eMemoryStream);
                            ePackage.Flush();
                            return retImg;
                        }
                    }
                    finally
                    {
                        // Closes the package after a successful read and also when GetPart throws.
                        ePackage.Close();
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns a rewound MemoryStream holding a copy of the part's bytes, or null when no part
        /// has that URI; the name is used as given, with no leading '/' added.
        /// </summary>
        public Stream GetImageSteam(string imageGuid)
        {
            var eUri = new Uri(imageGuid, UriKind.Relative);
            var ePackagePart = currentPackage.PartExists(eUri);

            if (ePackagePart)
            {
                var dataStream = new MemoryStream();
                this.CopyStream(currentPackage.GetPart(eUri).GetStream(), dataStream);
                dataStream.Position = 0;
                return dataStream;
            }
            return null;
        }
        #endregion

        #region Get First Image
        /// <summary>
        /// Get the first image stored in the package
        /// </summary>
        /// <returns></returns>
        public Image GetFirstImage()
        {
            // Returns the first part, in the order GetParts yields them, whose content type equals
            // the string table entry, decoded straight from the part stream; null when no package
            // is open or no part matches.
            if (currentPackage != null)
            {
                foreach (PackagePart ePart in currentPackage.GetParts())
                {
                    if (ePart.ContentType == Integrity.StringTable.GetString(17666))
                    {
                        return new Bitmap(ePart.GetStream(), true);
                    }
                }
            }
            return null;
        }
        #endregion

        #region Get Resources
        /// <summary>
        /// Get the rsources as list
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public PackagePartCollection GetResources(string strFilePath)
        {
            // Replaces currentPackage with the package at strFilePath, closing any open one first,
            // and returns its parts. Package.Open with only a path uses OpenOrCreate with
            // read-write access and no sharing, so a missing file is created; packagePath and the
            // mutex stay as they were, so ClosePackage still judges the old path.
            if (currentPackage != null)
            {
                currentPackage.Close();
            }
            currentPackage = Package.Open(strFilePath);

            return currentPackage.GetParts();
        }
        #endregion


        #endregion

        #region Set Replace
        /// <summary>
        /// Replace the part content with new content
        /// </summary>
        /// <param name="eResource"></param>
        /// <param name="strGUID"></param>
        /// <returns></returns>
        public string ReplaceResource(
            Image eResource,
            string strGUID)
        {
            // Replaces an existing part's bytes with the new image under the same name; the part
            // is deleted and recreated because CreatePart rejects a URI that already exists.
            // Returns the name, or null when no such part exists, in which case nothing is added.
            var eUri = new Uri(strGUID, UriKind.Relative);

            if (currentPackage.PartExists(eUri) == true)
            {
                currentPart = currentPackage.GetPart(eUri);

                string existingContentType = currentPart.ContentType;

                // Remove the existing content
                currentPackage.DeletePart(eUri);

                // Add the new content
                AddResource(eResource, ResourceContentType.Jpeg, strGUID);

                // If successful, return the GUI created
                return strGUID;
            }
            return null;
        }
        #region Set Image
        public string ResolveResourceId(string filename)
        {
            // Returns noError, which is null, whatever filename holds.
            return noError;
        }
        #endregion

        #endregion

        #region GUID and ID

        /// <summary>
        /// Create a new GUID
        /// </summary>
        /// <returns></returns>
        public string GetNewGuid()
        {
            // Default Guid string form, 36 characters of hex digits and hyphens; callers prefix
            // Constants.resource_prefix to form part names.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Ressing the ID with a new ID
        /// </summary>
        /// <returns></returns>
        public string ResetId()
        {
            // Returns noError, which is null.
            return noError;
        }

        #endregion

        #region IsThere
        public bool IsItemExists(string strGUID)
        {
            try
            {
                // Normalises the name to start with '/', so "abc" is checked as "/abc"; any
                // exception, such as a null name, an invalid part URI or no open package, yields
                // false rather than an error.
                if (!strGUID.StartsWith("/"))
                {
                    strGUID = '/' + strGUID;
                }
                var eUri = new Uri(strGUID, UriKind.Relative);
                return currentPackage.PartExists(eUri);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Update the package
        /// </summary>
        public string Save()
        {
            try
            {
                // Flushing and closing means no further part operation works on this instance
                // until it is reopened; the mutex and temp file are left for ClosePackage. Returns
                // the exception message on failure.
                currentPackage.Flush();
                currentPackage.Close();

                return string.Empty;
            }
            catch (Exception e)
            {
                Common.Log(Constants.exception_while_saving_local_chache + e.Message);
                return e.Message;
            }
        }
        #endregion

        #region CopyStream
        /// <summary>
        /// Copies in chunks through copyBuffer until Read returns 0, starting at each stream's
        /// current position. Example: a 10000-byte source is read as 4096, 4096 and 1808 bytes,
        /// then a 0-byte read ends the loop. The destination is flushed but neither stream is
        /// closed.
        /// </summary>
        private void CopyStream(Stream eSourceStream, Stream eDestinationStream)
        {
            int count = 0;

            while ((count = eSourceStream.Read(copyBuffer, 0, BufferSize)) > 0)
            {
                eDestinationStream.Write(copyBuffer, 0, count);
            }

            eDestinationStream.Flush();
        }
        #endregion

        #region UpdateAllReferncedParts
        /// <summary>
        /// Update all referenced infformation
        /// </summary>
        /// <param name="eApp"></param>
        /// <returns></returns>
        internal string MergeResources(
        ResourcePackage eApp,
        bool blnLoadLocalCache,
        string eLocalCacheFile,
        List<LicenseInfo> GUIDs,
        bool isDeleteGuid = true)
        {
            // Makes this package hold every part named by the keys in GUIDs: each part is taken
            // from eApp or, failing that, from the read-only local cache file, and is copied only
            // when absent here. Afterwards parts that no key names are pruned, and the package is
            // saved and closed. Returns empty string on success, otherwise the first error
            // message.
            string sError;
            ResourcePackage eTempOpcPackage = null;
            try
            {

                sError = string.Empty;

                // Delete "Macros" folder before the sync process. It usually doesnt have any contents.
                // However in an unforeseen situation, If the macro does have a file added to it, this should remove it
                // until we have a more appropriate fix for this.
                if (EnvironmentVariables.IsObjectCleanupEnabled && (IsItemExists(Constants.macros_path) == true))
                    RemoveResource(Constants.macros_path);

                // Open the temp app instance
                if (blnLoadLocalCache && (File.Exists(eLocalCacheFile) == true))
                {
                    // The cache is opened for reading with read sharing through OpenPackage, so it
                    // waits on that path's mutex; if opening fails, the cache's currentPackage
                    // stays null, its IsItemExists returns false, and the cache contributes
                    // nothing.
                    eTempOpcPackage = new ResourcePackage();
                    eTempOpcPackage.OpenPackage(eLocalCacheFile, FileAccess.Read, FileShare.Read);
                }

                // Reset the Flag to false
                foreach (var GUID in GUIDs)
                {
                    // Cleared first so that after the loop IsLicensed is true exactly for entries
                    // whose part is present in this package.
                    GUID.IsLicensed = false;
                }
                // Transfer the reference package parts
                for (int i = 0; i < GUIDs.Count; i++)
                {
                    // Entries with a null or empty key are skipped, keep IsLicensed false, and
                    // never match a part during pruning.
                    if ((GUIDs[i].LicenseKey != null) && (string.IsNullOrEmpty(GUIDs[i].LicenseKey) == false))
                    {
                        if (!GUIDs[i].LicenseKey.StartsWith("/"))
                        {
                            // The key is rewritten in the caller's list with a leading '/', so it
                            // equals the string form of part URIs compared in the prune methods;
                            // for example "abc" becomes "/abc" and matches a part whose
                            // Uri.ToString() is "/abc".
                            GUIDs[i].LicenseKey = '/' + GUIDs[i].LicenseKey;
                        }
                        // Transfer the object which is being referenced
                        if (eApp.IsItemExists(GUIDs[i].LicenseKey) == true)
                        {
                            if (IsItemExists(GUIDs[i].LicenseKey) == false)
                            {
                                // Transfer happens only when the part is absent here;
                                // TransferResource returns empty string on success, and a
                                // non-empty result would end the merge before Save.
                                sError = eApp.TransferResource(this, GUIDs[i].LicenseKey);
                                if (string.IsNullOrEmpty(sError) == false)
                                    return sError;
                            }

                            // Set the Updated Flag to true
                            GUIDs[i].IsLicensed = true;
                        }
                        else
                        {
                            // Check in case the application object is not found, search on the Local cache if specified.

                            if (blnLoadLocalCache && (eTempOpcPackage != null))
                            {
                                // The cache is consulted only for keys that eApp lacks.
                                if (eTempOpcPackage.IsItemExists(GUIDs[i].LicenseKey) == true)
                                {
                                    if (IsItemExists(GUIDs[i].LicenseKey) == false)
                                    {
                                        sError = eTempOpcPackage.TransferResource(this, GUIDs[i].LicenseKey);
                                        if (string.IsNullOrEmpty(sError) == false)
                                            return sError;
                                    }

                                    // Set the Updated Flag to true
                                    GUIDs[i].IsLicensed = true;
                                }
                            }
                            // A part already in this package counts as present even when neither
                            // source has it.
                            if (IsItemExists(GUIDs[i].LicenseKey) == true)
                            {
                                GUIDs[i].IsLicensed = true;
                            }
                        }
                    }
                }

                // isDeleteGuid selects pruning of every part whose content type is not
                // Constants.jpeg_xtn; otherwise only object parts are pruned, and only when object
                // cleanup is enabled. Both prune methods do nothing unless Constants.DeleteGuids
                // is true.
                if (isDeleteGuid)
                {
                    this.PruneUnusedParts(GUIDs);
                }
                else
                {
                    if (EnvironmentVariables.IsObjectCleanupEnabled)
                    {
                        this.PruneUnusedImages(GUIDs);
                    }
                }

                // Save the object
                sError = Save();
                // Save closes currentPackage, and the ClosePackage after it releases this
                // instance's mutex and deletes the file if it is a temp package, so a successful
                // merge leaves this instance closed.
                if (string.IsNullOrEmpty(sError) == false)
                    return sError;

                // Close the Local cache if loaded
                sError = this.ClosePackage();
                if (string.IsNullOrEmpty(sError) == false)
                    return sError;

                // No error, return empty object
                return sError;
            }
            catch (Exception ex)
            {
                // Exceptions from transfers, pruning or Save land here and are returned as the
                // message.
                Common.Log(Constants.exception_while_sync + ex.Message);
                return ex.Message;
            }
            finally
            {
                // Close the Temp Package if open
                if (eTempOpcPackage != null)
                    eTempOpcPackage.ClosePackage();
            }
        }

        //Delete all Object part
        public void PruneUnusedImages(List<LicenseInfo> guids)
        {
            // Deletes parts whose content type equals Constants.content_object and whose URI
            // string matches no LicenseKey in guids; does nothing when Constants.DeleteGuids is
            // false. The match is exact and case-sensitive, so keys must already carry the leading
            // '/' that MergeResources adds.
            if (Constants.DeleteGuids==false)
            {
                return;
            }
            // URIs are gathered into a list before any deletion because deleting while enumerating
            // GetParts would change the collection under the enumerator.
            List<string> ObjectsPart = new List<string>();
            foreach (PackagePart part in this.currentPackage.GetParts())
            {
                if (part.ContentType.Equals(Constants.content_object))
                {
                    ObjectsPart.Add(part.Uri.ToString());
                }
            }

            bool isGuidExist = false;
            for (int i = ObjectsPart.Count - 1; i >= 0; i--)
            {
                isGuidExist = false;
                foreach (var guid in guids)
                {
                    if (ObjectsPart[i].Equals(guid.LicenseKey))
                    {
                        isGuidExist = true;
                        break;
                    }
                }
                if (!isGuidExist)
                {
                    // Exceptions here are not caught in this method, so they propagate to
                    // MergeResources.
                    Uri tUri = new Uri(ObjectsPart[i], UriKind.Relative);
                    this.currentPackage.DeletePart(tUri);
                }
            }
        }

        //Delete all GUID part
        public void PruneUnusedParts(List<LicenseInfo> guids)
        {
            // Deletes every part whose content type is not Constants.jpeg_xtn unless its URI
            // string equals a LicenseKey in guids or Constants.recordedjoblogsharedobjectsGUID;
            // does nothing when Constants.DeleteGuids is false. Parts of the jpeg_xtn type, which
            // AddResource gives images, are never candidates. Exceptions are logged and swallowed,
            // so deletions made before a failure remain.
            if (Constants.DeleteGuids==false)
            {
                return;
            }
            try
            {
                bool isGuidExist = true;
                List<string> pathPart = new List<string>();
                // Collected first for the same reason as in PruneUnusedImages.
                foreach (PackagePart part in this.currentPackage.GetParts())
                {
                    if (!part.ContentType.Equals(Constants.jpeg_xtn))
                        pathPart.Add(part.Uri.ToString());
                }

                for (int i = pathPart.Count - 1; i >= 0; i--)
                {
                    isGuidExist = false;

                    foreach (var guid in guids)
                    {
                        if (pathPart[i].Equals(guid.LicenseKey))
                        {
                            isGuidExist = true;
                            break;
                        }
                    }
                    // Exact string match; for example with keys "/a" and "/b", candidate parts
                    // "/a" and "/c" lead to only "/c" being deleted, unless "/c" is the reserved
                    // constant.
                    if (!isGuidExist && !pathPart[i].Equals(Constants.recordedjoblogsharedobjectsGUID))
                    {
                        Uri tUri = new Uri(pathPart[i], UriKind.Relative);
                        this.currentPackage.DeletePart(tUri);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Log(Constants.exception_in_guid + ex.Message);
            }
        }
        #endregion

        #region UpdateProperties
        /// <summary>
        /// Save the task properties to the package
        /// </summary>
        /// <param name="eTaskProperties"></param>
        /// <returns></returns>
        internal string SaveTaskProperties(TaskProperties eTaskProperties, TaskOpenModes openMode, TaskTypes eSubType)
        {
            try
            {
                // Writes the task properties as child elements of one XML part at
                // Constants.properties_path, merging into the existing XML unless openMode is
                // TaskOpenModes.Properties. With no open package or null eTaskProperties nothing
                // is written and empty string is still returned; failures are logged with the full
                // exception text and returned as the message.
                if ((currentPackage != null) && (eTaskProperties != null))
                {
                    Uri eUri = new Uri(Constants.properties_path, UriKind.Relative);

                    // Starts empty and only receives existing content when the old part is read
                    // successfully below.
                    XmlDocument eExistingContent = new XmlDocument();

                    PackagePart ePart = null;

                    // Delete existing part if exist
                    if (currentPackage.PartExists(eUri) == true)
                    {
                        // In any mode other than Properties, existing elements are kept so values
                        // missing from the new name-value list survive; in Properties mode the old
                        // part is dropped and everything is rebuilt.
                        if (openMode != TaskOpenModes.Properties)
                        {
                            ePart = currentPackage.GetPart(eUri);

                            Stream eExistingPartStream = ePart.GetStream();
                            eExistingPartStream.Seek(0, SeekOrigin.Begin);
                            XmlDocument eReadPartStream = new XmlDocument();
                            // A null XmlResolver stops the load from fetching external entities or
                            // DTDs referenced by the stored XML.
                            eReadPartStream.XmlResolver = null;
                            try
                            {
                                eReadPartStream.Load(eExistingPartStream);
                                // The clone is assigned only after Load succeeds, so an unreadable
                                // part leaves eExistingContent empty and the code below builds a
                                // new root.
                                eExistingContent = eReadPartStream.CloneNode(true) as XmlDocument;
                            }
                            catch (Exception e)
                            {
                                Common.Log(Constants.exception_while_reading_the_task + e.Message);
                            }
                            finally
                            {
                                ePart = null;

                                if (eExistingPartStream != null)
                                {
                                    eExistingPartStream.Close();
                                    eExistingPartStream.Dispose();
                                }
                            }
                            // The old part must be gone before CreatePart below, which rejects an
                            // existing URI.
                            currentPackage.DeletePart(eUri);

                            // Because we are removing and writing immediately, to be on the safer side it is better to force sleep
                            System.Threading.Thread.Sleep(600);
                        }
                        else
                        {
                            currentPackage.DeletePart(eUri);

                            // Because we are removing and writing immediately, to be on the safer side it is better to force sleep
                            System.Threading.Thread.Sleep(600);
                        }
                    }
                    bool blnNewProperty = false;

                    // Create a new Content
                    if (eExistingContent.DocumentElement == null)
                    {
                        // Reached for a new part, Properties mode or unreadable old XML;
                        // blnNewProperty then makes the list below use TaskOpenModes.Properties
                        // instead of openMode.
                        eExistingContent.AppendChild(eExistingContent.CreateElement(Constants.task_element));
                        blnNewProperty = true;
                    }

                    ePart = currentPackage.CreatePart(eUri, Constants.xml_content_type);

                    // Create name value list to save
                    var NameValues = blnNewProperty ? eTaskProperties.CreateNameValueList(TaskOpenModes.Properties, eSubType) : eTaskProperties.CreateNameValueList(openMode, eSubType);

                    // Write the Data to xml
                    foreach (KeyValuePair<string, string> eNameValue in NameValues)
                    {
                        // Check if the element already exists, if so the value only needs an update
                        if (eExistingContent.DocumentElement[eNameValue.Key] == null)
                        {
                            // The indexer returns the first child element with that name, so each
                            // key is written once; a key that is not a valid XML name makes
                            // CreateElement throw, ending in the catch below with the message
                            // returned.
                            var eElement = eExistingContent.CreateElement(eNameValue.Key);
                            eElement.InnerText = eNameValue.Value;
                            eExistingContent.DocumentElement.AppendChild(eElement);
                        }
                        else
                        {
                            // Update the existong element's inner text
                            eExistingContent.DocumentElement[eNameValue.Key].InnerText = eNameValue.Value;
                        }
                    }

                    // Save the package
                    using (Stream ePartStream = ePart.GetStream())
                    {
                        // Disposing the stream completes the write into the part; the package
                        // still has to be flushed or closed for it to reach disk.
                        eExistingContent.Save(ePartStream);
                    }
                }

                return string.Empty;
            }
            catch (Exception e)
            {
                Common.Log(Integrity.StringTable.GetString(18212) + e.Message + '\r' + '\n' + e.ToString());
                return e.Message;
            }
        }

        #endregion

        #region ReadProperties
        internal TaskProperties LoadTaskProperties(TaskTypes eOptType)
        {
            // Starts from a default TaskProperties and fills fields from child elements of the
            // properties part, each read with a fallback used when the element is absent. Which
            // groups are read depends on eOptType and Common.ProductType; any failure returns the
            // object as filled so far, and the part stream is closed in finally.
            TaskProperties eTaskProps = new TaskProperties();
            System.IO.Stream eStream = null;
            try
            {
                if ((currentPackage != null))
                {
                    Uri ePartUri = new Uri(Constants.properties_path, UriKind.Relative);

                    if (currentPackage.PartExists(ePartUri) == true)
                    {
                        var ePart = currentPackage.GetPart(ePartUri);

                        if (ePart != null)
                        {
                            XmlDocument eProperties = new XmlDocument();
                            // External entity and DTD resolution is turned off here too.
                            eProperties.XmlResolver = null;

                            eStream = ePart.GetStream();
                            eStream.Seek(0, System.IO.SeekOrigin.Begin);

                            eProperties.Load(eStream);

                            // Get values from package
                            if (eProperties.DocumentElement != null)
                            {
                                // Each call names a child element through the string table and
                                // supplies the value used when it is missing; Created falls back
                                // to the current local time in the configured date and time
                                // format.
                                eTaskProps.Description = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(73832), string.Empty);
                                eTaskProps.Created = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(73858), DateTime.Now.ToString(Constants.DateFormat + " " + Constants.TimeFormat2));
                                eTaskProps.RunDuration = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(73876), string.Empty);
                                eTaskProps.TotalCommands = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(73902), 0);
                                eTaskProps.TotalClicks = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(73932), 0);
                                eTaskProps.TotalMouseClicks = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(73958), 0);
                                eTaskProps.TotalKeystrokes = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(73994), 0);
                                eTaskProps.TotalObjectUsed = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74028), 0);
                                eTaskProps.FileSize = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74062), 0);
                                eTaskProps.ReplaySpeedType = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74082), 0);
                                eTaskProps.HotKey = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74116), string.Empty);
                                eTaskProps.Schedule = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74132), string.Empty);
                                eTaskProps.RepeatType = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74152), 0);
                                eTaskProps.RepeatTimes = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74176), string.Empty);
                                eTaskProps.RepeatInterval = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74202), string.Empty);
                                eTaskProps.IsRepeatOnError = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74234));
                                eTaskProps.Status = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74268), string.Empty);
                                eTaskProps.LastRunTime = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74284), string.Empty);
                                eTaskProps.LastModified = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74310), string.Empty);
                                eTaskProps.PlayModeType = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74338), Common.DefaultPlayModeType);
                                eTaskProps.IsRunWithSimilerWindows = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74366));
                                eTaskProps.IsNotifyEMail = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74416));
                                eTaskProps.Email = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74446), string.Empty);
                                eTaskProps.PriorityType = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74460), 0);
                                eTaskProps.IsBlockKeystroke = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74488));
                                eTaskProps.IsStealthMode = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74524));
                                eTaskProps.IsCapsLockOn = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74554));
                                eTaskProps.IsNumLockOn = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74582));
                                //This will add new properties
                                if (eOptType == TaskTypes.Process)
                                {
                                    // Read only for Process tasks; other types keep whatever the
                                    // new TaskProperties holds for these four counts.
                                    eTaskProps.TotalKeyStrokesCommands = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74608), 0);
                                    eTaskProps.TotalBusinessCommands = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74724), 0);
                                    eTaskProps.TotalProcessClicks = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74770), 0);
                                    eTaskProps.TotalProcessKeystrokes = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74810), 0);
                                }
                                if (eOptType == TaskTypes.RunSuite)
                                {
                                    // Read only for RunSuite tasks.
                                    eTaskProps.DomainName = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74656), string.Empty);
                                    eTaskProps.ProjectName = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74680), string.Empty);
                                    eTaskProps.TestSet = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74706), string.Empty);
                                }
                                if (Common.ProductType == ProductTypes.TA || Common.ProductType == ProductTypes.TAS || Common.ProductType == ProductTypes.TAES)
                                {
                                    // Read for the three product types tested above whatever the
                                    // task type; IsBrowser falls back to 1 and RepeatBrowsers to
                                    // Constants.na.
                                    eTaskProps.PlayBrowsers = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74858), 0);
                                    eTaskProps.RepeatBrowsers = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74886), Constants.na);
                                    eTaskProps.BrowserUsedInRecording = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74918), string.Empty);
                                    eTaskProps.IsHybridSmartRecorder = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(74966), string.Empty);
                                    eTaskProps.IsDeviceSmartRecorder = XmlConfig.XmlConfigReader.GetChildBool(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75012));
                                    eTaskProps.IsBrowser = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75058), 1);
                                    eTaskProps.IsMobile = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75080), 0);
                                    eTaskProps.MobileIPAddress = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75100), string.Empty);
                                    eTaskProps.ApplicationPackageName = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75134), string.Empty);
                                }

                                // Load load test specific properties
                                if (eOptType == TaskTypes.LoadTest)
                                {
                                    // Load test settings with non-zero fallbacks, such as 1000 for
                                    // FixedDelaySeconds, 10000 for RandomMaxDelay and 5000 for
                                    // PageLoadThreshold.
                                    eTaskProps.TotalVirtualUsers = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75182), 1);
                                    eTaskProps.LoadType = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75220), 0);
                                    eTaskProps.StepUpVirtualUsers = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75240), 1);
                                    eTaskProps.StepUpDuration = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75280), 1);
                                    eTaskProps.RandomLoadMinTime = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75312), 1);
                                    eTaskProps.RandomLoadMaxTime = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75350), 10);
                                    eTaskProps.RandomLoadMinVUsers = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75388), 1);
                                    eTaskProps.RandomLoadMaxVUsers = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75430), 10);
                                    eTaskProps.LoadDuration = XmlConfig.XmlConfigReader.GetChildString(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75472), Constants._00_00_00);
                                    eTaskProps.DelayType = XmlConfig.XmlConfigReader.GetChildShort(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75500), 1);
                                    eTaskProps.FixedDelaySeconds = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75522), 1000);
                                    eTaskProps.RandomMinDelay = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75560), 1000);
                                    eTaskProps.RandomMaxDelay = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75592), 10000);
                                    eTaskProps.PageLoadThreshold = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75624), 5000);
                                    eTaskProps.ResponseThreshold = XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, global::Integrity.StringTable.GetString(75662), 2000);
                                    // The stored integer is cast straight to ValidationStatus, so
                                    // a number with no named member still comes through as that
                                    // numeric value.
                                    eTaskProps.ValidationStatus = (ValidationStatus)XmlConfig.XmlConfigReader.GetChildInt(eProperties.DocumentElement, Constants.validation_status, 0);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Read or parse errors are swallowed; the caller gets the values read before the
                // error and defaults for the rest.
                return eTaskProps;
            }
            finally
            {
                if (eStream != null)
                {
                    eStream.Close();
                }
            }
            return eTaskProps;
        }

        #endregion

        #region UpdateObjects

        #region LoadObjectTree
        internal ObjectNode LoadObjectTree(Uri eUri)
        {
            // Reads the part at eUri as XML and lets ObjectNode.LoadFromXml build the tree from
            // its root element, with no parent. GetPart runs outside the try, so a missing part
            // throws without being logged; errors while reading or parsing are logged and
            // rethrown.
            var ePart = currentPackage.GetPart(eUri);

            var eObjectNode = new ObjectNode();

            Stream eStream = null;

            try
            {
                //Unzip the stream out of package
                eStream = ePart.GetStream(FileMode.Open, FileAccess.Read);

                var dXmlDocument = new XmlDocument();
                dXmlDocument.XmlResolver = null;
                // Whitespace-only text nodes are kept, so LoadFromXml sees the text exactly as
                // stored.
                dXmlDocument.PreserveWhitespace = true;
                dXmlDocument.Load(eStream);

                // Trigger the serialization method to load the content
                eObjectNode.LoadFromXml(null, dXmlDocument.DocumentElement);

                eStream.Close();
            }
            catch (Exception e1)
            {
                Common.Log(Constants.exception_in_serializer + e1.Message);
                throw e1;
            }
            finally
            {
                // Also covers the failure path; closing a stream that is already closed has no
                // further effect.
                if (eStream != null)
                {
                    eStream.Close();
                    eStream.Dispose();
                }
            }
            // Push the element
            return eObjectNode;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // ClosePackage runs first so the mutex is released and a temp file removed; clearing
            // the fields then leaves nothing for the finaliser's later ClosePackage, and this
            // instance can no longer copy data.
            ClosePackage();
            copyBuffer = null;
            currentPackage = null;
            packagePath = null;

        }
        #endregion

        #endregion

        #region Constructor
        static ResourcePackage()
        {
            // LicenseManager.Validate uses the class's LicenseProvider attribute and throws when
            // no valid license is granted; because this is the static constructor, that failure
            // surfaces as a TypeInitializationException on first use and the type stays unusable
            // for the rest of the process.
            var currentType = typeof(ResourcePackage);
            LicenseManager.Validate(currentType);
        }
        public ResourcePackage()
        {
            // Each instance gets its own buffer, used by every CopyStream call on it.
            copyBuffer = new byte[BufferSize];
        }
        #endregion
        #endregion

    }
}
