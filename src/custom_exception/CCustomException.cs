using System;

namespace custom_exception
{
	/// <summary>
	/// An exception of the program, whose Source starts with the error id of the place that
	/// first caught it, e.g. "2465|".
	/// </summary>
	public class CCustomException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CCustomException"/> class that wraps the
		/// original exception and keeps its tagged Source.
		/// </summary>
		public CCustomException(Exception exc) : base(exc.Message, exc)
		{
			Source = exc.Source;
		}

		/// <summary>
		/// Gives the resource key of the message for an error id.
		/// </summary>
		public static string MapErrorIdToString(int iErrorID)
		{
			return iErrorID.ToString();
		}

		/// <summary>
		/// Tells whether the exception's Source already starts with an error id and "|".
		/// </summary>
		public static bool CheckErrorIDExsists(Exception exc)
		{
			string sSource = exc.Source;
			int iPipe = sSource == null ? -1 : sSource.IndexOf('|');
			if (iPipe <= 0)
				return false;
			for (int i = 0; i < iPipe; i++)
			{
				if (!char.IsDigit(sSource[i]))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Throws a CCustomException that wraps the exception.
		/// </summary>
		public static void Rethrow(Exception exc)
		{
			throw new CCustomException(exc);
		}
	}
}
