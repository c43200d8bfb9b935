/*
 * Keeps an ordered list of reflection fields and a count of entries added through Add. AstNodeBase
 * fills it in GetASTFields, then reads each field by index to find, clone, dispose or replace
 * child nodes. Add rejects null and grows the capacity itself when the list is full.
 */
using System.Reflection;
using System.Collections.Generic;
using System;

namespace CyviNix.SyveVio
{
    public class AstFieldList
    {
        public readonly List<FieldInfo> Fields;

        /// <summary>
        /// Only Add increments this, and Count returns it rather than Fields.Count.
        /// </summary>
        int fCount;

        public int Count
        {
            get
            {
                return fCount;
            }
        }

        /// <summary>
        /// Gets or sets the preallocated capacity for children nodes.
        /// </summary>
        public int Capacity
        {
            get
            {
                return GetCapacity();
            }
            set
            {
                SetCapacity(value);
            }
        }

        public AstFieldList()
        {
            Fields = new List<FieldInfo>(4);
        }

        int GetCapacity()
        {
            return Fields.Capacity;
        }

        void SetCapacity(int value)
        {
            Fields.Capacity = value;
        }

        void GrowCapacity()
        {
            // The list starts with capacity 4, so the fifth Add finds Count == Capacity == 4 and
            // raises capacity to 20.
            Capacity = Capacity + 16;
        }


        /// <summary>
        /// Processes add.
        /// </summary>
        /// <param name="field">A field param. Type: System.Reflection.FieldInfo.</param>
        /// <returns>Returns int.</returns>
        public int Add(FieldInfo field)
        {
            int Result;

            if (field == null)
                throw new AstException(ResourceStrings.EUnknown);

            if (Count == Capacity)
                GrowCapacity();

            // Result is the zero-based index the field takes: 0 for the first Add, 4 for the
            // fifth.
            Result = Count;
            Fields.Add(field);
            fCount++;

            return Result;
        }
    }
}
