/*
 * Stores six SQL-generation settings: identifier quoting, prefix skipping, and how the OUTER,
 * INNER and AS keywords are emitted. Each setter compares the new value with the stored one and
 * does nothing when they are equal. Otherwise it stores the value and calls NotifyUpdated inside
 * an UpdateRegion scope opened on this object. Assign copies all six settings from another
 * SQLGenerationOptions through those same setters, inside one enclosing UpdateRegion, and passes
 * any other source to the base Assign.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Contains SQL generation settings.
    /// </summary>
    public class SQLGenerationOptions : UpdatablePersistent
    {
        /// <summary>
        /// Keep this initializer equal to the DefaultValue(false) attribute below, because the
        /// attribute only describes the default to designers and serializers and does not set it.
        /// </summary>
        private bool _quoteAllIdentifiers = false;

        [DefaultValue(false)]
        public bool QuoteAllIdentifiers
        {
            get
            {
                return _quoteAllIdentifiers;
            }
            set
            {
                // Equality guard, so assigning the current value is a no-op and NotifyUpdated runs
                // only on a real change; every setter in this class follows the same pattern.
                if (_quoteAllIdentifiers != value)
                {
                    // The using block disposes the region when the block ends, even if
                    // NotifyUpdated throws.
                    using (new UpdateRegion(this))
                    {
                        _quoteAllIdentifiers = value;
                        // Notification comes after the field is written, so anything reached from
                        // NotifyUpdated reads the new value.
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// SkipAll here must stay in step with the DefaultValue attribute on the property.
        /// </summary>
        private ObjectPrefixSkipping _objectPrefixSkipping = ObjectPrefixSkipping.SkipAll;
        /// <summary>
        /// Specifies actual prefixes skipping while SQL is generating.
        /// </summary>
        [DefaultValue(ObjectPrefixSkipping.SkipAll)]
        public ObjectPrefixSkipping ObjectPrefixSkipping
        {
            get
            {
                return _objectPrefixSkipping;
            }
            set
            {
                if (_objectPrefixSkipping != value)
                {
                    using (new UpdateRegion(this))
                    {
                        _objectPrefixSkipping = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Starts at DontCare, the same value the DefaultValue attribute declares.
        /// </summary>
        private SkipKeywordMode _outerKeywordinLinks = SkipKeywordMode.DontCare;
        /// <summary>
        /// Specifies slipping of the OUTER keyword in the outer join links.
        /// </summary>
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode OuterKeywordInLinks
        {
            get
            {
                return _outerKeywordinLinks;
            }
            set
            {
                if (_outerKeywordinLinks != value)
                {
                    using (new UpdateRegion(this))
                    {
                        _outerKeywordinLinks = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Starts at DontCare, matching its DefaultValue attribute, like the OUTER setting above.
        /// </summary>
        private SkipKeywordMode _innerKeywordinLinks = SkipKeywordMode.DontCare;
        /// <summary>
        /// Specifies slipping of the INNER keyword in the inner join links.
        /// </summary>
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode InnerKeywordInLinks
        {
            get
            {
                return _innerKeywordinLinks;
            }
            set
            {
                if (_innerKeywordinLinks != value)
                {
                    using (new UpdateRegion(this))
                    {
                        _innerKeywordinLinks = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Defaults to DontCare, as the attribute states.
        /// </summary>
        private SkipKeywordMode _asKeywordInExpressionAlias = SkipKeywordMode.DontCare;
        /// <summary>
        /// Specifies slipping of the AS keyword in the field alias.
        /// </summary>
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode AsKeywordInExpressionAlias
        {
            get
            {
                return _asKeywordInExpressionAlias;
            }
            set
            {
                if (_asKeywordInExpressionAlias != value)
                {
                    using (new UpdateRegion(this))
                    {
                        _asKeywordInExpressionAlias = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Specifies slipping of the AS keyword in the source alias.
        /// </summary>
        private SkipKeywordMode _asKeywordInObjectAlias = SkipKeywordMode.DontCare;
        /// <summary>
        /// The backing field above defaults to DontCare, matching this attribute.
        /// </summary>
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode AsKeywordInObjectAlias
        {
            get
            {
                return _asKeywordInObjectAlias;
            }
            set
            {
                if (_asKeywordInObjectAlias != value)
                {
                    using (new UpdateRegion(this))
                    {
                        _asKeywordInObjectAlias = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// The parent is handed unchanged to the UpdatablePersistent base constructor.
        /// </summary>
        public SQLGenerationOptions(UpdatablePersistent parent)
            : base(parent)
        {
        }

        public override void Assign(object source)
        {
            // The as cast yields null both for a null source and for any other type, and both
            // cases fall through to base.Assign.
            SQLGenerationOptions options = source as SQLGenerationOptions;
            if (options != null)
            {
                // The six setters run inside this outer region, so each setter's own UpdateRegion
                // is nested in it, and only values that differ from the current ones trigger
                // NotifyUpdated.
                using (new UpdateRegion(this))
                {
                    // The setters are used rather than the fields so that each copied value goes
                    // through the same change check and notification as a direct assignment.
                    QuoteAllIdentifiers = options.QuoteAllIdentifiers;
                    ObjectPrefixSkipping = options.ObjectPrefixSkipping;
                    OuterKeywordInLinks = options.OuterKeywordInLinks;
                    InnerKeywordInLinks = options.InnerKeywordInLinks;
                    AsKeywordInExpressionAlias = options.AsKeywordInExpressionAlias;
                    AsKeywordInObjectAlias = options.AsKeywordInObjectAlias;
                }
            }
            else
                base.Assign(source);
        }

    }
}
