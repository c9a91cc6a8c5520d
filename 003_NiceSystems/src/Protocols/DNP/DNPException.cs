/*
 * Carries a DNP error category alongside the message, and defaults to GenericError when only a
 * message is given.
 */
using System;

namespace Nice.Systems.Protocols.DNP
{
    public class DNPException : Exception
    {
        public enum ErrorEnum : int
        {
            GenericError = 0,
            ReadTimeout,
            WriteTimeout,
            ReadError,
            WriteError,
            ChecksumError
        }

        private ErrorEnum errorCode;

        public ErrorEnum ErrorCode
        {
            get { return errorCode; }
        }

        public DNPException(string msg)
            : base(msg)
        {
            this.errorCode = ErrorEnum.GenericError;
        }

        public DNPException(string msg, ErrorEnum errorCode)
            : base(msg)
        {
            this.errorCode = errorCode;
        }

        public override string Message
        {
            get
            {
                // Appends the category name, so the message "no reply" with ReadTimeout reads "no
                // reply:ReadTimeout".
                return base.Message + ":" + errorCode;
            }
        }
    }
}
