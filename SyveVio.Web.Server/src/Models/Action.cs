/*
 * Creates action objects by reflection and maps them to and from string keys. GetKey builds a key
 * from the chain of types nested under Action, joined with "-". The string overload of
 * CreateInstance reverses this: it drops any "_" suffix and turns "-" into "+", the separator
 * reflection uses for nested type names. The Type overloads create an instance and can also set
 * its Guid from the session hash store and its Data string.
 */
using System;
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public partial class Action : ActionDto
    {
        public static IActionDto CreateInstance(string key)
        {
            // for actions like `Op = <>_3` type of `IActionDto` is the same for Op = <>_4
            var idx = key.IndexOf("_");
            if (idx > 0)
                key = key.Substring(0, idx);

            var className = typeof(Action).FullName + "+" + key.Replace("-", "+");
            var type = typeof(Action).Assembly.GetType(className);

            var action = (IActionDto)Activator.CreateInstance(type);
            return action;
        }

        public static IActionDto CreateInstance(Type t)
        {
            if (t == null)
                return null;
            return (IActionDto) Activator.CreateInstance(t);
        }

        /// <summary>
        /// Builds on CreateInstance(Type), so a null type gives null and no Guid lookup is made.
        /// </summary>
        public static IActionDto CreateInstance(Type t, object o)
        {
            var action = CreateInstance(t);
            if (action != null)
                action.Guid = SessionStore.Current.HashStore.GetGuid(o);

            return action;
        }

        public static IActionDto CreateInstance(Type t, object o, string data)
        {
            var action = CreateInstance(t, o);
            if (action != null)
                action.Data = data;

            return action;
        }

        public static string GetKey(Type t)
        {
            var key = t.Name;
            // Stops at Action itself, so Action's name never appears in the key, and keys of types
            // not nested in Action include all outer type names.
            for (var pt = t.DeclaringType; pt != null && pt != typeof (Action); pt = pt.DeclaringType)
            {
                key = pt.Name + "-" + key;
            }
            return key;
        }

        public static string GetCaption(Type t)
        {
            var action = CreateInstance(t);
            if (action == null)
                return null;
            return action.Caption;
        }

        public static ActionDto GetDto(Type t)
        {
            return (ActionDto)CreateInstance(t);
        }
    }
}
