using System;

namespace CyviNix.SyveVio
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of registered metadata provider types.
    /// </summary>
    public class MetadataProviderList : IEnumerable<Type>
    {
        /// <summary>
        /// Holds all Registered MetadataProvider.
        /// </summary>
        private readonly List<Type> _metadataProviders;

        /// <summary>
        /// Count of registered metadata providers.
        /// </summary>
        public int Count
        {
            get
            {
                return GetCount();
            }
        }

        /// <summary>
        /// Gets the registered metadata provider type at the given position.
        /// </summary>
        /// <param name="index">Position of the requested metadata provider type.</param>
        /// <returns>Returns the metadata provider type at the given position.</returns>
        public Type this[int index]
        {
            get
            {
                return _metadataProviders[index];
            }
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public MetadataProviderList()
        {
            _metadataProviders = new List<Type>();
            
        }
        /// <summary>
        /// Returns the count of registered metadata providers.
        /// </summary>
        /// <returns>Returns the count of registered metadata providers.</returns>
        private int GetCount()
        {
            return _metadataProviders.Count;
        }

        /// <summary>
        /// Registers a metadata provider type. Types not derived from BaseMetadataProvider are ignored.
        /// </summary>
        /// <param name="type">Metadata provider type to register.</param>
        public void RegisterMetadataProvider(Type type)
        {
            if (type == null)
                return;

            if (_metadataProviders.Contains(type))
                return;

            if (type.IsSubclassOf(typeof(BaseMetadataProvider)))
                _metadataProviders.Add(type);
        }

        /// <summary>
        /// Gets the registered provider by given class name.
        /// </summary>
        /// <param name = "className">Class name of requested metadata provider.</param>
        /// <returns>Returns the metadata provider with the given class name.</returns>
        public Type FindClassByClassName(string className)
        {
            for (int i = 0; i < Count; i++)
            {
                if (String.Compare(className, _metadataProviders[i].Name, true) == 0)
                    return this[i];
            }
            
            return null;
        }
        
        /// <summary>
        /// Returns enumarator instance.
        /// </summary>
        /// <returns>Returns enumarator instance.</returns>
        public IEnumerator<Type> GetEnumerator()
        {
            return _metadataProviders.GetEnumerator();
        }

        #region Implementation of IEnumerable
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
