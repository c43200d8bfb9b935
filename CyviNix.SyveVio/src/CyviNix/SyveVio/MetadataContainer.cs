using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;

namespace CyviNix.SyveVio
{
	#region MetadataContainer

	public class MetadataContainer : MetadataItem
	{
		bool fOfflineMode;
		MetadataLoadingOptions loadingOptions;

		bool fLoadingCancelled;

		public event ItemMetadataLoadEventHandler ItemMetadataLoading;
		public event ItemMetadataLoadEventHandler ItemMetadataLoaded;
		public event FilterMetadataItemEventHandler FilterMetadataItem;

		internal event EventHandler Assigned;

		public event EventHandler ConnectionIdle;

		/// <summary>Gets or sets parameters for metadata loading.</summary>
		/// <seealso cref="MetadataLoadingOptions">MetadataLoadingOptions Class</seealso>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MetadataLoadingOptions LoadingOptions
		{
			get { return loadingOptions; }
			set { SetLoadingOptions(value); }
		}

		/// <summary> Gets or sets working mode for metadata loading. When MetadataContainer object is in offline mode all
		/// properties like LoadingOptions are not applicable.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool OfflineMode
		{
			get { return fOfflineMode; }
			set { SetOfflineMode(value); }
		}

		internal bool IsAborting
		{
			get { return fLoadingCancelled; }
		}
		internal void ResetAbortFlag()
		{
			fLoadingCancelled = false;
		}

		/// <summary>
		/// Gets or sets the XML representation of metadata.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string XML
		{
			get { return GetXML(); }
			set { SetXML(value); }
		}

		public MetadataContainer(BaseSQLContext sqlContext)
			: base(sqlContext, MetadataType.Root)
		{
			loadingOptions = new MetadataLoadingOptions(null);
		}

		public override void Dispose()
		{
			NotifyDisposing();

			Helpers.Free(ref loadingOptions);

			base.Dispose();
		}

		/// <summary>
		/// Clone returns copy of MetadataContainer.
		/// </summary>
		public MetadataContainer Clone(BaseSQLContext sqlContext)
		{
			var result = new MetadataContainer(sqlContext);
			result.Assign(this);
			return result;
		}

		public override void Assign(object source)
		{
			var mc = source as MetadataContainer;
			if (mc != null)
			{
				using (this.GetUpdateRegion())
				{
					base.Assign(source);

					this.LoadingOptions = mc.LoadingOptions;
					this.OfflineMode = mc.OfflineMode;
				}
			}
			else
				base.Assign(source);

			if (Assigned != null)
				Assigned(this, EventArgs.Empty);
		}

		protected override MetadataItem CreateSameMetadataItem(MetadataList parentList)
		{
			throw new InvalidOperationException("MetadataContainer.CreateSameMetadataItem() should never be called.");
		}

		void SetOfflineMode(bool Value)
		{
			if (this.fOfflineMode != Value)
			{
				using (this.GetUpdateRegion())
				{
					fOfflineMode = Value;
					this.NotifyUpdated();
				}
			}
		}

		void SetLoadingOptions(MetadataLoadingOptions Value)
		{
			if (this.loadingOptions != Value)
				this.loadingOptions.Assign(Value);
		}

		internal void ValidateSyntaxProvider()
		{
			if (SQLContext.SyntaxProvider == null)
				throw new QueryBuilderException(Helpers.Localizer.GetString("StrNoSynTaxProvider", Constants.strNoSyntaxProvider));
		}

		internal void ValidateMetadataProvider()
		{
			if (this.SQLContext.MetadataProvider == null)
				throw new QueryBuilderException(Helpers.Localizer.GetString("StrNoMetadataProvider", Constants.strNoMetadataProvider));
		}

		internal void RaiseItemMetadataLoading(MetadataItem item, MetadataType metadataType)
		{
			if (this.ItemMetadataLoading != null)
				this.ItemMetadataLoading(this, item, metadataType);
		}

