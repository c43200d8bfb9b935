/*
 * Converts a model loaded from the file named by the first argument into an offline metadata
 * container, then writes it as XML to the path in the second argument. Main creates an empty
 * EmitInfo and MetadataContainer and loads the file. It then makes two passes over the loaded
 * ReportItem entries. The first pass creates server, database and schema nodes as needed and adds
 * each object with its fields. The second pass adds foreign keys between objects already in the
 * container. The passes must stay in this order, because the key lookups use FindItem and skip any
 * rule whose owner or referenced object cannot be found.
 */
using System;
using CyviNix.SyveVio;

internal class MetadataXmlExporter
{
    static void Main(string[] args)
    {
        // Exactly two arguments are accepted; any other count shows help and exits.
        if (args.Length == 0 || args.Length != 2)
        {
            DisplayHelp();
            return;
        }

        EmitInfo objectsTreeModel = new EmitInfo(new DataSession(null));
        objectsTreeModel.IsSuppressed = false;
        MetadataContainer serverMetadata = new MetadataContainer(new BaseSQLContext(null)) { OfflineMode = true };
        serverMetadata.SQLContext.SyntaxProvider = new GenericSyntaxProvider();

        try
        {
            objectsTreeModel.LoadFile(args[0]);
        }
        catch (Exception e)
        {
            // A load failure prints the decoded text formatted with the input path, then the
            // exception, and returns before either pass or the export runs.
            Console.WriteLine(StringDecoder.Decode("", 59379), args[0]);
            Console.WriteLine(e.ToString());
            return;
        }

        AddObjectsToMetadata(objectsTreeModel, serverMetadata);
        ProcessForeignKeys(objectsTreeModel, serverMetadata);

        try
        {
            serverMetadata.ExportToXML(args[1], null);
        }
        catch (Exception e)
        {
            // An export failure is reported the same way; Main ends here either way.
            Console.WriteLine(StringDecoder.Decode("", 61360), args[1]);
            Console.WriteLine(e.ToString());
        }
    }

    private static void DisplayHelp()
    {
        Console.Write(StringDecoder.Decode("", 62643));
    }

    /// <summary>
    /// Builds each object's parent chain from the container root: server, then database, then
    /// schema. FindItem reuses an existing node and the Add call creates one otherwise, so objects
    /// with the same qualifiers share one parent. A missing level is skipped and the object
    /// attaches to the last node reached. For example, an object with only a schema lands in a
    /// schema directly under the root.
    /// </summary>
    private static void AddObjectsToMetadata(EmitInfo sqlolModel, MetadataContainer serverMetadata)
    {
        string defaultDatabase = sqlolModel.AttributeText;
        string defaultSchema = sqlolModel.KeywordText;
        foreach (ReportItem o in sqlolModel)
        {
            string serverName = GetServerName(o);
            string dbName = GetDbName(o);
            string schemaName = GetSchema(o);
            MetadataItem parentMetadataItem = serverMetadata;
            if (!string.IsNullOrEmpty(serverName))
            {
                parentMetadataItem = parentMetadataItem.FindItem<MetadataItem>(new MetadataQualifiedName(serverName), MetadataType.Server) ?? parentMetadataItem.AddServer(serverName);
            }
            if (!string.IsNullOrEmpty(dbName))
            {
                parentMetadataItem = parentMetadataItem.FindItem<MetadataItem>(new MetadataQualifiedName(dbName), MetadataType.Database) ?? parentMetadataItem.AddDatabase(dbName);
                // Marks the database as default when its name matches the model's AttributeText,
                // ignoring case; the schema step below does the same with KeywordText.
                parentMetadataItem.Default = string.Equals(dbName, defaultDatabase, StringComparison.OrdinalIgnoreCase);
            }
            if (!string.IsNullOrEmpty(schemaName))
            {
                parentMetadataItem = parentMetadataItem.FindItem<MetadataItem>(new MetadataQualifiedName(schemaName), MetadataType.Schema) ?? parentMetadataItem.AddSchema(schemaName);
                parentMetadataItem.Default = string.Equals(schemaName, defaultSchema, StringComparison.OrdinalIgnoreCase);
            }
            MetadataObject metaObj = parentMetadataItem.AddObject(o.Name.Text, GetMetadataTypeForSqlObject(o));
            FillMetadataObject(o, metaObj);
        }
    }

    /// <summary>
    /// Alias supplies the schema name; a null Alias yields null, which AddObjectsToMetadata treats
    /// as no schema level.
    /// </summary>
    private static string GetSchema(ReportItem o)
    {
        if (o.Alias == null)
            return null;
        return o.Alias.Text;
    }

    /// <summary>
    /// Runs after the first pass has added every object, so a key can refer to an object that
    /// appears later in the model.
    /// </summary>
    private static void ProcessForeignKeys(EmitInfo sqlolModel, MetadataContainer serverMetadata)
    {
        foreach (ReportItem sqlObject in sqlolModel)
        {
            AddForeignKeys(sqlObject, serverMetadata);
        }
    }

    private static void FillMetadataObject(ReportItem o, MetadataObject metaObj)
    {
        metaObj.Name = o.Name.Text;
        metaObj.AltName = o.Comment;
        metaObj.System = o.IsReadOnly;
        // Note is preferred for the description; a null or empty Note falls back to Label.
        metaObj.Description = string.IsNullOrEmpty(o.Note) ? o.Label : o.Note;
        AddFieldsToMetadataObject(o, metaObj);
    }

