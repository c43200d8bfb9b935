namespace CyviNix.SyveVio
{
internal delegate bool TextEqualityCallback(string first, string second);
}
