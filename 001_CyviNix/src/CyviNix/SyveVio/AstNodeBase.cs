using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Collections;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The base class of all parser tree node.
    /// </summary>
    public class AstNodeBase : IDisposable
    {
		AstFieldList fFieldList = new AstFieldList();
        BaseSQLContext fSQLContext;

        /// <summary>
        /// User data attached to the node.
        /// </summary>
        public object Data;

        /// <summary>
        /// Returns list of reflection fields for automatic processing of all descendant nodes.
        /// </summary>
        protected AstFieldList ASTFieldList
        {
            get
            {
                return fFieldList;
            }
        }

        /// <summary>
        /// Returns SQLContext for the node.
        /// </summary>
        public BaseSQLContext SQLContext
        {
            get
            {
                return fSQLContext;
            }
        }


        StatsObjects fUsedObjects;
        /// <summary>
        /// List of using database objects.
        /// </summary>
        public StatsObjects UsedDatabaseObjects
        {
            get
            {
                return fUsedObjects;
            }
        }

        StatsColumns fUsedColumns;
        /// <summary>
        /// List of using database objects together with columns.
        /// </summary>
        public StatsColumns UsedDatabaseObjectColumns
        {
            get
            {
                return fUsedColumns;
            }
        }

        /// <summary>
        /// Creates and initializes new instance of the AstNodeBase class.
        /// </summary>
        /// <param name="sqlContext">The SQL context of the node.</param>
        public AstNodeBase(BaseSQLContext sqlContext)
        {
            fSQLContext = sqlContext;
            GetASTFields(fFieldList);
        }

        /// <summary>
        /// Clears all fields and destroys all statistic information.
        /// Also disposes all children nodes.
        /// </summary>
        public virtual void Dispose()
        {
            if (fUsedColumns != null)
            {
                fUsedColumns.Dispose();
            }
            if (fUsedObjects != null)
            {
                fUsedObjects.Dispose();
            }
            ArrayList childrenNodes = new ArrayList();
            GetMyChildren(childrenNodes);
            foreach (AstNodeBase an in childrenNodes)
            {
                an.Dispose();
            }
            fFieldList = null;
            fSQLContext = null;
        }

        ~AstNodeBase()
        {
        }

        /// <summary>
        /// Checks is the node alive.
        /// </summary>
        /// <returns>True if node alive.</returns>
        public bool IsAlive()
        {
            return (fFieldList != null);
        }

        /// <summary>
        /// Creates and initializes fields list of reflection fields,
        /// for automatic processing of all descendant nodes.
        /// </summary>
        /// <param name="l">A l param. Type: CyviNix.SyveVio.AstFieldList</param>
        protected virtual void GetASTFields(AstFieldList l)
        {

        }
        /// <summary>
        /// Creates a node of the given type through a cached dynamic constructor.
        /// </summary>
        /// <param name="type">A type param. Type: System.Type</param>
        /// <param name="context">A context param. Type: CyviNix.SyveVio.BaseSQLContext</param>
        /// <returns>Returns AstNodeBase</returns>
        public static AstNodeBase FastConstructor(Type type, BaseSQLContext context)
        {
            AstNodeBase result;
            AstNodeBaseDelegate pd;
            lock (Helpers.NodeTypesCache)
            {
                if (Helpers.NodeTypesCache.TryGetValue(type, out pd))
                    return pd(context);

                DynamicMethod dynamicMethod = new DynamicMethod(ResourceStrings.ObjectConstructor, type, new Type[] { typeof(BaseSQLContext) },
                                                                typeof(AstNodeBase).Module, true);
                ILGenerator iLGenerator = dynamicMethod.GetILGenerator();

                iLGenerator.Emit(OpCodes.Nop);
                iLGenerator.Emit(OpCodes.Ldarg_0);
                iLGenerator.Emit(OpCodes.Newobj, type.GetConstructor(new Type[] { typeof(BaseSQLContext) }));
                iLGenerator.Emit(OpCodes.Ret);

                pd = (AstNodeBaseDelegate)dynamicMethod.CreateDelegate(typeof(AstNodeBaseDelegate));

                Helpers.NodeTypesCache.Add(type, pd);

                result = pd(context);
            }
            return result;
        }

        /// <summary>
        /// Processes clone internal.
        /// </summary>
        /// <param name="sqlContext">A sqlContext param. Type: CyviNix.SyveVio.BaseSQLContext.</param>
        /// <returns>Returns AstNodeBase.</returns>
        protected virtual AstNodeBase CloneInternal(BaseSQLContext sqlContext)
        {
            AstNodeBase Result = FastConstructor(this.GetType(), sqlContext);
            Result.Assign(this);
            return Result;
        }
        /// <summary>
        /// Writes the SQL of the given child node, optionally followed by a space.
        /// </summary>
        /// <param name="field">A field param. Type: CyviNix.SyveVio.AstNode, parameter.</param>
        /// <param name="builder">A builder param. Type: CyviNix.SyveVio.SQLBuilder, parameter.</param>
        /// <param name="format">A format param. Type: CyviNix.SyveVio.SQLBuilderSelectFormat, parameter.</param>
        /// <param name="writeSpaceAfter">A writeSpaceAfter param. Type: System.Boolean, parameter.</param>
        protected void BuildASTField(AstNode field, SQLBuilder builder, SQLBuilderSelectFormat format, bool writeSpaceAfter)
        {
            if (field != null)
            {
                field.BuildSQL(builder, format);
                if (writeSpaceAfter)
                    builder.Space();
            }
        }
        /// <summary>
        /// Writes the SQL of the given child node.
        /// </summary>
        /// <param name="field">A field param. Type: CyviNix.SyveVio.AstNode, parameter.</param>
        /// <param name="builder">A builder param. Type: CyviNix.SyveVio.SQLBuilder, parameter.</param>
        /// <param name="format">A format param. Type: CyviNix.SyveVio.SQLBuilderSelectFormat, parameter.</param>
        protected void BuildASTField(AstNode field, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            BuildASTField(field, builder, format, false);
        }

        /// <summary>
        /// Returns list of children nodes.
        /// </summary>
        /// <param name="list">A list param. Type: System.Collections.ArrayList, parameter.</param>
        public virtual void GetMyChildren(ArrayList list)
        {
            for (int i = 0; i < ASTFieldList.Count; i++)
            {
                AstNodeBase child = (AstNodeBase)(ASTFieldList.Fields[i].GetValue(this));
                if (child != null)
                {
                    list.Add(child);
                }
            }
        }

        #region Statistics

        /// <summary>
        /// Creates or clears all statistic information.
        /// </summary>
        public void PrepareCalcStatistics()
        {
            if (fUsedObjects == null)
                fUsedObjects = new StatsObjects(this.SQLContext);

            if (fUsedColumns == null)
                fUsedColumns = new StatsColumns(this.SQLContext);

            UsedDatabaseObjects.Clear();
            UsedDatabaseObjectColumns.Clear();
        }

        /// <summary>
        /// A virtual method that is automatically overridden by class inheritors.
        /// It is to determine list of used database objects and columns of those objects.
        /// </summary>
        /// <returns>Returns int.</returns>
        protected virtual int CalcStatistics()
        {
            int result = 0;
            ArrayList list = new ArrayList();
            GetMyChildren(list);
            for (int i = 0; i < list.Count; i++)
            {
                AstNodeBase o = (AstNodeBase)list[i];
                result += fUsedObjects.AddObjects(o.UsedDatabaseObjects);
                result += fUsedColumns.AddColumns(o.UsedDatabaseObjectColumns);
            }
            return result;
        }
        /// <summary>
        /// <code>
        /// SimplifyTree();
        /// </code>
        /// A virtual method that is called by <see>SimplifyTreeRecursive</see>.
        /// It determines simplifications for the node.
        /// </summary>
        public virtual void SimplifyTree()
        {

        }

        /// <summary>
        /// <code>
        /// MoveSubQueryInProxy(object parameter, System.Type type);
        /// </code>
        /// Wraps child sub-queries into proxy nodes of the given type.
        /// </summary>
        /// <param name="parameter">A parameter param. Type: System.Object, parameter.</param>
        /// <param name="type">A type param. Type: System.Type, parameter.</param>
        public virtual void MoveSubQueryInProxy(object parameter, Type type)
        {
            AstFieldList l = new AstFieldList();
            GetASTFields(l);
            for (int i = 0; i < l.Count; i++)
            {
                AstNodeBase n = (AstNodeBase)(l.Fields[i].GetValue(this));
                if (n != null && n is SQLSubSelectStatement)
                {
                    l.Fields[i].SetValue(this, Activator.CreateInstance(type, SQLContext, parameter, this, n));
                }
            }
        }

        /// <summary>
        /// <code>
        /// RemoveReferencesToDatasourceInternal(SQLFromSource fs);
        /// </code>
        /// Disposes and clears child fields that refer to the deleted object
        /// from the FROM clause.
        /// </summary>
        /// <param name="fs">This parameter is deleted object from the FROM clause. Type: CyviNix.SyveVio.SQLFromSource.</param>
        protected virtual void RemoveReferencesToDatasourceInternal(SQLFromSource fs)
        {
            for (int i = 0; i < ASTFieldList.Count; i++)
            {
                FieldInfo f = ASTFieldList.Fields[i];
                AstNodeBase n = (AstNodeBase)f.GetValue(this);
                if (n != null)
                {
                    ArrayList al = new ArrayList();
                    n.GetReferencedDatasourcesRecursive(al);
                    if (al.IndexOf(fs) != -1)
                    {
                        n.Dispose();
                        ASTFieldList.Fields[i].SetValue(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the list of referenced to data sources.
        /// </summary>
        /// <param name="l">This parameter is list of referenced to data sources. Type: System.Collections.ArrayList.</param>
        public virtual void GetReferencedDatasources(ArrayList l)
        {

        }

        /// <summary>
        /// Reads the list of referenced to columns.
        /// </summary>
        /// <param name="l">This parameter is the list of referenced to columns. Type: System.Collections.ArrayList.</param>
        public virtual void GetReferencedColumns(ArrayList l)
        {
        }

        /// <summary>
        /// Processes assign.
        /// </summary>
        /// <param name="source">A source param. Type: System.Object.</param>
        public virtual void Assign(Object source)
        {
            var sourceNode = source as AstNodeBase;
            if (sourceNode != null)
            {
                Data = ((AstNodeBase)source).Data;

                StatsObjects sourceObjects = ((AstNodeBase)source).UsedDatabaseObjects;
                if (null != sourceObjects || ((AstNodeBase)source).UsedDatabaseObjectColumns != null)
                {
                    PrepareCalcStatistics();
                    if (((AstNodeBase)source).UsedDatabaseObjectColumns != null)
                        fUsedColumns.Assign(((AstNodeBase)source).UsedDatabaseObjectColumns);
                    if (((AstNodeBase)source).UsedDatabaseObjects != null)
                        fUsedObjects.Assign(((AstNodeBase)source).UsedDatabaseObjects);
                }

                AstFieldList l1 = ASTFieldList;
                AstFieldList l2 = ((AstNodeBase)source).ASTFieldList;

                for (int i = 0; i < l1.Count; i++)
                {
                    object o = l1.Fields[i].GetValue(this);
                    if (o != null)
                        ((AstNodeBase)o).Dispose();

                    if (i < l2.Count && l2.Fields[i].DeclaringType == l1.Fields[i].DeclaringType)
                    {
                        object o1 = l2.Fields[i].GetValue(source);
                        if (o1 != null)
                            l1.Fields[i].SetValue(this, ((AstNodeBase)o1).Clone(SQLContext));
                        else
                            l1.Fields[i].SetValue(this, null);
                    }
                    else
                        l1.Fields[i].SetValue(this, null);
                }
            }
        }

        /// <summary>
        /// Processes clone.
        /// </summary>
        /// <param name="sqlContext">A sqlContext param. Type: CyviNix.SyveVio.BaseSQLContext.</param>
        /// <returns>Returns object.</returns>
        public virtual object Clone(BaseSQLContext sqlContext)
        {
            return (CloneInternal(sqlContext));
        }

        /// <summary>
        /// <code>
        /// TraverseASTTreeDepthFirst( AstTraverseProc traverseProc );
        /// </code>
        /// Makes a passage on a tree using the depth-first search algorithm.
        /// Each child is visited, then its own subtree is traversed before the next child.
        /// </summary>
        /// <param name="traverseProc">A traverseProc param. Type: CyviNix.SyveVio.AstTraverseProc, parameter.</param>
        public void TraverseASTTreeDepthFirst(AstTraverseProc traverseProc)
        {
            ArrayList l = new ArrayList();
            try
            {
                GetMyChildren(l);
                for (int i = 0; i < l.Count; i++)
                {
                    AstNodeBase childNode = (AstNodeBase)l[i];
                    traverseProc(childNode);
                    childNode.TraverseASTTreeDepthFirst(traverseProc);
                }
            }
            finally
            {
                l.Clear();
            }
        }
        /// <summary>
        /// <code>
        /// TraverseASTTreeSiblingFirst( AstTraverseProc traverseProc );
        /// </code>
        /// Visits all direct children first, then traverses the subtree of each child depth-first.
        /// </summary>
        /// <param name="traverseProc">A traverseProc param. Type: CyviNix.SyveVio.AstTraverseProc, parameter.</param>
        public void TraverseASTTreeSiblingFirst(AstTraverseProc traverseProc)
        {
            ArrayList l = new ArrayList();
            try
            {
                GetMyChildren(l);
                for (int i = 0; i < l.Count; i++)
                    traverseProc((AstNodeBase)l[i]);

                for (int i = 0; i < l.Count; i++)
                    ((AstNodeBase)l[i]).TraverseASTTreeDepthFirst(traverseProc);
            }
            finally
            {
                l.Clear();
            }
        }

        /// <summary>
        /// <code>
        /// GetMyChildrenRecursive( ref System.Collections.ArrayList list );
        /// </code>
        /// Method GetMyChildren is called recursively.
        /// </summary>
        /// <param name="list">A list param. Type: System.Collections.ArrayList, parameter.</param>
        public void GetMyChildrenRecursive(ref ArrayList list)
        {
            ArrayList t = new ArrayList();
            try
            {
                GetMyChildren(t);
                for (int i = 0; i < t.Count; i++)
                {
                    list.Add(t[i]);
                }
                for (int i = 0; i < t.Count; i++)
                {
                    ((AstNodeBase)t[i]).GetMyChildrenRecursive(ref list);
                }
            }
            finally
            {
                t.Clear();
            }
        }
        /// <summary>
        /// <code>
        /// PrepareAndFixupRecursive( ArrayList cteList, ArrayList fromSourcesList );
        /// </code>
        /// Prepares the whole tree and fixes up its references in the context of the given
        /// common table expressions and data sources.
        /// </summary>
        /// <param name="cteList">A cteList param. Type: System.Collections.ArrayList, parameter.</param>
        /// <param name="fromSourcesList">A fromSourcesList param. Type: System.Collections.ArrayList, parameter.</param>
        public virtual void PrepareAndFixupRecursive(ArrayList cteList, ArrayList fromSourcesList)
        {
            var visitor = new PrepareAndFixupVisitor(false);
            visitor.FixupInContext(this, cteList, fromSourcesList);
        }
        /// <summary>
        /// <code>
        /// PrepareAndFixupRecursive( ArrayList cteList, ArrayList fromSourcesList, bool calcFieldUsageStats );
        /// </code>
        /// Prepares statistics and analizes.
        /// </summary>
        /// <param name="cteList">A cteList param. Type: System.Collections.ArrayList, parameter.</param>
        /// <param name="fromSourcesList">A fromSourcesList param. Type: System.Collections.ArrayList, parameter.</param>
        /// <param name="calcFieldUsageStats">A calcFieldUsageStats param. Type: System.Boolean, parameter.</param>
        public virtual void PrepareAndFixupRecursive(ArrayList cteList, ArrayList fromSourcesList, Boolean calcFieldUsageStats)
        {
            var visitor = new PrepareAndFixupVisitor(calcFieldUsageStats);
            visitor.FixupInContext(this, cteList, fromSourcesList);
        }
        /// <summary>
        /// Calls <see>SimplifyTree</see> on the node and, recursively, on all its descendants.
        /// </summary>
        public void SimplifyTreeRecursive()
        {
            ArrayList t = new ArrayList();
            SimplifyTree();
            try
            {
                GetMyChildren(t);
                for (int i = 0; i < t.Count; i++)
                    ((AstNodeBase)t[i]).SimplifyTreeRecursive();

            }
            finally
            {
                t.Clear();
            }
        }

        /// <summary>
        /// <code>
        /// MoveSubQueryInProxyRecursive(object parameter, System.Type type);
        /// </code>
        /// Method MoveSubQueryInProxy is called recursively.
        /// </summary>
        /// <param name="parameter">Type: System.Object, parameter.</param>
        /// <param name="type">Type: System.Type, parameter.</param>
        public void MoveSubQueryInProxyRecursive(object parameter, Type type)
        {
            ArrayList changedNodes = new ArrayList();
            MoveSubQueryInProxy(parameter, type);
            try
            {
                GetMyChildren(changedNodes);
                for (int i = 0; i < changedNodes.Count; i++)
                {
                    ((AstNodeBase)changedNodes[i]).MoveSubQueryInProxyRecursive(parameter, type);
                }
            }
            finally
            {
                changedNodes.Clear();
            }
        }
        /// <summary>
        /// <code>
        /// RemoveReferencesToDatasource( SQLFromSource fs);
        /// </code>
        /// Removes references to the given data source from the children and from the node itself.
        /// </summary>
        /// <param name="fs">A fs param. Type: CyviNix.SyveVio.SQLFromSource, parameter.</param>
        /// <returns>Returns true if no reference to the data source remains.</returns>
        public bool RemoveReferencesToDatasource(SQLFromSource fs)
        {
            ArrayList l = new ArrayList();
            GetMyChildren(l);
            foreach (AstNodeBase n in l)
                n.RemoveReferencesToDatasource(fs);

            RemoveReferencesToDatasourceInternal(fs);

            ArrayList l1 = new ArrayList();
            GetReferencedDatasourcesRecursive(l1);
            return (l1.IndexOf(fs) == -1);
        }

        /// <summary>
        /// <code>
        /// GetReferencedDatasourcesRecursive(ArrayList l);
        /// </code>
        /// Method GetReferencedDatasources is called recursively.
        /// </summary>
        /// <param name="l">A l param. Type: System.Collections.ArrayList, parameter.</param>
        public void GetReferencedDatasourcesRecursive(ArrayList l)
        {
            ArrayList t = new ArrayList();
            GetReferencedDatasources(l);
            try
            {
                GetMyChildren(t);
                for (int i = 0; i < t.Count; i++)
                    ((AstNodeBase)t[i]).GetReferencedDatasourcesRecursive(l);
            }
            finally
            {
                t.Clear();
            }
        }
        /// <summary>
        /// <code>
        /// GetReferencedColumnsRecursive(ArrayList l);
        /// </code>
        /// Method GetReferencedColumns is called recursively.
        /// </summary>
        /// <param name="l">A l param. Type: System.Collections.ArrayList, parameter.</param>
        public void GetReferencedColumnsRecursive(ArrayList l)
        {
            ArrayList t = new ArrayList();
            GetReferencedColumns(l);
            try
            {
                GetMyChildren(t);
                foreach (AstNodeBase n in t)
                    n.GetReferencedColumnsRecursive(l);
            }
            finally
            {
                t.Clear();
            }
        }
        /// <summary>
        /// <code>
        /// PrepareCalcStatisticsRecursive();
        /// </code>
        /// Method PrepareCalcStatistics is called recursively.
        /// </summary>
        public void PrepareCalcStatisticsRecursive()
        {
            ArrayList childrenNodes = new ArrayList();
            PrepareCalcStatistics();
            GetMyChildren(childrenNodes);
            for (int i = 0; i < childrenNodes.Count; i++)
                ((AstNodeBase)childrenNodes[i]).PrepareCalcStatisticsRecursive();

        }

        /// <summary>
        /// <code>
        /// CalcStatisticsRecursive();
        /// </code>
        /// Method CalcStatistics is called recursively, children first.
        /// </summary>
        /// <returns>Returns int.</returns>
        public virtual int CalcStatisticsRecursive()
        {
            int result = 0;
            ArrayList l = new ArrayList();
            try
            {
                GetMyChildren(l);
                foreach (AstNodeBase n in l)
                    result += n.CalcStatisticsRecursive();
            }
            finally
            {
                l.Clear();
            }
            result += CalcStatistics();
            return result;
        }

        /// <summary>
        /// A virtual method, which restores prefixes of all columns by a list of referenced data sources.
        /// Is not implemented in all descendants.
        /// </summary>
        protected virtual void RestoreColumnPrefix()
        {

        }
        /// <summary>
        /// <code>
        /// RestoreColumnPrefixRecursive(bool restore);
        /// </code>
        /// Method <see>RestoreColumnPrefix</see> is called recursively.
        /// </summary>
        /// <param name="restore">A restore param. Type: System.Boolean, parameter.</param>
        public virtual void RestoreColumnPrefixRecursive(bool restore)
        {
            ArrayList l = new ArrayList();
            if (restore)
                RestoreColumnPrefix();
            try
            {
                this.GetMyChildren(l);
                foreach (AstNodeBase i in l)
                    i.RestoreColumnPrefixRecursive(true);
            }
            finally
            {
                l.Clear();
            }
        }

        /// <summary>
        /// <code>
        /// ReplaceReferencesToDatasource(SQLFromSource fsFrom, SQLFromSource fsTo);
        /// </code>
        /// Method for recursive calls.
        /// </summary>
        /// <param name="fsFrom">A fsFrom param. Type: CyviNix.SyveVio.SQLFromSource, parameter.</param>
        /// <param name="fsTo">A fsTo param. Type: CyviNix.SyveVio.SQLFromSource, parameter.</param>
        /// <returns>Returns bool.</returns>
        protected virtual bool ReplaceReferencesToDatasource(SQLFromSource fsFrom, SQLFromSource fsTo)
        {
            return false;
        }
        /// <summary>
        /// <code>
        /// ReplaceReferencesToDatasourceRecursive(SQLFromSource fsFrom, SQLFromSource fsTo);
        /// </code>
        /// Replaces references to one data source with another in the node and all its descendants.
        /// </summary>
        /// <param name="fsFrom">A fsFrom param. Type: CyviNix.SyveVio.SQLFromSource, parameter.</param>
        /// <param name="fsTo">A fsTo param. Type: CyviNix.SyveVio.SQLFromSource, parameter.</param>
        /// <returns>Returns bool.</returns>
        public bool ReplaceReferencesToDatasourceRecursive(SQLFromSource fsFrom, SQLFromSource fsTo)
        {
            bool result = ReplaceReferencesToDatasource(fsFrom, fsTo);
            ArrayList l = new ArrayList();
            GetMyChildren(l);
            for (int i = 0; i < l.Count; i++)
                if (l[i] != fsFrom)
                    if (((AstNodeBase)l[i]).ReplaceReferencesToDatasourceRecursive(fsFrom, fsTo))
                        result = true;

            return result;
        }

        /// <summary>
        /// Returns the number of non-null child fields declared before the fields of the node's own class.
        /// </summary>
        /// <param name="type">A type param. Type: System.Type.</param>
        /// <returns>Returns int.</returns>
        protected int FindFirstChildIndexForClass(Type type)
        {
            int result = 0;
            Type t = this.GetType();
            for (int i = 0; i < this.ASTFieldList.Count; i++)
            {
                Type t1 = this.ASTFieldList.Fields[i].DeclaringType;
                if (t1 == t || t1.IsSubclassOf(t))
                    break;

                if (this.ASTFieldList.Fields[i].GetValue(this) != null)
                    result++;
            }
            return result;
        }
        #endregion
    }
}
