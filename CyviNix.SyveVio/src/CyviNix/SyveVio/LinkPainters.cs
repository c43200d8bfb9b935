using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing.Drawing2D;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// This class is used to indicate the friendly name of the LinkPainter, 
    /// which is used in to render the link.
    /// </summary> 
    [AttributeUsage(AttributeTargets.Class)]
    public class LinkPainterFriendlyNameAttribute : Attribute
    {
        private readonly string friendlyName;

        /// <summary>
        /// Gets user-fiendly name of the LinkPainter.
        /// </summary>
        public string FriendlyName
        {
            get { return friendlyName; }
        }

        public LinkPainterFriendlyNameAttribute(string name)
        {
            friendlyName = name;
        }

        public override string ToString()
        {
            return friendlyName;
        }
    }

    /// <summary>
    /// This class represent the collection of LinkPainters.
    /// It keeps list of objects of type LinkPainter that can be used to draw link on design surface. 
    /// </summary> 
    public class LinkPainters : List<Type>
    {
        public static string GetPainterFriendlyName(Type painterClass)
        {
            Attribute[] attrs = Attribute.GetCustomAttributes(painterClass);
            foreach (Attribute a in attrs)
                if (a is LinkPainterFriendlyNameAttribute)
                    return ((LinkPainterFriendlyNameAttribute)a).FriendlyName;
            return "Unknown";
        }

        /// <summary>
        /// Gets friendly name of the LinkPainter by the index in LinkPainters list.
        /// </summary>
        /// <param name="i">An index number of the LinkPainter in the LinkPainters list.</param>
        /// <returns>Returns friendly name of LinkPainter.</returns>
        public string GetPainterFriendlyName(int i)
        {
            if (i < 0 || i >= this.Count)
                return "Unknown";

            return GetPainterFriendlyName(this[i]);
        }

        /// <summary>
        /// Adds a LinkPainter to LinkPainters list.
        /// </summary>
        /// <param name="painterClass">Type of the LinkPainter.</param>
        public void RegisterPainter(Type painterClass)
        {
            this.Add(painterClass);
        }
        /// <summary>
        /// Returns a LinkPainter which type equals to type.
        /// </summary>
        /// <param name="type">LinkPainter type to seek.</param>
        /// <param name="queryBuilder">An instance of QueryBuilder which uses the LinkPainter.</param>
        /// <returns>Returns a LinkPainter object.</returns>
        public LinkPainter CreateByType(Type type, QueryBuilder queryBuilder)
        {
            for (int i = 0; i < this.Count; i++)
                if (type == this[i])
                    return (LinkPainter)Activator.CreateInstance(this[i], new object[] { queryBuilder });
            return null;
        }
        /// <summary>
        /// Returns a LinkPainter which type name equals to name.
        /// </summary>
        /// <param name="name">LinkPainter type name to seek.</param>
        /// <param name="queryBuilder">An instance of QueryBuilder which uses the LinkPainter.</param>
        /// <returns>Returns a LinkPainter object.</returns>
        public LinkPainter CreateByName(string name, QueryBuilder queryBuilder)
        {
            for (int i = 0; i < this.Count; i++)
                if (name == this[i].Name)
                    return (LinkPainter)Activator.CreateInstance(this[i], new object[] { queryBuilder });
            return new LinkPainterAccess(null);
        }
        /// <summary>
        /// Returns a LinkPainter which friendly name equals to name.
        /// </summary>
        /// <param name="name">LinkPainter friendly name to seek.</param>
        /// <param name="queryBuilder">An instance of QueryBuilder which uses the LinkPainter.</param>
        /// <returns>Returns a LinkPainter object.</returns>
        public LinkPainter CreateByFriendlyName(string name, QueryBuilder queryBuilder)
        {
            for (int i = 0; i < this.Count; i++)
                if (name == GetPainterFriendlyName(this[i]))
                    return (LinkPainter)Activator.CreateInstance(this[i], new object[] { queryBuilder });
            return new LinkPainterAccess(null);
        }

        /// <summary>
        /// Returns an array of LinkPainters names.
        /// </summary>
        /// <returns>Returns an array of friendly names of the LinkPainters.</returns>
        public string[] GetPaintersFriendlyNames()
        {
            string[] result = new string[this.Count];
            for (int i = 0; i < this.Count; i++)
                result[i] = GetPainterFriendlyName(i);
            return result;
        }
    }


       
}
