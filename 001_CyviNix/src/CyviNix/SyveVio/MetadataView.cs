namespace CyviNix.SyveVio
{
	/// <summary>
	/// Metadata container, containing the definition of the Views (Named queries).
	/// </summary>
	public class MetadataView: MetadataObject
	{
		public MetadataView(MetadataBase parent, BaseSQLContext sqlContext)
			: base(parent, sqlContext)
		{
		}

		protected override string GetFieldsSQL()
		{
			return "SELECT * FROM " + this.FullName.QualifiedName + " WHERE 1 = 2";
		}

		internal override string GetXMLItemName()
		{
			return Helpers.ogg;
		}

		protected override void LoadFieldsInternal()
		{
			SQLContext.LoadMetadataForView(this);
		}
	}
}
