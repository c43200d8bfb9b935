/*
 * Renders an empty status bar container with an inner message div. StatusBarSettings has no
 * members, so the constructor's action cannot change the output. The Message property reads and
 * writes the current session's message.
 */
using System;
using System.ComponentModel;
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
   using CyviNix.SyveVio.Web.Server.Models;
   public class StatusBarSettings
   {
   }

   public class StatusBarExtension
   {
       private readonly StatusBarSettings settings = new StatusBarSettings();
       public StatusBarExtension(Action<StatusBarSettings> method)
       {
           method.Invoke(settings);
       }

       public MvcHtmlString GetHtml()
       {
           return Render();
       }

       private MvcHtmlString Render()
       {
           var div = new TagBuilder("div");
           div.Attributes.Add("id", "qb-ui-editor-statusbar");
           div.Attributes.Add("class", "slideup");
           div.InnerHtml = @"<div id=""qb-ui-editor-statusbar-message""></div>";
           return MvcHtmlString.Create(div + "\n");
       }

       /// <summary>
       /// The property does not take part in rendering; it only reads or writes the session.
       /// </summary>
       [Category("Appearance"), Description("Message"), Bindable(true), DefaultValue("")]
       public MessageObject Message
       {
           // Without a session the getter returns a new MessageObject on each call and the setter
           // discards the value, so assignments are not kept.
           get { return SessionStore.Current != null ? SessionStore.Current.Message : new MessageObject(); }
           set { if (SessionStore.Current != null) SessionStore.Current.Message = value; }
       }
   }
}
