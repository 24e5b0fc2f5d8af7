namespace TALRETRA.Main
{
    /// <summary>Image files (under the program folder) of the welcome wizard.</summary>
    internal static class AAImages
    {
        public const string bgtheme = "Images\\bgtheme.png";
        public const string btnLiveForumOn = "Images\\btnLiveForumOn.png";
        public const string btnLiveForumOff = "Images\\btnLiveForumOff.png";
        public const string btnLiveTutorialOn = "Images\\btnLiveTutorialOn.png";
        public const string btnLiveTutorialOff = "Images\\btnLiveTutorialOff.png";
        public const string btnProductDocumentOn = "Images\\btnProductDocumentOn.png";
        public const string btnProductKnowledgebaseOn = "Images\\btnProductKnowledgebaseOn.png";
        public const string LiveComunityBanner = "Images\\LiveComunityBanner.png";
    }
}
