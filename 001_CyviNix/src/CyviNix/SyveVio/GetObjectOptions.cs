namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies which interfaces are requested when an embedded object is retrieved.
	/// </summary>
	public enum GetObjectOptions
	{
		/// <summary>
		/// No interfaces are requested.
		/// </summary>
		REO_GETOBJ_NO_INTERFACES = 0x00000000,

		/// <summary>
		/// The object interface is requested.
		/// </summary>
		REO_GETOBJ_POLEOBJ = 0x00000001,

		/// <summary>
		/// The storage interface is requested.
		/// </summary>
		REO_GETOBJ_PSTG    = 0x00000002,

		/// <summary>
		/// The client site interface is requested.
		/// </summary>
		REO_GETOBJ_POLESITE = 0x00000004,

		/// <summary>
		/// All interfaces are requested.
		/// </summary>
		REO_GETOBJ_ALL_INTERFACES = 0x00000007
	}

} // namespace CyviNix.SyveVio
