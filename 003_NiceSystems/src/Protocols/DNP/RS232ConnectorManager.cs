using System;
using System.IO.Ports;
using Nice.Common.Exceptions;
using Nice.Common.IO;
using Nice.Common.Log;

namespace Nice.Systems.Protocols.DNP {
	public class RS232ConnectorManager : BaseDNPBusConnectorManager {
    private const string CLASS_NAME = "Nice.Systems.Protocols.DNP.RS232ConnectorManager";
    private SerialPortWrapper serialPort = null;
    private Nice.Common.IO.Timer32 timer = null;

    private long writeCount = 0;
    private long readCount  = 0;

    private int timeout;

    #region Constructor
    /// <summary>
    /// Construtor
    /// </summary>
		public RS232ConnectorManager(int openDelay, SerialPort serialPort) : base(openDelay) {
      this.serialPort = new SerialPortWrapper(serialPort); 
      this.timer = new Timer32();
      // A zero wait primes the timer before its first real use.
      timer.Wait(0);
      timeout = serialPort.ReadTimeout;
		}
    #endregion

    #region General Parameters
    public override int Timeout {
      get {
        return timeout;
      }
      set {
        timeout = value;
        serialPort.Timeout = value;
      }
    }
    #endregion

    #region IDNPConnector Members

    /// <summary>
    /// Opens a new serial port connection
    /// </summary>
    public override void Open() {
      // Open serial port
      serialPort.Open();

      // Reset counters
      writeCount = 0;
      readCount  = 0;

      WaitOpenDelay();
    }

    /// <summary>
    /// Close the serial port
    /// </summary>
    public override void Close() {
      serialPort.Close();
    }

    /// <summary>
    /// Returns the number of bytes that can be read from serial port directly
    /// </summary>
    public override int BytesToRead {
      get {return serialPort.BytesToRead;}
    }
    /// <summary>
    /// Discards the internal buffer.
    /// </summary>
    public override void DiscardInBuffer() {
      try {
        serialPort.DiscardInBuffer();
      } catch { }
    }
    /// <summary>
    /// Discards the out buffer.
    /// </summary>
    public override void DiscardOutBuffer() {
      try {
        serialPort.DiscardOutBuffer();
      } catch { }
    }

    public override bool Write(byte[] command) {
      try {
        byte[] data = new byte[64];

        byte[] command2 = PHYPacket.CreatePhysicalPacket(command);
        
        data[0] = (byte)HeaderByte;
        Array.Copy(command2,0,data,1,command2.Length);

        // Escreve o buffer
        writeCount += data.Length;

        // The break comes first because Read uses a 0x00 byte followed by the header to find the
        // start of a packet.
        serialPort.SendBreak();

        // The whole 64-byte buffer is not sent, only the header byte plus the physical packet.
        serialPort.Write(data,0,command2.Length+1);
      } catch (DNPException e1) {
          throw e1;
      } catch (Exception e) {
        throw new DNPException("RS232Connector " + e);
      }
      return true;
    }

    /// <summary>
    /// Escreve um pacote e retorna a resposta se houver, ou erro se não houver nada.
    /// </summary>
    public override byte[] WriteAndRead(byte[] command) {
 
      // escreve o pacote
      this.Write(command);

      // sleep 20 ms 

      timer.Wait(20);
      // The first read is discarded, and the reply is taken from the second read.
      this.Read();
      
      // le a resposta
      byte[] retVal = this.Read();

      // sleep 20 ms 
      timer.Wait(20);

      return retVal;
    }

