using System.IO.Packaging;
using System.Xml;

namespace Automation.Core.CommonFiles.Avatar
{
    public sealed partial class AvatarFile
    {
        /// <summary>
        /// The local avatar kept in a task's resource package.
        /// </summary>
        public AvatarFile(Package package, string resourceFilePath)
            : base("Avatar")
        {
            ChangePackage(package);
            FilePath = resourceFilePath;
            intMetaInfo = new AvatarMetaInfo(this, null);
            intAvatars = new Avatars(this, null);
        }
    }

    public sealed partial class Avatar
    {
        public Avatar(AvatarFile file, XmlNode node) : base(file, node) { }
    }

    public sealed partial class Avatars
    {
        public Avatars(AbstractFile file, XmlNode node) : base(file, node) { }
    }
}