		internal void RaiseItemMetadataLoaded(MetadataItem item, MetadataType metadataType)
		{
			if (this.ItemMetadataLoaded != null)
				this.ItemMetadataLoaded(this, item, metadataType);
		}

		internal void RaiseConnectionIdle()
		{
			if (this.ConnectionIdle != null)
				this.ConnectionIdle(this, EventArgs.Empty);
		}

		internal bool ApplyItemFilter(MetadataItem item)
		{
			if (this.FilterMetadataItem != null)
			{
				bool result = true;
				this.FilterMetadataItem(this, item, ref result);
				return result;
			}
			return true;
		}

		/// <summary> Aborts the process of the metadata loading. It can be called only during the Refresh() method invocation or on events firing.</summary>
		/// <example>
		/// <code>
		/// void MetadataLoadingEventHandler(object sender, MetadataEventArgs e)
		/// {
		///    if( someCondition == true )
		///       (sender as MetadataContainer).AbortMetadataLoading();
		/// }
		/// </code>
		/// </example>
		public void AbortMetadataLoading()
		{
			this.fLoadingCancelled = true;
		}

		/// <summary>
		/// Clears all items inside the metadata container.
		/// </summary>
		public void Clear()
		{
			Items.Clear();
		}

		public override void WriteXMLNode(XmlWriter writer, ICollection<MetadataItem> itemsToSave = null)
		{
			writer.WriteStartElement(Constants.strMetadataContainerNode);
			{
				writer.WriteAttributeString(ResourceStrings.GetInternedString("", 59505), ResourceStrings.GetInternedString("", 60810), null, ResourceStrings.GetInternedString("", 57768));
				writer.WriteAttributeString(ResourceStrings.GetInternedString("", 60144), ResourceStrings.GetInternedString("", 57768), ResourceStrings.GetInternedString("", 60870));
			}

			foreach (MetadataItem item in Items)
				if (itemsToSave == null || itemsToSave.Contains(item))
					item.WriteXMLNode(writer, itemsToSave);
			writer.WriteEndElement();
		}

		public override void ReadXMLNode(XmlReader reader)
		{
			using (new UpdateRegion(this))
			{
				while (reader.Read())
				{
					if (!reader.IsStartElement() || reader.LocalName != Constants.strMetadataContainerNode)
						continue;

					int nDepth = reader.Depth;
					bool fFound = false;

					while (reader.Read() && reader.Depth > nDepth) // Start element 
					{
						if (reader.IsStartElement())
						{
							string s = reader.LocalName;
							MetadataType metadataType = (MetadataType)Enum.Parse(typeof(MetadataType), s, true);

							MetadataItem item = null;
							if (((int)(metadataType & MetadataType.Namespaces) > 0))
								item = new MetadataNamespace(Items, metadataType);
							else if (((int)(metadataType & MetadataType.Objects) > 0))
								item = new MetadataObject(Items, metadataType);

							if (item != null)
							{
								item.ReadXMLNode(reader);
								fFound = true;
								Items.Add(item);
							}
						}
					}

					if (fFound)
						Items.SetLoaded(MetadataType.All, true);
				}
			}
		}

		/// <summary>
		///  Writes the whole metadata container in to the specified file in XML.
		/// </summary>
		/// <param name="itemsToSave"> The collection of the metadata items to be exported. If parameter is <b>null</b> all items will be saved.</param>
		public void ExportToXML(string fileName, ICollection<MetadataItem> itemsToSave = null)
		{
			try
			{
				using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
					ExportToXML(file, itemsToSave);
			}
			catch (Exception ex)
			{
				throw new QueryBuilderException(ex.Message, ex);
			}
		}

		/// <summary>
		///  Writes the whole metadata container in to the specified file in XML.
		/// </summary>
		/// <param name="itemsToSave"> The collection of the metadata items to be exported. If parameter is <b>null</b> all items will be saved.</param>
		public void ExportToXML(Stream stream, ICollection<MetadataItem> itemsToSave = null)
		{
			XmlWriter xmlWriter = null;
			try
			{
				var settings = new XmlWriterSettings { Indent = true, IndentChars = "  " };
				xmlWriter = XmlWriter.Create(stream, settings);

				this.WriteXMLNode(xmlWriter, itemsToSave);
			}
			catch (Exception ex)
			{
				throw new QueryBuilderException("An error has occured during XML export: ", ex);
			}
			finally
			{
				if (xmlWriter != null)
				{
					xmlWriter.Flush();
					xmlWriter.Close();
				}
			}
		}

