/*
 * Represents a filter condition tied to an output column, keeping the condition text together with
 * a filtration expression derived from that column. It can be built directly or through the
 * parameterless constructor followed by ReadXMLNode, which fills the fields from the attributes of
 * a "Condition" element. WriteXMLNode emits that same element shape.
 */
namespace CyviNix.SyveVio.QueryTransformer
{
    using System;
    using System.Xml;
    
    public class FilterColumnCondition : FilterCondition
    {
        private OutputColumn m_Column;

        private string m_Condition;
        
        /// <summary>
        /// Holds the column's filtration expression, or an empty string when there is no column.
        /// </summary>
        internal string ColumnExpression;
        
        public OutputColumn Column
        {
            get
            {
                return this.m_Column;
            }
            // Only m_Column is assigned here; ColumnExpression keeps its earlier value.
            internal set
            {
                this.m_Column = value;
            }
        }
        
        /// <summary>
        /// Leaves every field null, so ReadXMLNode is expected to populate the instance.
        /// </summary>
        internal FilterColumnCondition()
        {
        }
        
        public FilterColumnCondition(OutputColumn column, string condition)
        {
            this.m_Column = column;
            this.m_Condition = condition;
            this.ColumnExpression = ((this.m_Column == null) ? string.Empty : this.m_Column.GetStatisticsColumnExpressionForFiltration());
        }
        
        protected override string GetCondition()
        {
            return this.m_Condition;
        }
        
        internal override void WriteXMLNode(XmlWriter writer)
        {
            writer.WriteStartElement("Condition");
            // With no column, the Column attribute is omitted and only Expression is written.
            if (this.Column != null)
            {
                writer.WriteAttributeString("Column", this.Column.Name);
            }
            writer.WriteAttributeString("Expression", this.Condition);
            writer.WriteEndElement();
        }
        
        internal override void ReadXMLNode(QueryTransformer queryTransformer, XmlReader reader)
        {
            // Attributes can come in any order, and names other than Column and Expression are
            // ignored.
            while (reader.MoveToNextAttribute())
            {
                if (string.Equals(reader.Name, "Column", StringComparison.Ordinal))
                {
                    OutputColumn outputColumn = queryTransformer.Columns.FindColumn(reader.Value);
                    // An unknown column name leaves both the column and ColumnExpression
                    // unchanged.
                    if (outputColumn != null)
                    {
                        this.m_Column = outputColumn;
                        this.ColumnExpression = ((this.m_Column == null) ? string.Empty : this.m_Column.GetStatisticsColumnExpressionForFiltration());
                    }
                }
                else
                {
                    if (string.Equals(reader.Name, "Expression", StringComparison.Ordinal))
                    {
                        this.m_Condition = reader.Value;
                    }
                }
            }
        }
    }
}
