/*
 * Sends and receives DNP frames over a serial port. Open creates the port lazily from the stored
 * settings, and Close releases it and nulls it so a later Open builds a new one; Write, Read and
 * BytesToRead throw while it is closed. Write wraps a command in a physical packet behind a 0x00
 * byte and the connector's HeaderByte. Read hunts for that header, reads a length-prefixed frame
 * and unwraps it. WriteAndRead pairs the two, discarding the echo of the frame just sent, with 20
 * ms pauses from a Timer32.
 */
#region Using directives

using System;
using System.IO.Ports;
using Nice.Common.IO;

#endregion

namespace Nice.Systems.Protocols.DNP
{
    public class BluetoothConnectorManager : BaseDNPBusConnectorManager
    {
        #region Private properties

        /// <summary>
        /// Port settings kept from the constructor and only applied when Open creates the port.
        /// </summary>
        private string portName;
        private int baudRate;
        private int readTimeout;
        private int writeTimeout;

        private SerialPort serialPort;
        private Timer32 timer;
        private int timeout;

        #endregion

        #region Public properties

        /// <summary>
        /// The setter writes straight into serialPort, so it must only be used after Open; Open
        /// also resets the value to the constructor's read timeout.
        /// </summary>
        public override int Timeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                serialPort.ReadTimeout = timeout;
                serialPort.WriteTimeout = timeout;
            }
        }

        #endregion

        //*************************************************************************
        public BluetoothConnectorManager(int openDelay, string portName, int baudRate, int readTimeout, int writeTimeout) : base(openDelay)
        {
            this.portName = portName;
            this.baudRate = baudRate;
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;
            timer = new Timer32();
            timer.Wait(0);
        }

        //*********************************************************************************
        public override void Open()
        {
            // A second Open is a no-op that keeps the existing port and timeouts.
            if (serialPort != null) return;
            try
            {
                serialPort = new SerialPort(portName, baudRate);
                timeout = readTimeout;
                serialPort.ReadTimeout = readTimeout;
                serialPort.WriteTimeout = writeTimeout;
                serialPort.Open();
                WaitOpenDelay();
            }
            catch (Exception e)
            {
                // Closing on failure nulls serialPort; otherwise the guard above would turn every
                // later Open into a silent no-op on a broken port.
                Close();
                throw e;
            }
        }

        //*********************************************************************************
        public override void Close()
        {
            // Can be called repeatedly; errors from Close and Dispose are swallowed so the field
            // is always reset to null.
            if (serialPort != null)
            {
                try { serialPort.Close(); }
                catch { }
                try { serialPort.Dispose(); }
                catch { }
                serialPort = null;
            }
        }

        //*********************************************************************************
        public override bool Write(byte[] command)
        {
            if (serialPort == null) throw new ApplicationException("Serial port closed");
            try
            {
                byte[] phyFrame = PHYPacket.CreatePhysicalPacket(command);

                byte[] frame = null;
                // Frames are padded to at least 22 bytes: a 12-byte physical packet gives 2 + 12 +
                // 8 = 22 bytes, while a 25-byte one gives 27 with no padding.
                if (phyFrame.Length >= 20)
                    frame = new byte[phyFrame.Length + 2];
                else
                    frame = new byte[phyFrame.Length + 2 + (20 - phyFrame.Length)];
                // Prefilled with 0xFF so the padding after the copied packet is 0xFF.
                for (int i = 0; i < frame.Length; i++)
                    frame[i] = 0xFF;
                frame[0] = 0x00;
                frame[1] = HeaderByte;
                Array.Copy(phyFrame, 0, frame, 2, phyFrame.Length);

                serialPort.Write(frame, 0, frame.Length);

                serialPort.BaseStream.Flush();              // Flush forza la trasmissione dei dati nel buffer senza aspettare che vengano riempiugli 8 bit di dati                
            }
            catch (Exception e)
            {
                // Any failure, including a write timeout, surfaces as a DNPException carrying the
                // inner exception's text.
                throw new DNPException("RS232Connector " + e);
            }
            return true;
        }

        //*********************************************************************************
        public override byte[] WriteAndRead(byte[] command)
        {
            // The first Read consumes the device's echo of this frame and is discarded; the second
            // is the reply, which is null if no header arrived.
            Write(command);                     // Invio pacchetto
            timer.Wait(20);                     // Attesa di X millisecondi
            Read();                             // Lettura del "ritorno ECO"
            byte[] retValue = Read();           // Lettura vero pacchetto
            timer.Wait(20);                     // Attesa di X millisecondi
            return retValue;
        }

        //*********************************************************************************
        public override byte[] Read()
        {
            if (serialPort == null) throw new ApplicationException("Serial port closed");
            try
            {
                // Attesa e lettura trama completa
                int intBite = 0xFF;
                // Skips bytes until HeaderByte, dropping a single 0x00 before each check. The
                // first ReadByte blocks up to ReadTimeout, but the search stops once the input
                // buffer runs dry, which yields null below.
                do
                {
                    intBite = serialPort.ReadByte();                        // Attesa primo bite trama testata
                    if (intBite == 0x00)
                        intBite = serialPort.ReadByte();                    // Se intercetto 0x00 	vado avanti, il 0x00 viene forzato per motivazioni tecnico/fisiche dal dato da inviare
                }
                while ((intBite != HeaderByte) && (serialPort.BytesToRead > 0));       // finchè differente da 0xFF (HeaderByte) e non ho finito i dati da leggere

                // Se ho intercettato il bite di start
                if (intBite == HeaderByte)
                {
                    // Leggo la lunghezza della testata
                    int bdpLen = serialPort.ReadByte();

                    // The header byte itself is not stored: with bdpLen 5 the array is 7 bytes,
                    // holding the length byte at index 0 and the 6 following bytes at 1 to 6.
                    byte[] frame = new byte[bdpLen + 2];                // Creo frame di dimensione pari a [lunghezza testata + header + byte di lunghezza]
                    
                    frame[0] = (byte)bdpLen;                            // Primo elemento = Lunghezza testata

                    // Leggo i byte rimanenti della testata e li metto nel frame
                    for (int i = 0; i < bdpLen + 1; i++)
                        frame[i+1] = (byte)serialPort.ReadByte();       // Pacchetto letto ok
                    
                    byte[] bdp = PHYPacket.ParsePhysicalPacket(frame);

                    return bdp;

                }
                else
                    return null;                                        // Pacchetto non trovato

            }
            catch (Exception e)
            {
                throw new DNPException("RS232Connector " + e);
            }
        }

        //*********************************************************************************
        public override int BytesToRead
        {
            get
            {
                if (serialPort == null) throw new ApplicationException("Serial port closed");
                return serialPort.BytesToRead;
            }
        }

        //*********************************************************************************
        public override void DiscardInBuffer()
        {
            // On a closed port the call fails and the error is swallowed, so both discard methods
            // never throw.
            try { serialPort.DiscardInBuffer(); }
            catch { }
        }

        //*********************************************************************************
        public override void DiscardOutBuffer()
        {            
            try { serialPort.DiscardOutBuffer(); }
            catch { }
        }
    }
}
