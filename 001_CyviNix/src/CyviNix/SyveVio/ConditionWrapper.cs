namespace CyviNix.SyveVio
{
  /// <summary>
  /// Provides access to the conditions for a column in the CriteriaItem collection
  /// </summary>
  public class ConditionWrapper
  {
    private CriteriaItem criteriaItem;

    /// <summary>
    /// <para>Constructor.</para>
    /// </summary>
    public ConditionWrapper(CriteriaItem item)
    {
      criteriaItem = item;
    }

    /// <summary>
    /// <para>Gets or sets a condition.</para>
    /// </summary>
    public string this[int index]
    {
      get { return criteriaItem.GetCondition(index); }
      set { criteriaItem.SetCondition(index, value); }
    }

    /// <summary>
    /// <para>Returns a count of conditions.</para>
    /// </summary>
    public int Count { get { return criteriaItem.GetConditionCount(); } }
  }
}
