using System.ComponentModel;
using System.Text;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// <para>This class defines an item in the collection of metadata filters.</para>
  /// </summary>
  public class MetadataFilterItem
  {
    [TypeConverter(typeof(EnumConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    /// <summary>
    /// <para>Gets or sets which database objects this filter should be applied for. The value is a combination of <see cref="MetadataFilterApplyFor" />.</para>
    /// </summary>
    /// <example> This sample shows how to use <b>ApplyFor</b> property to limit metadata to tables and views only:
    /// <code>
    /// QueryBuilder1.MetadataLoadingOptions.Filters.AddNewFilter();
    /// QueryBuilder1.MetadataLoadingOptions.Filters.Last.ApplyFor = MetadataFilterApplyFor.Tables |
    ///     MetadataFilterApplyFor.Views;
    /// QueryBuilder1.MetadataLoadingOptions.Filters.Last.Exclude = false;
    /// QueryBuilder1.MetadataLoadingOptions.Filters.Last.ObjectMask = "*";
    /// </code>
    /// </example>
    public MetadataFilterApplyFor ApplyFor
    {
      get { return applyFor; }
      set { applyFor = value; }
    }

    /// <summary>
    /// <para>This mask is compared with the uppercased schema name. If the name matches the mask the <b>ApplyFor</b> filtering rule is applied to it.</para>
    /// </summary>
    public string SchemaMask
    {
      get { return schemaMask; }
      set { schemaMask = value; }
    }

    /// <summary>
    /// <para>This mask is compared with the uppercased object name. If the name matches the mask the <b>ApplyFor</b> filtering rule is applied to it.</para>
    /// </summary>
    public string ObjectMask
    {
      get { return objectMask; }
      set { objectMask = value; }
    }

    /// <summary>
    /// <para>Determines if this filter should include or exclude matching database objects.</para>
    /// </summary>
    public bool Exclude
    {
      get { return exclude; }
      set { exclude = value; }
    }

    [DefaultValue(true)]
    /// <summary>
    /// <para>When set to <b>True</b> all schema masks in this filter apply for case-sensitive schemas only.</para>
    /// </summary>
    public bool SchemaMaskCaseSensitive
    {
      get { return schemaMaskCaseSensitive; }
      set { schemaMaskCaseSensitive = value; }
    }

    [DefaultValue(true)]
    /// <summary>
    /// <para>When set to <b>True</b> all object masks in this filter apply for case-sensitive objects only.</para>
    /// </summary>
    public bool ObjectMaskCaseSensitive
    {
      get { return objectMaskCaseSensitive; }
      set { objectMaskCaseSensitive = value; }
    }

    private MetadataFilterApplyFor applyFor = Helpers.MetadataFilterApplyForAll;

    private string schemaMask;
    private bool schemaMaskCaseSensitive = true;
    private string objectMask;
    private bool objectMaskCaseSensitive = true;
    private bool exclude;

    /// <summary>
    /// <para>Constructor.</para>
    /// </summary>
    public MetadataFilterItem()
    {
      schemaMask = Helpers.chrFilterManyChars.ToString();
      objectMask = Helpers.chrFilterManyChars.ToString();
    }

    /// <summary>
    /// <para>Returns a textual view of this filter item.</para>
    /// </summary>
    public override string ToString()
    {
      StringBuilder templist = new StringBuilder();
      StringBuilder schemaparts = new StringBuilder();

      if (Exclude)
        templist.Append("skip-");
      else
        templist.Append(ResourceStrings.Decode("", 62811));

      if (!string.IsNullOrEmpty(SchemaMask))
      {
        templist.Append(SchemaMask + ".");
      }

      if (!string.IsNullOrEmpty(ObjectMask))
      {
        templist.Append(ObjectMask);
      }
      else
      {
        templist.Append("*");
      }

      if (ApplyFor == Helpers.MetadataFilterApplyForAll)
      {
        schemaparts.Append("all schemas");
      }
      else
      {
        if ((ApplyFor & MetadataFilterApplyFor.Tables) == MetadataFilterApplyFor.Tables)
        {
          schemaparts.Append("tables");
        }

        if ((ApplyFor & MetadataFilterApplyFor.Views) == MetadataFilterApplyFor.Views)
        {
          if (schemaparts.Length > 0)
            schemaparts.Append(", ");
          
          schemaparts.Append("views");
        }

        if ((ApplyFor & MetadataFilterApplyFor.Procedures) == MetadataFilterApplyFor.Procedures)
        {
          if (schemaparts.Length > 0)
            schemaparts.Append(", ");
          
          schemaparts.Append("procedures");
        }

        if ((ApplyFor & MetadataFilterApplyFor.Synonyms) == MetadataFilterApplyFor.Synonyms)
        {
          if (schemaparts.Length > 0)
            schemaparts.Append(", ");
          
          schemaparts.Append("synonyms");
        }
      }
      templist.Append(" for ");
      templist.Append(schemaparts);
      templist.Append(" ");

      return templist.ToString();
    }

    /// <summary>
    /// <para>Assigns a MetadataFilterItem.</para>
    /// </summary>
    public void Assign(object source)
    {
      MetadataFilterItem sourceitem = source as MetadataFilterItem;

      if (sourceitem != null)
      {
        ApplyFor = ((MetadataFilterItem)source).ApplyFor;
        SchemaMask = ((MetadataFilterItem)source).SchemaMask;
        SchemaMaskCaseSensitive = ((MetadataFilterItem)source).SchemaMaskCaseSensitive;
        ObjectMask = ((MetadataFilterItem)source).ObjectMask;
        ObjectMaskCaseSensitive = ((MetadataFilterItem)source).ObjectMaskCaseSensitive;
        Exclude = ((MetadataFilterItem)source).Exclude;
      }
    }


  }
}