		/// <summary>
		///  Writes only user fields inside the metadata container in to the specified file in XML.
		/// </summary>
		public void ExportUserFieldsToXML(Stream stream)
		{
			var fields = Items.GetItemsRecursive<MetadataField>(MetadataType.UserField);

			var elementsToSave = new HashSet<MetadataItem>();

			foreach (var field in fields)
				elementsToSave.Add(field);

			foreach (var field in fields)
			{
				var p = field.Parent;
				while (p != null)
				{
					if (elementsToSave.Contains(p))
						break;

					elementsToSave.Add(p);

					p = p.Parent;
				}
			}

			this.ExportToXML(stream, elementsToSave);
		}

		public void ExportUserFieldsToXML(string fileName)
		{
			try
			{
				using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				{
					ExportUserFieldsToXML(file);
					file.Close();
				}
			}
			catch (Exception ex)
			{
				throw new QueryBuilderException(ex.Message, ex);
			}
		}

		string GetXML()
		{
			try
			{
				using (var memoryStream = new MemoryStream())
				{
					ExportToXML(memoryStream);

					memoryStream.Position = 0;

					using (var reader = new StreamReader(memoryStream))
						return reader.ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				throw new QueryBuilderException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Initialize query metadata container using all metadata items from XML source.
		/// </summary>
		/// <param name="fileName">XML source containing metadata.</param>
		public void ImportFromXML(string fileName)
		{
			try
			{
				using (var file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
					this.ImportFromXML(file);
			}
			catch (Exception ex)
			{
				throw new QueryBuilderException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Initialize query metadata container using all metadata items from XML source.
		/// </summary>
		/// <param name="stream">XML source containing metadata.</param>
		public void ImportFromXML(Stream stream)
		{
			using (this.GetUpdateRegion())
			{
				Items.Clear();

				XmlReader xmlReader = null;
				try
				{
					xmlReader = XmlReader.Create(stream);
					this.ReadXMLNode(xmlReader);
					this.NotifyUpdated();
				}
				catch (Exception ex)
				{
					throw new QueryBuilderException("An error has occured during XML metadata import: ", ex);
				}
				finally
				{
					if (xmlReader != null)
						xmlReader.Close();
				}
			}
		}

		/// <summary>
		/// Initialize query metadata container using user defined fields from XML source.
		/// </summary>
		/// <param name="fileName">XML source containing metadata.</param>
		public void ImportUserFieldsFromXML(string fileName)
		{
			try
			{
				using (var file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
					ImportUserFieldsFromXML(file);
			}
			catch (Exception ex)
			{
				throw new QueryBuilderException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Initialize query metadata container using user defined fields from XML source.
		/// </summary>
		/// <param name="stream">XML source containing metadata.</param>
		public void ImportUserFieldsFromXML(Stream stream)
		{
			using (new UpdateRegion(this))
			{
				using (var mc = new MetadataContainer(this.SQLContext))
				{
					mc.ImportFromXML(stream);

					foreach (var userField in mc.Items.GetItemsRecursive<MetadataField>(MetadataType.UserField))
					{
						var parentCollection = userField.Parent.GetQualifiedName();

						var parentObject = this.FindItem<MetadataObject>(parentCollection);
						if (parentObject != null)
						{
							var newUserField = new MetadataField(parentObject.Items, MetadataType.UserField);
							newUserField.Assign(userField);
							parentObject.Items.Add(newUserField);
						}
					}
				}
			}
		}

		void SetXML(string Value)
		{
			using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(Value)))
				ImportFromXML(ms);
		}
	}
	#endregion // End of #region MetadataContainer
}
