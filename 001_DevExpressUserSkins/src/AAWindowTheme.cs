/*
 * Supplies a skin name and a lowercase, dot-ended form of it as a two-entry string array.
 */
namespace DevExpress.UserSkins {
    public class AAWindowTheme {
        public AAWindowTheme() {
        }
        public string[] SkinInfo1 {
            get {
                // Each get builds a new array, so a caller's changes never reach later reads.
                string[] skinInfo = new string[2];
                skinInfo[0] = "AAWindowTheme";
                skinInfo[1] = "aawindowtheme.";
                return skinInfo;
            }
        }
    }
}
