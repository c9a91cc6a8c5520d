/*
 * Exception for device errors that carries a one-byte error code; its message can come from the
 * module's resources, keyed by that code.
 */
using System;
using System.Text;

namespace Nice.BluePC.IO
{
    public class BluePCException : Exception
    {
        private byte errorCode;
        private String customMessage;

        public BluePCException(String message, byte errorCode)
            : base(message)
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Looks up the resource key bbox_ plus the code, so code 7 reads bbox_7. Without such a
        /// resource the message is Result = 7.
        /// </summary>
        public BluePCException(byte errorCode)
            : base()
        {
            this.errorCode = errorCode;
            this.customMessage = ModuleResources.ResourceManager.GetString("bbox_" + errorCode);
            if (this.customMessage == null)
            {
                this.customMessage = String.Format("Result = {0}", errorCode.ToString());
            }
        }

        public byte ErrorCode
        {
            get
            {
                return this.errorCode;
            }
        }

        /// <summary>
        /// Prefers the resource or fallback text. The message-and-code constructor leaves
        /// customMessage null, so base.Message is returned there.
        /// </summary>
        public override string Message
        {
            get
            {
                if (String.IsNullOrEmpty(this.customMessage))
                {
                    return base.Message;
                }
                else
                {
                    return this.customMessage;
                }
            }
        }
    }
}
