namespace CyviNix.SyveVio
{
  using System;
  using CyviNix.SyveVio.Properties;
  using System.Collections.Generic;
  public class SQLWithClauseItem : AstNode
  {
    public MetadataList Metadata;
    public AstTokenIdentifier Name;
    public AstAliasExpressionsList ColumnNamesList;
    public SQLSubSelectStatement SubQuery;
    public SQLWithClauseItem( BaseSQLContext sqlContext ) : base( sqlContext )
    {
      Metadata = new MetadataList( SQLContext );
    }
    public override void Dispose()
    {
      base.Dispose();
      Helpers.Free( ref Metadata );
    }
    protected override void GetASTFields( SyveVio.AstFieldList l )
    {
      base.GetASTFields( l );
      l.Add( typeof( SyveVio.SQLWithClauseItem ).GetField( "Name", SyveVio.Helpers.ReflectionBindingFlags ) );
      l.Add( typeof( SyveVio.SQLWithClauseItem ).GetField( "ColumnNamesList", SyveVio.Helpers.ReflectionBindingFlags ) );
      l.Add( typeof( SyveVio.SQLWithClauseItem ).GetField( "SubQuery", SyveVio.Helpers.ReflectionBindingFlags ) );
    }
    public override void BuildSQLDirect( SyveVio.SQLBuilder builder, SyveVio.SQLBuilderSelectFormat format )
    {
      BuildASTField( Name, builder, format );
      if ( ColumnNamesList != null )
      {
        builder.WriteSymbol( "(" );
        builder.AddIndent( format.IndentInPart );
        SyveVio.AstNodeWithList wrapNode = new SyveVio.AstNodeWithList( SQLContext );
        wrapNode.AddSymbol( "," );
        wrapNode.AddSpace();
        ColumnNamesList.BuildList( builder, format, wrapNode );
        wrapNode.Dispose();
        builder.EndIndent();
        builder.WriteSymbol( ")" );
      }
      builder.Space();
      builder.WriteKeywordAndSpace( Resources.StrAs );
      builder.WriteSymbol( "(" );
      builder.AddIndent( format.IndentInPart );
      BuildASTField( SubQuery, builder, builder.CTESubQueryFormat );
      builder.EndIndent();
      builder.WriteSymbol( ")" );
    }
  }
  public class SQLFromBuiltInFunction : SQLFromFunction
  {
    public SQLFromBuiltInFunction( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
  }
  public class SQLFromClause : SQLFromGroup
  {
    public SQLFromClause( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
  }
  public class SQLSelectStatement : SQLSubSelectStatement
  {
    public SQLSelectStatement( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
  }
  public class SQLSubQuerySelectMode : AstNode
  {
    public SQLSubQuerySelectMode( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
  }
  public class SQLSubQuerySelectModeAll : SQLSubQuerySelectMode
  {
    public SQLSubQuerySelectModeAll( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
    public override void BuildSQLDirect( SyveVio.SQLBuilder builder, SyveVio.SQLBuilderSelectFormat format )
    {
      builder.Space();
      builder.WriteKeyword( "ALL" );
    }
  }
  public class SQLSubQuerySelectModeDefault : SQLSubQuerySelectMode
  {
    public SQLSubQuerySelectModeDefault( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
  }
  public class SQLSubQuerySelectModeDistinct : SQLSubQuerySelectMode
  {
    public SQLSubQuerySelectModeDistinct( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
    public override void BuildSQLDirect( SyveVio.SQLBuilder builder, SyveVio.SQLBuilderSelectFormat format )
    {
      builder.Space();
      builder.WriteKeyword( "DISTINCT" );
    }
  }
  public class SQLSubQuerySelectModeDistinctRow : SQLSubQuerySelectMode
  {
    public SQLSubQuerySelectModeDistinctRow( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
    public override void BuildSQLDirect( SyveVio.SQLBuilder builder, SyveVio.SQLBuilderSelectFormat format )
    {
      builder.Space();
      builder.WriteKeyword( "DISTINCTROW" );
    }
  }
  public class SQLSubQuerySelectModeUnique : SQLSubQuerySelectMode
  {
    public SQLSubQuerySelectModeUnique( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
    public override void BuildSQLDirect( SyveVio.SQLBuilder builder, SyveVio.SQLBuilderSelectFormat format )
    {
      builder.Space();
      builder.WriteKeyword( "UNIQUE" );
    }
  }
  public class SQLWithClause : AstNodeWithList
  {
    public AstTokenKeyword Recursive;
    public SQLWithClause( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
    protected override void GetASTFields( SyveVio.AstFieldList l )
    {
      base.GetASTFields( l );
      l.Add( typeof( SyveVio.SQLWithClause ).GetField( "Recursive", SyveVio.Helpers.ReflectionBindingFlags ) );
    }
    public override void BuildSQLDirect( SyveVio.SQLBuilder builder, SyveVio.SQLBuilderSelectFormat format )
    {
      builder.WriteKeyword( "WITH" );
      if ( Recursive != null )
      {
        builder.Space();
        Recursive.BuildSQL( builder, format );
      }
      builder.AddIndent( format.IndentInPart );
      try
      {
        builder.NewLineOrSpace( format.NewLineAfterPartKeywords );
        SyveVio.AstNodeWithList wrapNode = new SyveVio.AstNodeWithList( SQLContext );
        try
        {
          wrapNode.AddSymbol( "," );
          wrapNode.AddNewLine();
          BuildList( builder, format, wrapNode );
        }
        finally
        {
          wrapNode.Dispose();
        }
      }
      finally
      {
        builder.EndIndent();
      }
    }
  }
  public class SQLDatabaseObjectList : SQLQualifiedNameList
  {
    public SQLDatabaseObjectList( BaseSQLContext sqlContext ) : base( sqlContext )
    {
    }
    public SQLQualifiedName CreateSQLDatabaseObject()
    {
      SQLQualifiedName result = new SQLQualifiedName( SQLContext );
      Add( result );
      return result;
    }
  }
  public abstract class QueryBase : ControlOwner
  {
    private UnionGroup FParent;
    private SubQuery FRootQuery;
    internal SQLSubQueryExpression SubQueryExpression;
    internal abstract UnionOperator GetUnionOperator();
    public SubQuery RootQuery
    {
      get
      {
        return FRootQuery;
      }
    }
    public UnionGroup ParentQuery
    {
      get
      {
        return FParent;
      }
      set
      {
        FSetParentQuery( value );
      }
    }
    internal UnionOperator UnionOperatorNode
    {
      get
      {
        return GetUnionOperator();
      }
    }
    public string UnionOperator
    {
      get
      {
        return FGetUnionOperator();
      }
      set
      {
        FSetUnionOperator( value );
      }
    }
    public bool UnionAllFlag
    {
      get
      {
        return FGetUnionAllFlag();
      }
      set
      {
        FSetUnionAllFlag( value );
      }
    }
    public string UnionOperatorFull
    {
      get
      {
        return FGetUnionOperatorFull();
      }
      set
      {
        FSetUnionOperatorFull( value );
      }
    }
    public QueryBase( ControlOwner owner, QueryBuilder qb ) : base( owner, owner, qb )
    {
      FRootQuery = FGetRootQuery();
    }
    public override void Dispose()
    {
      ParentQuery = null;
      if ( SubQueryExpression != null && SubQueryExpression.IsAlive() )
      {
        SubQueryExpression.Dispose();
        SubQueryExpression = null;
      }
      base.Dispose();
    }
    public int InsertBefore( SyveVio.QueryBase q )
    {
      q.ParentQuery = ParentQuery;
      int fromIndex = ParentQuery.Items.IndexOf( q );
      int toIndex = ParentQuery.Items.IndexOf( this );
      Helpers.IListMove<SyveVio.QueryBase>( ParentQuery.Items, fromIndex, toIndex );
      NotifySQLUpdated();
      if ( RootQuery.QueryPage != null )
      {
        RootQuery.QueryPage.UnionNavBar.ReAlign();
      }
      return toIndex;
    }
    public int InsertAfter( SyveVio.QueryBase q )
    {
      int offset = 0;
      if ( q.ParentQuery != ParentQuery )
      {
        offset = 1;
        q.ParentQuery = ParentQuery;
      }
      int I = ParentQuery.Items.IndexOf( this );
      int J = ParentQuery.Items.IndexOf( q );
      int G = I + offset;
      Helpers.IListMove<SyveVio.QueryBase>( ParentQuery.Items, J, G );
      NotifySQLUpdated();
      if ( RootQuery.QueryPage != null )
      {
        RootQuery.QueryPage.UnionNavBar.ReAlign();
      }
      return G;
    }
    internal void SyncOperatorState()
    {
      if ( UnionOperatorNode == null )
      {
        return;
      }
      UnionOperatorNode.Visible = SubQueryExpression != null && ParentQuery != null && ParentQuery.Items.IndexOf( this ) > 0;
      if ( UnionOperatorNode.Visible )
      {
        UnionOperatorNode.Operator = SubQueryExpression.UnionOperator;
        UnionOperatorNode.All = SubQueryExpression.All;
      }
    }
    protected override void GetASTChildren( System.Collections.IList l )
    {
      base.GetASTChildren( l );
      if ( SubQueryExpression != null )
      {
        l.Add( SubQueryExpression );
      }
    }
    internal void OnMenuItemClicked( object sender, EventArgs e )
    {
      if ( sender is SyveVio.ICustomMenuItem )
      {
        UnionOperatorFull = ( ( SyveVio.ICustomMenuItem )sender ).Text;
      }
    }
    private SubQuery FGetRootQuery()
    {
      SubQuery result = this as SubQuery;
      if ( result != null )
      {
        return result;
      }
      if ( Owner is QueryBase )
      {
        return ( ( QueryBase )Owner ).RootQuery;
      }
      return null;
    }
    public virtual void LoadFromAST( SQLSubQueryExpression astQuery )
    {
      if ( SubQueryExpression != null )
      {
        SubQueryExpression.Dispose();
      }
      SubQueryExpression = astQuery;
      if ( ControlsCreated )
      {
        SyncOperatorState();
      }
    }
    private void FSetParentQuery( UnionGroup value )
    {
      if ( FParent == value )
      {
        return;
      }
      if ( FParent != null )
      {
        if ( FParent.Items != null )
        {
          FParent.Items.Remove( this );
        }
        if ( !FParent.IsDisposing )
        {
          FParent.NotifySQLUpdated();
        }
      }
      FParent = value;
      this.UpdateParent = value;
      if ( FParent != null )
      {
        FParent.Items.Add( this );
        FParent.NotifySQLUpdated();
        if ( RootQuery.QueryPage != null )
        {
          RootQuery.QueryPage.UnionNavBar.ReAlign();
        }
      }
      RootQuery.UpdateUnionSubQueriesOrder();
    }
    private string FGetUnionOperator()
    {
      return SubQueryExpression.UnionOperator;
    }
    private void FSetUnionOperator( string value )
    {
      if ( string.Compare( value, UnionOperator, true ) == 0 )
      {
        return;
      }
      string C = value;
      if ( C.IndexOf( ResourceStrings.GetInternedString( "", 57800 ), StringComparison.CurrentCultureIgnoreCase ) != -1 )
      {
        C = C.Substring( 0, C.Length - ResourceStrings.GetInternedString( "", 57800 ).Length );
      }
      using ( UpdateRegion upd = new UpdateRegion( this ) )
      {
        SubQueryExpression.UnionOperator = C;
        NotifySQLUpdated();
        if ( ControlsCreated )
        {
          UnionOperatorNode.Operator = SubQueryExpression.UnionOperator;
          UnionOperatorNode.All = SubQueryExpression.All;
        }
      }
    }
    private bool FGetUnionAllFlag()
    {
      return SubQueryExpression.All;
    }
    private void FSetUnionAllFlag( bool value )
    {
      using ( UpdateRegion upd = new UpdateRegion( this ) )
      {
        SubQueryExpression.All = value;
        NotifySQLUpdated();
        if ( ControlsCreated )
        {
          UnionOperatorNode.All = SubQueryExpression.All;
        }
      }
    }
    private string FGetUnionOperatorFull()
    {
      return SubQueryExpression.GetSimpleUnionOperator( SQLContext.SQLBuilderExpression );
    }
    private void FSetUnionOperatorFull( string value )
    {
      if ( string.Compare( UnionOperatorFull, value, StringComparison.OrdinalIgnoreCase ) == 0 )
      {
        return;
      }
      string C = value;
      bool D = C.IndexOf( ResourceStrings.GetInternedString( "", 57800 ), StringComparison.CurrentCultureIgnoreCase ) != -1;
      if ( D )
      {
        C = C.Substring( 0, C.Length - ResourceStrings.GetInternedString( "", 57800 ).Length );
      }
      using ( UpdateRegion upd = new UpdateRegion( this ) )
      {
        this.UnionOperator = C;
        UnionAllFlag = D;
      }
    }
  }
}
