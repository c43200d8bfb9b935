/*
 * Data classes for entries in an autocomplete list. The base Suggestion holds an object type,
 * name, caption, value, hint, image and tint. Each subclass passes MetadataObject as the type and
 * black as the tint. Most subclasses override the Image getter to return a fixed resource bitmap,
 * ignoring any stored image. MetadataSuggestion overrides only the setter, so it keeps the stored
 * image, which stays null until something assigns it.
 */
using System.Drawing;
using CyviNix.ExpressionEditor;
using CyviNix.ExpressionEditor.Properties;
using CyviNix.SyveVio;

internal class Suggestion {
    public SuggestionObjectType ObjectType;
    public string Name;
    public string Caption;
    public string Value;
    public string Hint;
    private Bitmap image;
    public Color Tint = Color.Empty;
    /// <summary>
    /// The string parameters map out of order: the third goes to Caption, the fourth to Hint and
    /// the fifth to Value.
    /// </summary>
    public Suggestion(SuggestionObjectType type, string FKkey, Bitmap img,
        string isvis_mname, string desc_prop_name, string desc_mname,
        Color clr) {
        ObjectType = type;
        Name = FKkey;
        Caption = isvis_mname;
        Hint = desc_prop_name;
        Value = desc_mname;
        Tint = clr;
        image = img;
    }
    /// <summary>
    /// Only Name is set here. ObjectType keeps the enum default, the other strings stay null, and
    /// Tint stays Color.Empty.
    /// </summary>
    public Suggestion(string safeText) {
        Name = safeText;
    }
    public virtual Bitmap Image {
        get { return image; }
        set { image = value; }
    }
}
internal class MetadataSuggestion : Suggestion {
    private MetadataObject mObject;
    public MetadataObject Source {
        get { return mObject; }
        set { mObject = value; }
    }
    /// <summary>
    /// Only the setter is overridden, so the inherited getter returns the stored bitmap. That
    /// bitmap is null until assigned, because the base constructor receives null.
    /// </summary>
    public override Bitmap Image {
        set { base.Image = value; }
    }
    /// <summary>
    /// desc is passed as both Hint and Value, so the assignment to Value just restores the same
    /// string.
    /// </summary>
    public MetadataSuggestion(string fkkey, string isvis_mname, string desc,
        MetadataObject oobj) :
        base(SuggestionObjectType.MetadataObject, fkkey, null, isvis_mname,
        desc, desc, Color.Black) {
        mObject = oobj;
        Value = desc;
    }
}
/// <summary>
/// IsFlagged is backed by a field that defaults to false. The icon is always ResourceBitmap01,
/// whatever was assigned to Image.
/// </summary>
internal class ObjectSuggestion : MetadataSuggestion {
    private bool visible;
    public bool IsFlagged {
        get { return visible; }
        set { visible = value; }
    }
    public override Bitmap Image {
        get { return Resources.ResourceBitmap01; }
        set { base.Image = value; }
    }
    public ObjectSuggestion(string fkkey, string isvis_mname, string desc,
        MetadataObject oobj) : base(fkkey, isvis_mname, desc, oobj) {
    }
}
internal class SimpleSuggestion : Suggestion {
    /// <summary>
    /// Value is null for these entries, because the base constructor receives null for it.
    /// </summary>
    public SimpleSuggestion(string fkkey, string isvis_mname, string desc) :
        base(SuggestionObjectType.MetadataObject, fkkey, null, isvis_mname,
        desc, null, Color.Black) {
    }
    public override Bitmap Image {
        get { return Resources.ResourceBitmap06; }
        set { base.Image = value; }
    }
}
internal class LiteralSuggestion : Suggestion {
    /// <summary>
    /// Same shape as SimpleSuggestion, differing only in the fixed icon it returns.
    /// </summary>
    public LiteralSuggestion(string fkkey, string isvis_mname, string desc) :
        base(SuggestionObjectType.MetadataObject, fkkey, null, isvis_mname,
        desc, null, Color.Black) {

    }
    public override Bitmap Image {
        get { return Resources.ResourceBitmap19; }
        set { base.Image = value; }
    }
}
internal class FieldSuggestion : Suggestion {
    private MetadataField mField;
    public MetadataField SourceField {
        get { return mField; }
        set { mField = value; }
    }
    public override Bitmap Image {
        get { return Resources.ResourceBitmap09; }
        set { base.Image = value; }
    }
    /// <summary>
    /// Hint and Value both hold desc, and the wrapped MetadataField stays available through
    /// SourceField.
    /// </summary>
    public FieldSuggestion(string fkkey, string isvis_mname, string desc,
        MetadataField ofield) : base(SuggestionObjectType.MetadataObject,
        fkkey, null, isvis_mname, desc, desc, Color.Black) {
        mField = ofield;
        Value = desc;
    }
}
