/*
 * Holds an ordered list of include and exclude rules that filter stored procedures, functions,
 * parameters and record sets by type-name and member-name patterns. The rules are used in two
 * ways: BuildFilterExpression turns them into a text condition on two given columns, and AppliesTo
 * tests an already loaded ReportItem in memory. Both handle rules the same way: a rule applies
 * only when its Kinds has every bit of the requested kind, and a pattern that is empty or only
 * LikeAnyChar puts no limit on that name. Positive rules are handled first and negated rules
 * second.
 */
using System.Collections.Generic;
using System.Text;

internal class FilterRuleList : List<FilterRule>
{
	/// <summary>
	/// Creates a rule with the FilterRule defaults, adds it to the end and returns it so the caller
	/// can set its fields.
	/// </summary>
	public FilterRule AddItem()
	{
		var rule = new FilterRule();
		this.Add(rule);
		return rule;
	}

	/// <summary>
	/// List.Insert puts the new rule before the item at index; an index equal to Count adds it at
	/// the end, and one outside 0..Count throws ArgumentOutOfRangeException.
	/// </summary>
	public FilterRule InsertItem(int index)
	{
		var rule = new FilterRule();
		this.Insert(index, rule);
		return rule;
	}

	/// <summary>
	/// Copies the pattern one character at a time, putting the given wildcard text in place of each
	/// LikeAnyChar or LikeSingleChar. Text between brackets or double quotes is copied unchanged
	/// without the enclosing marks, so wildcard characters inside are kept as they are rather than
	/// replaced.
	/// </summary>
	string TranslatePattern(string anyCharWildcard, string singleCharWildcard, string pattern)
	{
		var result = new System.Text.StringBuilder();
		for (int index = 0; index < pattern.Length; ++index)
		{
			char current = pattern[index];
			if (current == SqlHelpers.LikeAnyChar)
			{
				result.Append(anyCharWildcard);
				continue;
			}
			if (current == SqlHelpers.LikeSingleChar)
			{
				result.Append(singleCharWildcard);
				continue;
			}
			// The loop stops on the closing bracket and the outer ++index then steps past it; with
			// no closing bracket, the rest of the pattern is copied as it is.
			if (pattern[index] == '[')
			{
				for (++index;
					((index < pattern.Length) && (pattern[index] != ']')); ++index)
				{
					result.Append(pattern[index]);
				}
				continue;
			}
			else if (pattern[index] == '"')
			{
				// Quoted text is handled like bracketed text and ends at the next double quote or
				// at the end of the pattern.
				for (++index; ((index < pattern.Length) && (pattern[index] != '"'));
					++index)
				{
					result.Append(pattern[index]);
				}
				continue;
			}
			result.Append(pattern[index]);
		}
		return result.ToString();
	}

