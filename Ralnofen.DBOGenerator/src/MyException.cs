using System;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Thrown when DBOGenerator cannot connect or read the tables; the message says why.
	/// </summary>
	public class MyException : Exception
	{
		public MyException(string _message) : base(_message)
		{
		}

		public MyException(string _message, Exception _innerException) : base(_message, _innerException)
		{
		}
	}
}
