/*
 * Assembly-level attribute that may be applied several times; each instance carries one integer ID
 * set at construction and exposed read-only.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
public class WebResourceAssemblyAttribute : Attribute
{
    #region Fields
    private int assemblyID;
    #endregion

    #region Properties
    public int AssemblyID
    {
        get { return assemblyID; }
    }
    #endregion

    public WebResourceAssemblyAttribute(int assemblyID)
    {
        this.assemblyID = assemblyID;
    }
}
