using System.Web.Mvc;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    /// <summary>
    /// Factory returned by Html.SyveVio1(): the extensions of <see cref="ExtensionFactory"/>, one shared instance.
    /// </summary>
    public class ExtensionsFactory : ExtensionFactory
    {
        private static readonly ExtensionsFactory instance = new ExtensionsFactory();

        internal static ExtensionsFactory InstanceInternal
        {
            get { return instance; }
        }

        public ExtensionsFactory() : base(null)
        {
        }
    }
}
