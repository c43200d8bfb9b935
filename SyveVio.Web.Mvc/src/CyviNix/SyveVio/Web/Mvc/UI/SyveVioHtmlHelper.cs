using System;
using System.Web.Mvc;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    /// <summary>
    /// Class representing helper for SyveVio control.
    /// </summary>
    public static class SyveVioHtmlHelper 
    {
        /// <summary>
        /// Returns an SyveVio extension factory for creating control instances with default settings.
        /// </summary>
        /// <param name="html">Instance of <see cref="T:System.Web.Mvc.HtmlHelper"/> class.</param>
        /// <returns>Instance of <see cref="T:CyviNix.SyveVio.Web.Mvc.UI.ExtensionFactory"/> class.</returns>
        public static ExtensionFactory SyveVio(this HtmlHelper html)  
        { 
            // Each call builds a new factory, so settings are never shared between controls.
            return new ExtensionFactory(html); 
        } 

        /// <summary>
        /// Returns an SyveVio extension factory for creating control instances with a custom settings.
        /// </summary>
        /// <param name="html">Instance of <see cref="T:System.Web.Mvc.HtmlHelper"/> class.</param>
        /// <param name="action">Delegate for settings initialization.</param>
        /// <returns>Instance of <see cref="T:CyviNix.SyveVio.Web.Mvc.UI.ExtensionFactory"/> class.</returns>
        public static ExtensionFactory SyveVio(this HtmlHelper html, Action<SyveVioSettings> action)
        {
            ExtensionFactory factory = new ExtensionFactory(html);
            // The delegate runs before the factory is returned, so its settings are in place when
            // the caller renders. A null action throws NullReferenceException here.
            action(factory.Settings);
            return factory;
        }
    }

}
