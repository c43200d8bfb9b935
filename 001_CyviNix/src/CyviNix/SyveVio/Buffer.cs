using System;
namespace CyviNix.SyveVio
{
	/// <summary>
	/// Buffer - полностью управляемый источник данных. Работает с буфером в памяти.
	/// </summary>
	public class Buffer
	{
		
		private string text;
		private int length;
		private int position;

		/// <summary>
		/// Текущая позиция в буфере
		/// </summary>
		/// <returns>
		/// <para>
		/// Параметр 'value' устанавливает текущую позицию в буфере
		/// </para>
		/// </returns>
		public int Pos
		{
			get
			{
				return position;
			}
			set
			{
				SetPos(value);
			}
		}
		
		/// <summary>
		/// Анализируемый исходный текст.
		/// </summary>
		public string Buf
		{
			get
			{
				return text;
			}
		}
		
		/// <summary>
		/// Инициирует экземпляр класса строкой анализируемого исходного текста.
		/// </summary>
		/// <param name="s">
		/// Анализируемый исходный текст.
		/// </param>
		public void Fill(string s)
		{
			text = string.Copy(s);
			length = s.Length;
			// Length must be set before this, because SetPos clamps against it. Resetting to 0
			// lets the buffer be refilled and read from the start.
			Pos = 0;
		}
		
		/// <summary>
		/// Прочитать текущий символ и передвинуть позицию на 1.
		/// </summary>
		/// <returns>
		/// <para>
		/// Возвращает код текущего символа.
		/// </para>
		/// </returns>
		public int Read()
		{
			int n;
			// At the end, Read returns EOF and does not move Pos, so repeated reads keep returning
			// EOF.
			if ((Pos < length))
			{
				n = text[Pos];
				Pos += 1;
			}
			else
			{
				n = Helpers.EOF;
			}
			return n;
		}
		
		/// <summary>
		/// Просмотреть следующий символ без передвижения позиции в буфере.
		/// </summary>
		/// <returns>
		/// <para>
		/// Возвращает код следующего символа.
		/// </para>
		/// </returns>
		public int Peek()
		{
			if ((Pos < length))
			{
				return text[Pos];
			}
			return Helpers.EOF;
		}
		
		/// <summary>
		/// Возвращает подстроку, включая все символы в диапазоне между start и end.
		/// </summary>
		/// <param name="start">
		/// Начальная позиция в буфере.
		/// </param>
		/// <param name="end">
		/// Конечная позиция в буфере.
		/// </param>
		/// <returns>
		/// <para>
		/// Подстрока из буфера.
		/// </para>
		/// </returns>
		public string GetString(int start, int end)
		{
			// Takes the characters from start through end - 1. For example, (2, 5) gives 3
			// characters. If end is less than start, or either bound is outside the text,
			// Substring throws.
			return text.Substring(start, end - start);
		}
		
		/// <summary>
		/// Устанавливает текущую позицию в буфере.
		/// </summary>
		/// <param name="value">
		/// Позиция в буфере.
		/// </param>
		public void SetPos(int value)
		{
			// Clamps the value to 0..length. For example, with length 10, -3 becomes 0 and 15
			// becomes 10. A position equal to length marks the end, where Read and Peek return
			// Helpers.EOF.
			if ((value < 0))
			{
				position = 0;
			}
			else if ((value >= length))
			{
				position = length;
			}
			else
			{
				position = value;
			}
		}
	}
}
