using DentalShareServiceInterface;

namespace DentalShareConnector
{
    public class AuthenticationException : DentalShareException
    {
        /// <summary>
        /// The message comes from the service fault; Details stays null.
        /// </summary>
        public AuthenticationException(AuthenticationFault f) : base(f.Message) { }
    }
}