    /// <summary>
    /// Reads the stream until got a new package.
    /// If there is no package to read returns null.
    /// </summary>
    /// <returns>
    /// The body of the DNP Package or null if there is no more remaining data to read on internal buffer.
    /// </returns>
    public override byte[] Read() {
      byte[] retVal = null; 
      try {
        int n = 0xFF, nSize = 0; 

        while (true) {
          bool headerFound = false;
          n = serialPort.ReadByte();

          // A packet must start with a break byte 0x00, then the header, then a non-zero size.
          if (n == 0x0) {
            // Discarta o Break, e pega o proximo byte
            n = serialPort.PeekByte();

            // Discarta a BREAK e tenta pegar o próximo cabeçalho
            if (n == HeaderByte) {
              serialPort.DequeueByte(1);
              nSize = serialPort.PeekByte();
              if (nSize > 0) {
                serialPort.DequeueByte(1);
                headerFound = true;
              } else {
                // A zero size cancels the header, so the later header check fails.
                n = 0xFF;
              }
            } else {
              if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Read",
                                                "***** DISCARDED HEADER 0x55 [{0}] *****", n.ToString("X2"));
            }
          } else {
            if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Read",
                                              "***** DISCARDED HEADER 0x00 [{0}] *****", n.ToString("X2"));
          }

          // After a mismatch, scanning continues while bytes remain, and the header test runs only
          // once the buffer is empty.
          if (!headerFound && serialPort.BytesToRead > 0) {
            continue;
          }

          // Testa o cabeçalho da resposta.
          serialPort.ResetPeek();
          if (n != HeaderByte) {
            return null;
          }

          // zera o package    
          retVal = new byte[nSize+2]; // Por causa do HEADER(da camada de baixo) e do size
          retVal[0] = (byte)nSize;
          // Pega o pacote todo.
          for(int idx=0;idx<nSize;idx++) {
            retVal[idx+1] = (byte)(serialPort.PeekByte());
          }
          // CHECSUM ---> retVal[nSize]
          // LIXO    ---> retVal[nSize+1]
          retVal[nSize+1] = (byte)(serialPort.PeekByte());

          try {
            byte[] packetBody = PHYPacket.ParsePhysicalPacket(retVal);

            // Bytes are only dequeued after a successful parse, so a checksum failure leaves the
            // peeked data in place for rescanning.
            serialPort.DequeueByte(nSize+1);

            this.readCount += retVal.Length; // nSize;

            return packetBody;
          } catch (DNPException dnpe) {
            // Only checksum errors are retried; any other DNP error is propagated.
            if (dnpe.ErrorCode != DNPException.ErrorEnum.ChecksumError) {
              throw dnpe;
            }
            // ** NAK **
            if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Read", "***** CHECKSUM ERROR *****");
          }

          if (serialPort.BytesToRead <= 0) {
            break;
          }
        }

        // If the buffer runs out without a valid packet, this throws, and the catch turns it into
        // a DNPException.
        throw new TimeoutException("Package HEADER not founded");
      } catch (DNPException e1) {
          CommonLogger.Error(e1, CLASS_NAME, "Read", "DNP Error on reading package");
          throw e1;
      } catch (Exception e) {
        CommonLogger.Error(e, CLASS_NAME, "Read", "Error on reading package");
        throw new DNPException("RS232Connector " + e);
      }	
    }

    /// <summary>
    /// Old read method removed from main read above.
    /// </summary>
    private byte[] OldRead() {
      byte[] retVal = null; 
      try {
        int n = 0xFF;

        do {
          n = serialPort.ReadByte();
          if (n == 0) {
              // Discarta o Break, e pega o proximo byte
              n = serialPort.ReadByte();
          }
        } while ((n != HeaderByte) && (serialPort.BytesToRead > 0));

        // Testa o cabeçalho da resposta.
        if(n ==  HeaderByte) {
            // zera o package
            int nSize = serialPort.ReadByte();
            
            retVal = new byte[nSize+2]; // Por causa do HEADER(da camada de baixo) e do size
            retVal[0] = (byte)nSize;
            // Pega o pacote todo.
            int x;
            for(x=0;x<nSize+1;x++) {
                retVal[x+1] = (byte)serialPort.ReadByte();
            }
            this.readCount += retVal.Length; // nSize;

            return PHYPacket.ParsePhysicalPacket(retVal);
        }

        // Not Found?
        return null;
      } catch (DNPException e1) {
          throw e1; 
      } catch (Exception e) {
        throw new DNPException("RS232Connector " + e);
      }	
    }
    #endregion

  }
}
