namespace CyviNix.SyveVio
{
	/// <summary>
	/// Identifies a message shown to the user.
	/// </summary>
	public enum UserMessageId
	{
		/// <summary>
		/// The column name is already used.
		/// </summary>
		ColumnNameAlreadyUsed,
		/// <summary>
		/// Deleting an alias causes a conflict.
		/// </summary>
		DeletingAliasCausesConflict,
		/// <summary>
		/// Selecting an expression causes a conflict.
		/// </summary>
		SelectingExpressionCausesConflict
	}
}
