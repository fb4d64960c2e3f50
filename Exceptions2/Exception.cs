/*
 * Holds at most one caught exception so callers can read its type, message and stack trace, and
 * those of its direct inner exception, then rethrow it or wrap it in a new exception.
 */
using System;

// B4PPC style exceptions
namespace B4PPCExceptions {
    
public class Exception
{
	/// <summary>
	/// A null value means nothing is stored, and the string getters then return an empty string
	/// instead of null.
	/// </summary>
	private System.Exception exsaved;
	
	public Exception()
	{
		exsaved = null;
	}

	public void Clear()
	{
		exsaved = null;
	}

	public void ThrowNew(string message)
	{
		// Whatever is stored, possibly null, is passed with the message, and the stored value
		// stays unchanged.
		throw new _B4PPCException(message, exsaved);
	}

	public void ReThrow()
	{
		// With nothing stored, a new exception with a fixed message is thrown instead, so this
		// method never returns normally.
		if (exsaved != null)
		{
			throw (exsaved);
		}

		throw new _B4PPCException("No saved exception");
	}

	public ApplicationException CreateNew(string message)
	{
		return (new _B4PPCException(message, exsaved));
	}

	public System.Exception ControlRef
	{
		get
		{
			return exsaved;
		}
		set
		{
			// One level is unwrapped, e.g. a TargetInvocationException wrapping a FormatException
			// stores the FormatException; null clears the slot.
			if (value != null && value.GetType().Name == "TargetInvocationException")
			{
				exsaved = value.InnerException;
			}
			else
			{
				exsaved = value;
			}
		}
	}

	public System.Exception InnerControlRef
	{
		get 
		{
			if (exsaved != null)
			{
				return exsaved.InnerException;
			}
			return null;
		}
	}

	public string Message
	{
		get
		{
			if (exsaved != null)
			{
				return exsaved.Message;
			}
			return "";
		}
	}

	public string FullName
	{
		get
		{
			if (exsaved != null)
			{
				return exsaved.GetType().FullName;
			}
			return "";
		}
	}

	public string Name
	{
		get 
		{
			if (exsaved != null)
			{
				return exsaved.GetType().Name;
			}
			return "";
		}
	}

	public bool Saved
	{
		get 
		{
			return (exsaved != null);
		}
	}

	public string StackTrace
	{
		get 
		{
			if (exsaved != null)
			{
				return exsaved.StackTrace;
			}
			return "";
		}
	}

	public double DLLVersion
	{
		get 
		{
			return 1;
		}
	}

	public string InnerMessage
	{
		get
		{
			// Use InnerSaved to tell a missing inner exception from one whose message is empty.
			if (exsaved != null && exsaved.InnerException != null)
			{
				return exsaved.InnerException.Message;
			}
			return "";
		}
	}

	public string InnerFullName
	{
		get
		{
			if (exsaved != null && exsaved.InnerException != null)
			{
				return exsaved.InnerException.GetType().FullName;
			}
			return "";
		}
	}

	public string InnerName
	{
		get 
		{
			if (exsaved != null && exsaved.InnerException != null)
			{
				return exsaved.InnerException.GetType().Name;
			}
			return "";
		}
	}

	public bool InnerSaved
	{
		get 
		{
			if (exsaved != null)
			{
				return (exsaved.InnerException != null);
			}
			return false;
		}
	}

	public string InnerStackTrace
	{
		get 
		{
			if (exsaved != null && exsaved.InnerException != null)
			{
				return exsaved.InnerException.StackTrace;
			}
			return "";
		}
	}

}

}
