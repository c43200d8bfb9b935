/*
 * Holds one rule of a metadata filter: name masks for the server, database, schema, package,
 * object and field levels, an object-type set, System/User flags, case sensitivity and an
 * include/exclude switch. Every property setter except the one for ObjectTypes goes through a
 * change-checking method that calls NotifyUpdated inside an update region, and the owning
 * MetadataFilter relays that as its own update. The Matches* methods form a chain, each checking
 * the level above first, and MetadataFilter.IncludeObject combines them with the mask for an
 * object's own level. ToString produces a short text form, and WriteXMLNode and ReadXMLNode turn
 * the rule into an XML element and back.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    /// <summary>
	/// Represents a single MetadataFilter item.
	/// </summary>
    public class MetadataFilterItem : AggregatedBatchUpdatableBase
	{
        /// <summary>
        /// This is the set of object types the rule applies to, tested with a bitwise AND against
        /// an object's type. Its setter writes the field directly, with no change check and no
        /// NotifyUpdated call, unlike the other properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(EnumConverter))]
        [DefaultValue(MetadataType.Objects)]
        public MetadataType ObjectTypes
        {
            get
            {
                return _objectTypes;
            }

            set
            {
                _objectTypes = value;
            }
        }

        /// <summary>
        /// With this default of true and FlagSystem false, a new rule accepts objects not marked
        /// System, in the level checks that consult the flags.
        /// </summary>
        [DefaultValue(true)]
        public Boolean FlagUser
        {
            get
            {
                return _flagUser;
            }

            set
            {
                SetFlagUser(value);
            }
        }

        [DefaultValue(false)]
        public Boolean FlagSystem
        {
            get
            {
                return _flagSystem;
            }

            set
            {
                SetFlagSystem(value);
            }
        }

        /// <summary>
        /// The Server mask is used for the server level itself and by MatchesServer when checking
        /// the ancestors of deeper objects.
        /// </summary>
        public String Server
        {
            get
            {
                return _server;
            }

            set
            {
                SetServer(value);
            }
        }

        public String Database
        {
            get
            {
                return _database;
            }

            set
            {
                SetDatabase(value);
            }
        }

        public String Schema
        {
            get
            {
                return _schema;
            }
            set
            {
                SetSchema(value);
            }
        }

        public String Package
        {
            get
            {
                return _package;
            }

            set
            {
                SetPackage(value);
            }
        }

        /// <summary>
        /// The Object mask covers tables, views, procedures and synonyms; it is combined with
        /// ObjectTypes both in the object-level check and in MatchesObject.
        /// </summary>
        public String Object
        {
            get
            {
                return _object;
            }

            set
            {
                SetObject(value);
            }
        }

        /// <summary>
        /// The Field mask is used for fields; in ToString it follows the object part after ".["
        /// rather than after sqlDot.
        /// </summary>
        public String Field
        {
            get
            {
                return _field;
            }

            set
            {
                SetField(value);
            }
        }

        /// <summary>
        /// Gets or sets whether text-based comparison in this filter should be case-sensitive.
        /// </summary>
        [DefaultValue(false)]
        public Boolean CaseSensitive
        {
            get
            {
                return _caseSensitive;
            }

            set
            {
                SetCaseSensitive(value);
            }
        }

        /// <summary>
        /// Gets or sets whether the filter mask is inclusive or exclusive.
        /// </summary>
        [DefaultValue(false)]
        public Boolean Exclude
        {
            get
            {
                return _exclude;
            }

            set
            {
                SetExclusion(value);
            }
        }

        /// <summary>
        /// The default is MetadataType.Objects, the exact value MetadataFilter's exclusion pass
        /// requires before a rule can remove a whole container.
        /// </summary>
        private MetadataType _objectTypes = MetadataType.Objects;
        private Boolean _flagUser = true;
        private Boolean _flagSystem;
        private String _server;
        private String _database;
        private String _schema;
        private String _package;
        private String _object;
        private String _field;
        private Boolean _caseSensitive;
        private Boolean _exclude;
        
        /// <summary/>
        public MetadataFilterItem(MetadataFilter filter) : base(filter)
        {
            // The masks are set here, after the field initialisers, so a newly added item carries
            // "%" in all six masks; XML reading overwrites only the masks present in the element.
            _server = "%";
            _database = "%";
            _schema = "%";
            _package = "%";
            _object = "%";
            _field = "%";
        }

        /// <summary/>
        public override void Assign(object source)
        {
            MetadataFilterItem mfis = source as MetadataFilterItem;

            if (mfis == null)
            {
                base.Assign(source);
                return;
            }

            using (GetUpdateRegion())
            {
                // Base state is copied first, then every property through its setter, so each
                // changed value raises NotifyUpdated inside this one region; ObjectTypes is copied
                // too but, through its plain setter, raises nothing.
                base.Assign(source);

                Server = mfis.Server;
                Database = mfis.Database;
                Schema = mfis.Schema;
                Package = mfis.Package;
                Object = mfis.Object;
                Field = mfis.Field;
                CaseSensitive = mfis.CaseSensitive;
                Exclude = mfis.Exclude;

                ObjectTypes = mfis.ObjectTypes;
                FlagUser = mfis.FlagUser;
                FlagSystem = mfis.FlagSystem;
            }
        }
        
        private void SetFlagUser(Boolean newValue)
        {
            // When the value is unchanged, the region and the notification are skipped, so
            // assigning the same flag again is silent.
            if (newValue != _flagUser)
            using (GetUpdateRegion())
            {
                _flagUser = newValue;
                NotifyUpdated();
            }
        }
        private void SetFlagSystem(Boolean newValue)
        {
            if (newValue != _flagSystem)
            using (GetUpdateRegion())
            {
                _flagSystem = newValue;
                NotifyUpdated();
            }
        }
        private void SetServer(String newValue)
        {
            // String != compares by value (ordinal), so setting an equal string, or null over
            // null, does not notify, while a change of letter case alone does.
            if (newValue != _server)
            using (GetUpdateRegion())
            {
                _server = newValue;
                NotifyUpdated(); ;
            }
        }
        private void SetDatabase(String newValue)
        {
            if (newValue != _database)
            using (GetUpdateRegion())
            {
                _database = newValue;
                NotifyUpdated(); ;
            }
        }
        private void SetSchema(String newValue)
        {
            if (newValue != _schema)
            using (GetUpdateRegion())
            {
                _schema = newValue;
                NotifyUpdated(); ;
            }
        }
        private void SetPackage(String newValue)
        {
            if (newValue != _package)
            using (GetUpdateRegion())
            {
                _package = newValue;
                NotifyUpdated();
            }
        }
        private void SetObject(String newValue)
        {
            if (newValue != _object)
            using (GetUpdateRegion())
            {
                _object = newValue;
                NotifyUpdated();
            }
        }
        private void SetField(String newValue)
        {
            if (newValue != _field)
            using (GetUpdateRegion())
            {
                _field = newValue;
                NotifyUpdated();
            }
        }
        private void SetCaseSensitive(Boolean newValue)
        {
            if (newValue != _caseSensitive)
            using (GetUpdateRegion())
            {
                _caseSensitive = newValue;
                NotifyUpdated();
            }
        }
        private void SetExclusion(Boolean newValue)
        {
            if (newValue != _exclude)
            using (GetUpdateRegion())
            {
                _exclude = newValue;
                NotifyUpdated();
            }
        }

        /// <summary>
        /// Returns true when the Server mask is the any-mask constant, when the item has no server
        /// and the mask is null or empty, or when the mask matches the server's name under
        /// CaseSensitive; any other mask rejects an item that has no server.
        /// </summary>
        internal Boolean MatchesServer(MetadataItem item)
        {
            if (Server == Constants.sqlAnyLine)
                return true;

            MetadataItem srv = item.Server;

            if (srv == null)
                return String.IsNullOrEmpty(Server);

            return Helpers.WildcardMatch(Server, srv.Name, CaseSensitive);
        }

        internal Boolean MatchesDatabase(MetadataItem item)
        {
            // Each Matches* method starts with the one above it, so a true result means every
            // ancestor level from the server down also matched.
            if (!MatchesServer(item)) return false;

            if (Database == Constants.sqlAnyLine)
                return true;

        	MetadataItem db = item.Database;

            if (db == null)
                return String.IsNullOrEmpty(Database);

            return Helpers.WildcardMatch(Database, db.Name, CaseSensitive);
        }

        internal Boolean MatchesSchema(MetadataItem item)
        {
            if (!MatchesDatabase(item)) return false;

            if (Schema == Constants.sqlAnyLine)
                return true;

            MetadataItem sc = item.Schema;

            if (sc == null)
                return String.IsNullOrEmpty(Schema);

            return Helpers.WildcardMatch(Schema, sc.Name, CaseSensitive);
        }

        internal Boolean MatchesPackage(MetadataItem item)
        {
            if (!MatchesSchema(item)) return false;

            if (Package == Constants.sqlAnyLine)
                return true;
        	
			MetadataItem parent = item.Package;

            if (parent == null)
                return String.IsNullOrEmpty(Package);

            return Helpers.WildcardMatch(Package, parent.Name, CaseSensitive);
        }

        internal Boolean MatchesObject(MetadataItem item)
        {
            if (!MatchesPackage(item)) return false;

            // The shortcut applies only when the Object mask is the any-mask constant and
            // ObjectTypes is exactly Objects; narrowing ObjectTypes alone forces the type check
            // below.
            if (Object == Constants.sqlAnyLine && ObjectTypes == MetadataType.Objects)
                return true;
			
			MetadataItem obj = item.Object;

            // With no owning object, ObjectTypes is not checked, and only a null or empty Object
            // mask passes.
            if (obj == null)
                return String.IsNullOrEmpty(Object);

            // For example, ObjectTypes holding only the View bit rejects a field of a table even
            // when the Object mask matches the table's name.
            return ((ObjectTypes & obj.Type) > 0) && Helpers.WildcardMatch(Object, obj.Name, CaseSensitive);
        }

        /// <summary/>
        public override String ToString()
        {
            // The text is built as "Not" for exclusion rules, then the non-empty masks from server
            // to package each followed by sqlDot, then the Object mask, then flags in parentheses,
            // then object types in square brackets, and finally the Field mask. For example, an
            // excluded rule with Server A, Database B, all other masks empty, only FlagUser set
            // and ObjectTypes holding only Table gives "Not", A, sqlDot, B, sqlDot, "(U)" and
            // "[T]" in that order.
            StringBuilder result = new StringBuilder();
            StringBuilder oid = new StringBuilder();
            StringBuilder flags = new StringBuilder();

            result.Append(!Exclude ? "" : "Not");

            if (!String.IsNullOrEmpty(Server))
            {
                result.Append(Server + Constants.sqlDot);
            }

            if (!String.IsNullOrEmpty(Database))
                result.Append(Database + Constants.sqlDot);

            if (!String.IsNullOrEmpty(Schema))
                result.Append(Schema + Constants.sqlDot);

            if (!String.IsNullOrEmpty(Package))
                result.Append(Package + Constants.sqlDot);

            if (!String.IsNullOrEmpty(Object))
                result.Append(Object);

            if (FlagUser)
                flags.Append("U");

            // This S marks FlagSystem; the S inside the square brackets below marks Synonym.
            if (FlagSystem)
                flags.Append("S");
            
            if (flags.Length > 0)
            {
                result.Append("(");
                result.Append(flags);
                result.Append(")");
            }

            // Letters always follow the fixed order T, V, P, S, and no brackets are written when
            // none of these four bits is set.
            if ((ObjectTypes & MetadataType.Table) == MetadataType.Table)
                oid.Append("T");

            if ((ObjectTypes & MetadataType.View) == MetadataType.View)
                oid.Append("V");

			if ((ObjectTypes & MetadataType.Procedure) == MetadataType.Procedure)
                oid.Append("P");

			if ((ObjectTypes & MetadataType.Synonym) == MetadataType.Synonym)
                oid.Append("S");

            if (oid.Length > 0)
            {
                result.Append("[");
                result.Append(oid);
                result.Append("]");
            }

            if (!String.IsNullOrEmpty(Field))
                result.Append(".[" + Field);

            return result.ToString();
        }

        internal virtual void WriteXMLNode(XmlWriter writer)
        {
            // Exclude, ObjectTypes, both flags and CaseSensitive are always written, but each name
            // mask only when it is non-empty; a null or empty mask has no element, so reading
            // leaves the mask the reading item already holds.
            writer.WriteStartElement(Constants.XmlFilterItem);

            // Booleans use the invariant culture, which gives text that Boolean.Parse in
            // ReadXMLNode accepts back.
            writer.WriteElementString(Constants.XmlExclude, Exclude.ToString(CultureInfo.InvariantCulture));
            // The enum's name text is written here, and ReadXMLNode parses it back with
            // Enum.Parse, ignoring case.
            writer.WriteElementString(Constants.XmlObjectTypes, ObjectTypes.ToString());
            writer.WriteElementString(Constants.XmlFlagUser, FlagUser.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString(Constants.XmlFlagSystem, FlagSystem.ToString(CultureInfo.InvariantCulture));
            
			if (!String.IsNullOrEmpty(Server))
                writer.WriteElementString(Constants.XmlServer, Server);

            if (!String.IsNullOrEmpty(Database))
                writer.WriteElementString(Constants.XmlDatabase, Database);

            if (!String.IsNullOrEmpty(Schema))
                writer.WriteElementString(Constants.XmlSchema, Schema);

            if (!String.IsNullOrEmpty(Package))
                writer.WriteElementString(Constants.XmlPackage, Package);

            if (!String.IsNullOrEmpty(Object))
				writer.WriteElementString(Constants.XmlObject, Object);

            if (!String.IsNullOrEmpty(Field))
				writer.WriteElementString(Constants.XmlField, Field);

			writer.WriteElementString(Constants.XmlCaseSensitive, CaseSensitive.ToString(CultureInfo.InvariantCulture));

            writer.WriteEndElement();
        }

        internal void ReadXMLNode(XmlReader reader)
        {
            // An empty element has no children, so returning leaves the reader where it is.
            if (reader.IsEmptyElement)
                return;
			
			// Reading stops at the first node at or above this element's depth, which is its end
			// tag, and leaves the reader there for the caller's loop.
			int oldRowDepth = reader.Depth;
			while (reader.Read())
			{
				if (reader.Depth <= oldRowDepth)
					break;

				// Children are matched by local name; unknown elements are skipped, though their
				// child nodes are still walked by this loop.
				if (reader.IsStartElement())
				{
					string s = reader.LocalName;

					// Values go through the property setters, so each changed value raises
					// NotifyUpdated. Boolean.Parse throws FormatException and Enum.Parse throws
					// ArgumentException on text they do not accept, and properties read before
					// that point stay set.
					if (s == Constants.XmlExclude)
						Exclude = Boolean.Parse(reader.ReadString());
					else if (s == Constants.XmlObjectTypes)
						ObjectTypes = (MetadataType)Enum.Parse(typeof(MetadataType), reader.ReadString(), true);
                    else if (s == Constants.XmlFlagUser)
                        FlagUser = Boolean.Parse(reader.ReadString());
                    else if (s == Constants.XmlFlagSystem)
                        FlagSystem = Boolean.Parse(reader.ReadString());
                    else if (s == Constants.XmlServer)
						Server = reader.ReadString();
                    else if (s == Constants.XmlDatabase)
                        Database = reader.ReadString();
                    else if (s == Constants.XmlSchema)
                        Schema = reader.ReadString();
                    else if (s == Constants.XmlPackage)
                        Package = reader.ReadString();
                    else if (s == Constants.XmlObject)
                        Object = reader.ReadString();
                    else if (s == Constants.XmlField)
                        Field = reader.ReadString();
					else if (s == Constants.XmlCaseSensitive)
						CaseSensitive = Boolean.Parse(reader.ReadString());
				}
			}
        }
    }
}
