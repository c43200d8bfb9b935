/*
 * Maps string keys to the nested action classes and back, and defines the actions that edit a
 * query's union structure. GetKey builds a dash-joined path of nested type names below Action.
 * CreateInstance(string) reverses that path into a reflected type name, dropping any suffix after
 * '_'. The Type-based overloads create an instance and can attach a guid from the session hash
 * store and a data string. Each nested DoAction changes the object it is given and reports the
 * result through Changes.
 */
using System;
using System.Collections;
using CyviNix.SyveVio.Web.Server.Handlers;
using Changes=CyviNix.SyveVio.Web.Server.Handlers.Changes;

namespace CyviNix.SyveVio.Web.Server.Models
{
	public class Action : ActionDto
	{
		public static IActionDto CreateInstance(string key)
		{
			// A suffix after the first '_' is cut off, so "UnionNavBar-Operator_UNION-ALL" becomes
			// "UnionNavBar-Operator". The check is pos > 0, so an underscore at index 0 leaves the
			// key unchanged.
			var pos = key.IndexOf("_");
			if (pos > 0)
				key = key.Substring(0, pos);
			// Dashes become '+', the nested-type separator used by reflection, giving
			// "CyviNix.SyveVio.Web.Server.Models.Action+UnionNavBar+Operator".
			var t = typeof (Action).FullName + "+" + key.Replace("-", "+");
			// An unknown key makes GetType return null, and Activator.CreateInstance then throws
			// instead of returning null.
			var type = typeof (Action).Assembly.GetType(t);
			return (IActionDto) Activator.CreateInstance(type);
		}

		public static IActionDto CreateInstance(Type t)
		{
			// Unlike the string overload, a null type yields null, which GetCaption and the other
			// overloads pass on.
			if (t == null) return null;
			return (IActionDto) Activator.CreateInstance(t);
		}

		public static IActionDto CreateInstance(Type t, object o)
		{
			var dto = CreateInstance(t);
			if (dto != null)
				dto.Guid = SessionStore.Current.HashStore.GetGuid(o);
			return dto;
		}

		public static IActionDto CreateInstance(Type t, object o, string data)
		{
			var dto = CreateInstance(t, o);
			if (dto != null)
				dto.Data = data;
			return dto;
		}

		public static string GetKey(Type t)
		{
			var k = t.Name;
			// Walks outward through the declaring types and stops at Action.
			// Action.UnionNavBar.Bracket.Remove gives "UnionNavBar-Bracket-Remove", which
			// CreateInstance(string) can resolve again.
			for (var dt = t.DeclaringType; dt != null && dt != typeof (Action); dt = dt.DeclaringType)
				k = dt.Name + "-" + k;
			return k;
		}

		public static string GetCaption(Type t)
		{
			var dto = CreateInstance(t);
			if (dto == null) return null;
			return dto.Caption;
		}

		public static ActionDto GetDto(Type t)
		{
			return (ActionDto) CreateInstance(t);
		}

		#region Nested classes

		/// <summary>
		/// Used as a menu divider: it has an empty key and a caption of dashes instead of a
		/// localized string.
		/// </summary>
		public class Separator : ActionDto
		{
			public override string Key
			{
				get { return string.Empty; }
			}

			public override string Caption
			{
				get { return "------"; }
			}
		}


		public class UnionNavBar : ActionDto
		{
			public class Bracket : ActionDto
			{
				public class Click : ActionDto
				{
					/// <summary>
					/// Replaces the path-based key with a fixed value, so this class cannot be
					/// found again through CreateInstance(string).
					/// </summary>
					public override string Key
					{
						get { return "context-menu"; }
					}
				}


				public class Remove : ActionDto
				{
					public Remove()
					{
					}

					public Remove(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.RemoveBrackets; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						// Requires o to be a UnionGroup.
						var group = o as UnionGroup;
						if (group.Count > 0)
						{
							group.BeginUpdate();
							try
							{
								// The first item takes over the group's union operator, so the
								// operator that joined the brackets to the query before them is
								// kept.
								group[0].UnionOperatorFull = group.UnionOperatorFull;
								// Runs between BeginUpdate and EndUpdate, and the finally block
								// ends the update even if the call throws.
								group.RemoveFromBegin(group.Items[group.Count - 1]);
							}
							finally
							{
								group.EndUpdate();
							}
						}
						// The group is disposed whether or not it had items.
						group.Dispose();
						changes = Changes.SQL;
						return true;
					}
				}


