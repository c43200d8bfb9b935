namespace CyviNix.SyveVio.Web.Server.Models
{
  /// <summary>
  /// Operators for criteria items, which the browser sends as numbers, so the order must stay
  /// fixed.
  /// </summary>
  public enum ConditionOperator
	{
    /// <summary>
    /// The operator StartsWith set a value that means "field value beginning withparam value".<br/>
    /// </summary>
    StartsWith,

    /// <summary>
    /// The operator Contains set a value as "field value includedin param value".<br/> 
    /// </summary>
    Contains,

    /// <summary>
    /// The operator EndsWith set a value that means equally "field value ending with param value".<br/>
    /// </summary>
    EndsWith,

    /// <summary>
    /// The operator IsEqualTo set a value as "field value equal to param value".<br/>
    /// </summary>
    IsEqualTo,

    /// <summary>
    /// The operator DoesNotStartWith set a value that means equally not "field value beginning with param value"
    /// </summary>
    DoesNotStartWith,

    /// <summary>
    /// The operator DoesNotContain set a value as "field value not included in param value".<br/>
    /// </summary>
    DoesNotContain,

    /// <summary>
    /// The operator DoesNotEndWith set a value that means equally not "field value ending with param value".<br/>
    /// </summary>
    DoesNotEndWith,

    /// <summary>
    /// The operator IsInList set a value as "field value in the list (value1, value2, [..., valueN]".<br/>
    /// </summary>
    IsInList,

    /// <summary>
    /// The operator IsNotInList set a value as "field value not IN (value1, value2, [..., valueN]"
    /// </summary>
    IsNotInList,

    /// <summary>
    /// The operator IsNotEqualTo set a value as "field value differs from param value".<br/>
    /// </summary>
    IsNotEqualTo,

    /// <summary>
    /// The operator IsNull set a value as "field value IS NULL".<br/>
    /// </summary>
    IsNull,

    /// <summary>
    /// The operator IsNotNull set a value as "field value IS NOT NULL".<br/> 
    /// </summary>
    IsNotNull,

    /// <summary>
    /// The operator IsBetween set a value as "field value BETWEEN param value and param value2".<br/>
    /// </summary>
    IsBetween,

    /// <summary>
    /// The operator IsLessThan set a value as "field value less then param value".<br/>
    /// </summary>
    IsLessThan,

    /// <summary>
    /// The operator IsLessThanOrEqualTo set a value as "field value less or equal then param value".<br/>
    /// </summary>
    IsLessThanOrEqualTo,

    /// <summary>
    /// The operator IsGreaterThan set a value as "field greater then param value".<br/>
    /// </summary>
    IsGreaterThan,

    /// <summary>
    /// The operator IsGreaterThanOrEqualTo set a value as "field value greater or equal then param value".<br/>
    /// </summary>
    IsGreaterThanOrEqualTo,

    /// <summary>
    /// The operator IsNotBetween set a value as "field value <b>NOT</b> BETWEEN param value and param value2"
    /// </summary>
    IsNotBetween
  };
}
