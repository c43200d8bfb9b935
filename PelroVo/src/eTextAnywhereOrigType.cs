/*
 * Declares three originator kinds with fixed integer values zero to two.
 */
using System.Xml.Serialization;

namespace PelroVo
{
  public enum eTextAnywhereOrigType { Text11Chars = 0, MobileNum = 1, Email = 2 }
}
