/*
 * Checks how DentalShareException and its subclasses fill Message, Details and InnerException for
 * each constructor form: plain text, text with details, an inner exception, a service fault, or
 * nothing.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using DentalShareServiceInterface;
using Xunit;

namespace DentalShareConnector.Tests
{
	public class ExceptionTests
	{
		/// <summary>
		/// Reads the private static EX_MESSAGE of ServiceCommunicationException by reflection, so
		/// the expected messages follow its text; if that field is renamed or stops being static,
		/// GetField returns null and the type initializer throws, failing every test here.
		/// </summary>
		static readonly string HINT = (string)typeof(ServiceCommunicationException).GetField("EX_MESSAGE", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

		[Fact]
		public void LibraryErrorCarriesMessageAndDetails()
		{
			DentalShareException e = new DentalShareException("Connection lost");
			Assert.Equal("Connection lost", e.Message);
			Assert.Null(e.Details);
			Assert.Null(e.InnerException);
			Assert.Equal("port 8733", new DentalShareException("Connection lost", "port 8733").Details);
		}

		[Fact]
		public void DetailsAreDerivedFromInnerException()
		{
			System.Exception inner = new InvalidOperationException("socket closed");
			DentalShareException e = new DentalShareException(inner);
			Assert.Equal("socket closed", e.Message);
			Assert.Same(inner, e.InnerException);
			// Details is the inner exception's full ToString text, not its Message, whether or not
			// a text is also given.
			Assert.Equal(inner.ToString(), e.Details);
			Assert.Equal(inner.ToString(), new DentalShareException("Connection lost", inner).Details);
		}

		[Fact]
		public void GivenDetailsAreKeptOverInnerException()
		{
			System.Exception inner = new InvalidOperationException("socket closed");
			DentalShareException e = new DentalShareException("Connection lost", "port 8733", inner);
			Assert.Equal("port 8733", e.Details);
			Assert.Same(inner, e.InnerException);
		}

		[Fact]
		public void NullInnerExceptionIsHarmless()
		{
			// The cast picks the inner-exception constructor, since a bare null would be ambiguous
			// between it and the string one.
			DentalShareException e = new DentalShareException((System.Exception)null);
			Assert.Null(e.Details);
			Assert.Null(e.InnerException);
			Assert.Null(new DentalShareException("Connection lost", (System.Exception)null).Details);
		}

		[Fact]
		public void ServiceFaultsBecomeExceptions()
		{
			// The fault's Message becomes the exception's message; no details or inner exception
			// come from it.
			DentalShareException e = new AuthenticationException(new AuthenticationFault { Message = "Wrong password" });
			Assert.Equal("Wrong password", e.Message);
			Assert.Null(e.Details);
			Assert.Null(e.InnerException);
		}

		[Fact]
		public void BrokenLinkToServiceIsReported()
		{
			CommunicationException ce = new CommunicationException("channel faulted");
			ServiceCommunicationException e = new ServiceCommunicationException(ce);
			Assert.Equal(HINT, e.Message);
			// Here Details is only the inner exception's Message, unlike the ToString text the
			// base class uses.
			Assert.Equal("channel faulted", e.Details);
			Assert.Same(ce, e.InnerException);
			// With a text alone, the text and hint are joined by space, colon, space.
			Assert.Equal("Call failed : " + HINT, new ServiceCommunicationException("Call failed").Message);
		}

		[Fact]
		public void BrokenLinkMessagesKeepTheirSeparators()
		{
			CommunicationException ce = new CommunicationException("channel faulted");
			ServiceCommunicationException e = new ServiceCommunicationException("Call failed", ce);
			// With a text and an inner exception the joiner has no space before the colon.
			Assert.Equal("Call failed: " + HINT, e.Message);
			Assert.Equal("channel faulted", e.Details);
			Assert.Same(ce, e.InnerException);
			Assert.Equal(HINT, new ServiceCommunicationException().Message);
		}

		[Fact]
		public void ServiceNotStartedIsReported()
		{
			Assert.Equal("Local Dentalshare service not started", new ServiceNotStartedException().Message);
			Assert.Null(new ServiceNotStartedException().Details);
			EndpointNotFoundException inner = new EndpointNotFoundException("no endpoint");
			ServiceNotStartedException e = new ServiceNotStartedException(inner);
			// The fixed message wins over the inner exception's own text.
			Assert.Equal("Local Dentalshare service not started", e.Message);
			Assert.Equal(inner.ToString(), e.Details);
			Assert.Same(inner, e.InnerException);
		}

		[Fact]
		public void UnknownPropertyIsReported()
		{
			DentalShareException e = new UnknownPropertyException("Unknown property: Colour");
			Assert.Equal("Unknown property: Colour", e.Message);
			Assert.Null(e.Details);
		}
	}
}