	/// <summary>
	/// Makes two passes over the rules. Each rule that applies becomes a condition built from its
	/// type part, its member part, or both joined together. Conditions from positive rules are
	/// collected in one string and those from negated rules in another, each using its own
	/// separator. When both strings are non-empty they are combined into one expression; when no
	/// rule gives a condition, the result is an empty string.
	/// </summary>
	internal string BuildFilterExpression(DataSession session, string typeColumn, string memberColumn,
                                          Permissions kind, string anyCharWildcard, string singleCharWildcard)
	{
		string included = "";
		string excluded = "";
		// The case function name comes from the connection and is written around both the column
		// and the pattern when a match is not exact.
		string caseFunction = session.Connection.GetUpperCaseFunction();
		for (int index = 0; index < this.Count; index++)
		{
			FilterRule rule = this[index];
			// The test checks that the rule's Kinds has every bit of kind: a rule for
			// Procedures|Functions applies when kind is Procedures, but a rule for Functions alone
			// does not.
			if (((rule.Kinds & kind) == kind) && (!rule.Negate))
			{
				string typePart = "";
				// Patterns that are empty or only LikeAnyChar match every name, so they add no
				// condition.
				if ((!string.IsNullOrEmpty(rule.TypeNamePattern)) &&
					(rule.TypeNamePattern != SqlHelpers.LikeAnyChar.ToString()))
				{
					// Exact rules compare the column directly with the translated pattern; the
					// other branch puts the case function around both sides.
					if (rule.TypeIsExact)
					{
						typePart = (StringDecoder.Decode("", 60317) + typeColumn + StringDecoder.Decode("",
							58917) + TranslatePattern(anyCharWildcard, singleCharWildcard, rule.TypeNamePattern) + StringDecoder.Decode("", 60351));
					}
					else
					{
						typePart = (StringDecoder.Decode("", 60317) + caseFunction + StringDecoder.Decode("", 60317) + typeColumn +
							StringDecoder.Decode("", 58596) + caseFunction + StringDecoder.Decode("", 62567) +
							TranslatePattern(anyCharWildcard, singleCharWildcard, rule.TypeNamePattern) + StringDecoder.Decode("", 57774));
					}
				}
				string memberPart = "";
				if ((!string.IsNullOrEmpty(rule.MemberNamePattern)) &&
					(rule.MemberNamePattern != SqlHelpers.LikeAnyChar.ToString()))
				{
					if (rule.MemberIsExact)
					{
						memberPart = (StringDecoder.Decode("", 60317) + memberColumn + StringDecoder.Decode("",
							58917) + TranslatePattern(anyCharWildcard, singleCharWildcard, rule.MemberNamePattern) + StringDecoder.Decode("", 60351));
					}
					else
					{
						memberPart = (StringDecoder.Decode("", 60317) + caseFunction + StringDecoder.Decode("", 60317) + memberColumn +
							StringDecoder.Decode("", 58596) + caseFunction + StringDecoder.Decode("", 62567) +
							TranslatePattern(anyCharWildcard, singleCharWildcard, rule.MemberNamePattern) + StringDecoder.Decode("", 57774));
					}
				}
				string condition;
				// A rule whose two patterns both put no limit on the name leaves condition empty
				// and adds nothing to included.
				if ((typePart != "") && (memberPart != ""))
				{
					condition = (StringDecoder.Decode("", 60317) + typePart + StringDecoder.Decode("", 58794) + memberPart +
                                                                      StringDecoder.Decode("", 58385));
				}
				else if (typePart != "")
				{
					condition = typePart;
				}
				else if (memberPart != "")
				{
					condition = memberPart;
				}
				else
				{
					condition = "";
				}
				if (condition != "")
				{
					if (included != "")
					{
						included += StringDecoder.Decode("", 60078);
					}
					included += condition;
				}
			}
		}
		// The second pass is the same as the first but chooses negated rules and uses other
		// operator and separator text, so these conditions express exclusion.
		for (int index = 0; index < this.Count; index++)
		{
			FilterRule rule = this[index];
			if (((rule.Kinds & kind) == kind) && rule.Negate)
			{
				string typePart = "";
				if ((!string.IsNullOrEmpty(rule.TypeNamePattern)) &&
					(rule.TypeNamePattern != SqlHelpers.LikeAnyChar.ToString()))
				{
					if (rule.TypeIsExact)
					{
						typePart = (StringDecoder.Decode("", 60317) + typeColumn + StringDecoder.Decode("",
							58220) + TranslatePattern(anyCharWildcard, singleCharWildcard, rule.TypeNamePattern) + StringDecoder.Decode("", 60351));
					}
					else
					{
						typePart = (StringDecoder.Decode("", 60317) + caseFunction + StringDecoder.Decode("", 60317) + typeColumn +
							StringDecoder.Decode("", 62687) + caseFunction + StringDecoder.Decode("", 62567) +
							TranslatePattern(anyCharWildcard, singleCharWildcard, rule.TypeNamePattern) + StringDecoder.Decode("", 57774));
					}
				}
				string memberPart = "";
				if ((!string.IsNullOrEmpty(rule.MemberNamePattern)) &&
					(rule.MemberNamePattern != SqlHelpers.LikeAnyChar.ToString()))
				{
					if (rule.MemberIsExact)
					{
						memberPart = (StringDecoder.Decode("", 60317) + memberColumn + StringDecoder.Decode("",
							58220) + TranslatePattern(anyCharWildcard, singleCharWildcard, rule.MemberNamePattern) + StringDecoder.Decode("", 60351));
					}
					else
					{
						memberPart = (StringDecoder.Decode("", 60317) + caseFunction + StringDecoder.Decode("", 60317) + memberColumn +
							StringDecoder.Decode("", 62687) + caseFunction + StringDecoder.Decode("", 62567) +
							TranslatePattern(anyCharWildcard, singleCharWildcard, rule.MemberNamePattern) + StringDecoder.Decode("", 57774));
					}
				}
				string condition;
				if ((typePart != "") && (memberPart != ""))
				{
					condition = (StringDecoder.Decode("", 60317) + typePart + StringDecoder.Decode("", 58794) + memberPart +
                                                                      StringDecoder.Decode("", 58385));
				}
				else if (typePart != "")
				{
					condition = typePart;
				}
				else if (memberPart != "")
				{
					condition = memberPart;
				}
				else
				{
					condition = "";
				}
				if (condition != "")
				{
					if (excluded != "")
					{
						excluded += StringDecoder.Decode("", 57460);
					}
					excluded += condition;
				}
			}
		}
		string expression;
		// The included and excluded parts are only combined when both exist; otherwise whichever
		// part is non-empty is returned on its own.
		if ((included != "") && (excluded != ""))
		{
			expression = (StringDecoder.Decode("", 60317) + included + StringDecoder.Decode("", 58794) + excluded + StringDecoder.Decode
				("", 58385));
		}
		else if (included != "")
		{
			expression = included;
		}
		else if (excluded != "")
		{
			expression = excluded;
		}
		else
		{
			expression = "";
		}
		return expression;
	}

