using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// List of registered syntax provider types.
    /// </summary>
    public class SyntaxProviderList : IEnumerable<Type>
    {
        private readonly List<Type> _syntaxProviders = new List<Type>();

        /// <summary>
        /// Count of registered syntax providers.
        /// </summary>
        public int Count
        {
            get { return _syntaxProviders.Count; }
        }

        /// <summary>
        /// Gets the registered syntax provider type at the given position.
        /// </summary>
        public Type this[int index]
        {
            get { return _syntaxProviders[index]; }
        }

        /// <summary>
        /// Registers a syntax provider type. Types not derived from BaseSyntaxProvider are ignored.
        /// </summary>
        public void RegisterSyntaxProvider(Type type)
        {
            if (type == null || _syntaxProviders.Contains(type))
                return;
            if (type.IsSubclassOf(typeof(BaseSyntaxProvider)))
                _syntaxProviders.Add(type);
        }

        /// <summary>
        /// Returns enumerator instance.
        /// </summary>
        public IEnumerator<Type> GetEnumerator()
        {
            return _syntaxProviders.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
