using System;

namespace MTInterfaceDotNet
{
    /// <summary>
    /// Raised when a native call fails; carries the library's last error code and text.
    /// </summary>
    public class MTException : Exception
    {
        private readonly CompletionCodes code;

        public MTException(CompletionCodes code, string message)
            : base(message)
        {
            this.code = code;
        }

        public CompletionCodes Code
        {
            get { return this.code; }
        }

        /// <summary>
        /// Builds the exception from the library's last error.
        /// </summary>
        public static MTException CreateException()
        {
            return new MTException((CompletionCodes)MT.LastError, MT.LastErrorString);
        }
    }
}
