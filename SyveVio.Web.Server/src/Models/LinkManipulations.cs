namespace CyviNix.SyveVio.Web.Server.Models
{
  /// <summary>
  /// Represents link's allow and deny modification operation.
  /// </summary>
  public enum LinkManipulations
  {
    /// <summary>
    /// Set of bits that describes the link's structure modification operation that is allowed.<br/>
    /// In that case user may manipulate links.<br/>
    /// </summary>
    Allow = 1,

    /// <summary>
    /// Set of bits that describes the link's structure modification operation that is denied.<br/>
    /// In that case user cannot manipulate links, except their join types.<br/>
    /// </summary>
    Deny = 2,

    /// <summary>
    /// Set of bits that describes the link's join type modification operation that is allowed.<br/>
    /// In that case user may change join type only.<br/>
    /// </summary>
    AllowJoinTypeChanging = 3
  }
}
