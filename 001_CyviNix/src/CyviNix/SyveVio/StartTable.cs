using System.Collections;
namespace CyviNix.SyveVio
{
	
	/// <summary>
	/// StartTable - таблица минимизированных следующих состояний для каждого входного
	/// класса/состояния DFA.
	/// </summary>
	public class StartTable : Hashtable
	{
		
		private int defaultState;

		/// <summary>
		/// Получить или установить состояние DFA по умолчанию для входных классов.
		/// </summary>
		/// <returns>
		/// <para>
		/// Параметр 'value' устанавливает состояние DFA по умолчанию для входных классов.
		/// </para>
		/// </returns>
		public int DefaultState
		{
			get
			{
				return defaultState;
			}
			set
			{
				defaultState = value;
			}
		}
		
		/// <summary>
		/// Получить состояние DFA для входного класса или состояние по умолчанию, если его нет.
		/// </summary>
		public override object this[object key]
		{
			get
			{
				object state;
				// Hashtable gives null for a missing key. So an input class with no entry, or one
				// stored as null, resolves to DefaultState instead of null.
				state = base[key];
				if ((state == null))
				{
					return DefaultState;
				}
				return state;
			}
			set
			{
				base[key] = value;
			}
		}
	}
}
