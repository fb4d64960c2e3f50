// Stand-in for the Email library (Email.SMSMessage, Email.SMSInterceptor): SMS sending and interception on the
// Pocket PC phone. No SMS leaves this machine: a message is printed as one line on standard error (line breaks
// of the text shown as " | "), and kept in Sent (number, text). The program attaches nothing to the interceptor, so it does nothing.
using System;
using System.Collections.Generic;

namespace Email
{
	public class SMSMessage
	{
		public static readonly List<string[]> Sent = new List<string[]>();

		public SMSMessage()
		{
		}

		// Sends on construction, as on the device.
		public SMSMessage(string phoneNumber, string text)
		{
			Sent.Add(new[] { phoneNumber, text });
			Console.Error.WriteLine("SMS to " + phoneNumber + ": " + text.Replace("\r\n", " | ").Replace("\n", " | ").Replace("\r", " | "));
		}
	}

	public class SMSInterceptor
	{
	}
}
