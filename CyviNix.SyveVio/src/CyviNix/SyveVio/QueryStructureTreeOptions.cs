using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides a set of properties to control the appearance of <see cref="QueryStructureTree"/>.
	/// </summary>
	public class QueryStructureTreeOptions : UpdatablePersistent
	{
		#region Properties
	
		/// <summary>
		/// <para>Gets or sets the name of the unions node if it appears in the <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.</para>
		/// </summary>
		[DefaultValue("Unions")]
		[Localizable(true)]
		public string UnionsNodeText 
		{
			get { return _unionsNodeText; }
			set
			{
				if (_unionsNodeText != value)
				{
					_unionsNodeText = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to show query expressions at <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowExpressions 
		{
			get { return _showExpressions; }
			set
			{
				bool old = _showExpressions;
				if ((old != value))
				{
					_showExpressions = value;
					NotifyUpdated();
				}
			}
		}
	
		/// <summary>
		/// <para>Gets or sets the name of the expression node if it appears in the <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.</para>
		/// </summary>
		[DefaultValue("Expressions")]
		[Localizable(true)]
		public string ExpressionsNodeText 
		{
			get { return _expressionsNodeText; }
			set
			{
				if (_expressionsNodeText != value)
				{
					_expressionsNodeText = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// <para>Gets or sets a value indicating whether to show data sources at <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.</para>
		/// </summary>
		[DefaultValue(true)]
		public bool ShowDataSources 
		{
			get { return _showDataSources; }
			set
			{
				bool old = _showDataSources;
				if ((old != value))
				{
					_showDataSources = value;
					NotifyUpdated();
				}
			}
		}
	
		/// <summary>
		/// <para>Gets or sets the name of the data sources node if it appears in the <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.</para>
		/// </summary>
		[DefaultValue("Objects")]
		[Localizable(true)]
		public string DataSourcesNodeText 
		{
			get { return _dataSourcesNodeText; }
			set
			{
				if (_dataSourcesNodeText != value)
				{
					_dataSourcesNodeText = value;
					NotifyUpdated();
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the image list to use structure tree while building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.
        /// </summary>
		[DefaultValue(null)]
		public ImageList ImageList 
		{
			get { return _imageList; }
			set
			{
				ImageList old = _imageList;
				if ((old != value))
				{
					_imageList = value;
					NotifyUpdated();
				}
			}
		}

		private bool ShouldSerializeImageList()
		{
            return !ReferenceEquals(ImageList, QueryBuilder.DefaultImageList);
        }

		private void ResetImageList()
		{
			ImageList = QueryBuilder.DefaultImageList;
		}

		/// <summary>
		/// Gets or sets the index of the image the query node to display at <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.
		/// </summary>
		[DefaultValue(-1)]
		public int QueriesImageIndex
		{
			get { return _queriesImageIndex; }
			set
			{
			    int old = _queriesImageIndex;
				if (old != value)
				{
					_queriesImageIndex = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the image the expression node to display at <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.
		/// </summary>
		[DefaultValue(12)]
		public int ExpressionsNodeImageIndex
		{
			get { return _expressionsNodeImageIndex; }
			set
			{
				var old = _expressionsNodeImageIndex;
				if (old != value)
				{
					_expressionsNodeImageIndex = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the image the expression to display at <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.
		/// </summary>
		[DefaultValue(11)]
		public int ExpressionImageIndex
		{
			get { return _expressionImageIndex; }
			set
			{
                var old = _expressionImageIndex;
				if (old != value)
				{
					_expressionImageIndex = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the image the data sources node to display at <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.
		/// </summary>
		[DefaultValue(13)]
		public int DataSourcesNodeImageIndex
		{
			get { return _dataSourcesNodeImageIndex; }
			set
			{
				var old = _dataSourcesNodeImageIndex;
				if (old != value)
				{
					_dataSourcesNodeImageIndex = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the image the data source to display at <see cref="QueryStructureTree"/> building by <see cref="QueryStructureTree.BuildQueryStructureTree()"/> method.
		/// </summary>
		[DefaultValue(5)]
		public int DataSourceImageIndex
		{
			get { return _dataSourceImageIndex; }
			set
			{
				var old = _dataSourceImageIndex;
				if (old != value)
				{
					_dataSourceImageIndex = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// <para>Gets or sets a value indicating whether to show query subnodes.</para>
		/// </summary>
		[DefaultValue(true)]
		public bool ExpandQueryNodes 
		{
			get { return _expandQueryNodes; }
			set
			{
				var old = _expandQueryNodes;
				if ((old != (value)))
				{
					_expandQueryNodes = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// <para>Gets or sets a value indicating whether to show union subnodes.</para>
		/// </summary>
		[DefaultValue(true)]
		public bool ExpandUnionNodes 
		{
			get { return _expandUnionNodes; }
			set
			{
				var old = _expandUnionNodes;
				if ((old != value))
				{
					_expandUnionNodes = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// <para>Gets or sets a value indicating whether to show expression subnodes.</para>
		/// </summary>
		[DefaultValue(true)]
		public bool ExpandExpressionNodes 
		{
			get { return _expandExpressionNodes; }
			set
			{
				var old = _expandExpressionNodes;
				if ((old != value))
				{
					_expandExpressionNodes = value;
					NotifyUpdated();
				}
			}
		}

        /// <summary>
        /// <para>Gets or sets a value indicating whether to show data source subnodes.</para>
        /// </summary>
        [DefaultValue(true)]
        public bool ExpandDataSourceNodes
        {
            get { return _expandDataSourceNodes; }
            set
            {
                var old = _expandDataSourceNodes;
                if ((old != value))
                {
                    _expandDataSourceNodes = value;
                    NotifyUpdated();
                }
            }
        }

		/// <summary>
		/// <para>Gets or sets the font of built structure tree nodes.</para>
		/// </summary>
		[Localizable(true)]
		public Font Font 
		{
			get { return _font; }
			set
			{
				_font = value;
				NotifyUpdated();
			}
		}

		/// <summary>
		/// <para>Gets or sets the background color of built structure tree.</para>
		/// </summary>
		public Color BackColor 
		{
			get { return _backColor; }
			set
			{
				_backColor = value;
	            NotifyUpdated();
			}
		}

		private void ResetBackColor()
		{
			BackColor = SystemColors.Window;
		}


		private bool ShouldSerializeBackColor()
		{
            return BackColor != SystemColors.Window;
        }

		/// <summary>
		/// <para>Gets or sets the text color of built structure tree.</para>
		/// </summary>
		public Color TextColor 
		{
			get { return _textColor; }
			set
			{
				_textColor = value;
	            NotifyUpdated();
			}
		}
		
		private void ResetTextColor()
		{
			TextColor = SystemColors.WindowText;
		}

		private bool ShouldSerializeTextColor()
		{
            return TextColor != SystemColors.WindowText;
        }
        #endregion Properties

		#region Constructors

		/// <summary>
		/// Creates a new instance of <see cref="QueryStructureTreeOptions"/>.
		/// </summary>
		public QueryStructureTreeOptions(UpdatablePersistent parent) : base(parent) {}

		#endregion Constructors

		#region Methods
    
		/// <summary>
		/// Copies the values from source to this object.
		/// </summary>
		public override void Assign(object source)
		{ 
			QueryStructureTreeOptions src = source as QueryStructureTreeOptions;
			if(src == null)
			{
				base.Assign(source); 
				return ;
			}
			
			using (new UpdateRegion(this))
			{
				UnionsNodeText = src.UnionsNodeText;
				ShowExpressions = src.ShowExpressions;
				ExpressionsNodeText = src.ExpressionsNodeText;
				ShowDataSources = src.ShowDataSources;
				DataSourcesNodeText = src.DataSourcesNodeText;
				ImageList = src.ImageList;
				QueriesImageIndex = src.QueriesImageIndex;
				ExpressionsNodeImageIndex = src.ExpressionsNodeImageIndex;
				ExpressionImageIndex = src.ExpressionImageIndex;
				DataSourcesNodeImageIndex = src.DataSourcesNodeImageIndex;
				DataSourceImageIndex = src.DataSourceImageIndex;
				ExpandQueryNodes = src.ExpandQueryNodes;
				ExpandUnionNodes = src.ExpandUnionNodes;
				ExpandExpressionNodes = src.ExpandExpressionNodes;
                ExpandDataSourceNodes = src.ExpandDataSourceNodes;
				Font = src.Font;
				BackColor = src.BackColor;
				TextColor = src.TextColor;
			}
		}

		private void ResetFont()
		{
			Font = Control.DefaultFont;
		}

		private bool ShouldSerializeFont()
		{
		    return !ReferenceEquals(Font, Control.DefaultFont);
		}

		#endregion Methods

		#region Fields

		private bool _showExpressions = true;
		private bool _showDataSources = true;
		private bool _expandQueryNodes = true;
		private bool _expandExpressionNodes = true;
		private bool _expandDataSourceNodes = true;
		private bool _expandUnionNodes = true;
		private ImageList _imageList = QueryBuilder.DefaultImageList;
		private int _dataSourcesNodeImageIndex = 13;
		private int _dataSourceImageIndex = 5;
		private int _expressionsNodeImageIndex = 12;
		private int _expressionImageIndex = 11;
		private int _queriesImageIndex = 17;
		private string _dataSourcesNodeText = StringLookup.GetString("",60739);
		private string _unionsNodeText = StringLookup.GetString("",60014);
		private string _expressionsNodeText = StringLookup.GetString("",62910);
		private Font _font = Control.DefaultFont;
		private Color _backColor = SystemColors.Window;
		private Color _textColor = SystemColors.WindowText;
	
		#endregion Fields
	}
}
