using System;

namespace Tallara.Mobile.Core.Exceptions
{
    /// <summary>
    /// An error whose Message (and Details) can be shown to the user as they are.
    /// </summary>
    public class UserFriendlyException : Exception
    {
        public string Details { get; private set; }

        public UserFriendlyException(string message)
            : base(message)
        {
        }

        public UserFriendlyException(string message, string details)
            : base(message)
        {
            Details = details;
        }
    }
}
