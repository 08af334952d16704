/*
 * Checks how a failure inside the dialog reaches the caller as a CCustomException whose Source
 * begins with the error id of the first place that caught it. It also checks that the id check and
 * Rethrow keep that tag when the exception is wrapped again.
 */
using System;
using custom_exception;
using custom_message;
using Xunit;

namespace tests
{
	/// <summary>
	/// The dialog's failures, tagged with the error id of the place that first caught them.
	/// </summary>
	public class CCustomExceptionTests
	{
		[Fact]
		public void UnknownDialogTypeEndsInATaggedCustomException()
		{
			// The test expects an unknown dialog type to fail with an ArgumentNullException
			// inside, wrapped and tagged 2468.
			CCustomException cex = Assert.Throws<CCustomException>(() => Dialogs.Make("DIALOG_OTHER"));
			Assert.StartsWith("2468|", cex.Source);
			Assert.IsType<ArgumentNullException>(cex.InnerException);
		}

		[Fact]
		public void CheckAndRethrowKeepTheInnermostTag()
		{
			Exception tagged = new InvalidOperationException { Source = "2465|custom_message" };
			Assert.True(CCustomException.CheckErrorIDExsists(tagged));
			Assert.False(CCustomException.CheckErrorIDExsists(new Exception { Source = "custom_message" }));
			// The part before the pipe must be non-empty and made only of digits, so a letter in
			// it or a pipe at index 0 both fail.
			Assert.False(CCustomException.CheckErrorIDExsists(new Exception { Source = "24x5|custom_message" }));
			Assert.False(CCustomException.CheckErrorIDExsists(new Exception { Source = "|custom_message" }));

			CCustomException cex = Assert.Throws<CCustomException>(() => CCustomException.Rethrow(tagged));
			Assert.Same(tagged, cex.InnerException);
			// Rethrow copies the inner Source, so the first tag survives re-wrapping and the check
			// still passes on the wrapper.
			Assert.Equal("2465|custom_message", cex.Source);
			Assert.True(CCustomException.CheckErrorIDExsists(cex));
		}
	}
}