    /// <summary>
    /// Each entry in Sorts yields at most one key owned by another object. The owner is located
    /// through the rule's DataText, LeftText and RightText. The referenced object is o itself,
    /// located through its TargetText, AliasText and NameText. A database or schema name that finds
    /// nothing leaves the search at the previous level, but an object name that finds nothing skips
    /// the rule.
    /// </summary>
    private static void AddForeignKeys(ReportItem o, MetadataContainer serverMetadata)
    {
        for (int i = 0; i < o.Sorts.Count; i++)
        {
            RuleItem rule = o.Sorts[i];
            MetadataItem ownerItem = serverMetadata;
            if (rule.Data != null && !string.IsNullOrEmpty(rule.DataText))
            {
                ownerItem = ownerItem.FindItem<MetadataItem>(rule.DataText, MetadataType.Database) ?? ownerItem;
            }
            if (rule.LeftValue != null && !string.IsNullOrEmpty(rule.LeftText))
            {
                ownerItem = ownerItem.FindItem<MetadataItem>(rule.LeftText, MetadataType.Schema) ?? ownerItem;
            }
            ownerItem = ownerItem.FindItem<MetadataItem>(rule.RightText, MetadataType.Objects);
            if (ownerItem == null)
                continue;

            MetadataItem referencedItem = serverMetadata;
            if (o.Target != null && !string.IsNullOrEmpty(o.TargetText))
            {
                referencedItem = referencedItem.FindItem<MetadataItem>(o.TargetText, MetadataType.Database) ?? referencedItem;
            }
            if (o.Alias != null && !string.IsNullOrEmpty(o.AliasText))
            {
                referencedItem = referencedItem.FindItem<MetadataItem>(o.AliasText, MetadataType.Schema) ?? referencedItem;
            }
            referencedItem = referencedItem.FindItem<MetadataItem>(o.NameText, MetadataType.Objects);
            if (referencedItem == null)
                continue;

            // The key gets an empty name. Right columns become the owner's fields and Left columns
            // the referenced fields, each taken from the first clause of its entry.
            MetadataForeignKey foreignKey = ownerItem.AddForeignKey(string.Empty);
            foreignKey.ReferencedObject = referencedItem.Object;
            for (int j = 0; j < rule.Right.Count; j++)
            {
                ClauseList2 column = rule.Right[j];
                foreignKey.Fields.Add(column[0].Text);
            }
            for (int j = 0; j < rule.Left.Count; j++)
            {
                ClauseList2 column = rule.Left[j];
                foreignKey.ReferencedFields.Add(column[0].Text);
            }
            // Mode sets the referenced side's cardinality and Operator the owner's.
            foreignKey.ReferencedCardinality = MapCardinality(rule.Mode);
            foreignKey.Cardinality = MapCardinality(rule.Operator);
        }
    }
    
    /// <summary>
    /// Only One and Many map directly; any other Priority value becomes Unknown.
    /// </summary>
    private static MetadataForeignKeyCardinality MapCardinality(Priority cardinality)
    {
        switch (cardinality)
        {
            case Priority.One:
                return MetadataForeignKeyCardinality.One;
            case Priority.Many:
                return MetadataForeignKeyCardinality.Many;
            default:
                return MetadataForeignKeyCardinality.Unknown;
        }
    }

    private static void AddFieldsToMetadataObject(ReportItem o, MetadataObject metaObj)
    {
        foreach (FieldDefinition column in o.Conditions)
        {
            MetadataField field = metaObj.AddField(column.NameText);
            field.Name = column.NameText;
            field.AltName = column.DefaultValue;
            // Caption is preferred, with Comment used when Caption is null or empty.
            field.Description = string.IsNullOrEmpty(column.Caption) ? column.Comment : column.Caption;
            field.FieldTypeName = column.NativeTypeName;
            field.FieldType = column.DataType;
            field.Size = column.Size;
            field.Precision = column.Precision;
            field.Scale = column.Scale;
            field.PrimaryKey = column.IsKey;
            field.Nullable = column.AllowNull;
            // ReadOnly comes from IsIdentity; the field's Nullable and PrimaryKey come from
            // AllowNull and IsKey.
            field.ReadOnly = column.IsIdentity;
            field.Expression = column.Expression;
        }
    }

    /// <summary>
    /// The first matching type test decides, so an object matching several listed types gets the
    /// earlier mapping; anything unmatched maps to Root.
    /// </summary>
    private static MetadataType GetMetadataTypeForSqlObject(ReportItem o)
    {
        if (o is ProcedureNode) return MetadataType.Table;
        if (o is FunctionNode) return MetadataType.View;
        if (o is ParameterOwner) return MetadataType.Procedure;
        if (o is RecordSet) return MetadataType.Synonym;
        return MetadataType.Root;
    }

    /// <summary>
    /// The database name is the first Target element; an empty Target gives null, so no database
    /// level is added.
    /// </summary>
    private static string GetDbName(ReportItem o)
    {
        if (o.Target.Count == 0)
            return null;
        return o.Target[0].Text;
    }

    /// <summary>
    /// With two Target elements the second one names the server, while the first names the database
    /// in GetDbName. With one element, or more than two, the server comes from the first DBLink
    /// element when that chain is not empty; otherwise there is no server level.
    /// </summary>
    private static string GetServerName(ReportItem o)
    {
        int levels = o.Target.Count;
        switch (levels)
        {
            case 0:
                return null;
            case 2:
                return o.Target[1].Text;
            default:
                if (!SqlHelpers.IsEmptyChain(o.Target.DBLink))
                    return o.Target.DBLink[0].Text;
                return null;
        }
    }
}