	/// <summary>
	/// Returns true when the list is empty or the item is not one of the four filtered kinds.
	/// Otherwise the item is rejected if there is a positive rule for its kind and none of them
	/// matches, or if a negated rule for its kind matches.
	/// </summary>
	internal bool AppliesTo(ReportItem item)
	{
		bool result = true;
		if (this.Count > 0)
		{
			Permissions kind;
			// The type tests run in this order, so an item that passes more than one test gets the
			// first kind that matches.
			if (item is ProcedureNode)
			{
				kind = Permissions.Procedures;
			}
			else if (item is FunctionNode)
			{
				kind = Permissions.Functions;
			}
			else if (item is ParameterOwner)
			{
				kind = Permissions.Parameters;
			}
			else if (item is RecordSet)
			{
				kind = Permissions.RecordSets;
			}
			else
			{
				return true;
			}
			bool included = false;
			bool hasRules = false;
			for (int index = 0; index < this.Count; index++)
			{
				FilterRule rule = this[index];
				// A rule matches only when both parts match: the type pattern is tested against
				// item.Alias.Text and the member pattern against item.Name.Text.
				if ((!rule.Negate) && ((rule.Kinds & kind) == kind))
				{
					hasRules = true;
					string pattern = rule.TypeNamePattern;
					// As in BuildFilterExpression, an empty or LikeAnyChar-only pattern matches
					// without calling IsRegexMatch.
					included = (string.IsNullOrEmpty(pattern) || (pattern == SqlHelpers.LikeAnyChar.
                                                                      ToString()));
					if (!included)
					{
						included = SqlHelpers.IsRegexMatch(pattern, item.Alias.Text, rule.TypeIsExact);
					}
					if (included)
					{
						pattern = rule.MemberNamePattern;
						included = (string.IsNullOrEmpty(pattern) || (pattern == SqlHelpers.
                                                                          LikeAnyChar.ToString()));
						if (!included)
						{
							included = SqlHelpers.IsRegexMatch(pattern, item.Name.Text, rule.MemberIsExact);
						}
					}
					// The loop stops at the first rule that matches in full. If no rule matches,
					// included is still false from the last rule that was tested.
					if (included)
					{
					  break;
					}
				}
			}
			// When there are no positive rules for this kind, inclusion is not required and the
			// item goes on to the exclusion check.
			if (hasRules && (!included))
			{
				return false;
			}
			bool excluded = false;
			hasRules = false;
			// Negated rules for the kind are matched in the same way; a single full match is
			// enough to exclude the item.
			for (int index = 0; index < this.Count; index++)
			{
				FilterRule rule = this[index];
				if (rule.Negate && ((rule.Kinds & kind) == kind))
				{
					hasRules = true;
					string pattern = rule.TypeNamePattern;
					excluded = (string.IsNullOrEmpty(pattern) || (pattern == SqlHelpers.LikeAnyChar.
                                                                       ToString()));
					if (!excluded)
					{
						excluded = SqlHelpers.IsRegexMatch(pattern, item.Alias.Text, rule.TypeIsExact);
					}
					if (excluded)
					{
						pattern = rule.MemberNamePattern;
						excluded = (string.IsNullOrEmpty(pattern) || (pattern == SqlHelpers.
                                                                           LikeAnyChar.ToString()));
						if (!excluded)
						{
							excluded = SqlHelpers.IsRegexMatch(pattern, item.Name.Text, rule.MemberIsExact);
						}
					}
					if (excluded)
					{
						break;
					}
				}
			}
			// Example: with one negated rule whose type pattern matches the alias and whose member
			// pattern is LikeAnyChar, excluded becomes true and the method returns false.
			return !(hasRules && excluded);
		}
		return result;
	}
}

/// <summary>
/// One filter rule. The defaults are all kinds, LikeAnyChar for both patterns and exact matching,
/// so a new rule matches every item of every kind.
/// </summary>
internal class FilterRule
{
	Permissions kinds = SqlHelpers.AllKinds;
	string typeNamePattern;
	bool typeIsExact = true;
	string memberNamePattern;
	bool memberIsExact = true;
	private bool negate;

