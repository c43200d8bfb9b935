/*
 * Renders a function or procedure used as a FROM source as its name followed by a bracketed
 * argument list, and fills that source's field metadata. The name comes from the bound metadata
 * object when there is one, otherwise from the parsed Name. CalcMetadata takes fields already
 * loaded on the metadata object; failing that, when online with a provider, it runs a probe query
 * with one NULL per argument and copies the returned fields back onto the object.
 * BuildColumnPrefix picks the alias, the qualified name or the bare name as the column qualifier.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	///     Represents SQL Function.
	/// </summary>
	public class SQLFromFunction : SQLFromSource
	{
		/// <summary>
		///     Function name
		/// </summary>
		public SQLDatabaseObject Name;
		/// <summary>
		///     Params
		/// </summary>
		public SQLExpressionList Params;

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLFromFunction" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLFromFunction(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Registers Name and Params as child AST fields alongside those of the base class.
		/// </summary>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof (SQLFromFunction).GetField("Name", Helpers.ReflectionBindingFlags));
			l.Add(typeof (SQLFromFunction).GetField("Params", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		///     Builds the function name expression.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public void BuildFunctionNameExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (MetadataObject != null)
			{
				using (var son = MetadataObject.GetSQLQualifiedName(null, builder.UseAltNames, builder.ObjectPrefixSkipping))
				{
					son.BuildSQL(builder, format);
				}
			}
			else
			{
				Name.BuildQualifiedNameNamesFull(builder, format);
				Name.BuildQualifiedNameDBLink(builder, format);
			}
		}

		/// <summary>
		///     Builds the params expression.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public void BuildParamsExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// With no arguments, brackets are written only when the syntax provider allows empty
			// brackets, so the output is either "f()" or a bare "f".
			if ((Params != null && Params.Count > 0) || (SQLContext.SyntaxProvider.IsSupportEmptyBracketsInStoredProcs()))
			{
				builder.WriteSymbol("(");
				if (Params != null)
				{
					// Arguments are joined by ", ", so three params render as "(a, b, c)".
					AstNodeWithList separator = new AstNodeWithList(SQLContext);
					separator.AddSymbol(",");
					separator.AddSpace();
					Params.BuildList(builder, format, separator);
					separator.Dispose();
				}
				builder.WriteSymbol(")");
			}
		}

		/// <summary>
		///     Builds the expression.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildFunctionNameExpression(builder, format);
			BuildParamsExpression(builder, format);
		}

		public override void CalcMetadata(IList cteList, IList fromSourceList)
		{
			if (MetadataObject != null)
			{
				// Loading fields, foreign keys and parameters happens only when the fields are not
				// yet loaded, so repeated calls skip the load.
				if (!MetadataObject.Items.Fields.IsLoaded())
				{
					MetadataList container = MetadataObject.Items;
					container.LoadWhenOnline(MetadataType.Field | MetadataType.ForeignKey | MetadataType.Parameter);
				}
			}
			if ((MetadataObject != null) && MetadataObject.Items.Fields.IsLoaded() && (MetadataObject.Items.Fields.Count > 0))
			{
				Metadata.Assign(MetadataObject.Items.Fields);
			}
			else
			{
				// This branch runs when there is no metadata object, or its fields are unloaded or
				// empty; Metadata is cleared before any probe fills it.
				Metadata.Fields.Clear();
				bool canLoadMetadata =
					!SQLContext.MetadataContainer.OfflineMode && SQLContext.MetadataProvider != null;
				if (canLoadMetadata)
				{
					// One NULL per argument, comma-joined: three params give "NULL,NULL,NULL"
					// because the comma is added only once the string is non-empty; null Params
					// gives an empty string.
					string paramsForQuery = string.Empty;
					if (Params != null)
					{
						for (int i = 0; i < Params.Count; i++)
						{
							if (!string.IsNullOrEmpty(paramsForQuery))
							{
								paramsForQuery += ",";
							}
							paramsForQuery += "NULL";
						}
					}
					// The function name is rendered with the server-side builder, so the probe
					// query uses server naming.
					SQLContext.LoadFieldsForQuery(SQLContext.SyntaxProvider.GetQueryToLoadFieldsForProcedure(
						string.Empty,
						GetFunctionNameExpression(SQLContext.SQLBuilderExpressionForServer),
						paramsForQuery), Metadata);
					if (MetadataObject != null && Metadata.Fields.Count > 0)
					{
						MetadataObject.Items.Fields.Assign(Metadata.Fields);
						// For procedures, one parameter entry per argument is added and the
						// parameter list is marked loaded.
						if (MetadataObject.Type == MetadataType.Procedure && Params != null)
						{
							MetadataSelection<MetadataParameter> metadataVariables = MetadataObject.Items.Parameters;
							for (int i = 0; i < Params.Count; i++)
							{
								metadataVariables.Add(new MetadataParameter(MetadataObject.Items));
							}
							MetadataObject.Items.Parameters.SetLoaded(true);
						}
					}
				}
			}
			// Copies the object's loaded fields into Metadata.Fields, including fields stored by
			// the probe branch above.
			if ((MetadataObject != null) && MetadataObject.Items.Fields.IsLoaded())
			{
				Metadata.Fields.Assign(MetadataObject.Items.Fields);
			}
		}

		/// <summary>
		///     Gets the function name expression.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <returns>String builder, containing builded expression</returns>
		public string GetFunctionNameExpression(SQLBuilder builder)
		{
			// EndBuild runs in finally, so the builder's build state is closed even if rendering
			// throws; only the name is rendered, not the arguments.
			builder.BeginBuild();
			try
			{
				BuildFunctionNameExpression(builder, builder.MainQueryFormat);
			}
			finally
			{
				builder.EndBuild();
			}
			return builder.Result;
		}

		/// <summary>
		///     Restores the column prefix recursively.
		/// </summary>
		/// <param name="restore">if set to <c>true</c> [restore].</param>
		public override void RestoreColumnPrefixRecursive(bool restore)
		{
			ArrayList children = new ArrayList();
			if (restore)
			{
				RestoreColumnPrefix();
			}
			GetMyChildren(children);
			// Every child except Name gets restore set to true, so the function's own name is
			// never given a restored column prefix.
			for (int i = 0; i < children.Count; i++)
			{
				((AstNodeBase)children[i]).RestoreColumnPrefixRecursive(children[i] != Name);
			}
		}

		/// <summary>
		///     Builds the column prefix.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		/// <returns><c>true</c> on success, <c>false</c> on any error</returns>
		public override bool BuildColumnPrefix(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// An explicit alias always wins as the column qualifier.
			if (Alias != null)
			{
				Alias.BuildAliasName(builder, format);
				return true;
			}
			if (MetadataObject != null)
			{
				BaseSyntaxProvider syntax = SQLContext.SyntaxProvider;
				// Unless the syntax uses object names as default aliases (in general, or for
				// objects on another server), the qualifier is the full qualified name; otherwise
				// only the object's name identifier is written.
				if (!(syntax.GetUseObjectNamesAsDefaultAliases() || (syntax.GetUseObjectNamesAsDefaultAliasesForObjectsFromOtherServer() && MetadataObject.Server != null)))
				{
					using (var son = MetadataObject.GetSQLQualifiedName(null, builder.UseAltNames, builder.ObjectPrefixSkipping))
					{
						son.BuildQualifiedNameNames(builder, format);
					}
					return true;
				}
				using (var mni = MetadataObject.GetNameIdentifier())
				{
					mni.BuildSQL(builder, format);
				}

				return true;
			}
			// Neither an alias nor a metadata object exists, so no prefix is written.
			return false;
		}
	}
}
