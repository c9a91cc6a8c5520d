/*
 * Talks to a device over one shared connector (serial, USB, Bluetooth or TCP/IP) by framed
 * request/response packets. Outgoing packets are framed as 0xFF, a length byte, the body and an
 * 8-bit additive checksum. Incoming packets are checked against the same frame. WriteData and
 * ReadData run on MainForm's thread when it is set, and every exchange holds the static ThisLock.
 * WriteDataAndWait pairs a send with a read and adds retries. Each device command below builds a
 * RequestPacket for the PC device with a command code and turns a non-OK result byte into a
 * BluePCException. The connector field is static, so all instances share it. InitConnector picks a
 * connector by probing the boot firmware version through a throwaway one-attempt client.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Nice.Common.Log;
using Nice.Common.IO;
using Nice.Common.Utils;
using Nice.BluePC.Common;

namespace Nice.BluePC.IO
{
    public class BluePCClient
    {
        #region Costanti
        /// <summary>
        /// Source name passed to every CommonLogger call in this class.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.IO.BluePCClient";

        /// <summary>
        /// Defaults equal the "unlocked" values: IsLocked treats 0 and an Altera key of 0xFFFF as
        /// no lock, and ResetKeys writes exactly these.
        /// </summary>
        public const ushort ALTERA_KEY_DEFAULT        = 0xFFFF;
        public const ushort DISTRIBUTOR_KEY_DEFAULT   = 0;
        public const ushort INSTALLER_KEY_DEFAULT     = 0;
        public const ushort INSTALLATION_KEY_DEFAULT  = 0;

        /// <summary>
        /// Slot numbers sent as the first parameter of the key commands 0x06 (set) and 0x08 (get);
        /// they are static and writable, so a change affects every instance.
        /// </summary>
        public static byte DISTRIBUTOR_KEY  = 0x02;
        public static byte INSTALLER_KEY    = 0x03;
        public static byte INSTALLATION_KEY = 0x04;
        public static byte ALTERA_KEY       = 0x01;

        /// <summary>
        /// When non-null, WriteData and ReadData run their work through MainForm.Invoke, so the
        /// caller blocks until the form's thread has finished the exchange.
        /// </summary>
        public static System.Windows.Forms.Form MainForm = null;

        #endregion

        /// <summary>
        /// GetRadioType maps reply byte 0 to Freq_433 and 1 to Freq_433_868; the aliases share
        /// those values, so for example Europe == MASTER and Australia == RC868 compare equal.
        /// </summary>
        public enum RadioTypeEnum
        {
            Unknown = 0,
            Freq_433 = 1,
            Freq_433_868 = 2,
            // Names the callers use for a required radio: 433 only, or 868 as well.
            Europe = Freq_433,
            MASTER = Freq_433,
            RC433 = Freq_433,
            Australia = Freq_433_868,
            SLAVE868 = Freq_433_868,
            RC868 = Freq_433_868,
            BPC_RADIO_T2 = Freq_433_868
        }

    #region fields

        /// <summary>
        /// Number of attempts, not extra retries: with 3, a failing write is tried at most three
        /// times before the error is thrown.
        /// </summary>
        public int DefaultRetry
        {
            get { return defaultRetry; }
        }

        /// <summary>
        /// Static, so one lock serialises every exchange across all instances; Monitor locks are
        /// re-entrant, which lets _WriteData call Connect and WriteDataAndWait call _WriteData
        /// while already holding it.
        /// </summary>
        public static object ThisLock = new object();

        /// <summary>
        /// SearchForConnector lowers this to 1 on its probe client so a silent port fails after a
        /// single attempt.
        /// </summary>
        private int defaultRetry = 3;

        // private Delegate
        private delegate void ExecuteReadData(IPacket packet);
        private delegate void ExecuteWriteData(IPacket packet);

        // Battery Level
        private static double refBatteryLevel = 5.0;
        private static double maxBatteryLevel = 6.9;
        private static double lowBatteryLevel = 0.85 * maxBatteryLevel;
        private static double zeroBatteryLevel = 0.82 * maxBatteryLevel;
        private static double deltaBatteryLevel = maxBatteryLevel - zeroBatteryLevel;

        /// <summary>
        /// Shared by every instance; the private constructor overwrites it, and Disconnect nulls it
        /// so the next Connect reinitialises it.
        /// </summary>
        private static IConnector connector;

        /// <summary>
        /// Null on probe clients built by the private constructor; InitConnector, GetConnector and
        /// DNPDeviceManager dereference it, so they need an instance from the public constructor.
        /// </summary>
        private ApplicationProfile currentProfile = null;

        private BluePCRemoteConnectorManager remote;
        private BluePCRadioDeviceManager radio;
        private BluePCTransponderDeviceManager transponder;
        private BluePCOpticalDeviceManager optical;
        private BluePCOperaRadioDeviceManager operaRadio;
        private Nice.Systems.ControlUnits.IMemoryManager memory;
        private BluePCSMXManager smx;
        private SnifferDeviceManager sniffer;

        /// <summary>
        /// Local copies of the device keys, filled by ReadOperaKeys and the Set*Key methods;
        /// IsLocked reads only these, not the device.
        /// </summary>
        private ushort distributorKey;
        private ushort installerKey;
        private ushort installationKey;

        /// <summary>
        /// Snapshot taken by BackupKeys and written back by RestoreKeys.
        /// </summary>
        private ushort oldDistributorKey;
        private ushort oldInstallerKey;
        private ushort oldInstallationKey;
        private ushort oldAlteraKey;

        /// <summary>
        /// Starts at the unlocked Altera value so a fresh client reports unlocked until keys are
        /// read.
        /// </summary>
        private ushort alteraKey = 0xFFFF;

        /// <summary>
        /// Cache for the FirmwareVersion property; null means "not yet read".
        /// </summary>
        private string firmwareVersion;
    #endregion

    #region properties

        public IConnector Connector
        {
            get { return connector; }
        }

        public BluePCRemoteConnectorManager RemoteConnectorManager
        {
            get { return this.remote; }
        }

        public BluePCRadioDeviceManager RadioDeviceManager
        {
            get { return this.radio; }
        }

        public BluePCTransponderDeviceManager TransponderDeviceManager
        {
            get { return this.transponder; }
        }

        public BluePCOpticalDeviceManager OpticalDeviceManager
        {
            get { return this.optical; }
        }

        public BluePCOperaRadioDeviceManager OperaRadioDeviceManager
        {
            get { return this.operaRadio; }
        }

        public Nice.Systems.ControlUnits.IMemoryManager MemoryManager
        {
            get { return this.memory; }
        }

        public BluePCSMXManager SMXManager
        {
            get { return this.smx; }
        }

        public SnifferDeviceManager SnifferManager
        {
            get { return sniffer; }
        }

	//DNP
	private BluePCDNPConnectorManager dnp;
	public BluePCDNPConnectorManager DNPManager
        {
            get { return this.dnp; }
        }

	/// <summary>
	/// Created on first access of DNPDeviceManager, not in the constructor.
	/// </summary>
	private Nice.Systems.Protocols.DNP.DNPDeviceManager deviceManager = null;
	public Nice.Systems.Protocols.DNP.DNPDeviceManager DNPDeviceManager
        { 
            get 
            {
                if (deviceManager == null )
                {
                    // Built on the dnp connector manager with address (0x00,0x0F) and opened at
                    // once.
                    deviceManager = new Nice.Systems.Protocols.DNP.DNPDeviceManager(dnp, new Nice.Systems.Protocols.DNP.DNPAddress(0x00,0x0F));
                    deviceManager.Open();
                    // Read timeout covers every attempt: with a 1000 ms connector timeout and
                    // DefaultRetry 3 it is 1000*(3+1) = 4000 ms, while each dnp exchange gets half
                    // the timeout, 500 ms.
                    deviceManager.DMPClient.ReadTimeout = currentProfile.Connectors.GetCurrentConnectorSettings().Timeout * (this.DefaultRetry + 1);
                    dnp.Timeout = currentProfile.Connectors.GetCurrentConnectorSettings().Timeout / 2;
                }

                return deviceManager; 
            }
        }

        public ushort DistributorKey
    {
            get { return this.distributorKey; }
            set { this.distributorKey = value; }
        }
        public ushort InstallerKey
        {
            get { return this.installerKey; }
            set { this.installerKey = value; }
        }
        public ushort InstallationKey
        {
            get { return this.installationKey; }
            set { this.installationKey = value; }
        }
        public ushort AlteraKey
        {
            get { return this.alteraKey; }
            // Normalises the key: 0 becomes 0xFFFF, then the top four bits are always set, so
            // 0x0123 is stored as 0xF123 and 0 as 0xFFFF.
            set 
            { this.alteraKey = value;

              if (this.alteraKey == 0)
                  this.alteraKey = 0xFFFF;

              this.alteraKey |= 0xF000;
            }
        }
    #endregion

    #region constructors

        // SearchForConnector
        private BluePCClient(int t4OpenDelay, IConnector conn)
        {
            // Assigns the static field, so while a probe client exists every instance talks
            // through the candidate connector.
            connector = conn;

            this.remote      = new BluePCRemoteConnectorManager(this);
            this.radio       = new BluePCRadioDeviceManager(this);
            this.optical     = new BluePCOpticalDeviceManager(this);
            this.transponder = new BluePCTransponderDeviceManager(this);
            this.operaRadio  = new BluePCOperaRadioDeviceManager(this);
            this.memory      = new BluePCMemoryManager(this);
            this.smx         = new BluePCSMXManager(this);
            // The probe has no profile, so the DNP open delay is passed in directly.
            this.dnp         = new BluePCDNPConnectorManager(t4OpenDelay,this);
            this.sniffer     = new SnifferDeviceManager(this);
        }

        /// <summary>
        /// Leaves the connector untouched; the first Connect calls InitConnector(false) when no
        /// connector is set yet.
        /// </summary>
        public BluePCClient(ApplicationProfile currentProfile)
        {
            this.currentProfile = currentProfile;

            this.remote      = new BluePCRemoteConnectorManager(this);
            this.radio       = new BluePCRadioDeviceManager(this);
            this.optical     = new BluePCOpticalDeviceManager(this);
            this.transponder = new BluePCTransponderDeviceManager(this);
            this.operaRadio  = new BluePCOperaRadioDeviceManager(this);
            this.memory      = new BluePCMemoryManager(this);
            this.smx         = new BluePCSMXManager(this);
            this.dnp         = new BluePCDNPConnectorManager(currentProfile.Connectors.GetCurrentConnectorSettings().OpenDelay, this);
            this.sniffer     = new SnifferDeviceManager(this);
        }

    #endregion

    #region methods

        /// <summary>
        /// Drops any current connector, tries the profile's current type, and with auto also tries
        /// Serial, Usb and Bluetooth in that order. The first type that answers the probe is saved
        /// as the profile's current type. TcpIp is never tried automatically. Throws
        /// InvalidConnector when nothing answers.
        /// </summary>
        public void InitConnector(bool auto)
        {         
            if (connector != null)
            {
                try
                {
                    // Disconnect failures are ignored so a dead port cannot block
                    // reinitialisation.
                    Disconnect();
                }
                catch
                {
                    //DO NOTHING
                }
            }

            try
            {
                // SearchForConnector returns an already open connector or null.
                connector = this.SearchForConnector(currentProfile.Connectors.Current);
            }
            catch (Exception)
            {
                connector = null;
            }

            if (connector == null)
            {
                // Provo a pingare i connettori automaticamente.
                if (auto)
                {    
                   if ((connector = SearchForConnector("Serial")) != null)
                        currentProfile.Connectors.Current = "Serial";
                    else if ((connector = SearchForConnector("Usb")) != null)
                        currentProfile.Connectors.Current = "Usb";
                    else if ((connector = SearchForConnector("Bluetooth")) != null)
                        currentProfile.Connectors.Current = "Bluetooth";
                }
            }

            if (connector == null)
            {
                throw new BluePCException(ModuleResources.error_conn_obox, (byte)BluePCErrorEnum.InvalidConnector);
            }

            if (connector != null)
            {
                // Replaces the fixed 5 s or 10 s probe timeouts with the profile's configured
                // timeout.
                connector.ReadTimeout = currentProfile.Connectors.GetCurrentConnectorSettings().Timeout;
                connector.WriteTimeout = currentProfile.Connectors.GetCurrentConnectorSettings().Timeout;
            }
            else
            {
                throw new BluePCException(ModuleResources.error_conn_obox, (byte)BluePCErrorEnum.OKErrorCode);
            }
        }

        /// <summary>
        /// Maps a type name to a new, unopened connector built from the profile; an unknown name
        /// gives null.
        /// </summary>
        private Nice.Common.IO.IConnector GetConnector(string type)
        {
            Nice.Common.IO.IConnector connector = null;

               switch (type)
            {
                case "Bluetooth":

                    string inPort = currentProfile.Connectors.Bluetooth.InPort;
                    string outPort = currentProfile.Connectors.Bluetooth.OutPort;
                    int baudRate = currentProfile.Connectors.Bluetooth.BaudRate;

                    // Bluetooth uses one port for both directions unless a non-blank out port is
                    // configured.
                    if (outPort == null || outPort.Trim().Length == 0)
                        connector = new Nice.Common.IO.SerialConnector(inPort, baudRate);
                    else
                        connector = new Nice.Common.IO.SerialConnector(inPort, outPort, baudRate);

                    break;

                case "Serial":

                    connector = new Nice.Common.IO.SerialConnector(
                        currentProfile.Connectors.Serial.Port,
                        currentProfile.Connectors.Serial.BaudRate);
                    break;

                case "TcpIp":

                    connector = new Nice.Common.IO.TCPIPConnector(
                        currentProfile.Connectors.TcpIp.Address,
                        currentProfile.Connectors.TcpIp.Port);
                    break;

                case "Usb":

                    connector = Nice.Common.IO.USBConnector.FindDevice(
                        currentProfile.Connectors.Usb.VendorId,
                        currentProfile.Connectors.Usb.ProductId);
                    break;

                default:

                    connector = null;
                    break;
            }

            return connector;
        }

        /// <summary>
        /// Builds and opens a candidate connector, then confirms a device answers by asking for its
        /// boot firmware version. Returns the open connector on success and null on any failure. A
        /// null connector, such as one from an unknown type name, fails at the timeout assignment
        /// and also ends in null.
        /// </summary>
        public Nice.Common.IO.IConnector SearchForConnector(string type)
        {
            Nice.Common.IO.IConnector connector = null;

            try
            {
                connector = this.GetConnector(type);

                // TCP/IP gets 10 s timeouts, every other type 5 s, for the probe only.
                if (connector is TCPIPConnector)
                {
                    connector.ReadTimeout = 10000;
                    connector.WriteTimeout = 10000;
                }
                else
                {
                    connector.ReadTimeout = 5000;
                    connector.WriteTimeout = 5000;
                }

                connector.Connect();

                CommonLogger.Debug(CLASS_NAME, "SearchForConnector", "Connected... Wait");
                // Short pause after opening before the first request.
                Thread.Sleep(200);

                BluePCClient bpc = new BluePCClient(
                    currentProfile.Connectors.GetCurrentConnectorSettings().OpenDelay, 
                    connector);
                bpc.defaultRetry = 1;

                // GetBootFirmwareVersion does not catch errors, so a timeout, bad frame or device
                // error lands in the catch below.
                string result = bpc.GetBootFirmwareVersion();

                if (result != null && result.Trim().Length > 0)
                    return connector;
                else
                    return null;
            }
            catch (Exception)
            {
                // The candidate is closed on failure; if it is null this throws and is ignored.
                try { connector.Disconnect(); }
                catch (Exception) { }

                return null;
            }
        }

        /// <summary>
        /// Checks only that a connector object is set, not that its port is open.
        /// </summary>
        public bool IsConnectionValid()
        {
            return (connector != null);
        }

        /// <summary>
        /// Lazily initialises without auto-detection, then opens the port if closed and waits 500
        /// ms before use. On any failure the connector is closed and the original exception
        /// rethrown.
        /// </summary>
        public void Connect()
        {
            lock (ThisLock)
            {
                try
                {
                    if (connector == null)
                        InitConnector(false);

                    if (!connector.IsOpen())
                    {
                        connector.Connect(); 
                        Thread.Sleep(500);

                        CommonLogger.Debug(CLASS_NAME, "Contructor", "Connected.");
                    }
                }
                catch
                {
                    // If InitConnector failed, connector is null here and the resulting exception
                    // is swallowed, so the caller still sees the original error.
                    try { connector.Disconnect(); }
                    catch { }

                    throw;
                }
            }
        }

        /// <summary>
        /// Nulls the shared connector only after Disconnect succeeds; if closing throws, the
        /// connector stays set and the error is swallowed.
        /// </summary>
        public void Disconnect()
        {
            lock (ThisLock)
            {
                try
                {
                    connector.Disconnect();
                    connector = null;

                    CommonLogger.Debug(CLASS_NAME, "Contructor", "Disconnected.");
                }
                catch
                {
                    //DO NOTHING
                }
            }
        }

        /// <summary>
        /// Public entry that hops onto MainForm's thread when one is registered.
        /// </summary>
        public void WriteData(IPacket packet)
        {
            if (BluePCClient.MainForm != null)
            {
                ExecuteWriteData d = new ExecuteWriteData(_WriteData);
                BluePCClient.MainForm.Invoke(d, new object[] { packet });
            }
            else
            {
                _WriteData(packet);
            }
        }

        /// <summary>
        /// Frames and sends one packet, reconnecting before each attempt. Connect sits outside the
        /// try, so a failure to connect propagates at once and is not retried.
        /// </summary>
        private void _WriteData(IPacket packet)
        {
            lock (ThisLock)
            {
                int currRetry = defaultRetry;

                while (currRetry > 0)
                {
                    Connect();

                    try
                    {
                        byte[] bytes = packet.GetBytes();

                        // aggiunta dei marcatori di inizio e fine
                        byte[] buffer = new byte[2 + bytes.Length + 1];
                        buffer[0] = 0xFF;
                        // The length field is a single byte, so a body must stay at or below 255
                        // bytes.
                        buffer[1] = (byte)bytes.Length;

                        // copio dentro buffer il contenuto di bytes
                        System.Array.Copy(bytes, 0, buffer, 2, bytes.Length);

                        // calcolo il CRC
                        // cheksun: part 1 - header
                        byte checkSum = 0;

                        // part 2 - message body
                        for (int i = 0; i < buffer.Length - 1; i++)
                        {
                            // Sum over marker, length and body, wrapping at 256: body {0x01,0x05}
                            // gives 0xFF+0x02+0x01+0x05 = 263, and 263-256 = 0x07.
                            checkSum += buffer[i];
                        }

                        buffer[buffer.Length - 1] = checkSum;

                        // trasmissione dati.
                        connector.WritePacket(buffer);

                        // Finisce la prova:
                        return;
                    }
                    catch (Exception e)
                    {
                        currRetry--;

                        CommonLogger.Error(CLASS_NAME, "WriteData", e.Message + " on " + e.StackTrace);

                        if (currRetry == 0)
                        {
                            // After the last attempt the error becomes a BluePCException with the
                            // CommunicaionError code.
                            throw new BluePCException(ModuleResources.error_conn_obox + e.Message, (byte)BluePCErrorEnum.CommunicaionError);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a packet and reads one reply, repeating the whole exchange up to defaultRetry
        /// times with 250 ms between attempts. Each send already retries inside _WriteData, so with
        /// 3 the worst case is 3*3 = 9 write attempts. Every failure surfaces as a BluePCException
        /// with CommunicaionError.
        /// </summary>
        public ByteArrayResponsePacket WriteDataAndWait(IPacket packet)
        {
            ByteArrayResponsePacket response = null;

            lock (ThisLock)
            {
                int currRetry = defaultRetry;

                try
                {
                    while (currRetry > 0)
                    {
                        try
                        {
                            _WriteData(packet);

                            // A new response object is made per attempt so a failed read leaves
                            // nothing behind.
                            response = new ByteArrayResponsePacket(2);
                            _ReadData(response);

                            return response;
                        }
                        catch (Exception ex)
                        {
                            CommonLogger.Error(ex, CLASS_NAME, "WriteDataAndWait", ex.Message + " on " + ex.StackTrace);

                            currRetry--;

                            Thread.Sleep(250);

                            if (currRetry == 0)
                            {
                                throw;
                            }

                        }
                    }

                    // Reached only when defaultRetry is 0 or less, since otherwise the loop always
                    // returns or rethrows.
                    CommonLogger.Warn(CLASS_NAME, "WriteDataAndWait", "Errore nella scrittura del pacchetto");

                    throw new Exception("generic error");
                }
                catch (Exception ex)
                {
                    // Inner BluePCExceptions are wrapped again here, so the final one always
                    // carries CommunicaionError and the prefixed message.
                    CommonLogger.Error(ex, CLASS_NAME, "WriteDataAndWait", ex.Message + " on " + ex.StackTrace);

                    throw new BluePCException(ModuleResources.error_conn_obox + ex.Message, (byte)BluePCErrorEnum.CommunicaionError);
                }
            }
        }

        /// <summary>
        /// A single exchange at this level; _WriteData still retries the send itself.
        /// </summary>
        public ByteArrayResponsePacket WriteDataAndWaitNoRetry(IPacket packet)
        {
            ByteArrayResponsePacket response = null;
            
            lock (ThisLock)
            {
                try
                {
                    _WriteData(packet);

                    response = new ByteArrayResponsePacket(2);
                    _ReadData(response);

                    return response;
                }
                catch (Exception ex)
                {
                    CommonLogger.Error(ex, CLASS_NAME, "WriteDataAndWaitNoRetry", ex.Message + " on " + ex.StackTrace);
                    throw new BluePCException(ModuleResources.error_conn_obox + ex.Message, (byte)BluePCErrorEnum.CommunicaionError);
                }
            }
        }

        /// <summary>
        /// Reuses ExecuteWriteData because it has the same signature as _ReadData.
        /// </summary>
        public void ReadData(IPacket packet)
        {
            if (BluePCClient.MainForm != null)
            {
                ExecuteWriteData d = new ExecuteWriteData(_ReadData);
                BluePCClient.MainForm.Invoke(d, new object[] { packet });
            }
            else
            {
                _ReadData(packet);
            }
        }

        /// <summary>
        /// Reads one framed reply: two header bytes, a body of the length in header[1], then one
        /// checksum byte. The body is handed to result only if the marker and checksum match.
        /// </summary>
        private void _ReadData(IPacket result)
        {
            lock (ThisLock)
            {
                Connect();

                try
                {
                    //ROLL BACK
                    connector.ResetInputBuffer();

                    //HEADER BYTES
                    byte[] header = connector.ReadPacket(2);
                    // A missing 0xFF marker means the stream is out of step; the exception becomes
                    // a CommunicaionError below.
                    if (header[0] != 0xFF)
                        throw new Exception("Header Error");

                    //PACKET BYTES
                    byte[] bytes = connector.ReadPacket(header[1]);

                    // calcolo il CRC
                    // cheksun: part 1 - header
                    byte[] checkSumPacket = connector.ReadPacket(1);
                    // Checksum is computed the same way as on send, starting from marker plus
                    // length.
                    byte checkSum = (byte)(header[0] + header[1]);

                    // part 2 - message body
                    if (bytes != null)
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            checkSum += bytes[i];
                        }

                    // A mismatch rejects the whole reply, and result is not filled.
                    if (checkSumPacket[0] != checkSum)
                        throw new Exception("CRC Error");

                    // riempimento di packet
                    result.SetBytes(bytes);
                }
                catch (Exception ex)
                {
                    CommonLogger.Error(ex, CLASS_NAME, "ReadData", ex.Message + " on " + ex.StackTrace);
                    throw new BluePCException(ModuleResources.error_conn_obox + ex.Message, (byte)BluePCErrorEnum.CommunicaionError);
                }
            }
        }

        /// <summary>
        /// Turns any result byte other than OKErrorCode into a BluePCException carrying that code.
        /// </summary>
        public void CheckResponsePacket(ResponsePacket packet)
        {
            if (packet.Result != (byte)BluePCErrorEnum.OKErrorCode)
                throw new BluePCException(packet.Result);
        }

        // General
        public string FirmwareVersion
        {
            // Only null triggers a read; GetFirmwareVersion returns "" on failure, and that empty
            // string stays cached until the setter assigns null or a new value.
            get
            {
                if (firmwareVersion == null)
                    firmwareVersion = this.GetFirmwareVersion();
                return firmwareVersion;
            }
            set
            {
                firmwareVersion = value;
            }
        }

        /// <summary>
        /// Command 0x05; every error, including a non-OK result, yields "" instead of an exception.
        /// </summary>
        public string GetFirmwareVersion()
        {
            string retStr = "";
            RequestPacket  request  = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x05;
            try
            {
                response = WriteDataAndWait(request);
                CheckResponsePacket(response);
                retStr = StringUtils.GetZeroString(response.Buffer);
            }
            catch
            {
                retStr = "";
            }

            return retStr;
        }

        /// <summary>
        /// Command 0x10; as with the firmware string, errors yield "".
        /// </summary>
        public string GetHardwareVersion()
        {
            string retStr = "";
            RequestPacket  request  = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device  = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x10;
            try
            {
                response = WriteDataAndWait(request);
                CheckResponsePacket(response);
                retStr = StringUtils.GetZeroString(response.Buffer);
            }
            catch
            {
                retStr = "";
            }

            return retStr;
        }

        /// <summary>
        /// Command 0x04; unlike its neighbours it lets errors propagate, which is what
        /// SearchForConnector's probe relies on. The first two reply bytes are formatted in
        /// decimal, so {1,7} gives "1.7".
        /// </summary>
        public string GetBootFirmwareVersion()
        {
            string retStr = "";
            RequestPacket  request  = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x04;

            response = WriteDataAndWait(request);
            CheckResponsePacket(response);

            retStr = response.Buffer[0] + "." + response.Buffer[1];

            return retStr;
        }

        /// <summary>
        /// Command 0x09; errors yield "".
        /// </summary>
        public string GetBTPin()
        {
            string retStr = "";
            RequestPacket  request  = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x09;
            try
            {
                response = WriteDataAndWait(request);
                CheckResponsePacket(response);
                retStr = StringUtils.GetZeroString(response.Buffer);
            }
            catch
            {
                retStr = "";
            }

            return retStr;
        }

        /// <summary>
        /// Command 0x07; the old and new PIN are sent back to back, one byte per character with no
        /// separator or length, and characters above 0xFF are cut to their low byte.
        /// </summary>
        public void SetBTPin(string oldPin, string newPin)
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x07;

            for (int i = 0; i < oldPin.Length; i++)
                request.AppendByteParam((byte)oldPin[i]);

            for (int i = 0; i < newPin.Length; i++)
                request.AppendByteParam((byte)newPin[i]);

            response = WriteDataAndWait(request);
            CheckResponsePacket(response);
        }

        /// <summary>
        /// Command 0x12; errors yield "".
        /// </summary>
        public string GetBTName()
        {
            string retStr = "";
            RequestPacket  request  = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x12;
            try
            {
                response = WriteDataAndWait(request);
                CheckResponsePacket(response);
                retStr = StringUtils.GetZeroString(response.Buffer);
            }
            catch
            {
                retStr = "";
            }

            return retStr;
        }

        /// <summary>
        /// Command 0x11; the name is converted by StringUtils.GetZeroString before sending, and
        /// errors propagate.
        /// </summary>
        public void SetBTName(string name)
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x11;
            request.AppendArrayParam(StringUtils.GetZeroString(name));
            
            response = WriteDataAndWait(request);
            CheckResponsePacket(response);
        }

        public delegate void ReadProgess(long progress, long total);

        /// <summary>
        /// Sends command 0x0 with no parameters first, then one command 0x0 per hex-file row
        /// carrying that row's bytes. Each packet must be accepted before the next is sent. rp must
        /// be non-null; it is called with 0 first and with the running byte count after each row.
        /// Any device error stops the update and propagates.
        /// </summary>
        public void UpdateFirmware(string HEXFileName, ReadProgess rp)
        {
            HexFile hexFile = null;

            try
            {
                hexFile = new HexFile(HEXFileName);
                long length = 0;
                // Progress total is half the file size.
                long total = hexFile.FileSize / 2;

                rp(0, total);

                byte[] row = null;

                //ERASE FIRST
                RequestPacket request = new RequestPacket();
                ResponsePacket response = new ResponsePacket();

                request.Device = (byte)BluePCDevice.BluePCIndex.PC;
                request.Command = 0x0;

                response = WriteDataAndWait(request);

                CheckResponsePacket(response);

                while ((row = hexFile.ReadLine()) != null)
                {
                    request = new RequestPacket();
                    response = new ResponsePacket();

                    request.Device = (byte)BluePCDevice.BluePCIndex.PC;
                    request.Command = 0x0;
                    request.AppendArrayParam(row);

                    response = WriteDataAndWait(request);

                    CheckResponsePacket(response);

                    length += row.Length;

                    rp(length, total);
                }

                rp(hexFile.FileSize, total);
            }
            finally
            {
                //DISPOSE CODE
                try { hexFile.Close(); }
                catch { }
            }
        }

        /// <summary>
        /// Command 0x0001; communication errors propagate, while a non-OK result ends as 0 percent
        /// because voltage is left at or set to zeroBatteryLevel.
        /// </summary>
        public int CheckBatteryStatus()
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x0001;
            response = WriteDataAndWait(request);

            double voltage = 0;
            try
            {
                CheckResponsePacket(response);

                byte[] buffer = response.Buffer;
                byte vext = buffer[0];
                byte r = buffer[1];
                byte r1 = buffer[2];

                // vext*(r+r1)/r1 is integer arithmetic, so it truncates before the double scaling:
                // vext=80, r=3, r1=1 gives 320, then 320*5.0/255 ≈ 6.275 V.
                voltage = (vext * (r + r1) / r1) * refBatteryLevel / 0xFF;
            }
            catch (BluePCException)
            {
                // se battery level bassissimo non riesco a leggere nulla
                byte result = response.Result;
                if (result == 0x9B)
                {
                    voltage = zeroBatteryLevel;
                }
            }

            // Only the lower end is clamped, so voltages under 5.658 read as 0 percent.
            if (voltage < zeroBatteryLevel)
                voltage = zeroBatteryLevel;
            
            
            // Continuing the example, (6.275-5.658)*100/1.242 ≈ 49.6, cast down to 49.
            return (int)((voltage - zeroBatteryLevel) * 100.0 / deltaBatteryLevel);
        }

        /// <summary>
        /// Command 0x06 with slot number, old key and new key as 16-bit parameters; the device's
        /// result decides acceptance.
        /// </summary>
        private void SetOperaKey(byte keyNumber, ushort oldKey, ushort newKey)
        {
            RequestPacket request = new RequestPacket();
            ResponsePacket response = new ResponsePacket();

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x06;
            request.AppendByteParam(keyNumber);
            request.AppendInt16Param(oldKey);
            request.AppendInt16Param(newKey);

            response = WriteDataAndWait(request);
            CheckResponsePacket(response);
        }

        /// <summary>
        /// Command 0x08 for one slot; the key is read with getInt16Param(1).
        /// </summary>
        public ushort GetOperaKey(byte keyNumber)
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 0x08;
            request.AppendByteParam(keyNumber);

            response = WriteDataAndWait(request);

            CheckResponsePacket(response);

            return response.getInt16Param(1);
        }

        /// <summary>
        /// Refreshes all four cached keys from the device; the Altera value goes through the
        /// property setter, so it is normalised.
        /// </summary>
        public void ReadOperaKeys()
        {
            this.DistributorKey = this.GetOperaKey(DISTRIBUTOR_KEY);
            this.InstallerKey = this.GetOperaKey(INSTALLER_KEY);
            this.InstallationKey = this.GetOperaKey(INSTALLATION_KEY);
            this.AlteraKey = this.GetOperaKey(ALTERA_KEY);
        }

        /// <summary>
        /// The only slot that needs its current key; the cache changes only after
        /// CheckResponsePacket passes.
        /// </summary>
        public void SetDistributorKey(ushort oldKey, ushort newKey)
        {
            this.SetOperaKey(DISTRIBUTOR_KEY, oldKey, newKey);

            this.DistributorKey = newKey;
        }

        /// <summary>
        /// Sends 0 as the old key; cache updated only on success.
        /// </summary>
        public void SetInstallerKey(ushort newKey)
        {
            this.SetOperaKey(INSTALLER_KEY, 0, newKey);

            this.InstallerKey = newKey;
        }

        public void SetInstallationKey(ushort newKey)
        {
            this.SetOperaKey(INSTALLATION_KEY, 0, newKey);

            this.InstallationKey = newKey;
        }

        /// <summary>
        /// Normalises first, so 0 is sent as 0xFFFF and 0x0123 as 0xF123, with 0xFFFF as the old
        /// key. The cache changes before the device call, so it keeps the new value even if the
        /// device rejects it.
        /// </summary>
        public void SetAlteraKey(ushort newKey)
        {
            this.AlteraKey = newKey;
            this.SetOperaKey(ALTERA_KEY, 0xFFFF, this.alteraKey);
        }

        /// <summary>
        /// Snapshot of the cached keys for a later RestoreKeys.
        /// </summary>
        public void BackupKeys()
        {
            this.oldDistributorKey = this.distributorKey;
            this.oldInstallationKey = this.installationKey;
            this.oldInstallerKey = this.installerKey;
            this.oldAlteraKey = this.alteraKey;
        }

        /// <summary>
        /// Writes back only slots whose cached value differs from the snapshot. The distributor
        /// slot passes its current cached key as the old key, so the cache must match the device.
        /// </summary>
        public void RestoreKeys()
        {
            if (this.distributorKey != this.oldDistributorKey)
                this.SetDistributorKey(this.distributorKey, this.oldDistributorKey);

            if (this.InstallationKey != this.oldInstallationKey)
                this.SetInstallationKey(this.oldInstallationKey);

            if (this.InstallerKey != this.oldInstallerKey)
                this.SetInstallerKey(this.oldInstallerKey);

            // The snapshot holds an already normalised value, and normalising it again leaves it
            // unchanged, so a restored Altera key compares equal afterwards.
            if (this.AlteraKey != this.oldAlteraKey)
                this.SetAlteraKey(this.oldAlteraKey);
        }

        /// <summary>
        /// Based only on the cached values.
        /// </summary>
        public bool IsLocked()
        {
            return this.distributorKey != 0 || this.installerKey != 0 || this.installationKey != 0 || (this.alteraKey != 0xFFFF);
        }

        /// <summary>
        /// The distributor key is left as is, so IsLocked can still return true afterwards.
        /// </summary>
        public void ResetKeys()
        {
            this.SetInstallerKey(0);
            this.SetInstallationKey(0);
            this.SetAlteraKey(0xFFFF);
        }

        /// <summary>
        /// Command 0x0D reads up to 32 bytes from an offset, repeated until a zero byte appears or
        /// the offset passes 32. That allows at most two requests, at offsets 0 and 32, and 64
        /// characters. Each byte becomes one char.
        /// </summary>
        public string GetOBoxDescription()
        {
            StringBuilder description = new StringBuilder();

            byte offset = 0;
            bool searching = true;

            while (searching && offset <= 32)
            {
                RequestPacket request = new RequestPacket();
                ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

                request.Device = (byte)BluePCDevice.BluePCIndex.PC;
                request.Command = 0x0D;
                request.AppendByteParam(offset);
                request.AppendByteParam(32);

                response = WriteDataAndWait(request);

                CheckResponsePacket(response);

                byte[] b = response.Buffer;
                for (int i = 0; i < b.Length && searching != false; i++)
                {
                    if (b[i] != 0x00)
                        description.Append((char)b[i]);
                    else
                        searching = false;

                }
                // Advances by the number of bytes actually returned.
                offset += (byte)b.Length;
            }

            return description.ToString();
        }

        /// <summary>
        /// Always writes two zero-padded 32-byte chunks at offsets 0 and 32 with command 0x0C. Up
        /// to 64 characters are stored and the rest ignored; "Gate" becomes 'G','a','t','e' plus 28
        /// zeros, then 32 zeros. Characters are cut to their low byte.
        /// </summary>
        public void SetOBoxDescription(string value)
        {
            byte offset = 0;

            for (int k = 0; k < 2; k++)
            {
                byte[] b = new byte[32];

                int i;
                for (i = 0; i < b.Length && i + offset < value.Length; i++)
                {
                    b[i] = (byte)value[i+offset];
                }

                RequestPacket request = new RequestPacket();
                ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

                request.Device = (byte)BluePCDevice.BluePCIndex.PC;
                request.Command = 0x0C;
                request.AppendByteParam(offset);
                request.AppendByteParam((byte)b.Length);
                request.AppendArrayParam(b);
                
                response = WriteDataAndWait(request);

                CheckResponsePacket(response);

                offset += (byte)b.Length;
            }
        }

        /// <summary>
        /// Command 0x0F; any failure returns 0, which looks the same as a device MAC of 0.
        /// </summary>
        public UInt32 GetMAC()
        {
            try
            {
                StringBuilder description = new StringBuilder();

                RequestPacket request = new RequestPacket();
                ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

                request.Device = (byte)BluePCDevice.BluePCIndex.PC;
                request.Command = 0x0F;

                response = WriteDataAndWait(request);

                CheckResponsePacket(response);

                UInt32 mac = response.getInt32Param(1);

                return mac;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Command 0x0E with the value as a 32-bit parameter; failures return false instead of
        /// throwing.
        /// </summary>
        public bool SetMAC(UInt32 mac)
        {
            try
            {
                StringBuilder description = new StringBuilder();

                RequestPacket request = new RequestPacket();
                ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

                request.Device = (byte)BluePCDevice.BluePCIndex.PC;
                request.Command = 0x0E;
                request.AppendInt32Param(mac);

                response = WriteDataAndWait(request);

                CheckResponsePacket(response);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Command 19 (0x13). Error code 0x64 maps to Unknown, any other BluePCException is
        /// rethrown, and an unrecognised type byte raises NotSupportedException, which this catch
        /// does not handle.
        /// </summary>
        public RadioTypeEnum GetRadioType()
        {
            RadioTypeEnum radioType = RadioTypeEnum.Unknown;

            RequestPacket  request  = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2);

            request.Device = (byte)BluePCDevice.BluePCIndex.PC;
            request.Command = 19;

            try
            {
                response = WriteDataAndWait(request);
                CheckResponsePacket(response);

                switch (response.Buffer[0])
                {
                    case 0x00:
                        radioType = RadioTypeEnum.Freq_433;
                        break;
                    case 0x01:
                        radioType = RadioTypeEnum.Freq_433_868;
                        break;
                    default:
                        throw new NotSupportedException(string.Format("O-Box radio type not supported [radiotype={0}]", response.Buffer[0]));
                }
            }
            catch (BluePCException ex)
            {
                // criterio di valutazione
                if (ex.ErrorCode == 0x64)
                {
                    radioType = RadioTypeEnum.Unknown;
                }
                else
                {
                    throw ex;
                }
            }

            return radioType;
        }

        #endregion
    }
}
