/*
 * Defines the connector's exceptions, all derived from DentalShareException so callers can catch
 * one base type. Service faults are each wrapped in a matching exception that carries the fault's
 * message. Communication and missing-endpoint errors get fixed explanatory texts. Details holds
 * extra diagnostic text, taken from an inner exception unless given explicitly.
 */
using System;
using log4net;
using System.ServiceModel;
using DentalShareServiceInterface;

namespace DentalShareConnector
{
	/// <summary>
	/// Base of the DentalShare exception hierarchy. All DentalShare exceptions are descendants of this exception.
	/// </summary>
	public class DentalShareException : System.Exception
	{
		/// <summary>
		/// Detailed information about the exception, including exception details, call stack, and so on.
		/// Stays null when only a message is given; otherwise it is set by the caller or taken from
		/// the inner exception.
		/// </summary>
		public readonly string Details;

		public DentalShareException(string message) : base(message)
		{
		}

		public DentalShareException(string message, string details) : base(message)
		{
			Details = details;
		}

		/// <summary>
		/// The message is copied from the inner exception, and Details gets its full ToString text,
		/// which includes the stack trace.
		/// </summary>
		public DentalShareException(System.Exception innerException) : base(innerException != null ? innerException.Message : null, innerException)
		{
			if (innerException != null)
            {
				Details = innerException.ToString();
			}
		}

		public DentalShareException(string message, System.Exception innerException) : base(message, innerException)
		{
			if (innerException != null)
			{
				Details = innerException.ToString(); 
			}
		}

		/// <summary>
		/// The explicit details win here, so the inner exception's ToString text is not used.
		/// </summary>
		public DentalShareException(string message, string details, System.Exception innerException) : base(message, innerException)
		{
			Details = details;
		}
	}

	public class AuthenticationException : DentalShareException
	{
		/// <summary>
		/// The fault's Message becomes the exception message, and the fault itself is not kept as
		/// the inner exception.
		/// </summary>
		public AuthenticationException(AuthenticationFault f) : base(f.Message) {}
	}

	public class ServiceCommunicationException : DentalShareException
	{
		const string EX_MESSAGE = "Maybe an incompatible version of dentalshare is still running. Please exit the old version by right-clicking on the arrow icon in the task bar, and selecting 'Exit dentalshare' in the menu. The correct version of the client will start automatically.";

		public ServiceCommunicationException() : base(EX_MESSAGE) {}

		/// <summary>
		/// The caller's text comes first, so "Timeout" becomes "Timeout : Maybe an incompatible
		/// version...".
		/// </summary>
		public ServiceCommunicationException(string message) : base(message + " : " + EX_MESSAGE) {}

		/// <summary>
		/// Details takes only the inner exception's Message, which is read before the base
		/// constructor runs, so innerException must not be null.
		/// </summary>
		public ServiceCommunicationException(CommunicationException innerException) : base(EX_MESSAGE, innerException.Message, innerException) {}

		/// <summary>
		/// The layout matches the message-only form, but the parts are joined with ": " and no
		/// leading space.
		/// </summary>
		public ServiceCommunicationException(string message, CommunicationException innerException) : base(message + ": "+EX_MESSAGE, innerException.Message, innerException) { }

	}

	public class ServiceNotStartedException : DentalShareException
	{
		const string EX_MESSAGE = "Local Dentalshare service not started";

		public ServiceNotStartedException() : base(EX_MESSAGE) { }

		/// <summary>
		/// Through the base constructor that takes a message and an inner exception, Details
		/// receives the endpoint exception's full ToString text.
		/// </summary>
		public ServiceNotStartedException(EndpointNotFoundException innerException) : base(EX_MESSAGE, innerException) { }
	}

	public class UnknownPropertyException : DentalShareException
	{
		public UnknownPropertyException(string message) : base(message) {}
	}

	public class ServerUnreachableException : DentalShareException
	{
		public ServerUnreachableException(ServerUnreachableFault f) : base(f.Message) {}
	}

	public class WrongUserException : DentalShareException
	{
		public WrongUserException(WrongUserFault f) : base(f.Message) {}
	}

	public class UnknownJobException : DentalShareException
	{
		public UnknownJobException(UnknownJobFault f) : base(f.Message) {}
	}


}
