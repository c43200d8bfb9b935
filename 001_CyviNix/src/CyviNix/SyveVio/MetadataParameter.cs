/*
 * Describes one stored procedure parameter: its name, alias, data type, size, precision, scale,
 * direction and descriptions. Assign copies another parameter inside a BeginUpdate/EndUpdate
 * bracket, so listeners get one update notice. SaveToXmlNode and LoadFromXMLNode round-trip the
 * parameter through XML. Saving always writes the name, field type and direction, and writes the
 * other values only when they are non-zero or non-empty. Loading resets every value whose element
 * is missing to its default, so a reused instance keeps nothing from earlier data.
 */
using System;
using System.Data;
using System.Xml;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Represents a stored procedure parameter.
  /// </summary>
  public class MetadataParameter : MetadataCollectionItemBase
  {

    /// <summary>
    /// The name of the parameter.
    /// </summary>
    public AstTokenIdentifier Name
    {
      get
      {
        return FName;
      }
      set
      {
        FName = value;
      }
    }
    /// <summary>
    /// The alternative name for the parameter alias. If this property is an empty 
    /// string, the parameter Name property will be used as its alias.
    /// </summary>
    public string AltName
    {
      get
      {
        return FAltName;
      }
      set
      {
        FAltName = value;
      }
    }

    /// <summary>
    /// System.Data.DbType value that specifies the parameter data type.
    /// </summary>
    public DbType FieldType
    {
      get
      {
        return FFieldType;
      }
      set
      {
        FFieldType = value;
      }
    }

    /// <summary>
    /// The maximum size of the parameter value, in characters.
    /// </summary>
    public int Size
    {
      get
      {
        return FSize;
      }
      set
      {
        FSize = value;
      }
    }

    /// <summary>
    /// The precision for parameters containing numeric data.
    /// </summary>
    public int Precision
    {
      get
      {
        return FPrecision;
      }
      set
      {
        FPrecision = value;
      }
    }

    /// <summary>
    /// The scale for parameters containing numeric data.
    /// </summary>
    public int Scale
    {
      get
      {
        return FScale;
      }
      set
      {
        FScale = value;
      }
    }

    /// <summary>
    /// The type of the parameter. It can be ParameterDirection.Input, ParameterDirection.Output, 
    /// ParameterDirection.ReturnValue or ParameterDirection.InputOutput.
    /// </summary>
    public ParameterDirection ParamType
    {
      get
      {
        return FParamType;
      }
      set
      {
        FParamType = value;
      }
    }

    /// <summary>
    /// The additional information about a parameter.
    /// </summary>
    public string ShortDescription
    {
      get
      {
        return FShortDescription;
      }
      set
      {
        FShortDescription = value;
      }
    }
    /// <summary>
    /// The additional information about a parameter.
    /// </summary>
    public string LongDescription
    {
      get
      {
        return FLongDescription;
      }
      set
      {
        FLongDescription = value;
      }
    }

    /// <summary>
    /// Constructor of the MetadataParameter class.
    /// </summary>
    /// <param name="parent">The parent object</param>
    /// <param name="sqlContext">The SQL context.</param>
    public MetadataParameter(MetadataBase parent, BaseSQLContext sqlContext)
      : base(parent, sqlContext)
    {
      // Name starts as an empty identifier tied to the SQL context; Assign and LoadFromXMLNode
      // fill this same object in place rather than replacing it.
      FName = new AstTokenIdentifier(SQLContext);
      // Object is the type used when nothing more specific is known; LoadFromXMLNode falls back to
      // it for absent or unrecognised type values.
      FFieldType = DbType.Object;
      FPrecision = 0;
      FScale = 0;
      FParamType = System.Data.ParameterDirection.Input;
      FSize = 0;
    }

    private AstTokenIdentifier FName;
    private string FAltName;
    private DbType FFieldType;
    private int FPrecision;
    private int FScale;
    private ParameterDirection FParamType;
    private int FSize;
    private string FShortDescription;
    private string FLongDescription;

    public override void Assign(object source)
    {
      // The finally block makes sure EndUpdate runs even when the cast below throws because source
      // is not a MetadataParameter. The cast throws InvalidCastException, and it does so after
      // base.Assign has already run.
      BeginUpdate();
      try
      {
        base.Assign(source);
        // Name is copied into the existing identifier, while the strings copy their references.
        FName.Assign(((MetadataParameter)source).Name);
        FAltName = ((MetadataParameter)source).AltName;
        FFieldType = ((MetadataParameter)source).FieldType;
        FSize = ((MetadataParameter)source).Size;
        FPrecision = ((MetadataParameter)source).Precision;
        FScale = ((MetadataParameter)source).Scale;
        FParamType = ((MetadataParameter)source).ParamType;
        FShortDescription = ((MetadataParameter)source).ShortDescription;
        FLongDescription = ((MetadataParameter)source).LongDescription;
        NotifyUpdated();
      }
      finally
      {
        EndUpdate();
      }
    }


    internal override XmlElement SaveToXmlNode(XmlDocument xmlDoc, string elName)
    {
      XmlElement root = base.SaveToXmlNode(xmlDoc, elName);

      // Zero sizes and empty strings are left out of the XML, and LoadFromXMLNode maps a missing
      // element back to 0 or "". For example, Size 0 writes no size node and reloads as 0.
      root.AppendChild(Name.CreateXmlElement(xmlDoc, Helpers.strParameterName));
      if (!string.IsNullOrEmpty(AltName))
      {
        root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strParameterAltName, AltName));
      }
      root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strParameterFieldType, FieldType));
      if (Size != 0)
      {
        root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strParameterSize, Size));
      }
      if (Precision != 0)
      {
        root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strParameterPrecision, Precision));
      }
      if (Scale != 0)
      {
        root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strParameterScale, Scale));
      }
      root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, Helpers.strParameterParamType, ParamType));
      if (!string.IsNullOrEmpty(ShortDescription))
      {
        root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, "ShortDescription", ShortDescription));
      }
      if (!string.IsNullOrEmpty(LongDescription))
      {
        root.AppendChild(Helpers.CreateNodeWithValue(xmlDoc, "LongDescription", LongDescription));
      }

      return root;
    }

    internal override void LoadFromXMLNode(XmlElement node)
    {
      base.LoadFromXMLNode(node);

      XmlElement subNode = Helpers.FindChildElByName(Helpers.strParameterName, node);
      if (subNode != null)
      {
        Name.LoadFromXmlElement(subNode);
      }
      string sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterAltName);
      // A missing or empty alias is stored as "", which means the parameter Name is used as the
      // alias.
      if (!string.IsNullOrEmpty(sValue))
      {
        FAltName = sValue;
      }
      else
      {
        FAltName = "";
      }
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterFieldType);
      // The field type is tried in three forms. Enum.Parse takes a DbType member name such as
      // "String". Text it rejects is then tried as a case-sensitive CLR type name such as
      // "System.Int32", mapped through TypeToDbType. Last, it is tried as an index into DbTypeMap,
      // where index 0 or an out-of-range index gives Object.
      if (sValue != null)
      {
        try
        {
          FFieldType = (DbType)Enum.Parse(typeof(DbType), sValue);
        }
        catch (ArgumentException)
        {
          Type tparam = Type.GetType(sValue, false, false);
          if (tparam != null)
          {
            FFieldType = Helpers.TypeToDbType(tparam);
          }
          else
          {
            // int.Parse throws FormatException for text that fits none of the three forms, and
            // that exception is not caught here.
            int iParamType = int.Parse(sValue);
            if (iParamType > 0 && iParamType < Helpers.DbTypeMap.Length)
            {
              FFieldType = Helpers.DbTypeMap[iParamType];
            }
            else
            {
              FFieldType = DbType.Object;
            }
          }
        }
      }
      else
      {
        FFieldType = DbType.Object;
      }
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterSize);
      if (!string.IsNullOrEmpty(sValue))
      {
        // Size, precision and scale must be plain integers; malformed text makes int.Parse throw
        // out of the load.
        FSize = int.Parse(sValue);
      }
      else
      {
        FSize = 0;
      }
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterPrecision);
      if (!string.IsNullOrEmpty(sValue))
      {
        FPrecision = int.Parse(sValue);
      }
      else
      {
        this.FPrecision = 0;
      }
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterScale);
      if (!string.IsNullOrEmpty(sValue))
      {
        FScale = int.Parse(sValue);
      }
      else
      {
        FScale = 0;
      }
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterParamType);
      if (!string.IsNullOrEmpty(sValue))
      {
        // The direction is stored as its integer value and cast without a range check. For
        // example, "2" gives Output and "6" gives ReturnValue.
        FParamType = (ParameterDirection)int.Parse(sValue);
      }
      else
      {
        FParamType = System.Data.ParameterDirection.Input;
      }
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterShortDescription);
      // The descriptions are tested against null rather than empty, so an empty element and a
      // missing element both end up as "".
      if (sValue != null)
      {
        FShortDescription = sValue;
      }
      else
      {
        FShortDescription = "";
      }
      sValue = Helpers.GetValueFromChildNode(node, Helpers.strParameterLongDescription);
      if (sValue != null)
      {
        FLongDescription = sValue;
      }
      else
      {
        FLongDescription = "";
      }
    }
  }
}
