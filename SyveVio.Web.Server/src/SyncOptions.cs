/*
 * Mutable property bag of four boolean switches and a Command string; these default to false and
 * null.
 */
namespace CyviNix.SyveVio.Web.Server
{
  public class SyncOptions
  {
    public bool Reinit { get; set; }
    public bool FirstSync { get; set; }
    public bool Refresh { get; set; }
    public bool GenerateMetadata { get; set;}
    public string Command { get; set; }
  }
}
