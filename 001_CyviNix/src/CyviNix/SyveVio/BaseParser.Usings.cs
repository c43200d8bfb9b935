using System.Data.Common;
using System.Drawing.Printing;
using CyviNix.SyveVio;
using CyviNix.SyveVio.ExceptionHelper;
using static CyviNix.SyveVio.Helpers;
using CyviNix.SyveVio.View;
using CyviNix.SyveVio.Localization;
using CyviNix.SyveVio.SyntaxParser;
using CyviNix.SyveVio.SyntaxParser.Sets;
using CyviNix.SyveVio.SyntaxParser.Ways;

namespace CyviNix.SyveVio
{
}
