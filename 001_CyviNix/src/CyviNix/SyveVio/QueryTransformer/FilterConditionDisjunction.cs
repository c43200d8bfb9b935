namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Represents a boolean disjunction (OR) of the filter conditions.
	/// </summary>
	public class FilterConditionDisjunction : FilterConditionJunction
	{
		// do not localize
		protected override string GetCondition()
		{
			string result = "";
			for (int i = 0; i < Count; i++)
			{
				if (result.Length > 0)
					result += " OR ";
				result = result + "( " + this[i].Condition + " )";
			}
			return result;
		}
	}
}
