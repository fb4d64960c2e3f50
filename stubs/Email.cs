// Stand-in for the Email library (Email.SMSMessage, Email.SMSInterceptor): SMS sending and interception on the
// Pocket PC phone. No SMS leaves this machine: a message is printed as one line on standard error (line breaks
// of the text shown as " | "). The program attaches nothing to the interceptor, so it does nothing.
using System;

namespace Email
{
	public class SMSMessage
	{
		public SMSMessage()
		{
		}

		// Sends on construction, as on the device.
		public SMSMessage(string phoneNumber, string text)
		{
			Console.Error.WriteLine("SMS to " + phoneNumber + ": " + text.Replace("\r\n", " | ").Replace("\n", " | ").Replace("\r", " | "));
		}
	}

	public class SMSInterceptor
	{
	}
}
