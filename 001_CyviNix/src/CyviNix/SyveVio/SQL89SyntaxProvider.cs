/*
 * A syntax-provider component for SQL-89. It gives the base class the QueryScanner6 scanner type
 * and the QueryParser parser type, and keeps identifier case sensitivity in a private field. It
 * reports that ANSI joins and CROSS JOIN are unsupported but schemas are supported. It picks
 * property-editor form types for Link and DataSource objects and treats a fixed set of numeric and
 * date type names as fixed-size.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// SQL-89 standard
    /// </summary>
    [ToolboxBitmap(typeof(SQL89SyntaxProvider), "Syntax.SQL89SyntaxProvider.bmp")]
    [ToolboxItem(true)]
    public class SQL89SyntaxProvider : BaseSyntaxProvider
    {
        #region constructors

        public SQL89SyntaxProvider()
            : base()
        {
            // The default is case-insensitive identifiers; after construction only
            // SetIdentCaseSens changes this field.
            _identCaseSensitivity = IdentCaseSensitivity.Insensitive;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the case-sensitivity default before the
        /// component is added to the container.
        /// </summary>
        public SQL89SyntaxProvider(IContainer container)
            : this()
        {
            container.Add(this);
        }
        #endregion
        #region public methods

        public override BaseSyntaxProvider Clone()
        {
            SQL89SyntaxProvider result = (SQL89SyntaxProvider)base.Clone();

            // The field is private to this class, so the copy's case-sensitivity setting is copied
            // here explicitly from this instance.
            result._identCaseSensitivity = IdentCaseSens;

            return result;
        }

        #endregion

        #region protected methods

        protected override Type GetScannerClass()
        {
            return typeof(QueryScanner6);
        }

        protected override Type GetParserClass()
        {
            return typeof(QueryParser);
        }

        public override string GetSyntaxProviderDescription()
        {
            return Localization.Strings["Standard_SyntaxProvider"];
        }

        protected override IdentCaseSensitivity GetIdentCaseSens()
        {
            return _identCaseSensitivity;
        }

        protected override void SetIdentCaseSens(IdentCaseSensitivity value)
        {
            // Notifications go out only on a real change, so assigning the current value again
            // sends nothing.
            if (_identCaseSensitivity != value)
            {
                _identCaseSensitivity = value;
                SendNotifications();
            }
        }

        public override bool IsSupportANSIJoins()
        {
            return false;
        }

        public override bool IsSupportCrossJoin()
        {
            return false;
        }

        public override bool IsSupportSchemas()
        {
            return true;
        }

        public override Type GetEditPropsFormClass(Object forObj)
        {
            // Link is tested before DataSource; any other object gets the base class's form type.
            if ((forObj as Link) != null)
                return ControlFactory.GetLinkPropertiesFormType();
            else
                if (forObj is DataSource)
                    return ControlFactory.GetDataSourcePropertiesFormType();

                return base.GetEditPropsFormClass(forObj);
        }

        public override bool IsFixedSizeType(string type)
        {
            // The match is ordinal and ignores case against nine names, so "INTEGER" gives true
            // and "varchar" gives false. A null type compares as unequal to every literal and
            // gives false.
            return ((String.Compare(type, "real", StringComparison.OrdinalIgnoreCase) == 0) ||
                    (String.Compare(type, "integer", StringComparison.OrdinalIgnoreCase) == 0) ||
                    (String.Compare(type, "long", StringComparison.OrdinalIgnoreCase) == 0)  ||
                    (String.Compare(type, "datetime", StringComparison.OrdinalIgnoreCase) == 0) ||
                    (String.Compare(type, "float", StringComparison.OrdinalIgnoreCase) == 0)  ||
                    (String.Compare(type, "double", StringComparison.OrdinalIgnoreCase) == 0)  ||
                    (String.Compare(type, "smallint", StringComparison.OrdinalIgnoreCase) == 0) ||
                    (String.Compare(type, "tinyint", StringComparison.OrdinalIgnoreCase) == 0) ||
                    (String.Compare(type, "bigint", StringComparison.OrdinalIgnoreCase) == 0));
        }

        #endregion
        #region properties

        private IdentCaseSensitivity _identCaseSensitivity;

        #endregion
    }
}
