using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Apro4Wm.Tests
{
	public class Exceptions2Tests
	{
		static System.Exception Caught(System.Exception e)
		{
			try { throw e; } catch (System.Exception c) { return c; }
		}

		[Fact]
		public void HoldsTheInnerOfATargetInvocationExceptionAndReadsItsDetails()
		{
			var ex = new B4PPCExceptions.Exception();
			var held = Caught(new IOException("disk", new FormatException("bad")));
			ex.ControlRef = new TargetInvocationException(held);
			Assert.Same(held, ex.ControlRef);
			Assert.True(ex.Saved);
			Assert.Equal("disk", ex.Message);
			Assert.Equal("IOException", ex.Name);
			Assert.Equal("System.IO.IOException", ex.FullName);
			Assert.Contains("Caught", ex.StackTrace);
			Assert.True(ex.InnerSaved);
			Assert.IsType<FormatException>(ex.InnerControlRef);
			Assert.Equal("bad", ex.InnerMessage);
			Assert.Equal("FormatException", ex.InnerName);
			Assert.Equal("System.FormatException", ex.InnerFullName);
		}

		[Fact]
		public void HoldsAnyOtherExceptionAsItIs()
		{
			var ex = new B4PPCExceptions.Exception();
			var held = new TimeoutException("late");
			ex.ControlRef = held;
			Assert.Same(held, ex.ControlRef);
			Assert.False(ex.InnerSaved);
			Assert.Equal("", ex.InnerMessage);
		}

		[Fact]
		public void ThrowNewCarriesTheHeldExceptionAsInner()
		{
			var ex = new B4PPCExceptions.Exception();
			ex.ControlRef = new TargetInvocationException(new InvalidOperationException("inner"));
			var thrown = Assert.ThrowsAny<ApplicationException>(() => ex.ThrowNew("outer"));
			Assert.Equal("outer", thrown.Message);
			Assert.IsType<InvalidOperationException>(thrown.InnerException);
		}

		[Fact]
		public void ReThrowThrowsTheHeldException()
		{
			var ex = new B4PPCExceptions.Exception();
			var held = new TimeoutException("late");
			ex.ControlRef = held;
			Assert.Same(held, Assert.Throws<TimeoutException>(() => ex.ReThrow()));
		}

		[Fact]
		public void ReThrowWithNothingHeldThrowsNoSavedException()
		{
			var ex = new B4PPCExceptions.Exception();
			var thrown = Assert.ThrowsAny<ApplicationException>(() => ex.ReThrow());
			Assert.Equal("No saved exception", thrown.Message);
		}

		[Fact]
		public void CreateNewReturnsAnExceptionWithTheHeldOneAsInner()
		{
			var ex = new B4PPCExceptions.Exception();
			var held = new TimeoutException("late");
			ex.ControlRef = held;
			var made = ex.CreateNew("wrapped");
			Assert.Equal("wrapped", made.Message);
			Assert.Same(held, made.InnerException);
		}

		[Fact]
		public void ClearForgetsTheHeldException()
		{
			var ex = new B4PPCExceptions.Exception();
			ex.ControlRef = new TimeoutException("late");
			ex.Clear();
			Assert.False(ex.Saved);
			Assert.Null(ex.ControlRef);
			Assert.Equal("", ex.Message);
			Assert.Equal("", ex.Name);
		}
	}
}
