using System;

namespace Nice.Systems.Remotes
{
    /// <summary>
    /// Opera (certified FLOR) remote. The first seven frame bytes are the FLOR frame. A longer,
    /// certified frame goes on with the certificate in bytes 7-10 (high nibble of byte 7: the
    /// certificate type, then 28 bits of certificate), the message in byte 11 and in byte 12 the
    /// priority (bits 0-3), the certificate priority (bits 4-6) and the repeater flag (bit 7).
    /// </summary>
    public class OneRemote : FlorRemote
    {
        public enum RemoteBrandEnum
        {
            BRAND_UNKNOWN = 255
        }

        public enum RemoteModelEnum
        {
            MODEL_UNKNOWN = 65535
        }

        private RemoteBrandEnum brand = RemoteBrandEnum.BRAND_UNKNOWN;
        private RemoteModelEnum model = RemoteModelEnum.MODEL_UNKNOWN;
        private int frameType;
        private int certificate;
        private int certificateType;
        private int certificatePriority;
        private int message;
        private int priority;
        private bool repeaterEnabled;
        private bool locked;

        public OneRemote()
            : base()
        {
            this.CodingType = CodingTypeEnum.FLOR_CERT;
        }

        public RemoteBrandEnum Brand { get { return brand; } }
        public RemoteModelEnum Model { get { return model; } }

        public void SetModel(RemoteBrandEnum brand, RemoteModelEnum model)
        {
            this.brand = brand;
            this.model = model;
        }

        /// <summary>
        /// Length of the last decoded frame: 7 for a plain frame, more for a certified one.
        /// </summary>
        public int FrameType { get { return frameType; } }
        public int Certificate { get { return certificate; } }
        public string CertificateAsString { get { return certificate.ToString("X7"); } }
        public int CertificateType { get { return certificateType; } }
        public int CertificatePriority { get { return certificatePriority; } }
        public int Message { get { return message; } }
        public string MessageAsString { get { return "0x" + message.ToString("X2"); } }
        public int Priority { get { return priority; } }
        public bool RepeaterEnabled { get { return repeaterEnabled; } }

        public bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        /// <summary>
        /// Remotes of the OPERA_868 family work at 868 MHz.
        /// </summary>
        public bool Is868
        {
            get { return Family == "OPERA_868"; }
        }

        public override void Decode(byte[] frame)
        {
            base.Decode(frame);
            frameType = frame.Length;
            if (frame.Length >= 13)
            {
                certificateType = frame[7] >> 4;
                certificate = (frame[7] & 0x0f) * 256 * 256 * 256 + frame[8] * 256 * 256 + frame[9] * 256 + frame[10];
                message = frame[11];
                priority = frame[12] & 0x0f;
                certificatePriority = (frame[12] >> 4) & 0x07;
                repeaterEnabled = (frame[12] & 0x80) != 0;
            }
        }
    }
}
