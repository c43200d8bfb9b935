/*
 * Metadata objects that hold a parent, an SQL context and an untyped Data payload, and can copy
 * themselves. Clone builds a new instance of the same runtime type through FastConstructor, which
 * compiles a constructor delegate once per type and caches it. Clone then copies state into the
 * new instance with Assign, which updates Data inside a BeginUpdate/EndUpdate bracket.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Reflection;

using System.Reflection.Emit;
namespace CyviNix.SyveVio
{
	public class MetadataBase: UpdatablePersistent
	{
		private BaseSQLContext FSQLContext;
		public object Data = null;

		public BaseSQLContext SQLContext { get { return FSQLContext; } }

		public MetadataBase(MetadataBase parent, BaseSQLContext sqlContext): base(parent)
		{
			FSQLContext = sqlContext;
		}

		public override void Dispose()
		{
			FSQLContext = null;
			base.Dispose();
		}

		internal virtual XmlElement CreateXmlElement(XmlDocument doc, string name)
		{
			return doc.CreateElement(name);
		}

		public override void Assign(object source)
		{
			if (source is MetadataBase)
			{
				BeginUpdate();
				try
				{
					// Only the reference is copied, so the source and the copy share the same Data
					// object.
					Data = ((MetadataBase)source).Data;
					NotifyUpdated();
				}
				finally
				{
					EndUpdate();
				}
			}
			else base.Assign(source);
		}

        /// <summary>
        /// The cache is read first without the lock. On a miss, the lock is taken and the cache is
        /// checked again, so two threads racing on a new type emit only one delegate and Add sees
        /// no duplicate key. The emitted method loads both arguments and calls the type's
        /// constructor taking (MetadataBase, BaseSQLContext), so the type needs such a constructor.
        /// </summary>
        public static MetadataBase FastConstructor(Type type, MetadataBase parent, BaseSQLContext context)
        {
            MetadataBaseDelegate del;
            bool success = Helpers.MetadataTypesCache.TryGetValue(type, out del);

            if (success)
                return del(parent, context);

            lock(Helpers.MetadataTypesCache)
            {
                success = Helpers.MetadataTypesCache.TryGetValue(type, out del);

                if (success)
                    return del(parent, context);

                DynamicMethod dm = new DynamicMethod("", type, new Type[] { typeof(MetadataBase), typeof(BaseSQLContext) }, typeof(MetadataBase).Module, true);
                ILGenerator i = dm.GetILGenerator();

                i.Emit(OpCodes.Nop);
                i.Emit(OpCodes.Ldarg_0);
                i.Emit(OpCodes.Ldarg_1);
                i.Emit(OpCodes.Newobj, type.GetConstructor(new Type[] { typeof(MetadataBase), typeof(BaseSQLContext) }));
                i.Emit(OpCodes.Ret);

                del = (MetadataBaseDelegate)dm.CreateDelegate(typeof(MetadataBaseDelegate));
                Helpers.MetadataTypesCache.Add(type, del);

                return del(parent, context);
            }
        }

		public MetadataBase Clone(MetadataBase newParent, BaseSQLContext sqlContext)
		{
			MetadataBase R = (MetadataBase)FastConstructor(this.GetType(), newParent, sqlContext);

			R.Assign(this);

			return R;
		}
	}
}
