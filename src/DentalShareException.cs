using DentalShareServiceInterface;
using System;

namespace DentalShareConnector
{
    /// <summary>
    /// Base of the DentalShare exception hierarchy. All DentalShare exceptions are descendants of this exception.
    /// </summary>
    public class DentalShareException : Exception
    {
        /// <summary>
        /// Detailed information about the exception, including exception details, call stack, and so on.
        /// </summary>
        public readonly string Details;

        public DentalShareException(string message) : base(message) { }

        /// <summary>
        /// Details is stored exactly as passed, including null.
        /// </summary>
        public DentalShareException(string message, string details) : base(message)
        {
            Details = details;
        }

        /// <summary>
        /// A null inner exception gives a null message and leaves Details null; otherwise Details
        /// holds the full ToString text, including type and call stack.
        /// </summary>
        public DentalShareException(Exception innerException) : base(innerException != null ? innerException.Message : null, innerException)
        {
            if (innerException != null) Details = innerException.ToString();
        }

        public DentalShareException(string message, Exception innerException) : base(message, innerException)
        {
            if (innerException != null) Details = innerException.ToString();
        }

        /// <summary>
        /// Details is taken as given here and is not derived from innerException, so it may differ
        /// from the inner exception's text.
        /// </summary>
        public DentalShareException(string message, string details, Exception innerException) : base(message, innerException)
        {
            Details = details;
        }
    }
}
