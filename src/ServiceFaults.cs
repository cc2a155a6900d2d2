namespace DentalShareServiceInterface
{
	/// <summary>
	/// Fault contracts of the local DentalShare service; each carries the message of its failure.
	/// </summary>
	public class AuthenticationFault
	{
		public string Message { get; set; }
	}

	public class ServerUnreachableFault
	{
		public string Message { get; set; }
	}

	public class WrongUserFault
	{
		public string Message { get; set; }
	}

	public class UnknownJobFault
	{
		public string Message { get; set; }
	}
}
