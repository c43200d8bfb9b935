/*
 * Holds a keyword's name, its template text and a description as three public fields, set together
 * by the constructor.
 */
namespace CyviNix.ExpressionEditor.TextEditorControl
{
    public class AdvancedKeywordInfo
    {
        public string Name;
        public string Template;
        public string Description;

        public AdvancedKeywordInfo(string name, string template, string description)
        {
            Name = name;
            Template = template;
            Description = description;
        }
    }
}
