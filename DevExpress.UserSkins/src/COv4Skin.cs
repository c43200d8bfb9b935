/*
 * Exposes a two-entry string array holding a title and a lowercase description.
 */
namespace DevExpress.UserSkins {
    public class COv4Skin{
        public COv4Skin() {
        }
        public string[] SkinInfo1 {
            get {
                // Built anew on every get, so one caller's edits never reach another.
                string[] ss1 = new string[2];
                ss1[0] = "ClinicOfficeV4 Skin";
                ss1[1] = "clinicofficev4 skin.";
                return ss1;
            }
        }
    }
}
