/*
 * Keeps an ordered, untyped list of MetadataBase children under a parent, and each mutating call
 * raises NotifyUpdated. Setting the syntax provider pushes it down to every child. Assign replaces
 * the children with clones of another list's children, each cloned with this list as the argument,
 * inside a BeginUpdate/EndUpdate bracket.
 */
using System;
using System.Collections;

namespace CyviNix.SyveVio
{
    public class MetadataListBase : MetadataBase
    {
        protected ArrayList fItems;

        public int Count { get { return getCount(); } }

        public MetadataBase this[int AIndex] { get { return getItem(AIndex); } set { setItem(AIndex, value); } }

        #region MetadataListBase
        public MetadataListBase(MetadataBase AParent)
            : base(AParent)
        {
            fItems = new ArrayList();
        }

        int getCount()
        {
            return fItems.Count;
        }

        internal MetadataBase getItem(int AIndex)
        {
            return (MetadataBase)(fItems[AIndex]);
        }

        internal void setItem(int AIndex, MetadataBase Value)
        {
            fItems[AIndex] = Value;
            NotifyUpdated();
        }
        #endregion

        #region SetSyntaxProvider

        protected override void SetSyntaxProvider(BaseSyntaxProvider Value)
        {
            // The equality check skips the push-down when the provider is unchanged. The base
            // setter runs first, so each child receives the newly stored SyntaxProvider.
            if (SyntaxProvider != Value)
            {
                base.SetSyntaxProvider(Value);
                for (int i = 0; i < Count; i++)
                {
                    this[i].SyntaxProvider = SyntaxProvider;
                }
            }
        }
        #endregion

        #region Add
        public int Add(MetadataBase AItem)
        {
            int result = fItems.Add(AItem);
            NotifyUpdated();
            return result;
        }

        public void Clear()
        {
            fItems.Clear();
            NotifyUpdated();
        }

        public void Delete(int AIndex)
        {
            fItems.RemoveAt(AIndex);
            NotifyUpdated();
        }

        public MetadataBase Extract(MetadataBase AItem)
        {
            // IndexOf returns -1 for an item that is not in the list, so this indexer throws
            // before anything is removed. The result is the stored reference that IndexOf found.
            MetadataBase result = (MetadataBase)(fItems[fItems.IndexOf(AItem)]);
            fItems.Remove(AItem);
            NotifyUpdated();
            return result;
        }

        public int IndexOf(MetadataBase AItem)
        {
            return fItems.IndexOf(AItem);
        }

        public void Insert(int AIndex, MetadataBase AItem)
        {
            fItems.Insert(AIndex, AItem);
            NotifyUpdated();
        }

        public void Move(int ACurIndex, int ANewIndex)
        {
            Helpers.Move(fItems, ACurIndex, ANewIndex);
            NotifyUpdated();
        }

        public int Remove(MetadataBase AItem)
        {
            // When the item is absent this returns -1 and removes nothing, but NotifyUpdated still
            // fires in both cases.
            int result = fItems.IndexOf(AItem);
            if (result != -1)
                fItems.RemoveAt(result);
            NotifyUpdated();
            return result;
        }
        #endregion

        #region Assign
        public override void Assign(object ASource)
        {
            // The try/finally keeps EndUpdate paired with BeginUpdate even when base.Assign or a
            // Clone call throws.
            BeginUpdate();
            try
            {
                base.Assign(ASource);
                if (ASource is MetadataListBase)
                {
                    fItems.Clear();
                    for (int i = 0; i < ((MetadataListBase)ASource).Count; i++)
                    {
                        fItems.Add(((MetadataListBase)ASource)[i].Clone(this));
                    }
                    NotifyUpdated();
                }
            }
            finally
            {
                EndUpdate();
            }
        }
        #endregion
    }
}
