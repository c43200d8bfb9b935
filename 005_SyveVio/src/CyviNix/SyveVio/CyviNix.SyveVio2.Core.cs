namespace CyviNix.SyveVio {
  using System.Data.Common;
  using System.Runtime.CompilerServices;

  /// <summary>
  /// Contains helper methods for simple and fast loading of metadata.
  /// </summary>
  public static partial class LoadMetadataHelpers
  {
    private delegate T0 ResultFactory<out T0>();

    private sealed partial class MetadataLoader
    {
      internal bool TryLoadProcedures(string levelField, string prefix)
      {
        string text = "";
        bool flag = Metadata.SQLContext.IsTableExists(prefix + "ROUTINE_PARAMETERS");
        if (flag) {
          bool flag2 = Metadata.SQLContext.IsTableExists(prefix + "Parameters");
          if (flag2) {
            text = "SELECT " + prefix + "Routines.SPECIFIC_CATALOG AS CATALOG_NAME, SPECIFIC_SCHEMA AS SCHEMA_NAME, SPECIFIC_NAME AS PROCEDURE_NAME, " + prefix + "Routines." + levelField + " AS PROCEDURE_LEVEL FROM Routines";
          }
        }
        if (text == "") {
          return false;
        }
        MetadataObjectFetcherFromQuery metadataObjectFetcherFromQuery = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
        metadataObjectFetcherFromQuery.Query = text;
        metadataObjectFetcherFromQuery.NameFieldName = "PROCEDURE_NAME";
        metadataObjectFetcherFromQuery.DefaultObjectType = MetadataType.Procedure;
        metadataObjectFetcherFromQuery.SystemFieldName = "TYPE";
        try {
          metadataObjectFetcherFromQuery.LoadMetadata();
          return true;
        } catch {
          return false;
        }
      }

      internal bool TryLoadSynonyms(string originField, string prefix)
      {
        bool flag = Metadata.SQLContext.IsTableExists(prefix + "SYNONYMS");
        if (!flag) {
          return true;
        }
        bool flag2 = Metadata.SQLContext.IsTableExists(prefix + "Parameters");
        if (!flag2) {
          return true;
        }
        MetadataObjectFetcherFromQuery metadataObjectFetcherFromQuery = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
        string query = "SELECT " + prefix + "Synonyms.SYNONYM_CATALOG AS CATALOG_NAME, SYNONYM_SCHEMA AS SCHEMA_NAME, " + prefix + "Synonyms.SYNONYM_NAME AS OBJECT_NAME, " + originField + " AS ORIGIN_NAME FROM Synonyms";
        metadataObjectFetcherFromQuery.Query = query;
        metadataObjectFetcherFromQuery.NameFieldName = "OBJECT_NAME";
        metadataObjectFetcherFromQuery.DefaultObjectType = MetadataType.Synonym;
        metadataObjectFetcherFromQuery.SystemFieldName = "TYPE";
        metadataObjectFetcherFromQuery.ReferencedObjectNameFieldName = "ORIGIN_NAME";
        try {
          metadataObjectFetcherFromQuery.LoadMetadata();
          return true;
        } catch {
          return false;
        }
      }
    }

    private sealed class FirstTableChecker
    {
      public BaseSQLContext Context;

      public FirstTableChecker()
      {
      }

      internal bool HasFirstTable()
      {
        return Context.IsTableExists("Parameters");
      }
    }

    private sealed class ObjectsLoadContext
    {
      public BaseSQLContext Context;

      public ObjectsLoadContext()
      {
      }

      internal bool HasSecondTable()
      {
        return Context.IsTableExists("Synonyms");
      }
    }

    private sealed class FieldsLoadContext
    {
      public BaseSQLContext Context;

      public FieldsLoadContext()
      {
      }

      internal bool HasThirdTable()
      {
        return Context.IsTableExists("Routines");
      }
    }
  }
}
