/*
 * Holds a database object entry in the metadata tree, such as a table, view or procedure, that may
 * also be virtual (defined by an SQL expression) and that links to other objects through foreign
 * keys. Setting Expression parses the text into a from-source tree and clears the child items, and
 * IsVirtual only reports whether that tree exists. WriteXMLNode and ReadXMLNode round-trip the
 * object and its children as XML, and the reader builds child items by mapping each element name
 * onto MetadataType. GetReferencedObjects walks this object's own foreign keys.
 * GetReferencingObjects first runs GetForeignKeys once to load foreign keys elsewhere in the
 * container, then scans all of them for ones that point back here.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Contains MetadataObject description
	/// </summary>
	public class MetadataObject : MetadataItem
	{
		/// <summary>
		/// Raw expression text; it is set to "" rather than null when cleared.
		/// </summary>
		System.String FExpression;
		/// <summary>
		/// Created lazily by the ReferencedObjectName getter or by SetReferencedObjectName, so it
		/// can be null until first touched.
		/// </summary>
		MetadataQualifiedName FReferencedObjectName;
		/// <summary>
		/// Parsed form of FExpression; it is non-null only while a non-empty expression parsed
		/// successfully.
		/// </summary>
		SQLFromSource FParsedExpression;
		/// <summary>
		/// Set once foreign keys have been fetched by GetForeignKeys, or when XML loading read
		/// field, parameter or foreign key children, so GetReferencingObjects skips the provider
		/// round-trip.
		/// </summary>
		private Boolean FReferenceGuessed;

		/// <summary>
		/// For a foreign key, contains the qualified name of the referenced object
		/// </summary>
		public MetadataQualifiedName ReferencedObjectName 
		{ 
			get
			{
				// Creates an empty name on first read, so callers never get null and can Add parts
				// to it directly, as ReadXMLNode does.
				if (FReferencedObjectName == null)
					FReferencedObjectName = new MetadataQualifiedName();
				
				return FReferencedObjectName;
			}
			set
			{
				SetReferencedObjectName(value);
			}
		}

		/// <summary>
		/// For a foreign key, returns the referenced object
		/// </summary>
		public MetadataObject ReferencedObject 
		{ 
			get
			{
				var c = this.MetadataContainer;

				// An empty name or an item outside a container resolves to null instead of
				// searching.
				if (c == null || MetadataQualifiedName.IsNullOrEmpty(ReferencedObjectName))
					return null;

				return c.FindItem<MetadataObject>(ReferencedObjectName);
			}
		}

		/// <summary>
		/// Returns expression string for a virtual database object
		/// </summary>
		public System.String Expression 
		{ 
			get
			{
				return FExpression;
			}
			set
			{
				SetExpression(value);
			}
		}

		
		/// <summary>
		/// Returns parsed expression abstract syntax tree for a virtual database object
		/// </summary>
		public SQLFromSource ExpressionAST 
		{ 
			get
			{
				return FParsedExpression;
			}
		}
		    
		public MetadataObject(MetadataList parentList, MetadataType type) : base(parentList, type)
		{
		}

		public override void Dispose()
		{
			// Notifies listeners before the owned name and parsed tree are freed, so they still
			// see a complete object.
			NotifyDisposing();
				
			Helpers.Free(ref FReferencedObjectName);
			Helpers.Free(ref FParsedExpression);

			base.Dispose();
		}

		/// <summary>
		/// Assigns data from another MetadataObject
		/// </summary>
		/// <param name="source">Another MetadataObject</param>
		public override void Assign(Object source)
		{
			var obj = source as MetadataObject;

			if (obj != null)
			{
				// Keeps the base copy, the expression change and the name change inside one update
				// region rather than treating them as separate edits.
				using (GetUpdateRegion())
				{
					base.Assign(source);
					Expression = obj.Expression;
					// Goes through SetReferencedObjectName, which fills this object's own name
					// instance from the source instead of sharing the source's instance.
					ReferencedObjectName = obj.ReferencedObjectName;
				}
			}
			else
				base.Assign(source);
		}

		protected override MetadataItem CreateSameMetadataItem(MetadataList parentList)
		{
			return new MetadataObject(parentList, Type);
		}

		private void SetExpression(String Value)
		{
			if (FExpression != Value)
			{
				using (GetUpdateRegion())
				{
					// An empty or null value turns the object back into a non-virtual one: the
					// text becomes "" and the parsed tree is released.
					if (String.IsNullOrEmpty(Value))
					{
						FExpression = "";
						Helpers.Free(ref FParsedExpression);
					}
					else
					{
						SQLFromSource ast = null;
						try
						{
							// A plain data source is tried first; if it fails, the text is tried
							// as a subquery wrapped in an SQLFromQuery.
							ast = SQLContext.ParseDatasource(Value);
						}
						catch
						{
							try
							{
								var subQuery = SQLContext.ParseSubQuery(Value);

								ast = new SQLFromQuery(SQLContext) { SubQuery = subQuery };
							}
							catch
							{
								try
								{
									SQLContext.ParseSelect(Value);
									throw new Exception("Invalid expression");
								}
								catch
								{									
								}									
							}

							// If neither parse produced a tree, the exception from ParseDatasource
							// is rethrown and the old expression and tree stay unchanged.
							if (ast == null)
								throw;
						}

						FExpression = Value;
						Helpers.Free(ref FParsedExpression);
						FParsedExpression = ast;
				
						// Child items are cleared after a new expression is accepted, so earlier
						// fields or keys do not outlive the definition they came from.
						Items.Clear();
					}

					NotifyUpdated();
				}
			}
		}

		private void SetReferencedObjectName(MetadataQualifiedName Value)
		{
			// This is a reference comparison, so an equal but distinct name is still copied;
			// assigning the object's own instance does nothing.
			if (FReferencedObjectName != Value)
			{
				if (FReferencedObjectName == null)
					FReferencedObjectName = new MetadataQualifiedName();

				FReferencedObjectName.Assign(Value);
			}	
		}

		public Boolean IsVirtual()
		{
			return ExpressionAST != null;
		}

		/// <summary>
		/// Writes XML representation of the item to the XmlWriter
		/// </summary>
		/// <param name="writer">XML writer to write the item to</param>
		public override void WriteXMLNode(XmlWriter writer, ICollection<MetadataItem> itemsToSave = null)
		{
			// The element name is the lowercased type, for example "table" for MetadataType.Table;
			// ReadXMLNode parses it back ignoring case.
			writer.WriteStartElement(Type.ToString().ToLower());
			writer.WriteAttributeString(Constants.AttributeNameAttribute, Name);

			if (!String.IsNullOrEmpty(AltName))
				writer.WriteAttributeString(Constants.AttributeAltNameAttribute, AltName);
			
			// Default and System are written only when true, so a missing attribute reads back as
			// false.
			if (Default)
				writer.WriteAttributeString(Constants.AttributeDefaultAttribute, Default.ToString(global::System.Globalization.CultureInfo.InvariantCulture));

			if (System)
				writer.WriteAttributeString(Constants.AttributeSystemAttribute, System.ToString(global::System.Globalization.CultureInfo.InvariantCulture));

			if (!HasNoReferencedObjectName())
			{
				writer.WriteStartElement(Constants.XmlReferencedObject);
				for (var i = 0; i < this.ReferencedObjectName.Count; i++)
					writer.WriteElementString(Constants.AttributeNameAttribute, ReferencedObjectName[i].Name);
				writer.WriteEndElement();
			}

			if (!String.IsNullOrEmpty(Expression))
				writer.WriteElementString(Constants.XmlExpression, Expression);
			if (!String.IsNullOrEmpty(Description))
				writer.WriteElementString(Constants.StringDescription, Description);
			if (!String.IsNullOrEmpty(UserData))
				writer.WriteElementString(Constants.StringUserData, UserData);

			// itemsToSave filters only the direct children; each child is written with no filter,
			// so all of its own descendants are included.
			foreach (MetadataItem i in Items)
				if ((itemsToSave == null) || (itemsToSave.Contains(i)))
					i.WriteXMLNode(writer);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads object data from an XmlReader
		/// </summary>
		/// <param name="reader">An XmlReader to read data from</param>
		public override void ReadXMLNode(XmlReader reader)
		{
			// Attributes come first; unknown attribute names are ignored.
			while (reader.MoveToNextAttribute())
			{
				if (reader.Name == Constants.AttributeNameAttribute)
					Name = reader.Value;
				else if (reader.Name == Constants.AttributeAltNameAttribute)
					AltName = reader.Value;
				else if (reader.Name == Constants.AttributeDefaultAttribute)
					Default = Boolean.Parse(reader.Value);
				else if (reader.Name == Constants.AttributeSystemAttribute)
					System = Boolean.Parse(reader.Value);
			}

			reader.MoveToElement();
			// A self-closing element has no child content, so reading stops after the attributes.
			if (reader.IsEmptyElement)
				return;

			var curDepth = reader.Depth;

			Boolean loaded = false;
			
			while (reader.Read())
			{
				// Reading stops once the reader leaves this element's subtree, which leaves the
				// reader on the closing tag or on the next sibling.
				if (reader.Depth <= curDepth)
					break;

				if (reader.IsStartElement())
				{
					String localName = reader.LocalName;

					if (localName == Constants.XmlReferencedObject)
					{
						var depth = reader.Depth;
						// Collects each name child of the referenced-object element as one more
						// part of ReferencedObjectName, in document order.
						while (reader.Read() && (reader.Depth > depth))
							if (reader.IsStartElement(Constants.AttributeNameAttribute))
								ReferencedObjectName.Add(reader.ReadString());

					}
					else if (localName == Constants.XmlExpression)
					{
						Expression = reader.ReadString();
					}
					else if (localName == Constants.StringDescription)
					{
						Description = reader.ReadString();
					}
					else if (localName == Constants.StringUserData)
					{
						UserData = reader.ReadString();
					}
					else
					{
						// Any other element must name a MetadataType member, case ignored; an
						// unrecognised name makes Enum.Parse throw.
						var itemType = (MetadataType)Enum.Parse(typeof(MetadataType), localName, true);
						MetadataItem item = null;

						// Flag tests pick the kind of child: namespace types give a
						// MetadataNamespace, object types give a nested MetadataObject.
						if ((itemType & CyviNix.SyveVio.MetadataType.Namespaces) > 0)
							item = new MetadataNamespace(Items, itemType);
					
						else if ((itemType & CyviNix.SyveVio.MetadataType.Objects) > 0)
							item = new MetadataObject(Items, itemType);                        

						else if ((itemType & MetadataType.ObjectMetadata) > 0)
						{
                            // Field, parameter or foreign key children in the XML mark references
                            // as already known, which stops GetReferencingObjects from querying
                            // providers.
                            FReferenceGuessed = true;

							switch (itemType)
							{
								case MetadataType.Parameter: 
									item = new MetadataParameter(Items);
									break;
								case MetadataType.Field:
									item = new MetadataField(Items, MetadataType.Field);
									break;
								case MetadataType.ForeignKey:
									item = new MetadataForeignKey(Items);
									break;
							}
						}
						else if (itemType == MetadataType.UserField)
							item = new MetadataField(Items, MetadataType.UserField);

						if (item != null)
						{
							item.ReadXMLNode(reader);
							// loaded is set for every child that was read, including children that
							// fail IsValid and are not added.
							loaded = true;

							if (item.IsValid())
								Items.Add(item);
						}

						
					}
				}
				}

			// After any child has been read, all item types of this object count as loaded, so
			// later Load calls do not refetch them.
			if (loaded)
                Items.SetLoaded(MetadataType.All, true);
		}

		internal Boolean HasNoReferencedObjectName()
		{
			return FReferencedObjectName == null || MetadataQualifiedName.IsNullOrEmpty(FReferencedObjectName);
		}

		private void GetForeignKeys()
		{
            // A provider is tried first: through the syntax provider's SQL when the metadata
            // provider can execute SQL, and then through the metadata provider itself. A provider
            // error counts the same as returning false.
            var c = MetadataContainer;
            var loadingOptions = c.LoadingOptions;
            var syntaxProvider = SQLContext.SyntaxProvider;
            var metadataProvider = SQLContext.MetadataProvider;
            
            if ((syntaxProvider == null) || (metadataProvider == null))
					return;

            using (var referencingObjectNames = new UpdatableObjectList<MetadataQualifiedName>(true))
    			{
				Boolean gotReferencingObjectNames = false;
            
                if (metadataProvider.CanExecSQL)
                    try
                    {
                        gotReferencingObjectNames = syntaxProvider.GetReferencingObjectNames(referencingObjectNames, this, loadingOptions);
                    }
                    catch
                    {
                        gotReferencingObjectNames = false;
                    }

                if (!gotReferencingObjectNames)
                    try
                    {
                        gotReferencingObjectNames = metadataProvider.GetReferencingObjectNames(referencingObjectNames, this, loadingOptions);
                    }
                    catch
                    {
                        gotReferencingObjectNames = false;
                    }

                // On success, foreign keys are loaded only for the objects that the provider named
                // as referencing this one.
                if (gotReferencingObjectNames)
                {
                    foreach (var referencingObjectName in referencingObjectNames)
                    	{
                        foreach (var obj in c.FindItems<MetadataObject>(referencingObjectName, MetadataType.Objects))
	                        obj.Items.Load(MetadataType.ForeignKey, false);
	                    }
    				
    				return;
    				}

                // Without a provider answer, the container loads every object type that can hold
                // foreign keys, together with the foreign keys themselves.
                c.Items.Load(MetadataType.Server | MetadataType.Database | MetadataType.Schema | MetadataType.Package | MetadataType.Table | MetadataType.View | MetadataType.Procedure | MetadataType.Synonym | MetadataType.ForeignKey, true);
                }
            }

        /// <summary>
        /// Gets a list of objects which refer to this object by a foreign key
        /// </summary>
        /// <returns>A list of objects which refer to this object</returns>
        public IList<MetadataObject> GetReferencingObjects()
        {
            if (!FReferenceGuessed)
            {
                GetForeignKeys();
                FReferenceGuessed = true;
            }

            // Scans foreign keys across the whole container, not just the ones of this object.
            var fkList = this.MetadataContainer.Items.GetItemsRecursive<MetadataForeignKey>(MetadataType.ForeignKey);
            IList<MetadataObject> list = new List<MetadataObject>();

            foreach (var fk in fkList)
            {
                var obj = fk.Object;
                // The cheap name test runs first, comparing the first part of the key's referenced
                // name with Name or AltName. Only then is the key resolved to check that it truly
                // points to this instance. Each referencing object is listed once, even when it
                // has several keys to this object.
                if (!list.Contains(obj))
                    if ((fk.ReferencedObjectName[0].Name == Name) || (fk.ReferencedObjectName[0].Name == AltName))
                       if (fk.ReferencedObject == this)
                         list.Add(obj);
            }

            return list;
        }

        /// <summary>
        /// Gets a list of objects which this object has foreign keys to
        /// </summary>
        /// <returns>A list of objects which this object has foreign keys to</returns>
        public IList<MetadataObject> GetReferencedObjects()
        {
            // Loads this object's own foreign keys first.
            Items.Load(MetadataType.ForeignKey, false);
            var fkList = Items.GetItems<MetadataForeignKey>(MetadataType.ForeignKey);
            IList<MetadataObject> list = new List<MetadataObject>();

            foreach (var fk in fkList)
            {
                var obj = fk.ReferencedObject;
                // Keys whose target cannot be resolved are skipped, and several keys to the same
                // target add it only once.
                if ((obj != null) && (!list.Contains(obj)))
                    list.Add(obj);
            }

            return list;
        }
	}
}
