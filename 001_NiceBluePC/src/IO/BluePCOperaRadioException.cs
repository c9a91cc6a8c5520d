/*
 * Exception carrying the ACK value from the Opera radio device manager alongside a message; Ack
 * can also be set after construction.
 */
using System;

namespace Nice.BluePC.IO
{
    public class BluePCOperaRadioException : Exception
    {
        private BluePCOperaRadioDeviceManager.ACKEnum ack;

        public BluePCOperaRadioDeviceManager.ACKEnum Ack
        {
            get
            {
                return this.ack;
            }
            set
            {
                this.ack = value;
            }
        }

        public BluePCOperaRadioException(String msg, BluePCOperaRadioDeviceManager.ACKEnum ack) :
            base(msg)
        {
            this.ack = ack;
        }
    }
}
