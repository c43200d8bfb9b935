/*
 * Defines an internal enum whose twelve members take implicit values 0 through 11 in declaration
 * order.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	internal enum MetadataEditorTreeNodeKind
	{
		/// <summary>
		/// Unknown is zero, so it is the value any default-initialized variable of this enum holds.
		/// </summary>
		Unknown,
		MetadataContainer,
		Database,
		Schema,
		Object,
		VirtualObject,
		FieldList,
		RelationList,
		Field,
		VirtualField,
		Relation,
		FieldsNotLoaded
	}
}
