/*
 * Keeps a list whose items are all created by Activator.CreateInstance from ElementType with a
 * constructor taking the session, so callers add or insert new empty items. Setting ElementType or
 * calling CopyFrom rebuilds items of this list's type by copying from existing ones.
 */
using System;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// A typed list
/// </summary>
class TypedNodeList : ExtendableComponent
{
	Type _elementType;

	internal List<ExtendableComponent> Items = new List<ExtendableComponent> ();

	public TypedNodeList (DataSession container) : base (container)
	{
	}

	internal void ReleaseItems()
	{
		Detach();

		// Clear references for GC
		Items.Clear();

		Items = null;
	}

	#region Properties

	public TypedNodeList (DataSession container, Type elementtype) : base (container)
	{
		ElementType = elementtype;
	}

	internal int Count
	{
		get 
		{
			return Items.Count;
		}
		set
		{
			SqlHelpers.ResizeList(Items, value, true);
		}
	}

	internal Type ElementType
	{
		get 
		{
			return _elementType;
		}
		set
		{
			// Setting the same type does nothing. Otherwise each item is replaced at its index by
			// a new instance that copies from the old one, and the old item is not detached.
			if (_elementType == value)
				return;

			_elementType = value;

			for (int i=0; i<Count; i++)
			{
				ExtendableComponent item = (ExtendableComponent)Activator.CreateInstance (_elementType, new object[] { Context } );
				item.CopyFrom (Items[i]);
				Items[i] = item;
			}
		}
	}
	#endregion

	#region Functions

	internal override void CopyFrom(object source)
	{
		base.CopyFrom(source);

		TypedNodeList other = source as TypedNodeList;

		if (other != null)
		{
			ClearItems ();

			// Source items are copied into fresh items of this list's ElementType, so a source of
			// another element type is converted item by item.
			for (int i=0; i<((TypedNodeList)source).Count; i++)
				AddNewItem().CopyFrom(((TypedNodeList)source)[i]);
		}
	}

	internal override void CollectChildren(ArrayList children)
	{
		base.CollectChildren(children);

		int position = CountExtenderFields(typeof(TypedNodeList));

		for (int i=Count-1; i>=0; i--)
			children.Insert(position, this[i]);
	}

	internal override void InjectExtenders(object owner, Type newType)
	{
		base.InjectExtenders(owner, newType);

		// Wrapping happens only when the element type is BlockNode or derived from it; while
		// ElementType is null, IsSubclassOf throws.
		if (_elementType == typeof (BlockNode) || _elementType.IsSubclassOf (typeof (BlockNode)))
			for (int i=0; i<Count; i++)
			{
				TreeNode2 child = Items[i];

				if (child != null)
				{
					Items.RemoveAt (i);
					Items.Insert (i, (ExtendableComponent)Activator.CreateInstance (newType, new object[] { Context, owner, this, child }));
				}
			}
	}

	public ExtendableComponent AddNewItem ()
	{
		// Needs ElementType set and a constructor taking the session; the one-argument list
		// constructor leaves it null, so Activator.CreateInstance throws ArgumentNullException.
		ExtendableComponent item = (ExtendableComponent)Activator.CreateInstance (_elementType, new object[] { Context } );
		
		Items.Add (item);

		return item;
	}

	internal void RemoveItemAt(int index)
	{
		if (Items[index] != null)
			Items[index].Detach();

		Items.RemoveAt (index);
	}

	internal void ClearItems()
	{
		for (int i=0; i<Count; i++)
			Items[i].Detach();

		Items.Clear();
	}

	public ExtendableComponent InsertNewItem (int index)
	{
		ExtendableComponent item = (ExtendableComponent)Activator.CreateInstance (_elementType, new object[] { Context } );
		
		Items.Insert (index, item);

		return item;
	}

	#endregion

	internal override void RenderCore (TextEmitter generator, RunnerOptions generatorSettings)
	{
		// Only the base implementation runs; unlike NodeCollection2, there is no loop over Items
		// here.
		base.RenderCore (generator, generatorSettings);
	}

	[System.Runtime.CompilerServices.IndexerName("ChildNode")]
	public ExtendableComponent this[int index] 
	{
		get { return Items[index]; }
	}

}
