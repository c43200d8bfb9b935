namespace CyviNix.SyveVio 
{
	internal interface IControl 
	{

		void Initialize(ControlOwner owner);

	}

	internal interface IDatasourceControl :  IControl 
	{
		void LoadFields(BaseSyntaxProvider SyntaxProvider, MetadataList _metadata);

		void SetAliases(System.Collections.ArrayList aAliases);

		string  GetCaption();

		void SetCaption(string value);

		/// <summary>
		/// Declared beside GetCaption and SetCaption, so implementers must provide both forms.
		/// </summary>
		string Caption { get; set; }

		System.Drawing.Rectangle GetFieldRectangle(SQLQualifiedName value);

		void RefreshFields();

	}

	internal interface ILinkControl :  IControl 
	{

		void UpdatePosition();
	}

	internal interface ISelectListControl :  IControl 
	{

		int GetTopRow();

		void SetTopRow(int value);

		int TopRow { get; set; }

		int GetCurrentRow();

		void SetCurrentRow(int value);

		int CurrentRow { get; set; }

		void RefreshList();

	}

	/// <summary>
	/// Does not extend IControl, so an object can save and restore state without being one of the
	/// designer's controls.
	/// </summary>
	internal interface IStateSaver 
	{

		void SaveState(ControlOwner owner);
		 
		void RestoreState(ControlOwner owner);
	}

	internal interface ISubQueryControl : IControl  {

		System.Windows.Forms.Control GetControl();

		void UpdateControl();

		void SetCaption(string value);
		/// <summary>
		/// Write-only: callers can set the caption but cannot read it back through this interface,
		/// unlike IDatasourceControl.Caption.
		/// </summary>
		string Caption {set;}
	}

	internal interface IUnionOperatorControl : IControl {

		void SetOperator(string value);

		/// <summary>
		/// Write-only, so the operator index cannot be read back through this interface.
		/// </summary>
		int OperatorIndex {set;}

		void SetSelected(bool value);
		bool Selected {set;}
	}

	internal interface IUnionSubQueryControl : IControl 
	{
		System.Drawing.Rectangle GetClientBounds();
		System.Windows.Forms.Control GetOperatorControl();

		System.Windows.Forms.Control GetNavButtonControl();
	}

	internal interface IUnionSubQueryNavButtonControl : IControl  {
		void SetActive(bool value);

		bool Active {set;}
	}

	/// <summary>
	/// Used for specifying which keyword (if any) to show as a prefix in an aggregate function.
	/// </summary>
	public enum SQLAggregateParamPrefixes 
	{
		/// <summary>
		/// All values. Keyword: ALL.
		/// </summary>
		All, 
		/// <summary>
		/// Distinct values.
		/// </summary>
		Distinct,
		/// <summary>
		/// Unique values. MS SQL - no prefix; ORACLE - DISTINCT.
		/// </summary>
		Unique

	}
}
