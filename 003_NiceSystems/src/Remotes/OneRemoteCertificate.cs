using System;

namespace Nice.Systems.Remotes
{
    /// <summary>
    /// A certificate to write into an Opera remote: the 28-bit certificate, the buttons it
    /// applies to and their function.
    /// </summary>
    public class OneRemoteCertificate
    {
        public enum FunctionEnum
        {
            PLAIN = 0,
            COMPLEX = 1
        }

        private int certificate;
        private int buttonsMask;
        private byte function;

        public int Certificate
        {
            get { return certificate; }
            set { certificate = value; }
        }

        public int ButtonsMask
        {
            get { return buttonsMask; }
            set { buttonsMask = value; }
        }

        public byte Function
        {
            get { return function; }
            set { function = value; }
        }

        public void ResetAllButtons()
        {
            buttonsMask = 0;
        }
    }
}
