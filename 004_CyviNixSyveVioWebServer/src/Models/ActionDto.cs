/*
 * Runs client-requested actions against the query builder. ActionDtoBase is a no-op default that
 * reports no changes. ActionDto resolves its Key to a fresh action instance, copies Guid and Data
 * into it, looks up the target object by Guid in the session's HashStore, and runs it.
 */
using System;
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public abstract class ActionDtoBase : IActionDto
    {
		public virtual object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
		{
			changes = Changes.Nothing;
			return null;
		}
		
		public virtual string Caption{ get; set; }
		
		public virtual string Key {get; set;}

	    public virtual Guid? Guid { get; set; }

		public virtual string Data {get;set;}
    }
    
    public class ActionDto : ActionDtoBase
	{
		private string key;

		public ActionDto()
		{
		}
		
		/// <summary>
		/// Registers o in the session's hash store so that a later request can refer to it by Guid.
		/// </summary>
		public ActionDto(object o)
			: this()
		{
			if (o != null && 
                SessionStore.Current != null && 
                SessionStore.Current.HashStore != null)
			{
				Guid = SessionStore.Current.HashStore.GetGuid(o);
			}
		}

		/// <summary>
		/// The target object may stay null when no Guid or hash store is available. Any exception
		/// is caught and returns false rather than propagating.
		/// </summary>
		public object DoAction(QueryBuilder queryBuilder, out Changes changes)
		{
			changes = Changes.Nothing;
			
			try 
			{
				var action = CloneInstance(Key);
				
				// Some actions can work without object
				// However Guid, can be contains a correct id
				object o = null;
				
				if (Guid != null && 
				    SessionStore.Current != null && 
				    SessionStore.Current.HashStore != null)
				{
					o = SessionStore.Current.HashStore.GetObject(Guid);
				}
				
				return action.DoAction(queryBuilder, o, out changes);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public override string Key
		{
		    set { key = value; }
		    get
		    {
                // An unset or empty key falls back to the key derived from the runtime type.
                if (String.IsNullOrEmpty(key))
                    return Action.GetKey(GetType());
                
                return key;
            }
		}

		private IActionDto CloneInstance(string key)
		{
		    IActionDto action = Action.CreateInstance(key);
		    action.Guid = Guid;
			action.Data = Data;

			return action;
		}
	}
}
