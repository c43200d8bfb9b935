/*
 * Loads stored-procedure and synonym metadata by checking that the needed catalog tables exist
 * under a prefix, building a SELECT that aliases columns to the names the fetcher reads, and
 * running it through a MetadataObjectFetcherFromQuery. Three small classes each check for one
 * unprefixed table through a BaseSQLContext field that callers assign first.
 */
namespace CyviNix.SyveVio {
  using System.Data.Common;
  using System.Runtime.CompilerServices;

  /// <summary>
  /// Contains helper methods for simple and fast loading of metadata.
  /// </summary>
  public static partial class LoadMetadataHelpers
  {
    /// <summary>
    /// Covariant in T, so a factory of a derived type can be used where a base-type factory is
    /// expected.
    /// </summary>
    private delegate T ResultFactory<out T>();

    private sealed partial class MetadataLoader
    {
      /// <summary>
      /// Returns false if either required table is missing or loading throws. levelField names the
      /// Routines column aliased to PROCEDURE_LEVEL; prefix "X." yields qualifiers such as
      /// "X.Routines.SPECIFIC_CATALOG".
      /// </summary>
      internal bool TryLoadProcedures(string levelField, string prefix)
      {
        string query = "";
        if (Metadata.SQLContext.IsTableExists(prefix + "ROUTINE_PARAMETERS")) {
          if (Metadata.SQLContext.IsTableExists(prefix + "Parameters")) {
            query = "SELECT " + prefix + "Routines.SPECIFIC_CATALOG AS CATALOG_NAME, SPECIFIC_SCHEMA AS SCHEMA_NAME, SPECIFIC_NAME AS PROCEDURE_NAME, " + prefix + "Routines." + levelField + " AS PROCEDURE_LEVEL FROM Routines";
          }
        }
        // An empty query means the table checks failed.
        if (query == "") {
          return false;
        }
        MetadataObjectFetcherFromQuery metadataObjectFetcherFromQuery = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
        metadataObjectFetcherFromQuery.Query = query;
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

      /// <summary>
      /// A missing SYNONYMS or Parameters table returns true, meaning nothing to load; false only
      /// means loading threw.
      /// </summary>
      internal bool TryLoadSynonyms(string originField, string prefix)
      {
        if (!Metadata.SQLContext.IsTableExists(prefix + "SYNONYMS")) {
          return true;
        }
        if (!Metadata.SQLContext.IsTableExists(prefix + "Parameters")) {
          return true;
        }
        MetadataObjectFetcherFromQuery metadataObjectFetcherFromQuery = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
        string query = "SELECT " + prefix + "Synonyms.SYNONYM_CATALOG AS CATALOG_NAME, SYNONYM_SCHEMA AS SCHEMA_NAME, " + prefix + "Synonyms.SYNONYM_NAME AS OBJECT_NAME, " + originField + " AS ORIGIN_NAME FROM Synonyms";
        metadataObjectFetcherFromQuery.Query = query;
        metadataObjectFetcherFromQuery.NameFieldName = "OBJECT_NAME";
        metadataObjectFetcherFromQuery.DefaultObjectType = MetadataType.Synonym;
        metadataObjectFetcherFromQuery.SystemFieldName = "TYPE";
        // Links each synonym to its target through the ORIGIN_NAME column.
        metadataObjectFetcherFromQuery.ReferencedObjectNameFieldName = "ORIGIN_NAME";
        try {
          metadataObjectFetcherFromQuery.LoadMetadata();
          return true;
        } catch {
          return false;
        }
      }
    }

    private sealed class ParametersTableChecker
    {
      /// <summary>
      /// Must be assigned before HasParametersTable is called, or the call throws
      /// NullReferenceException.
      /// </summary>
      public BaseSQLContext Context;

      public ParametersTableChecker()
      {
      }

      internal bool HasParametersTable()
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

      internal bool HasSynonymsTable()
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

      internal bool HasRoutinesTable()
      {
        return Context.IsTableExists("Routines");
      }
    }
  }
}
