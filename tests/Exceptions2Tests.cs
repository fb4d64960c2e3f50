using System;
using System.Reflection;
using Xunit;

namespace Apro4Wm.Tests
{
	public class Exceptions2Tests
	{
		[Fact]
		public void ThrowNewCarriesTheHeldExceptionAsInner()
		{
			var ex = new B4PPCExceptions.Exception();
			ex.ControlRef = new TargetInvocationException(new InvalidOperationException("inner"));
			var thrown = Assert.ThrowsAny<ApplicationException>(() => ex.ThrowNew("outer"));
			Assert.Equal("outer", thrown.Message);
			Assert.IsType<InvalidOperationException>(thrown.InnerException);
		}
	}
}
