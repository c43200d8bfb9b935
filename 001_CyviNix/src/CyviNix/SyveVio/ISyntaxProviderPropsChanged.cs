/*
 * Declares a callback that receives the BaseSyntaxProvider whose properties changed.
 */
namespace CyviNix.SyveVio
{
    public interface ISyntaxProviderPropsChanged
    {
        void SyntaxProviderPropsChanged(BaseSyntaxProvider Sender);
    }
}
