using System;

// B4PPC style exceptions
namespace B4PPCExceptions {

public class _B4PPCException : ApplicationException
{
	public _B4PPCException(string message) : base(message)
	{
	}

	public _B4PPCException(string message, System.Exception inner) : base(message, inner)
	{
	}
}

}
