using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// An Opera receiver, reached through the O-Box radio or over DNP.
    /// </summary>
    public interface IOneXIControlUnitManager
    {
        RadioTypeEnum Type { get; }

        CodingTypeEnum CodingType { get; set; }

        /// <summary>
        /// channels holds one bit per output channel; the timers are the two output timers.
        /// </summary>
        void GetOutputStatus(out byte channels, out int timer1, out int timer2);

        void SendOutputCommand(int button, int command);

        void GetKeys(ref ushort distributorKey, ref ushort installerKey, ref ushort installationKey, ref ushort alteraKey);
        bool SetDistributorKey(ushort newKey);
        bool SetInstallerKey(ushort newKey);
        bool SetInstallationKey(ushort newKey);
        bool SetAlteraKey(ushort newKey);

        /// <summary>
        /// The receiver's own keys (written one at a time; read them with GetKeys).
        /// </summary>
        ushort DistributorKey { get; set; }
        ushort InstallerKey { get; set; }
        ushort InstallationKey { get; set; }
        ushort AlteraKey { get; set; }

        /// <summary>
        /// The receiver's configuration word, high byte first.
        /// </summary>
        byte[] Configuration { get; set; }
        int GetCertificate(int index);
        uint MACAddress { get; }
        uint PIN { get; set; }
        bool FormatMemory(FormatTypeEnum formatType);
    }
}