				public class MoveLeftForward : ActionDto
				{
					public MoveLeftForward()
					{
					}

					public MoveLeftForward(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.MoveForward; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						var group = o as UnionGroup;
						if (group.Count > 0)
						{
							// Takes the first item out of the start of the group. If that empties
							// the group, the group is disposed below.
							group.RemoveFromBegin(group.Items[0]);
							group.RootQuery.RequestAlignUnionNavbar();
						}
						if (group.Count == 0)
							group.Dispose();
						changes = Changes.SQL;
						return true;
					}
				}


				public class MoveLeftBackward : ActionDto
				{
					public MoveLeftBackward()
					{
					}

					public MoveLeftBackward(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.MoveBackward; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						var group = o as UnionGroup;
						var pos = group.ParentQuery.IndexOf(group);
						// At position 0 there is no sibling before the group, so nothing moves.
						if (pos > 0)
						{
							// The sibling just before the group is pulled into the start of the
							// group.
							group.AddToBegin(group.ParentQuery.Items[pos - 1]);
							group.RootQuery.RequestAlignUnionNavbar();
						}
						if (group.Count == 0)
							group.Dispose();
						changes = Changes.SQL;
						return true;
					}
				}


				public class MoveRightForward : ActionDto
				{
					public MoveRightForward()
					{
					}

					public MoveRightForward(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.MoveForward; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						var group = o as UnionGroup;
						var pos = group.ParentQuery.IndexOf(group);
						// A group that is the last item of its parent has no next sibling, so
						// nothing moves.
						if (pos < group.ParentQuery.Count - 1)
						{
							group.AddToEnd(group.ParentQuery.Items[pos + 1]);
							group.RootQuery.RequestAlignUnionNavbar();
						}
						if (group.Count == 0)
							group.Dispose();
						changes = Changes.SQL;
						return true;
					}
				}


				public class MoveRightBackward : ActionDto
				{
					public MoveRightBackward()
					{
					}

					public MoveRightBackward(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.MoveBackward; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						var group = o as UnionGroup;
						if (group.Count > 0)
						{
							// Takes the last item out of the end of the group. A group left empty
							// is disposed below.
							group.RemoveFromEnd(group.Items[group.Count - 1]);
							group.RootQuery.RequestAlignUnionNavbar();
						}
						if (group.Count == 0)
							group.Dispose();
						changes = Changes.SQL;
						return true;
					}
				}
			}

			public class Operator : ActionDto
			{
				/// <summary>
				/// Holds the operator text. It is also the caption, and it forms the key suffix.
				/// </summary>
				public override string Data { get; set; }

				public override string Caption
				{
					get { return Data; }
				}

				public override string Key
				{
					get
					{
						if (!string.IsNullOrEmpty(Data))
							return base.Key + "_" + Data.Replace(" ", "-");
						return base.Key;
					}
				}

				public Operator()
				{
				}

				public Operator(object o, string data) : base(o)
				{
					Data = data;
				}

				public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
				{
					changes = Changes.Nothing;

					var query = o as QueryBase;
					// The operator is set only for a QueryBase with non-empty Data. Otherwise
					// changes stays Nothing, and null is returned either way.
					if (query != null && !string.IsNullOrEmpty(Data))
					{
						query.UnionOperatorFull = Data;
						changes |= Changes.SQL;
					}

					return null;
				}
			}


			public class Union : ActionDto
			{
				public class Click : ActionDto
				{
					public Click()
					{
					}

					public Click(object item) : base(item)
					{
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						var subquery = o as UnionSubQuery;
						// Only a null o returns false with no changes. Otherwise the subquery
						// becomes active in the builder's active subquery.
						if (o == null)
						{
							changes = Changes.Nothing;
							return false;
						}

						queryBuilder.ActiveSubQuery.ActiveUnionSubquery = subquery;
						changes = Changes.SQL;
						return true;
					}
				}

				public class MoveLeft : ActionDto
				{
					public MoveLeft()
					{
					}

