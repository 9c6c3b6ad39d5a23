/*
 * Exception that holds a numeric code and an optional message, empty by default, in public fields.
 */
using System;
namespace WinFlexMIRT
{
	class ErrorCodeException : Exception
	{
		public int _code;
		public string _message;
		
		public ErrorCodeException(int code, string message = "")
		{
			_code = code;
			_message = message;
		}
	}
}
