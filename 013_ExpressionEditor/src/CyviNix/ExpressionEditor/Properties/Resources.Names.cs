namespace CyviNix.ExpressionEditor.Properties {
    /// <summary>
    ///   The resources the editor reads by name. The strings come from Resources.resx; the images are blank
    ///   placeholders embedded as Properties/Images/&lt;name&gt;.png (the tree icons, the splitter grip and arrows,
    ///   the filter and drop-down buttons).
    /// </summary>
    internal partial class Resources {

        /// <summary>
        /// Looked up by key on every access, using resourceCulture.
        /// </summary>
        internal static string HelpMenuItem {
            get {
                return Manager.GetString("HelpMenuItem", resourceCulture);
            }
        }

        internal static string SeparatorLabel {
            get {
                return Manager.GetString("SeparatorLabel", resourceCulture);
            }
        }

        /// <summary>
        /// Each access loads a new Bitmap, which the caller owns.
        /// </summary>
        internal static System.Drawing.Bitmap azc { get { return GetImage("azc"); } }
        internal static System.Drawing.Bitmap bat { get { return GetImage("bat"); } }
        internal static System.Drawing.Bitmap baw { get { return GetImage("baw"); } }
        internal static System.Drawing.Bitmap bab { get { return GetImage("bab"); } }
        internal static System.Drawing.Bitmap bas { get { return GetImage("bas"); } }
        internal static System.Drawing.Bitmap azi { get { return GetImage("azi"); } }
        internal static System.Drawing.Bitmap baf { get { return GetImage("baf"); } }
        internal static System.Drawing.Bitmap bag { get { return GetImage("bag"); } }
        internal static System.Drawing.Bitmap bah { get { return GetImage("bah"); } }
        internal static System.Drawing.Bitmap bai { get { return GetImage("bai"); } }
        internal static System.Drawing.Bitmap baj { get { return GetImage("baj"); } }
        internal static System.Drawing.Bitmap filter16 { get { return GetImage("filter16"); } }
        internal static System.Drawing.Bitmap filteroff { get { return GetImage("filteroff"); } }
        internal static System.Drawing.Bitmap dropdown { get { return GetImage("dropdown"); } }

        /// <summary>
        /// The stream is left open because a Bitmap built from a stream needs it for the bitmap's
        /// lifetime. An unknown name gives a null stream, and the Bitmap constructor then throws.
        /// </summary>
        private static System.Drawing.Bitmap GetImage(string name) {
            System.IO.Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("CyviNix.ExpressionEditor.Properties.Images." + name + ".png");
            return new System.Drawing.Bitmap(stream);
        }
    }
}