					public MoveLeft(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.MoveBackward; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						(o as UnionSubQuery).MoveLeftEvent(this, null);
						changes = Changes.SQL;
						return true;
					}
				}


				public class MoveRight : ActionDto
				{
					public MoveRight()
					{
					}

					public MoveRight(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.MoveForward; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						(o as UnionSubQuery).MoveRightEvent(this, null);
						changes = Changes.SQL;
						return true;
					}
				}


				public class NewUnionSubQuery : ActionDto
				{
					public NewUnionSubQuery()
					{
					}

					public NewUnionSubQuery(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.NewUnionSubQuery; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						changes = Changes.Nothing;

						var subquery = o as UnionSubQuery;
						subquery.ParentQuery.BeginUpdate();
						try
						{
							// The new subquery is added to the same parent and becomes the root's
							// active union subquery. The parent's BeginUpdate and EndUpdate wrap
							// the change into one update.
							subquery.RootQuery.ActiveUnionSubquery = subquery.ParentQuery.Add();
						}
						finally
						{
							subquery.ParentQuery.EndUpdate();
						}

						changes |= Changes.SQL;
						return true;
					}
				}


				public class CopyToNewUnionSubQuery : ActionDto
				{
					public CopyToNewUnionSubQuery()
					{
					}

					public CopyToNewUnionSubQuery(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.CopyToNewUnionSubQuery; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						changes = Changes.Nothing;

						var subquery = o as UnionSubQuery;
						subquery.ParentQuery.BeginUpdate();
						try
						{
							var newUnionSubQuery = subquery.ParentQuery.Add();
							// Copies by going through the AST of the source subquery rather than
							// duplicating the object.
							var select = subquery.ResultQueryAST;
							select.RestoreColumnPrefixRecursive(true);

							var knownSchema = new ArrayList();
							var knownCte = new ArrayList();
							// Schema and CTE context are gathered from the source first, because
							// PrepareAndFixupRecursive fills in the copied AST against these lists
							// before it is loaded.
							subquery.GatherPrepareAndFixupContext(knownSchema, knownCte, false);
							select.PrepareAndFixupRecursive(knownSchema, knownCte);
							newUnionSubQuery.LoadFromAST(select);
							subquery.RootQuery.ActiveUnionSubquery = newUnionSubQuery;
						}
						finally
						{
							subquery.ParentQuery.EndUpdate();
						}

						changes |= Changes.SQL;
						return true;
					}
				}


				public class EncloseWithBrackets : ActionDto
				{
					public EncloseWithBrackets()
					{
					}

					public EncloseWithBrackets(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.EncloseWithBrackets; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						changes = Changes.Nothing;

						var subquery = o as UnionSubQuery;
						subquery.BeginUpdate();
						try
						{
							var group = subquery.ParentQuery.AddGroup();
							// Move is called with the new group's index and then the subquery's
							// index within the parent.
							subquery.ParentQuery.Move(subquery.ParentQuery.Items.IndexOf(group), subquery.ParentQuery.Items.IndexOf(subquery));
							// The subquery is reparented into the group. The group inherits the
							// subquery's union operator, so the surrounding query keeps the same
							// connector.
							subquery.ParentQuery = group;
							group.UnionOperatorFull = subquery.UnionOperatorFull;
						}
						finally
						{
							subquery.EndUpdate();
						}

						changes |= Changes.SQL;
						return true;
					}
				}


				public class Remove : ActionDto
				{
					public Remove()
					{
					}

					public Remove(QueryBase item) : base(item)
					{
					}

					public override string Caption
					{
						get { return SessionStore.Current.Localizer.Strings.Remove; }
					}

					public override object DoAction(QueryBuilder queryBuilder, object o, out Changes changes)
					{
						changes = Changes.Nothing;

						var subquery = o as UnionSubQuery;

						// The parent is read before Dispose so it can still be checked afterwards.
						// It is disposed as well once no items remain.
						var parentQuery = subquery.ParentQuery;

						subquery.Dispose();
						if (parentQuery.Count == 0)
							parentQuery.Dispose();

						changes |= Changes.SQL;
						return true;
					}
				}
			}
		}

		#endregion
	}
}
