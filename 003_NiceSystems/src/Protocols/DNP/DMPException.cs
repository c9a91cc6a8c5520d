/*
 * Wraps a DMP error code in an exception whose message reads "ErrorCode = " followed by the code's
 * enum name, and exposes that code read-only.
 */
using System;
using Nice.Common;
using Nice.Common.Log;

namespace Nice.Systems.Protocols.DNP
{
    public class DMPException : Exception
    {
        private DMPErrorCodesEnum errorCode;

        public DMPErrorCodesEnum ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        public DMPException(DMPErrorCodesEnum errorCode)
            : base("ErrorCode = " + errorCode)
        {
            this.errorCode = errorCode;
        }
    }
}
