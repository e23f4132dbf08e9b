/*
 * Base types for application errors: each carries a message, and the generic form adds an enum
 * code alongside it.
 */
using System;

namespace Misazo.MeldeVan.Application.Common
{
    public abstract class ApplicationError
    {
        protected ApplicationError(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public abstract class ApplicationError<TCode> : ApplicationError where TCode : Enum
    {
        /// <summary>
        /// The message is optional, so an error can carry just its code, with a null message.
        /// </summary>
        protected ApplicationError(TCode code, string message = null) : base(message)
        {
            Code = code;
        }

        public TCode Code { get; }
    }
}
