namespace CyviNix.SyveVio
{
internal delegate bool TextMatchCallback(string text, string value, int index);
}
