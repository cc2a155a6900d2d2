/*
 * Runs one failure of each kind through a throw and a catch of their shared base type, so each
 * line shows the concrete type name, the message and, when present, the first line of the details.
 */
using System;
using System.ServiceModel;
using DentalShareServiceInterface;

namespace DentalShareConnector.Example
{
	/// <summary>
	/// Throws each kind of failure of the local service with the given text, catches it as DentalShareException and prints it.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			// With no argument, one fixed text is used for every failure.
			string text = args.Length > 0 ? args[0] : "The local service failed";
			Func<DentalShareException>[] failures =
			{
				() => new AuthenticationException(new AuthenticationFault { Message = text }),
				() => new ServerUnreachableException(new ServerUnreachableFault { Message = text }),
				() => new WrongUserException(new WrongUserFault { Message = text }),
				() => new UnknownJobException(new UnknownJobFault { Message = text }),
				() => new ServiceCommunicationException(new CommunicationException(text)),
				() => new ServiceNotStartedException(new EndpointNotFoundException(text)),
				() => new UnknownPropertyException(text),
			};
			foreach (Func<DentalShareException> failure in failures)
			{
				try
				{
					throw failure();
				}
				catch (DentalShareException e)
				{
					Console.WriteLine(e.GetType().Name + ": " + e.Message);
					if (e.Details != null)
					{
						// Details can hold a whole exception text over several lines, so only its
						// first line is printed, with any trailing carriage return cut.
						Console.WriteLine("\t" + e.Details.Split('\n')[0].TrimEnd('\r'));
					}
				}
			}
		}
	}
}
