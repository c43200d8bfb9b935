namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Represents a boolean conjunction (AND) of the filter conditions.
	/// </summary>
	public class FilterConditionConjunction : FilterConditionJunction
	{
		// do not localize
		protected override string GetCondition()
		{
			string result = "";
			for (int i = 0; i < Count; i++)
			{
				if (result.Length > 0)
					result += " AND ";
				result = result + "( " + this[i].Condition + " )";
			}
			return result;
		}
	}
}
