using Xunit;

namespace CyviNix.Tests
{
    public class ExpressionEditorTests
    {
        // The editor records each typed change as one group (remove the selection, insert the text).
        [Fact]
        public void ReplacedTextIsUndoneAndRedoneAsOneEdit()
        {
            TextDocument document = new TextDocument();
            document.Text = "a + b";
            document.UndoHistory.BeginGroup();
            document.Replace(4, 1, "c");
            document.UndoHistory.EndGroup();
            Assert.Equal("a + c", document.Text);
            document.Undo();
            Assert.Equal("a + b", document.Text);
            document.Redo();
            Assert.Equal("a + c", document.Text);
        }
    }
}
