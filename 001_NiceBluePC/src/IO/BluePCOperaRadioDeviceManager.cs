/*
 * Drives a radio unit through a BluePCClient using two families of commands. TX commands act on a
 * remote placed on the box. Each one builds a device-2 RequestPacket that starts with
 * currentTxType, waits for the reply, and hands the first reply byte to CheckACK, which throws on
 * anything but Ok. RX commands act on the receiver. SetHeader prefixes them with currentRxType,
 * the encoded currentCertificate, a get/set flag and the crypt byte, and SendCommand retries them
 * and checks the status with CheckRXMsg. Set433Mode or Set868Mode pick the type bytes, and
 * GetFirmwareVersion sets crypt, which every later RX header carries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Nice.Common;
using Nice.Common.IO;
using Nice.Common.Log;
using Nice.Common.Utils;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Protocols.DNP;
using Nice.Systems.Remotes;

namespace Nice.BluePC.IO
{
	public class BluePCOperaRadioDeviceManager : IOneXIControlUnitManager, IMemoryManager
	{
		private const string CLASS_NAME = "Nice.BluePC.IO.BluePCOperaRadioDeviceManager";

		/// <summary>
		/// Key slot numbers passed to SetRemoteKey and matched in CheckRemoteKey; the *_DEFAULT
		/// constants below hold the values the key getters further down return.
		/// </summary>
		public const int ALTERA_KEY = 1;

		public const int DISTRIBUTOR_KEY = 2;

		public const int INSTALLER_KEY = 3;

		public const int INSTALLATION_KEY = 4;

		public const ushort ALTERA_KEY_DEFAULT = ushort.MaxValue;

		public const ushort DISTRIBUTOR_KEY_DEFAULT = 0;

		public const ushort INSTALLER_KEY_DEFAULT = 0;

		public const ushort INSTALLATION_KEY_DEFAULT = 0;

		private BluePCClient client;

		/// <summary>
		/// Bit masks exchanged with the remote: GetRemoteConfig casts reply byte 2 to this type,
		/// and SetResetFlags splits two of these masks into bytes.
		/// </summary>
		[Flags]
		public enum RemoteFlags
		{
			None = 0x0,
			DisableRND = 0x1,
			DisableRepeater = 0x2,
			DisableCloneCert = 0x4,
			DisableCloneModel = 0x8,
			// Names the callers use for the same bits.
			RND = DisableRND,
			RepeaterMode = DisableRepeater,
			CloneCertDisabled = DisableCloneCert,
			CloningOnlySameModelEnable = DisableCloneModel
		}

		/// <summary>
		/// First byte of every TX reply; CheckACK accepts only Ok, and GetTXModel returns the raw
		/// value so CheckRemoteKey can branch on it.
		/// </summary>
		public enum ACKEnum : byte
		{
			ErrorInvalidKeys = 0x8,
			ErrorNullKeys = 0x9,
			Ok = 0xA,
			MaxCertNumberExceeded = 0xB,
			CertAlreadyExists = 0xC,
			DuplicatedButtonFuncPair = 0xE,
			// Names the callers use: the remote holds other keys than the box (8), the remote
			// has no keys yet (9), the remote answers with the box keys, so it is locked if the
			// box keys are set (Ok), too many certificates (0xB).
			InvalidChecksum = ErrorInvalidKeys,
			PAYLOAD_INVALID_PARAM_TYPE8 = ErrorInvalidKeys,
			InvalidKeys = ErrorNullKeys,
			Locked = Ok,
			MaxCertificatesReached = MaxCertNumberExceeded
		}

		/// <summary>
		/// First byte of every RX reply. CheckRXMsg lets Ok, CodeNotFound and PinSetted through and
		/// turns every other value into an exception.
		/// </summary>
		public enum RXErrorCodesEnum : byte
		{
			Ok = 0,
			IndexOutOfBound = 49,
			MemoryFull = 50,
			CodeNotFound = 51,
			PinSetted = 58,
			GenericError = 63
		}

		/// <summary>
		/// A handler sets ok to true to make SendCommand start a new full round of retries; leaving
		/// it false rethrows the last exception.
		/// </summary>
		public delegate void ErrorHandler(ref bool ok, Exception ex);

		/// <summary>
		/// Selector bytes put first in TX and RX requests; they are set in pairs by Set433Mode and
		/// Set868Mode.
		/// </summary>
		private byte currentTxType;

		private byte currentRxType;

		/// <summary>
		/// Certificate sent, encoded, in every RX header by SetHeader, and returned by
		/// GetCertificate(0) without I/O.
		/// </summary>
		private int currentCertificate;

		/// <summary>
		/// Last byte of every RX header: GetFirmwareVersion sets it to 1 after it has sent the PIN
		/// and to 0 otherwise.
		/// </summary>
		private byte crypt;

		private byte DEFAULT_RETRY = 10;

		private bool newDevice = true;

		/// <summary>
		/// Active-low bit masks for the coding-type byte read and written by the CodingType
		/// property.
		/// </summary>
		private static byte CODING_TYPE_MHS = 8;

		private static byte CODING_TYPE_FLO = 16;

		private static byte CODING_TYPE_FLOR = 32;

		private static byte CODING_TYPE_HCS = 64;

		private static byte CODING_TYPE_DEFINED = 128;

		private ErrorHandler error;

		public event ErrorHandler Error
		{
			// Synchronized add and remove keep concurrent subscriptions from losing a handler
			// during the combine or remove.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.error = (ErrorHandler)System.Delegate.Combine(this.error, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.error = (ErrorHandler)System.Delegate.Remove(this.error, value);
			}
		}

		protected void OnError(ref bool ok, Exception ex)
		{
			if (this.error != null)
			{
				this.error(ref ok, ex);
			}
		}

		public BluePCOperaRadioDeviceManager(BluePCClient client)
		{
			this.client = client;
			// Starts in 433 mode, so a new instance sends rx type 7 and tx type 4 until Set868Mode
			// is called.
			this.Set433Mode();
		}

		public void Set433Mode()
		{
			this.currentRxType = 7;
			this.currentTxType = 4;
		}

		public void Set868Mode()
		{
			this.currentRxType = 10;
			this.currentTxType = 9;
		}

		public bool Is868
		{
			get
			{
				// The mode is inferred from the tx byte alone, so it reads true only after
				// Set868Mode.
				return (int)this.currentTxType == 9;
			}
		}

		/// <summary>
		/// Returns true only for Ok. Any other value throws BluePCOperaRadioException, with the
		/// localized "radio_ack_&lt;n&gt;" text, or "ACK = &lt;n&gt;" when that resource is
		/// missing, so callers see failures as exceptions and not as false.
		/// </summary>
		public bool CheckACK(byte ack)
		{
			if ((ACKEnum)ack == ACKEnum.Ok)
			{
				return true;
			}
			string text = "";
			try
			{
				// A null resource is turned into an exception so the same catch sets the fallback
				// text as when the lookup itself fails.
				text = ModuleResources.ResourceManager.GetString("radio_ack_" + ack);
				if (text == null)
				{
					throw new Exception("");
				}
			}
			catch
			{
				text = "ACK = " + ack;
			}
			throw new BluePCOperaRadioException(text, (ACKEnum)ack);
		}

		public bool GetRemoteConfig(ref int certNumber, ref RemoteFlags flags, ref int frameNumber, ref byte priority)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 34;
			requestPacket.AppendByteParam(this.currentTxType);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			// Reply layout: ACK, certificate count, flag byte, frame number, priority, read only
			// after the ACK is accepted.
			byte[] buffer = byteArrayResponsePacket.Buffer;
			bool num = this.CheckACK(buffer[0]);
			if (num)
			{
				certNumber = buffer[1];
				flags = (RemoteFlags)buffer[2];
				frameNumber = buffer[3];
				priority = buffer[4];
			}
			return num;
		}

		public bool SetRemoteKeysFromNull(ref int model, ref string fw, ref uint code, ref int rnd)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 51;
			requestPacket.AppendByteParam(this.currentTxType);
			// The three 16-bit keys written equal ALTERA_KEY_DEFAULT, DISTRIBUTOR_KEY_DEFAULT and
			// INSTALLER_KEY_DEFAULT.
			requestPacket.AppendInt16Param(65535);
			requestPacket.AppendInt16Param(0);
			requestPacket.AppendInt16Param(0);
			// The connector timeout is raised to 30 s for this one exchange and restored in
			// finally, so a failed write does not leave the longer timeout in place.
			int readTimeout = this.client.Connector.ReadTimeout;
			try
			{
				this.client.Connector.ReadTimeout = 30000;
				byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			}
			finally
			{
				this.client.Connector.ReadTimeout = readTimeout;
			}
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			if (this.CheckACK(buffer[0]))
			{
				// The code keeps only the low nibble of byte 1, giving 28 bits: bytes 1F 23 45 67
				// give 0x0F234567. rnd is big-endian, so 12 34 gives 4660, and bytes 1 and 5 give
				// firmware "1.5".
				code = (uint)((buffer[1] & 0xF) * 16777216 + buffer[2] * 65536 + buffer[3] * 256 + buffer[4]);
				rnd = buffer[5] * 256 + buffer[6];
				model = buffer[7];
				fw = string.Concat(buffer[8], ".", buffer[9]);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the remote placed on the box. The ACK is returned, not checked, so the caller can
		/// tell keys that differ from keys not set. The reply starts like the one of
		/// SetRemoteKeysFromNull (ACK, code, rnd, model, firmware), then brand, radio model (two
		/// bytes) and the four key bytes of the remote, encoded like the certificate bytes.
		/// </summary>
		public ACKEnum GetTXModel(ref int model, ref OneRemote.RemoteBrandEnum brand, ref OneRemote.RemoteModelEnum radioModel, ref string fw, ref uint code, ref int rnd, ref byte[] decodedBytes)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 28;
			requestPacket.AppendByteParam(this.currentTxType);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			ACKEnum ack = (ACKEnum)buffer[0];
			// A remote without keys cannot be read, so only the ACK comes back.
			if (ack != ACKEnum.ErrorNullKeys)
			{
				code = (uint)((buffer[1] & 0xF) * 16777216 + buffer[2] * 65536 + buffer[3] * 256 + buffer[4]);
				rnd = buffer[5] * 256 + buffer[6];
				model = buffer[7];
				fw = string.Concat(buffer[8], ".", buffer[9]);
				brand = (OneRemote.RemoteBrandEnum)buffer[10];
				radioModel = (OneRemote.RemoteModelEnum)(buffer[11] * 256 + buffer[12]);
				// decodedBytes must be at least four bytes long; each key byte is passed through
				// EncodeDecode on the way in.
				for (int i = 0; i < 4; i++)
				{
					decodedBytes[i] = this.EncodeDecode(buffer[13 + i]);
				}
			}
			return ack;
		}

		public bool WriteCertificate(OneRemote remote, OneRemoteCertificate cert)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 26;
			requestPacket.AppendByteParam(this.currentTxType);
			// The certificate is split low byte first and sent most significant first, with the
			// top nibble dropped: 0x12345678 goes out as 02 34 56 78.
			int num = cert.Certificate;
			byte value = (byte)(num % 256);
			byte value2 = (byte)((num /= 256) % 256);
			byte value3 = (byte)((num /= 256) % 256);
			byte b = (byte)((num /= 256) % 256);
			b = (byte)(b & 0xF);
			requestPacket.AppendByteParam(b);
			requestPacket.AppendByteParam(value3);
			requestPacket.AppendByteParam(value2);
			requestPacket.AppendByteParam(value);
			// The button mask is cut to 16 bits, followed by the function byte and a zero byte.
			requestPacket.AppendInt16Param((ushort)cert.ButtonsMask);
			requestPacket.AppendByteParam(cert.Function);
			requestPacket.AppendByteParam(0);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public bool RemoveCertificates(OneRemote remote)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 24;
			requestPacket.AppendByteParam(this.currentTxType);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public bool ChangeCode(OneRemote remote, int codeNumber)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			// Only code numbers 1 and 2 map to a command (6 and 7); any other value returns false
			// before anything is sent.
			switch (codeNumber)
			{
			case 1:
				requestPacket.Command = 6;
				break;
			case 2:
				requestPacket.Command = 7;
				break;
			default:
				return false;
			}
			requestPacket.AppendByteParam(this.currentTxType);
			if (codeNumber == 2)
			{
				// For the second code, bit 27 is set on the caller's remote object itself, so
				// remote.Code stays changed after the call whatever the reply.
				remote.Code |= 134217728u;
			}
			uint code = remote.Code;
			byte value = (byte)(code % 256);
			byte value2 = (byte)((code /= 256u) % 256);
			byte value3 = (byte)((code /= 256u) % 256);
			byte b = (byte)((code /= 256u) % 256);
			requestPacket.AppendByteParam(b);
			requestPacket.AppendByteParam(value3);
			requestPacket.AppendByteParam(value2);
			requestPacket.AppendByteParam(value);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public bool ChangeRND(OneRemote remote)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 4;
			requestPacket.AppendByteParam(this.currentTxType);
			// Throws InvalidCastException if the remote is not a RollingCodeRemote; the rnd value
			// is cut to 16 bits.
			requestPacket.AppendInt16Param((ushort)((RollingCodeRemote)remote).Rnd);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public bool SetRepetitions(int buttonsMask, byte repNumber, byte pause)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 3;
			requestPacket.AppendByteParam(this.currentTxType);
			requestPacket.AppendInt16Param((ushort)buttonsMask);
			requestPacket.AppendByteParam(repNumber);
			requestPacket.AppendByteParam(pause);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public bool SetFrameNumber(byte frameNumber)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 2;
			requestPacket.AppendByteParam(this.currentTxType);
			requestPacket.AppendByteParam(frameNumber);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public bool SetResetFlags(RemoteFlags setMask, RemoteFlags resetMask)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			// Each 16-bit mask is split into low and high bytes, and the request carries reset
			// high, reset low, set high, set low. Setting DisableRND|DisableRepeater and resetting
			// DisableCloneCert sends 00 04 00 03.
			int num = (int)((byte)((int)setMask % 256));
			setMask = (RemoteFlags)((int)setMask / 256);
			int num2 = (int)((byte)((int)setMask % 256));
			int num3 = (int)((byte)((int)resetMask % 256));
			resetMask = (RemoteFlags)((int)resetMask / 256);
			int num4 = (int)((byte)((int)resetMask % 256));
			requestPacket.Device = 2;
			requestPacket.Command = 30;
			requestPacket.AppendByteParam(this.currentTxType);
			requestPacket.AppendByteParam((byte)num4);
			requestPacket.AppendByteParam((byte)num3);
			requestPacket.AppendByteParam((byte)num2);
			requestPacket.AppendByteParam((byte)num);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public bool SetRemotePriority(byte priority)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 29;
			requestPacket.AppendByteParam(this.currentTxType);
			requestPacket.AppendByteParam(priority);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		private bool SetRemoteKey(byte keyNumber, ushort newKey)
		{
			// The original key is kept because newKey is overwritten while it is split into bytes,
			// and CheckRemoteKey needs the full value.
			ushort num = newKey;
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 1;
			requestPacket.AppendByteParam(this.currentTxType);
			requestPacket.AppendByteParam(keyNumber);
			// The key goes out low byte first: 0x1234 is sent as 34 12.
			byte value = (byte)(newKey % 256);
			newKey = (byte)(newKey / 256);
			byte value2 = (byte)(newKey % 256);
			requestPacket.AppendByteParam(value);
			requestPacket.AppendByteParam(value2);
			int readTimeout = this.client.Connector.ReadTimeout;
			// At most two attempts, each with a 10 s timeout and no client-level retry. A non-zero
			// result means the reply is unusable, so the remote is read back to see whether the
			// key was written anyway.
			int num2 = 2;
			while (num2 > 0)
			{
				num2--;
				try
				{
					this.client.Connector.ReadTimeout = 10000;
					byteArrayResponsePacket = this.client.WriteDataAndWaitNoRetry(requestPacket);
				}
				finally
				{
					this.client.Connector.ReadTimeout = readTimeout;
				}
				if (byteArrayResponsePacket.Result == 0)
				{
					break;
				}
				if (this.CheckRemoteKey(keyNumber, num))
				{
					// When the remote already holds the new key, a two-byte reply whose second
					// byte is 10 (Ok) is built so the checks below pass as if the write had
					// answered.
					byteArrayResponsePacket = new ByteArrayResponsePacket(2);
					ByteArrayResponsePacket obj = byteArrayResponsePacket;
					byte[] array = new byte[2];
					array[1] = 10;
					obj.SetBytes(array);
					break;
				}
			}
			// After two failed attempts the last unusable reply reaches CheckResponsePacket here.
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		private bool CheckRemoteKey(byte keyNumber, ushort key)
		{
			// Decides whether the remote on the box already answers to key. Ok means it still
			// matches the client's current keys, so the answer is false. ErrorInvalidKeys leads to
			// a second read with the candidate key loaded into the client, and the answer is true
			// if that read gives Ok. ErrorNullKeys gives false, and any other ACK throws.
			bool result;
			try
			{
				int certificate = -1;
				OneRemote.RemoteBrandEnum brand = (OneRemote.RemoteBrandEnum)255;
				OneRemote.RemoteModelEnum model = (OneRemote.RemoteModelEnum)65535;
				string fw = "";
				uint code = 0u;
				int rnd = 0;
				byte[] decodedBytes = new byte[4];
				// Up to three reads, sleeping 1 s after the first failure and 2 s after the
				// second; the third failure is rethrown.
				int retries = 3;
				ACKEnum ack = ACKEnum.ErrorNullKeys;
				while (retries > 0)
				{
					retries--;
					try
					{
						ack = this.GetTXModel(ref certificate, ref brand, ref model, ref fw, ref code, ref rnd, ref decodedBytes);
						retries = 0;
					}
					catch (Exception ex)
					{
						if (retries == 0)
						{
							throw ex;
						}
						Thread.Sleep(1000 * (3 - retries));
					}
				}
				switch (ack)
				{
				case ACKEnum.Ok:
					result = false;
					break;
				case ACKEnum.ErrorInvalidKeys:
				{
					ushort oldKey;
					// Only slots 1, 3 and 4 can be swapped into the client; any other slot number,
					// including the distributor slot 2, throws NotSupportedException.
					switch (keyNumber)
					{
					case 1:
						oldKey = this.client.AlteraKey;
						this.client.SetAlteraKey(key);
						break;
					case 3:
						oldKey = this.client.InstallerKey;
						this.client.SetInstallerKey(key);
						break;
					case 4:
						oldKey = this.client.InstallationKey;
						this.client.SetInstallationKey(key);
						break;
					default:
						throw new NotSupportedException($"Tipo di chiave non supportata [keynum={keyNumber}]");
					}
					try
					{
						ack = this.GetTXModel(ref certificate, ref brand, ref model, ref fw, ref code, ref rnd, ref decodedBytes);
					}
					finally
					{
						switch (keyNumber)
						{
						case 1:
							this.client.SetAlteraKey(oldKey);
							break;
						case 3:
							this.client.SetInstallerKey(oldKey);
							break;
						case 4:
							this.client.SetInstallationKey(oldKey);
							break;
						}
					}
					result = ack == ACKEnum.Ok;
					break;
				}
				case ACKEnum.ErrorNullKeys:
					result = false;
					break;
				default:
					throw new Exception("Error on checking device's keys");
				}
			}
			catch (Exception ex3)
			{
				// Every failure is logged with the slot number and then rethrown to SetRemoteKey.
				CommonLogger.Error(ex3, CLASS_NAME, "CheckRemoteKey", "Errore nella verifica della chiave [keynum={0}]", (object)keyNumber);
				throw ex3;
			}
			return result;
		}

		public bool SetDistributorKey(ushort newKey)
		{
			return this.SetRemoteKey(2, newKey);
		}

		public bool SetInstallerKey(ushort newKey)
		{
			return this.SetRemoteKey(3, newKey);
		}

		public bool SetInstallationKey(ushort newKey)
		{
			return this.SetRemoteKey(4, newKey);
		}

		public bool SetAlteraKey(ushort newKey)
		{
			// Zero is turned into 0xFFFF, and the top nibble is then forced on, so 0x0123 is
			// written as 0xF123.
			if (newKey == 0)
			{
				newKey = ushort.MaxValue;
			}
			newKey = (ushort)(newKey | 0xF000u);
			return this.SetRemoteKey(1, newKey);
		}

		public bool ResetRemoteKeys()
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			requestPacket.Device = 2;
			requestPacket.Command = 17;
			requestPacket.AppendByteParam(this.currentTxType);
			byteArrayResponsePacket = this.client.WriteDataAndWait(requestPacket);
			this.client.CheckResponsePacket(byteArrayResponsePacket);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			return this.CheckACK(buffer[0]);
		}

		public int CurrentCertificate
		{
			get
			{
				return this.currentCertificate;
			}
			set
			{
				this.currentCertificate = value;
			}
		}

		/// <summary>
		/// XORs 0x44 into the byte, plus 0x05 if bit 1 is set and 0x50 if bit 5 is set. Those two
		/// bits are never changed, so applying it twice gives the input back: 0x22 becomes 0x33 and
		/// 0x33 becomes 0x22.
		/// </summary>
		private byte EncodeDecode(byte data)
		{
			byte result = 0;
			result = (byte)(data ^ 0x44);
			if ((data & 2) != 0)
			{
				result = (byte)(result ^ 5);
			}
			if ((data & 0x20) != 0)
			{
				result = (byte)(result ^ 0x50);
			}
			return result;
		}

		/// <summary>
		/// With retryValue n, failures sleep 250, 500, … ms. After the n-th failure the Error event
		/// decides between rethrowing and starting a fresh round. With n equal to 1 the event is
		/// skipped, and the method returns null after a 250 ms sleep instead of throwing;
		/// FormatMemory and GetFirmwareVersion rely on this.
		/// </summary>
		private ByteArrayResponsePacket SendCommand(RequestPacket request, int retryValue)
		{
			int num = 0;
			int num2 = retryValue;
			while (num2 > 0)
			{
				try
				{
					ByteArrayResponsePacket byteArrayResponsePacket = this.client.WriteDataAndWait(request);
					this.client.CheckResponsePacket(byteArrayResponsePacket);
					// A status rejected by CheckRXMsg throws and is retried like a transport
					// failure.
					this.CheckRXMsg(byteArrayResponsePacket.Buffer[0]);
					return byteArrayResponsePacket;
				}
				catch (Exception ex)
				{
					num2--;
					num += 250;
					if (num2 == 0 && retryValue != 1)
					{
						bool ok = false;
						this.OnError(ref ok, ex);
						if (!ok)
						{
							throw ex;
						}
						num = 0;
						num2 = retryValue;
					}
					Thread.Sleep(num);
				}
			}
			return null;
		}

		private bool CheckRXMsg(byte msg)
		{
			switch ((RXErrorCodesEnum)msg)
			{
			case RXErrorCodesEnum.Ok:
			case RXErrorCodesEnum.CodeNotFound:
			case RXErrorCodesEnum.PinSetted:
				return true;
			default:
			{
				string text = "";
				try
				{
					// Same fallback scheme as CheckACK, using "radio_rx_<n>" resources and a plain
					// Exception.
					text = ModuleResources.ResourceManager.GetString("radio_rx_" + msg);
					if (text == null)
					{
						throw new Exception("");
					}
				}
				catch
				{
					text = "MSG = " + msg;
				}
				throw new Exception(text);
			}
			}
		}

		public string GetFirmwareVersion()
		{
			try
			{
				// Sends command 1 with the current certificate using a single attempt. A failed
				// probe returns null, and the outer catch turns the resulting exception into an
				// empty string.
				int num = this.currentCertificate;
				RequestPacket requestPacket = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				requestPacket.Device = 2;
				requestPacket.Command = 1;
				requestPacket.AppendByteParam(this.currentRxType);
				byte value = (byte)(num % 256);
				byte value2 = (byte)((num /= 256) % 256);
				byte value3 = (byte)((num /= 256) % 256);
				byte b = (byte)((num /= 256) % 256);
				requestPacket.AppendByteParam((byte)(this.EncodeDecode(b) & 0xF));
				requestPacket.AppendByteParam(this.EncodeDecode(value3));
				requestPacket.AppendByteParam(this.EncodeDecode(value2));
				requestPacket.AppendByteParam(this.EncodeDecode(value));
				byteArrayResponsePacket = this.SendCommand(requestPacket, 1);
				// crypt is cleared before the PIN is read, so the PIN query below carries 0 in its
				// header.
				this.crypt = 0;
				this.newDevice = true;
				byte[] buffer = byteArrayResponsePacket.getArrayParam(2, 4);
				switch ((RXErrorCodesEnum)byteArrayResponsePacket.Buffer[0])
				{
				// When the receiver reports a PIN, the PIN is read with command 3 and sent back
				// big-endian with command 17, and crypt becomes 1 for all later RX headers.
				case RXErrorCodesEnum.PinSetted:
				{
					uint pIN = this.PIN;
					requestPacket = new RequestPacket();
					requestPacket.Device = 2;
					requestPacket.Command = 17;
					requestPacket.AppendByteParam(this.currentRxType);
					byte[] value4 = new byte[4]
					{
						(byte)(pIN / 256 / 256 / 256),
						(byte)(pIN / 256 / 256 % 256),
						(byte)(pIN / 256 % 256),
						(byte)(pIN % 256)
					};
					requestPacket.AppendArrayParam(value4);
					byteArrayResponsePacket = this.SendCommand(requestPacket, this.DEFAULT_RETRY);
					this.crypt = 1;
					break;
				}
				default:
					this.crypt = 0;
					break;
				}
				if (buffer != null)
				{
					return StringUtils.GetZeroString(buffer);
				}
				return "";
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Header layout: rx type, the four certificate bytes sent most significant first, each
		/// encoded and with the first masked to its low nibble, then 1 for set or 0 for get, then
		/// crypt. Every RX command appends its own parameters after this header.
		/// </summary>
		private void SetHeader(ref RequestPacket request, byte cmd, bool set)
		{
			int num = this.currentCertificate;
			request.Device = 2;
			request.Command = cmd;
			request.AppendByteParam(this.currentRxType);
			byte value = (byte)(num % 256);
			byte value2 = (byte)((num /= 256) % 256);
			byte value3 = (byte)((num /= 256) % 256);
			byte b = (byte)((num /= 256) % 256);
			request.AppendByteParam((byte)(this.EncodeDecode(b) & 0xF));
			request.AppendByteParam(this.EncodeDecode(value3));
			request.AppendByteParam(this.EncodeDecode(value2));
			request.AppendByteParam(this.EncodeDecode(value));
			byte value4 = (byte)(set ? 1u : 0u);
			request.AppendByteParam(value4);
			request.AppendByteParam(this.crypt);
		}

		public uint MACAddress
		{
			get
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 14, false);
				byteArrayResponsePacket = this.SendCommand(request, this.DEFAULT_RETRY);
				byte[] buffer = byteArrayResponsePacket.Buffer;
				// Little-endian from reply bytes 1–4: 01 02 03 04 gives 0x04030201.
				return buffer[1] + 256u * (uint)buffer[2] + 65536u * (uint)buffer[3] + 16777216u * (uint)buffer[4];
			}
		}

		public string Description
		{
			get
			{
				byte[] array = new byte[25];
				int num = 0;
				bool flag = true;
				// Reads at most six blocks, copying each reply from byte 1 on. Copying stops at
				// the first 0 or 255, and the offset advances by the reply length minus the status
				// byte.
				for (int i = 0; i < 6 && flag != false; i++)
				{
					RequestPacket request = new RequestPacket();
					ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
					this.SetHeader(ref request, 8, false);
					request.AppendByteParam((byte)i);
					byteArrayResponsePacket = this.SendCommand(request, this.DEFAULT_RETRY);
					byte[] buffer = byteArrayResponsePacket.Buffer;
					for (int j = 1; j < buffer.Length; j++)
					{
						if (buffer[j] == 0 || buffer[j] == 255)
						{
							array[num + j - 1] = 0;
							flag = false;
							break;
						}
						array[num + j - 1] = buffer[j];
					}
					num += buffer.Length - 1;
				}
				return StringUtils.GetZeroString(array);
			}
			set
			{
				byte[] zeroString = StringUtils.GetZeroString(value);
				// The text bytes are sent in 4-byte blocks indexed from 0, rounded up: 10 bytes go
				// as blocks of 4, 4 and 2.
				int num = zeroString.Length / 4;
				if (zeroString.Length % 4 != 0)
				{
					num++;
				}
				byte startIndex = 0;
				try
				{
					for (int i = 0; i < num; i++)
					{
						startIndex = (byte)(i * 4);
						byte[] array = new byte[Math.Min(4, zeroString.Length - startIndex)];
						Array.Copy(zeroString, (int)startIndex, array, 0, array.Length);
						RequestPacket request = new RequestPacket();
						ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
						this.SetHeader(ref request, 8, true);
						request.AppendByteParam((byte)i);
						request.AppendArrayParam(array);
						this.SendCommand(request, this.DEFAULT_RETRY);
						startIndex = (byte)(startIndex + (byte)array.Length);
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}

		public RadioTypeEnum Type
		{
			get
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 0, false);
				byteArrayResponsePacket = this.SendCommand(request, this.DEFAULT_RETRY);
				return (RadioTypeEnum)byteArrayResponsePacket.Buffer[1];
			}
			set
			{
				RequestPacket request = new RequestPacket();
				this.SetHeader(ref request, 0, true);
				request.AppendByteParam((byte)value);
				this.SendCommand(request, this.DEFAULT_RETRY);
			}
		}

		public CodingTypeEnum CodingType
		{
			get
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 5, false);
				byteArrayResponsePacket = this.SendCommand(request, this.DEFAULT_RETRY);
				byte b = byteArrayResponsePacket.Buffer[1];
				// Flags are active-low. Bit 0x80 set means undefined. With 0x40 set, a clear 0x20
				// means FlorRoll and a clear 0x10 means Flo. A clear 0x40 means HCS.
				if ((b & CODING_TYPE_DEFINED) != 0)
				{
					return CodingTypeEnum.Undefined;
				}
				if ((b & CODING_TYPE_HCS) != 0)
				{
					if ((b & CODING_TYPE_FLOR) == 0)
					{
						return CodingTypeEnum.FlorRoll;
					}
					if ((b & CODING_TYPE_FLO) == 0)
					{
						return CodingTypeEnum.Flo;
					}
					return CodingTypeEnum.Undefined;
				}
				return CodingTypeEnum.HCS;
			}
			set
			{
				// Starts from 0xFF and clears the defined bit and the type bit: HCS writes 0x3F,
				// FlorRoll/ORoll/Silent write 0x5F, Flo writes 0x6F, and the rest write 0xFF.
				// ORoll and Silent therefore read back as FlorRoll.
				byte empty = byte.MaxValue;
				switch (value)
				{
				case CodingTypeEnum.HCS:
					empty = (byte)(empty & ~CODING_TYPE_DEFINED);
					empty = (byte)(empty & ~CODING_TYPE_HCS);
					break;
				case CodingTypeEnum.FlorRoll:
				case CodingTypeEnum.ORoll:
				case CodingTypeEnum.Silent:
					empty = (byte)(empty & ~CODING_TYPE_DEFINED);
					empty = (byte)(empty & ~CODING_TYPE_FLOR);
					break;
				case CodingTypeEnum.Flo:
					empty = (byte)(empty & ~CODING_TYPE_DEFINED);
					empty = (byte)(empty & ~CODING_TYPE_FLO);
					break;
				case CodingTypeEnum.Undefined:
				case CodingTypeEnum.TwoByte:
				case CodingTypeEnum.Empty:
					break;
				}
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 5, true);
				request.AppendByteParam(empty);
				this.SendCommand(request, this.DEFAULT_RETRY);
			}
		}

		public uint PIN
		{
			get
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 3, false);
				byteArrayResponsePacket = this.SendCommand(request, this.DEFAULT_RETRY);
				byte[] buffer = byteArrayResponsePacket.Buffer;
				if (buffer != null)
				{
					// The PIN is big-endian in reply bytes 1–4, and the setter below sends it in
					// the same order.
					return (uint)(buffer[4] + buffer[3] * 256 + buffer[2] * 65536 + buffer[1] * 16777216);
				}
				return 0u;
			}
			set
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 3, true);
				byte[] value2 = new byte[4]
				{
					(byte)(value / 256 / 256 / 256),
					(byte)(value / 256 / 256 % 256),
					(byte)(value / 256 % 256),
					(byte)(value % 256)
				};
				request.AppendArrayParam(value2);
				this.SendCommand(request, this.DEFAULT_RETRY);
			}
		}

		/// <summary>
		/// Command 6 sends the four key bytes and the slot index, then overwrites keys with reply
		/// bytes 1–4, so after a get the array holds the slot's stored keys.
		/// </summary>
		private void GetSetKeys(byte index, bool set, ref byte[] keys)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			this.SetHeader(ref requestPacket, 6, set);
			requestPacket.AppendArrayParam(keys);
			requestPacket.AppendByteParam(index);
			byteArrayResponsePacket = this.SendCommand(requestPacket, this.DEFAULT_RETRY);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			keys[0] = buffer[1];
			keys[1] = buffer[2];
			keys[2] = buffer[3];
			keys[3] = buffer[4];
		}

		public void GetKeys(ref ushort distributorKey, ref ushort installerKey, ref ushort installationKey, ref ushort alteraKey)
		{
			byte[] keys;
			byte[] keys2 = new byte[4];
			keys = keys2;
			this.GetSetKeys(1, false, ref keys);
			// Slot 1 holds the Altera key in bytes 0–1 and the distributor key in bytes 2–3, slot
			// 2 holds the installer and installation keys, and each key is stored low byte first.
			alteraKey = (ushort)(keys[1] * 256 + keys[0]);
			distributorKey = (ushort)(keys[3] * 256 + keys[2]);
			byte[] keys3 = new byte[4];
			keys = keys3;
			this.GetSetKeys(2, false, ref keys);
			installerKey = (ushort)(keys[1] * 256 + keys[0]);
			installationKey = (ushort)(keys[3] * 256 + keys[2]);
		}

		public ushort AlteraKey
		{
			get
			{
				// The getters return fixed values equal to the *_KEY_DEFAULT constants and do not
				// query the receiver.
				return ushort.MaxValue;
			}
			set
			{
				byte[] keys;
				byte[] keys2 = new byte[4];
				keys = keys2;
				// The slot is read first and only this key's two bytes are replaced, so the other
				// key sharing the slot is written back unchanged.
				this.GetSetKeys(1, false, ref keys);
				keys[0] = (byte)(value % 256);
				keys[1] = (byte)(value /= 256);
				this.GetSetKeys(1, true, ref keys);
			}
		}

		public ushort DistributorKey
		{
			get
			{
				return 0;
			}
			set
			{
				byte[] keys;
				byte[] keys2 = new byte[4];
				keys = keys2;
				this.GetSetKeys(1, false, ref keys);
				keys[2] = (byte)(value % 256);
				keys[3] = (byte)(value /= 256);
				this.GetSetKeys(1, true, ref keys);
			}
		}

		public ushort InstallerKey
		{
			get
			{
				return 0;
			}
			set
			{
				byte[] keys;
				byte[] keys2 = new byte[4];
				keys = keys2;
				this.GetSetKeys(2, false, ref keys);
				keys[0] = (byte)(value % 256);
				keys[1] = (byte)(value /= 256);
				this.GetSetKeys(2, true, ref keys);
			}
		}

		public ushort InstallationKey
		{
			get
			{
				return 0;
			}
			set
			{
				byte[] keys;
				byte[] keys2 = new byte[4];
				keys = keys2;
				this.GetSetKeys(2, false, ref keys);
				keys[2] = (byte)(value % 256);
				keys[3] = (byte)(value /= 256);
				this.GetSetKeys(2, true, ref keys);
			}
		}

		public byte[] Configuration
		{
			get
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 4, false);
				byteArrayResponsePacket = this.SendCommand(request, this.DEFAULT_RETRY);
				byte[] buffer = byteArrayResponsePacket.Buffer;
				// Returns reply bytes 1 and 2; the setter sends whatever array it is given after
				// the header.
				return new byte[2]
				{
					buffer[1],
					buffer[2]
				};
			}
			set
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 4, true);
				request.AppendArrayParam(value);
				this.SendCommand(request, this.DEFAULT_RETRY);
			}
		}

		public int GetCertificate(int index)
		{
			// Index 0 returns the cached certificate without I/O, indexes above 3 return -1, and
			// others are read with command 7, decoded byte by byte, masked to 28 bits and
			// assembled big-endian.
			if (index > 3)
			{
				return -1;
			}
			if (index == 0)
			{
				return this.currentCertificate;
			}
			RequestPacket request = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			this.SetHeader(ref request, 7, false);
			request.AppendByteParam((byte)index);
			byteArrayResponsePacket = this.SendCommand(request, this.DEFAULT_RETRY);
			byte[] buffer = byteArrayResponsePacket.Buffer;
			if (buffer != null)
			{
				for (int i = 1; i < buffer.Length; i++)
				{
					buffer[i] = this.EncodeDecode(buffer[i]);
				}
				buffer[1] = (byte)(buffer[1] & 0xF);
				return buffer[4] + buffer[3] * 256 + buffer[2] * 65536 + buffer[1] * 16777216;
			}
			return -1;
		}

		public void SetCertificate(int index, int cert)
		{
			// Index 0 and indexes above 3 are ignored without sending anything. The certificate is
			// encoded byte by byte, and only then is its top byte masked to a nibble, the reverse
			// of GetCertificate.
			if (index != 0 && index <= 3)
			{
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 7, true);
				byte[] value = new byte[4]
				{
					(byte)(cert / 256 / 256 / 256 % 256),
					(byte)(cert / 256 / 256 % 256),
					(byte)(cert / 256 % 256),
					(byte)(cert % 256)
				};
				for (int i = 0; i < value.Length; i++)
				{
					value[i] = this.EncodeDecode(value[i]);
				}
				value[0] = (byte)(value[0] & 0xF);
				request.AppendByteParam((byte)index);
				request.AppendArrayParam(value);
				this.SendCommand(request, this.DEFAULT_RETRY);
			}
		}

		public bool FormatMemory()
		{
			return this.FormatMemory(FormatTypeEnum.None);
		}

		public bool FormatMemory(FormatTypeEnum formatType)
		{
			// The timeout is raised to 10 s and restored in finally. A single attempt means a
			// failure gives null from SendCommand, which is turned into an exception here.
			int readTimeout = this.client.Connector.ReadTimeout;
			try
			{
				this.client.Connector.ReadTimeout = 10000;
				RequestPacket request = new RequestPacket();
				ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
				this.SetHeader(ref request, 15, true);
				request.AppendByteParam((byte)formatType);
				if (this.SendCommand(request, 1) == null)
				{
					throw new Exception("Memory format command failed");
				}
				return true;
			}
			finally
			{
				this.client.Connector.ReadTimeout = readTimeout;
			}
		}

		private byte[] GetSetMemoryCodeRecord(int address, bool set, byte[] buf)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			// Command 10 with a big-endian 16-bit record address and an optional payload. Only
			// status 0 returns the reply minus its status byte. Statuses such as CodeNotFound pass
			// SendCommand but give null here.
			this.SetHeader(ref requestPacket, 10, set);
			int num = address;
			byte value = (byte)(num % 256);
			byte value2 = (byte)((num /= 256) % 256);
			requestPacket.AppendByteParam(value2);
			requestPacket.AppendByteParam(value);
			if (buf != null)
			{
				requestPacket.AppendArrayParam(buf);
			}
			byteArrayResponsePacket = this.SendCommand(requestPacket, this.DEFAULT_RETRY);
			byte b = byteArrayResponsePacket.Buffer[0];
			if (b == 0)
			{
				byte[] array = new byte[byteArrayResponsePacket.Buffer.Length - 1];
				Array.Copy(byteArrayResponsePacket.Buffer, 1, array, 0, array.Length);
				return array;
			}
			return null;
		}

		private byte[] GetMemoryCode(int address)
		{
			byte[] array = this.GetSetMemoryCodeRecord(address, false, null);
			if (array != null)
			{
				// Strips two more leading bytes from the record reply before returning the code
				// bytes.
				byte[] array2 = new byte[array.Length - 2];
				Array.Copy(array, 2, array2, 0, array2.Length);
				return array2;
			}
			return null;
		}

		public byte[] ReadMemoryBlock(ushort address, byte length)
		{
			// The byte address is turned into a record index: address 64 with length 16 reads
			// record 4.
			return this.GetMemoryCode(address / length);
		}

		public bool WriteMemoryBlock(ushort address, byte[] buffer)
		{
			// Here the address is doubled before dividing: address 32 with a 16-byte buffer writes
			// record 4.
			return this.SetMemoryCode(address * 2 / buffer.Length, buffer) != null;
		}

		public byte[] InsertCode(byte[] buf)
		{
			try
			{
				// Passes 65535 as the address, and any exception becomes a null result.
				return this.SetMemoryCode(65535, buf);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public byte[] FindCode(byte[] buf)
		{
			try
			{
				// Same 65535 address as InsertCode, but as a get request carrying the search
				// bytes; exceptions become null.
				return this.GetSetMemoryCodeRecord(65535, false, buf);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public byte[] SetMemoryCode(int address, byte[] buf)
		{
			try
			{
				return this.GetSetMemoryCodeRecord(address, true, buf);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public void SendCode(byte framesNumber, bool[] buttons, int code, int rnd, byte rota, byte msg)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SendOutputCommand(int button, int command)
		{
			RequestPacket request = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			this.SetHeader(ref request, 9, false);
			// The button goes in the high nibble and the command in the low one: button 2, command
			// 1 sends 0x21; the trailing 3 selects this operation.
			request.AppendByteParam((byte)((button << 4) + command));
			request.AppendByteParam(0);
			request.AppendByteParam(0);
			request.AppendByteParam(0);
			request.AppendByteParam(3);
			this.SendCommand(request, this.DEFAULT_RETRY);
		}

		public void GetOutputStatus(out byte channels, out int timer1, out int timer2)
		{
			RequestPacket requestPacket = new RequestPacket();
			ByteArrayResponsePacket byteArrayResponsePacket = new ByteArrayResponsePacket(2);
			// Two queries on command 9, sub-code 16 for the channel byte and 17 for the timers,
			// each timer read big-endian from two reply bytes.
			this.SetHeader(ref requestPacket, 9, false);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(16);
			byteArrayResponsePacket = this.SendCommand(requestPacket, this.DEFAULT_RETRY);
			channels = byteArrayResponsePacket.Buffer[1];
			requestPacket = new RequestPacket();
			this.SetHeader(ref requestPacket, 9, false);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(0);
			requestPacket.AppendByteParam(17);
			byteArrayResponsePacket = this.SendCommand(requestPacket, this.DEFAULT_RETRY);
			timer1 = byteArrayResponsePacket.Buffer[1] * 256 + byteArrayResponsePacket.Buffer[2];
			timer2 = byteArrayResponsePacket.Buffer[3] * 256 + byteArrayResponsePacket.Buffer[4];
		}

		public int Timer1
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public int Timer2
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}
	}
}
