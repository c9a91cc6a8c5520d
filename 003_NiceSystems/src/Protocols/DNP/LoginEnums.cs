using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Menu a device opens after login; AnonymousMode means no menu.
    /// </summary>
    public enum MenuModeEnum
    {
        AnonymousMode,
        UserMode,
        InstallerMode
    }

    /// <summary>
    /// Who is logged in on a device.
    /// </summary>
    public enum LoginModeEnum
    {
        AnonymousMode,
        UserMode,
        InstallerMode
    }
}
