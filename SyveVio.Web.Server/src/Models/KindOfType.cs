namespace CyviNix.SyveVio.Web.Server.Models
{
  /// <summary>
  /// Represents the underlying data type of the criteria item.
  /// </summary>
  public enum KindOfType
  {
    /// <summary>
    /// A finer type than KindOfField.
    /// </summary>
    Unknown = 0,
    String = 1,
    NumericFrac = 2,
    NumericInt = 3,
    Date = 4,
    Time = 5,
    DateTime = 6,
    Boolean = 7
  }
}
