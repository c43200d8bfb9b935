namespace CyviNix.SyveVio.Web.Server.Models
{
  /// <summary>
  /// Specifies the data type categories of the criteria items.
  /// </summary>
  public enum KindOfField
  {
    /// <summary>
    /// Broad category that selects which operators a criteria item offers.
    /// </summary>
    Unknown = 0,
    Text = 1,
    Numeric = 2,
    Date = 3,
    Boolean = 4
  }
}
