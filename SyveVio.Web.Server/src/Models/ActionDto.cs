/*
 * Action DTOs carry a key, an object Guid and data from the client. ActionDto re-creates the
 * concrete action for its key, copies Guid and Data onto it, resolves the Guid to a session object
 * and runs that action's DoAction.
 */
using System;
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public abstract class ActionDtoBase : IActionDto
    {
        /// <summary>
        /// Default behaviour reports no changes and returns null.
        /// </summary>
        public virtual object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
        {
            changes = Changes.Nothing;
            return null;
        }

        public virtual string Caption { get; set; }

        public virtual string Key { get; set; }
        
        public virtual Guid? Guid { get; set; }
        
        public virtual string Data { get; set; }
    }

    public class ActionDto : ActionDtoBase
    {
        public ActionDto()
        {
        }

        /// <summary>
        /// Records the object's hash-store Guid only when a session with a hash store exists;
        /// otherwise Guid stays null.
        /// </summary>
        public ActionDto(object o) : this()
        {
            if (o != null && SessionStore.Current != null && SessionStore.Current.HashStore != null)
            {
                Guid = SessionStore.Current.HashStore.GetGuid(o);
            }
        }

        /// <summary>
        /// Any exception during creation, lookup or execution is caught and returns false.
        /// </summary>
        public object DoAction(QueryBuilder queryBuilder, out Changes changes)
        {
            changes = Changes.Nothing;

            try
            {
                var options = CloneInstance(Key);
                
                object obj = null;
                if (Guid != null && SessionStore.Current != null && SessionStore.Current.HashStore != null)
                {
                    obj = SessionStore.Current.HashStore.GetObject(Guid);
                }

                return options.DoAction(queryBuilder, obj, out changes);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string key;
        /// <summary>
        /// An unset or empty key falls back to the key Action gives for this runtime type.
        /// </summary>
        public override string Key
        {
            get
            {
                return string.IsNullOrEmpty(key) ? Action.GetKey(GetType()) : key;
            }
            set
            {
                key = value;
            }
        }

        IActionDto CloneInstance(string key)    // do not replace by closure!
        {
            var instance = Action.CreateInstance(key);
            instance.Guid = Guid;
            instance.Data = Data;
            return instance;
        }
    }
}
