/*
 * Keeps an XML properties document and resource parts together in one System.IO.Packaging package.
 * The constructors either build a new package in a temporary file (New mode) or open an existing
 * file and load its properties part into Document (Edit mode). Images and serialized object nodes
 * are stored as parts at "/" plus a new GUID, and that GUID is the key for loading, copying and
 * deleting them. Save() rewrites the properties part in place. A new file must first go through
 * Save(filePath), which moves the temporary package to that path and switches to Edit mode.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using System.Text;

using System.IO;

using System.Xml;

using System.ComponentModel;

using System.IO.Packaging;

using Packaging.Resources2;



namespace Automation.Core.CommonFiles

{
    using Constants = Automation.Core.Shared.Constants;

    /// <summary>

    /// An abstract class to manipulate TA, MA, RA and EA XML based file format

    /// </summary>

    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]

    public abstract class AbstractFile

    {

        /// <summary>
        /// New means the package lives in a temporary file. Edit means it was opened from FilePath.
        /// DirectPackage is saved like Edit, and the two Load methods fall back to reading
        /// _tempFilePath through ResourcePackage when a part is not in _pkg.
        /// </summary>
        protected enum FileOpenedModes

        {

            New,

            Edit,

            DirectPackage

        }



        /// <summary>
        /// Decides what Save() does; Save(filePath) switches it from New to Edit.
        /// </summary>
        private FileOpenedModes _fileOpenedMode;

        /// <summary>
        /// Every resource method and both Save overloads work through this package; when it is null
        /// they return null, an empty string or do nothing.
        /// </summary>
        private Package _pkg;

        private XmlDocument _doc;

        /// <summary>
        /// Temporary file backing a New package; Save(filePath) copies it to the target path and
        /// deletes it.
        /// </summary>
        private string _tempFilePath;

        private string _filePath;

        /// <summary>
        /// The propertiesOnly constructor sets this to the root's first Properties child, or null
        /// when the root has none.
        /// </summary>
        protected internal XmlNode abstractPropertyNode;



        /// <summary>

        /// File path

        /// </summary>

        public string FilePath

        {

            get { return _filePath; }

            set { _filePath = value; }

        }



        /// <summary>

        /// Xml document of the file

        /// </summary>

        public XmlDocument Document

        {

            get { return _doc; }

            set { _doc = value; }

        }



        /// <summary>

        /// Gets the flag if there was error while opening package.

        /// Set by edit functions

        /// </summary>

        public bool IsErrorWhileLoadingPackage

        {

            // Derived from _pkg rather than a stored flag, so ChangePackage(null) also makes this
            // true.
            get { return _pkg == null; }

        }



        /// <summary>

        /// The mode the file is opened

        /// </summary>

        protected FileOpenedModes Mode

        {

            get { return _fileOpenedMode; }

        }



        /// <summary>
        /// Runs once before the type is first used; an invalid license makes Validate throw, which
        /// surfaces as a type initialization failure.
        /// </summary>
        static AbstractFile()

        {

            LicenseManager.Validate(typeof(AbstractFile));

        }



        /// <summary>

        /// Constructor

        /// </summary>

        /// <param name="rootNodeName"> The root node name </param>

        public AbstractFile(string rootNodeName)

        {

            // The object starts in New mode, backed by a temporary package, with FilePath still
            // null.
            New(rootNodeName);

        }

        /// <summary>
        /// Opens the file at the path for editing (read-only when not writable); a file that does not exist yet
        /// is created in memory, to be written by Save(filePath).
        /// </summary>
        public AbstractFile(string filePath, bool writable)
        {
            // A missing file falls back to New mode with the runtime type's name as the root, so
            // Save() throws until Save(filePath) has been called.
            if (!File.Exists(filePath))
            {
                New(GetType().Name);
                return;
            }
            _filePath = filePath;
            _fileOpenedMode = FileOpenedModes.Edit;
            _pkg = Package.Open(filePath, FileMode.Open, writable ? FileAccess.ReadWrite : FileAccess.Read);
            _doc = new XmlDocument();
            // The properties document is kept in the package part named after
            // Constants.PropertiesFilename.
            Uri uri = new Uri("/" + Constants.PropertiesFilename, UriKind.Relative);
            if (_pkg.PartExists(uri))
            {
                using (Stream stream = _pkg.GetPart(uri).GetStream(FileMode.Open, FileAccess.Read))
                {
                    _doc.Load(stream);
                }
            }
            else
            {
                // A package without a properties part gets an empty root named after the runtime
                // type, just like a new file.
                _doc.AppendChild(_doc.CreateElement(GetType().Name));
            }
        }

        /// <summary>
        /// Opens the file at the path read-only and keeps only its properties node (abstractPropertyNode).
        /// </summary>
        public AbstractFile(string filePath, int propertiesOnly)
            : this(filePath, false)
        {
            // The int argument's value is never read; it only selects this overload. The package
            // is opened read-only.
            abstractPropertyNode = _doc.DocumentElement["Properties"];
        }



        /// <summary>

        /// Creates a new TA/MA/MA/EA file in memory and assigns a temporary FilePath

        /// </summary>

        /// <param name="rootNodeName"> The root node name </param>

        protected void New(string rootNodeName)

        {

            // GetTempFileName creates an empty file on disk; it is deleted so that the package is
            // created fresh at that path.
            _tempFilePath = Path.GetTempFileName();

            _fileOpenedMode = FileOpenedModes.New;



            if (File.Exists(_tempFilePath))

                File.Delete(_tempFilePath);



            _pkg = Package.Open(_tempFilePath, FileMode.Create);



            _doc = new XmlDocument();

            XmlNode rootNode = _doc.CreateElement(rootNodeName);

            _doc.AppendChild(rootNode);

        }



        /// <summary>
        /// Closes a package that is still open when the object is collected; the error is logged
        /// rather than rethrown, because an exception escaping a finalizer ends the process.
        /// </summary>
        ~AbstractFile()

        {

            if (_pkg != null)

            {

                try

                {

                    _pkg.Close();

                }

                catch (Exception ex)

                {

                    Automation.Core.Shared.Common.Log("\r\n_pkg.Close " + ex.Message);

                }

            }



        }



        /// <summary>
        /// The part is labelled image/jpeg whatever pic's actual format is, and DiscardChanges and
        /// DeleteUnnecessaryResources select image parts by that label. Returns the GUID to pass
        /// later to LoadImage or DeleteResource, or an empty string when there is no package.
        /// </summary>
        internal string SaveImageToPackage(System.Drawing.Image pic)

        {

            if (_pkg != null)

            {

                string strPicGuid = System.Guid.NewGuid().ToString();



                Uri uriScreenPicturesPath = new Uri("/" + strPicGuid, UriKind.Relative);

                PackagePart screenPicturePart = _pkg.CreatePart(uriScreenPicturesPath, @"image/jpeg", CompressionOption.Normal);

                pic.Save(screenPicturePart.GetStream(), pic.RawFormat);



                return strPicGuid;

            }

            return string.Empty;

        }



        /// <summary>
        /// Serializes objNode into memory, reparses it with whitespace preserved and writes it to a
        /// text/xml part at "/" plus a new GUID. Returns that GUID, or an empty string when there
        /// is no package.
        /// </summary>
        internal string SaveObjectNodeToPackage(Automation.Core.CommonFiles.Avatar.ObjectNode objNode)

        {

            if (_pkg != null)

            {

                MemoryStream stream = null;

                XmlTextWriter writer = null;



                try

                {

                    stream = new MemoryStream();

                    writer = new XmlTextWriter(stream, UTF8Encoding.UTF8);

                    objNode.WriteXml(writer);

                    // Flushing makes the memory stream hold every byte the writer produced before
                    // it is rewound and parsed.
                    writer.Flush();



                    string strObjGuid = System.Guid.NewGuid().ToString();



                    Uri uriScreenPicturesPath = new Uri("/" + strObjGuid, UriKind.Relative);

                    PackagePart strPicGuidPart = _pkg.CreatePart(uriScreenPicturesPath, @"text/xml", CompressionOption.Normal);



                    try

                    {

                        XmlDocument doc = new XmlDocument();

                        doc.PreserveWhitespace = true;



                        // The writer left the position at the end of the stream; without
                        // rewinding, Load would find no content.
                        stream.Position = 0;



                        doc.Load(stream);

                        doc.Save(strPicGuidPart.GetStream());

                    }

                    finally

                    {

                        // if there was an error storing the resource?

                        if (strPicGuidPart.GetStream() != null)

                            strPicGuidPart.GetStream().Close();

                    }



                    return strObjGuid;

                }

                finally

                {

                    if (writer != null)

                        writer.Close();



                    if (stream != null)

                    {

                        stream.Close();

                        stream.Dispose();

                    }

                }

            }

            return string.Empty;

        }



        /// <summary>
        /// A GUID with no matching part is ignored; otherwise the part is removed and the package
        /// flushed.
        /// </summary>
        internal void DeleteResource(string guid)

        {

            if (ResourceExists(guid))

            {

                Uri uri = new Uri("/" + guid, UriKind.Relative);

                _pkg.DeletePart(uri);

                _pkg.Flush();

            }

        }



        internal System.Drawing.Image LoadImage(string guid)

        {

            if (_pkg == null)

                return null;



            if (ResourceExists(guid))

            {

                Uri uri = new Uri("/" + guid, UriKind.Relative);



                PackagePart propertiesPart = _pkg.GetPart(uri);



                System.Drawing.Bitmap img = null;

                using (Stream imgStream = propertiesPart.GetStream(FileMode.Open, FileAccess.Read))

                {

                    // Copying into a new Bitmap detaches the result from imgStream;
                    // Image.FromStream needs its stream kept open for the image's lifetime, and
                    // this stream is disposed when the using block ends.
                    img = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(imgStream));

                    imgStream.Close();

                    imgStream.Dispose();

                }

                return img;

            }

            else if (_fileOpenedMode == FileOpenedModes.DirectPackage)

            {

                // The fallback package is opened read-only over the temporary file, and the
                // finally block closes it even when the image is returned from inside the try.
                ResourcePackage package = new ResourcePackage();

                try

                {

                    package.OpenPackage(_tempFilePath, FileAccess.Read, FileShare.Read);

                    if (package.IsItemExists(guid))

                    {

                        return package.GetImage(guid);

                    }

                }

                finally

                {

                    package.ClosePackage();

                }

            }



            return null;

        }



        /// <summary>
        /// Mirrors LoadImage for object nodes. The part is parsed with no XmlResolver, so no
        /// external resources are fetched, and with whitespace preserved to match how
        /// SaveObjectNodeToPackage wrote it.
        /// </summary>
        internal Automation.Core.CommonFiles.Avatar.ObjectNode LoadObjectNode(string guid)

        {

            if (_pkg == null)

                return null;



            Uri uri = new Uri("/" + guid, UriKind.Relative);



            if (ResourceExists(guid))

            {

                PackagePart propertiesPart = _pkg.GetPart(uri);

                Automation.Core.CommonFiles.Avatar.ObjectNode objNode = new Automation.Core.CommonFiles.Avatar.ObjectNode();

                Stream stream = null;



                try

                {

                    stream = propertiesPart.GetStream(FileMode.Open, FileAccess.Read);

                    XmlDocument doc = new XmlDocument();

                    doc.XmlResolver = null;

                    doc.PreserveWhitespace = true;

                    doc.Load(stream);



                    objNode.LoadFromXml(null, doc.DocumentElement);

                }

                finally

                {

                    if (stream != null)

                    {

                        stream.Close();

                        stream.Dispose();

                    }

                }



                return objNode;



            }

            else if (_fileOpenedMode == FileOpenedModes.DirectPackage)

            {

                ResourcePackage package = new ResourcePackage();

                try

                {

                    package.OpenPackage(_tempFilePath, FileAccess.Read, FileShare.Read);

                    if (package.IsItemExists("/" + guid))

                    {

                        return package.LoadObjectTree(uri);

                    }

                }

                finally

                {

                    package.ClosePackage();

                }

            }



            return null;

        }



        /// <summary>
        /// Resets Document to an empty root and deletes every image/jpeg part; object-node parts
        /// and the properties part stay in the package.
        /// </summary>
        protected internal void DiscardChanges(string rootNodeName)

        {

            Document = new XmlDocument();

            XmlNode rootNode = Document.CreateElement(rootNodeName);

            Document.AppendChild(rootNode);



            // URIs are collected first because deleting parts while enumerating GetParts would
            // change the collection being iterated.
            List<Uri> imagesList = new List<Uri>();



            foreach (System.IO.Packaging.PackagePart partx in _pkg.GetParts())

            {

                if (partx.ContentType.Equals(@"image/jpeg"))

                    imagesList.Add(partx.Uri);

            }

            foreach (Uri x in imagesList)

                _pkg.DeletePart(x);



            _pkg.Flush();

        }



        /// <summary>
        /// Accepts a GUID with or without a leading slash: "abc" and "/abc" both test the part
        /// "/abc".
        /// </summary>
        internal bool ResourceExists(string uriAdd)

        {

            if (_pkg == null)

                return false;



            Uri uri = new Uri(uriAdd.StartsWith(@"/") ? uriAdd : "/" + uriAdd, UriKind.Relative);

            return _pkg.PartExists(uri);

        }



        /// <summary>
        /// Copies the part's bytes to the same URI in newPkg, labelled application/octet-stream.
        /// Nothing is copied when the source part is missing or newPkg already has that URI.
        /// </summary>
        internal string CopyResource(string uriAdd, Package newPkg)

        {

            if (!ResourceExists(uriAdd))

            {

                return "";

            }



            {

                Uri uri = new Uri(uriAdd.StartsWith(@"/") ? uriAdd : "/" + uriAdd, UriKind.Relative);

                if (newPkg.PartExists(uri))

                    return "";



                PackagePart newPart;

                PackagePart oldPart = _pkg.GetPart(uri);

                newPart = newPkg.CreatePart(uri, "application/octet-stream");



                Stream newStream = null;

                try

                {

                    newStream = newPart.GetStream();

                    CopyStream(oldPart.GetStream(), newStream);

                }

                finally

                {

                    if (newStream != null)

                    {

                        newStream.Close();

                        newStream.Dispose();

                    }

                }

            }



            return "";

        }



        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0; for example, 10000 bytes are copied as
        /// 4096, 4096 and 1808.
        /// </summary>
        private void CopyStream(Stream inStream, Stream outStream)

        {

            int bufferSize = 4096;

            byte[] buffer = new byte[bufferSize];

            int bytesRead = 0;



            while ((bytesRead = inStream.Read(buffer, 0, bufferSize)) > 0)

            {

                outStream.Write(buffer, 0, bytesRead);

            }



            outStream.Flush();

        }



        /// <summary>

        /// Saves the contents of the file in the package, based on what file was opened.

        /// </summary>

        public virtual void Save()

        {

            // Without a package or a document, nothing is written and no error is raised.
            if (_pkg == null || _doc == null)

                return;



            switch (_fileOpenedMode)

            {

                case FileOpenedModes.Edit:

                case FileOpenedModes.DirectPackage:

                    {

                        Uri uri = new Uri("/" + Constants.PropertiesFilename, UriKind.Relative);

                        try

                        {

                            // If a previous version of the file exists, we delete it first

                            if (_pkg.PartExists(uri))

                                _pkg.DeletePart(uri);



                            // We need to wait some time in order to be sure that the file has been physically

                            // removed from the package before continuing

                            System.Threading.Thread.Sleep(600);

                            // CreatePart throws if the URI already exists, which is why the old
                            // properties part is deleted just above.
                            PackagePart propertiesPart = _pkg.CreatePart(uri, "text/xml");

                            _doc.Save(propertiesPart.GetStream());

                            _pkg.Flush();

                        }

                        catch (Exception ex)

                        {

                            Automation.Core.Shared.Common.Log("\r\nsave " + ex.Message);

                            // The bare throw rethrows the exception after logging and keeps its
                            // original stack trace.
                            throw;

                        }

                    }

                    break;

                case FileOpenedModes.New:

                    {

                        // A New file has no destination path yet; callers must use Save(filePath)
                        // first, which switches the mode to Edit.
                        Automation.Core.Shared.Common.Log(" new filecreate fail ");

                        throw new Exception("AbstractFile.Save: file creation failed because FileOpenedMode is New");

                    }

            }

        }



        /// <summary>

        /// Saves the file to the specified path, and changes the opened mode to 'Edit'.

        /// </summary>

        /// <param name="filePath"></param>

        public virtual void Save(string filePath)

        {

            // Writes the properties part into the current package; the path is used only in New
            // mode, and in Edit mode the file is saved in place.
            if (_pkg == null)

                return;



            Uri uri = new Uri("/" + Constants.PropertiesFilename, UriKind.Relative);



            // If a previous version of the file exists, we delete it first

            if (_pkg.PartExists(uri))

                _pkg.DeletePart(uri);



            // We need to wait some time in order to be sure that the file has been physically

            // removed from the package before continuing

            System.Threading.Thread.Sleep(600);



            PackagePart partProperties = _pkg.CreatePart(uri, "text/xml");

            _doc.Save(partProperties.GetStream());

            _pkg.Flush();



            // Only a New file is moved: the temporary package becomes the file at filePath and is
            // reopened from there.
            if (_fileOpenedMode == FileOpenedModes.New)

            {

                // The package holds the temporary file open, so it must be closed before the file
                // can be copied and deleted.
                _pkg.Close();



                // An existing file at the target path is replaced.
                if (File.Exists(filePath))

                    File.Delete(filePath);



                File.Copy(_tempFilePath, filePath);

                File.Delete(_tempFilePath);



                // Opened with default ReadWrite access, so later Save() calls can write to it.
                _pkg = Package.Open(filePath, FileMode.Open);



                _fileOpenedMode = FileOpenedModes.Edit;

                _filePath = filePath;

            }

        }



        /// <summary>

        /// Closes the package

        /// </summary>

        public virtual void Close()

        {

            // Errors while closing are swallowed; _pkg keeps its reference, so the finalizer may
            // call Close on it again.
            try

            {

                if (_pkg != null)

                    _pkg.Close();

            }

            catch

            {



            }

        }



        /// <summary>

        /// Changes the package to the given one.

        /// </summary>

        /// <param name="package"> The new package </param>

        protected void ChangePackage(Package package)

        {

            // Replaces the reference without closing the old package or changing Mode; the old
            // package stays with the caller.
            _pkg = package;

        }



        /// <summary>

        /// Deletes the resources sored in the package which aren't used in the XML file.

        /// This method should be called when an item is deleted in the project, in order

        /// to keep our package always up to date.

        /// </summary>

        /// <param name="usedResourcesList"> The list of resources used in the document </param>

        protected void DeleteUnnecessaryResources(string[] usedResourcesList)

        {

            // Entries in usedResourcesList are compared with the part URI text, which starts with
            // a slash: the part "/abc" is kept only if the list holds "/abc", not "abc".
            List<Uri> imagesList = new List<Uri>();



            foreach (PackagePart partx in _pkg.GetParts())

            {

                // Only image/jpeg parts are candidates for deletion; the properties part is also
                // excluded by its name.
                if (partx.ContentType.Equals(@"image/jpeg")

                    &&  !partx.Uri.ToString().Equals('/' + Constants.PropertiesFilename))

                    imagesList.Add(partx.Uri);

            }



            foreach (Uri imageUri in imagesList)

            {

                if (!usedResourcesList.Contains(imageUri.ToString()))

                    _pkg.DeletePart(imageUri);

            }



            // Flushing writes the deletions to the package's underlying file.
            _pkg.Flush();



        }

    }

}