	/// <summary>
	/// The component-model attributes decide how Kinds is converted and serialized when edited as a
	/// property; DefaultValue(true) on the two exact flags matches their field initializers.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.
                                         EnumConverter))]
	[System.ComponentModel.DesignerSerializationVisibility(System.
      ComponentModel.DesignerSerializationVisibility.Visible)]
	public Permissions Kinds
	{
		get
		{
			return kinds;
		}
		set
		{
			kinds = value;
		}
	}
	[System.ComponentModel.DefaultValue(true)]
	internal bool TypeIsExact
	{
		get
		{
			return typeIsExact;
		}
		set
		{
			typeIsExact = value;
		}
	}
	[System.ComponentModel.DefaultValue(true)]
	internal bool MemberIsExact
	{
		get
		{
			return memberIsExact;
		}
		set
		{
			memberIsExact = value;
		}
	}
	internal string TypeNamePattern
	{
		get
		{
			return typeNamePattern;
		}
		set
		{
			typeNamePattern = value;
		}
	}
	internal string MemberNamePattern
	{
		get
		{
			return memberNamePattern;
		}
		set
		{
			memberNamePattern = value;
		}
	}
	internal bool Negate
	{
		get
		{
			return negate;
		}
		set
		{
			negate = value;
		}
	}

	/// <summary>
	/// Setting both patterns to LikeAnyChar lets BuildFilterExpression and AppliesTo treat a new
	/// rule as having no name limit.
	/// </summary>
	public FilterRule()
	{
		typeNamePattern = SqlHelpers.LikeAnyChar.ToString();
		memberNamePattern = SqlHelpers.LikeAnyChar.ToString();
	}

	/// <summary>
	/// Builds a readable summary: a prefix picked by Negate, the type pattern followed by a
	/// separator, the member pattern or a fallback text when it is empty, and a list of kinds
	/// inside enclosing text.
	/// </summary>
	public override string ToString()
	{
		var text = new System.Text.StringBuilder();
		var kindsText = new System.Text.StringBuilder();
		if (!Negate)
		{
			text.Append(StringDecoder.Decode("", 60430));
		}
		else
		{
			text.Append(StringDecoder.Decode("", 61911));
		}
		// An empty type pattern leaves out both the pattern and the separator that follows it.
		if (!string.IsNullOrEmpty(TypeNamePattern))
		{
			text.Append(TypeNamePattern + StringDecoder.Decode("", 62546));
		}
		if (!string.IsNullOrEmpty(MemberNamePattern))
		{
			text.Append(MemberNamePattern);
		}
		else
		{
			text.Append(StringDecoder.Decode("", 60114));
		}
		// Only a value exactly equal to AllKinds gets the single combined label; any other set
		// lists its flags one by one.
		if (Kinds == SqlHelpers.AllKinds)
		{
			kindsText.Append(StringDecoder.Decode("", 60247));
		}
		else
		{
			// A separator is added before each flag after the first, for example two parts with
			// one separator for Procedures|Parameters; a Kinds with none of the four flags gives
			// an empty list.
			if ((Kinds & Permissions.Procedures) == Permissions.Procedures)
			{
				kindsText.Append(StringDecoder.Decode("", 60650));
			}
			if ((Kinds & Permissions.Functions) == Permissions.Functions)
			{
				if (kindsText.Length > 0)
				{
					kindsText.Append(StringDecoder.Decode("", 62727));
				}
				kindsText.Append(StringDecoder.Decode("", 59436));
			}
			if ((Kinds & Permissions.Parameters) == Permissions.Parameters)
			{
				if (kindsText.Length > 0)
				{
					kindsText.Append(StringDecoder.Decode("", 62727));
				}
				kindsText.Append(StringDecoder.Decode("", 59505));
			}
			if ((Kinds & Permissions.RecordSets) == Permissions.RecordSets)
			{
				if (kindsText.Length > 0)
				{
					kindsText.Append(StringDecoder.Decode("", 62727));
				}
				kindsText.Append(StringDecoder.Decode("", 63213));
			}
		}
		text.Append(StringDecoder.Decode("", 60317));
		text.Append(kindsText);
		text.Append(StringDecoder.Decode("", 58385));
		return text.ToString();
	}

	/// <summary>
	/// Copies every field from another FilterRule; if source is null or not a FilterRule, the
	/// as-cast gives null and this rule stays unchanged.
	/// </summary>
	internal void CopyFrom(object source)
	{
		var other = source as FilterRule;
		if (other != null)
		{
			kinds = other.Kinds;
			typeNamePattern = other.TypeNamePattern;
			typeIsExact = other.TypeIsExact;
			memberNamePattern = other.MemberNamePattern;
			memberIsExact = other.MemberIsExact;
			negate = other.Negate;
		}
	}
}
