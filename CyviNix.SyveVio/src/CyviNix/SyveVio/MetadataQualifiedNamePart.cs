namespace CyviNix.SyveVio
{
    public class MetadataQualifiedNamePart
    {
        private string _name;
        private MetadataType _type;

        /// <summary>
        /// Gets qualified name part name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Gets qualified name part type
        /// </summary>
        public MetadataType Type
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// Creates instance of MetadataQualifiedNamePart
        /// </summary>
        /// <param name="name">Qualified name part name</param>
        public MetadataQualifiedNamePart(string name)
        {
            _name = name;
            _type = MetadataType.All;
        }

        /// <summary>
        /// Creates instance of MetadataQualifiedNamePart
        /// </summary>
        /// <param name="name">Qualified name part name</param>
        /// <param name="type"><see cref="MetadataType"/> of qualified name part</param>
        public MetadataQualifiedNamePart(string name, MetadataType type)
        {
            _name = name;
            _type = type;
        }

        /// <summary>
        /// Creates instance of MetadataQualifiedNamePart based on <see cref="MetadataItem"/>
        /// </summary>
        /// <param name="item">An item to get name of qualified name part</param>
        /// <param name="useAltNames">Use alternative names or not</param>
        public MetadataQualifiedNamePart(MetadataItem item, bool useAltNames)
        {
            if (useAltNames && !string.IsNullOrEmpty(item.AltName))
                _name = item.AltName;
            else
                _name = item.Name;

            _type = item.Type;
        }

        public override string ToString()
        {
            return "{Name: " + Name + "; Type: " + Type.ToString() + "}";
        }
    }
}
