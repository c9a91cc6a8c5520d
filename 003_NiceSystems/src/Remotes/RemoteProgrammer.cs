/*
 * Programs radio remotes through an IRemoteConnectorManager. Each operation maps the remote's
 * coding type to a transmitter type byte and packs a 5-byte command. It sends the command up to
 * five times, 50 ms apart, logging each failed try. A reply whose second byte is at least 30
 * counts as success, while CheckRemote grades the first byte instead. Methods return false when
 * retries run out or arguments are rejected, and exceptions raised during a send are logged and
 * retried rather than thrown.
 */
#region Using directives

using System;
using System.Threading;
using Nice.Common.Log;

#endregion

namespace Nice.Systems.Remotes
{
    public class RemoteProgrammer
    {
        #region Common constants

        /// <summary>
        /// Source name passed to every log call.
        /// </summary>
        private const string CLASS_NAME = "Nice.Systems.Remotes.RemoteProgrammer";

        // Remote Type
        private const byte TX_TYPE_NONE = 0x00;                // HCS
        private const byte TX_TYPE_FLOR = 0x64;                // FLOR
        private const byte TX_TYPE_BIO = 0x4C;                // BIO

        // TX command
        private const byte TX_CMD_CODE1 = 0x00;
        private const byte TX_CMD_CODE2 = 0x03;
        private const byte TX_CMD_COMMAND = 0x01;
        private const byte TX_CMD_NULL = 0x02;

        // TX control
        private const byte TX_CTRL_WRITE = 0x00;
        private const byte TX_CTRL_DISABLE = 0x80;
        private const byte TX_CTRL_EEPROM = 0x30;
        private const byte TX_CTRL_RESET = 0xF0;                // Remote Reset
        private const byte TX_CTRL_ALTERA = 0x20;            // ALTERA
        private const byte TX_CTRL_ENABLE_RND = 0x90;            // RND On
        private const byte TX_CTRL_DISABLE_RND = 0x80;            // RND Off

        /// <summary>
        /// Attempts per operation, and the pause in milliseconds after a rejected or failed
        /// attempt.
        /// </summary>
        private const int RETRY_MAX_COUNT = 5;
        private const int RETRY_DELAY = 50;

        #endregion

        private IRemoteConnectorManager connector;    // Bus di comunicazione

        //*************************************************************************************
        public RemoteProgrammer(IRemoteConnectorManager connector)
        {
            this.connector = connector;            // Bus di comunicazione
        }

        //*************************************************************************************
        private byte GetRemoteType(CodingTypeEnum codingType)
        {
            // Coding types not listed also fall back to TX_TYPE_NONE.
            byte remoteType = TX_TYPE_NONE;
            switch (codingType)
            {
                case CodingTypeEnum.HCS:
                    remoteType = TX_TYPE_NONE;
                    break;
                case CodingTypeEnum.FLOR:
                case CodingTypeEnum.FLOR_INFO:
                case CodingTypeEnum.FLOR_CERT:
                    remoteType = TX_TYPE_FLOR;
                    break;
                case CodingTypeEnum.BIO:
                    remoteType = TX_TYPE_BIO;
                    break;
                case CodingTypeEnum.UNKNOWN:
                    remoteType = TX_TYPE_NONE;
                    break;
            }
            return remoteType;
        }

        //*************************************************************************************
        private byte[] getTrasmitterCommand
            (byte remoteType, byte cmd, byte ctrl, byte code1, byte code2, byte code3)
        {
            // Layout is [type|cmd, ctrl, code1, code2, code3]; for example, a FLOR remote with
            // TX_CMD_CODE2 gives 0x64|0x03 = 0x67 as the first byte.
            byte[] tb = new byte[5];
            tb[0] = (byte)(remoteType | cmd);
            tb[1] = ctrl;
            tb[2] = code1;
            tb[3] = code2;
            tb[4] = code3;
            return tb;
        }

        //*************************************************************************************
        public bool CheckRemote(Remote r, ref byte activeCode)
        {
            // Reset first so a failed search leaves 0.
            activeCode = 0;
            // Counts down from 5, so the body runs at most five times.
            int retry = RETRY_MAX_COUNT;
            do
            {
                try
                {
                    // The type lookup is inside the try, so even a failure there is logged and
                    // retried.
                    byte remoteType = GetRemoteType(r.CodingType);
                    // A NULL command with an all-zero payload serves only as a probe; the first
                    // byte of its reply is graded below.
                    byte[] cmd = getTrasmitterCommand(remoteType, TX_CMD_NULL, TX_CTRL_WRITE, 0, 0, 0);
                    byte[] ret = connector.SendCommand(cmd);

                    // Below 9 sets activeCode to 1, 9 to 14 sets it to 2, and 15 or more means no
                    // remote was found, so the probe is repeated after 50 ms.
                    byte checkTx = ret[0];
                    if (checkTx < 9)
                    {
                        activeCode = 1;
                        return true;
                    }
                    if (checkTx < 15)
                    {
                        activeCode = 2;
                        return true;
                    }
                    CommonLogger.Warn(CLASS_NAME, "CheckRemote[2]", string.Format("Telecomando non trovato - riprova [retry={0}, t1={1}]", retry, checkTx));
                    Thread.Sleep(RETRY_DELAY);
                }
                catch (Exception e)
                {
                    // Exceptions, such as a reply too short to index, are retried at once without
                    // the 50 ms pause.
                    CommonLogger.Warn(e, CLASS_NAME, "CheckRemote[1]", string.Format("Errore ricerca telecomando - riprova [retry={0}]", retry));
                }
                // Five probes in all before giving up with activeCode 0.
                retry--;
            } while (retry > 0);

            CommonLogger.Error(CLASS_NAME, "CheckRemote[0]", "Ricerca telecomando NON riuscita");
            return false;
        }

        //*************************************************************************************
        public bool WriteRemoteCode(Remote r, int codeNumber)
        {
            byte[] cmd, ret;
            byte remoteType = GetRemoteType(r.CodingType);

            // calcola codice
            byte code1, code2, code3, code4, rnd1, rnd2;
            // r.Code is copied into a local value, so splitting it leaves the remote's own value
            // unchanged.
            UInt32 ncode = r.Code;
            // Non-HCS codes get bit 27 set and are split big-endian into four bytes: Code
            // 0x00123456 becomes 0x08123456, giving 08 12 34 56.
            if (r.CodingType != CodingTypeEnum.HCS)
            {
                ncode = ncode | (UInt32)0x08000000;    // FLOR
                code4 = (byte)(ncode % 0x100);
                ncode = ncode / 0x100;
                code3 = (byte)(ncode % 0x100);
                ncode = ncode / 0x100;
                code2 = (byte)(ncode % 0x100);
                ncode = ncode / 0x100;
                code1 = (byte)(ncode % 0x100);
            }
            else
            {
                // HCS keeps only the low 24 bits in code1 to code3, with code4 zero: 0x123456
                // gives 12 34 56 00.
                code4 = 0x00;
                code3 = (byte)(ncode % 0x100);
                ncode = ncode / 0x100;
                code2 = (byte)(ncode % 0x100);
                ncode = ncode / 0x100;
                code1 = (byte)(ncode % 0x100);
            }

            // code1 travels in the control byte position; slot numbers other than 1 or 2 are
            // rejected before anything is sent.
            if (codeNumber == 1)
                cmd = getTrasmitterCommand(remoteType, TX_CMD_CODE1, code1, code2, code3, code4);
            else if (codeNumber == 2)
                cmd = getTrasmitterCommand(remoteType, TX_CMD_CODE2, code1, code2, code3, code4);
            else
                return false;

            // Retry pattern shared by all the writing methods: a break on success leaves retry at
            // 1 or more, so retry reaching 0 means all five attempts failed.
            int retry = RETRY_MAX_COUNT;
            do
            {
                try
                {
                    // The same prebuilt command is resent on each attempt.
                    ret = connector.SendCommand(cmd);
                    // Only the second reply byte is checked; values under 30 are treated as a
                    // rejection and retried.
                    byte checkTx = ret[1];
                    if (checkTx < 30)
                    {
                        // Each rejection is logged with the retry count and the byte received
                        // before the pause.
                        CommonLogger.Warn(CLASS_NAME, "WriteRemoteCode[1]", string.Format("Errore programmazione codice - riprova [retry={0}, t2={1}]", retry, checkTx));
                        Thread.Sleep(RETRY_DELAY);
                    }
                    else
                    {
                        CommonLogger.Info(CLASS_NAME, "WriteRemoteCode[2]", string.Format("Codice programmato correttamente: t2={0}", checkTx));
                        break;
                    }
                }
                catch (Exception e)
                {
                    CommonLogger.Warn(e, CLASS_NAME, "WriteRemoteCode[3]", string.Format("Errore programmazione codice - riprova [retry={0}]", retry));
                    Thread.Sleep(RETRY_DELAY);
                }
                // Decremented after both rejections and exceptions, so each one counts as one
                // attempt.
                retry--;
            } while (retry > 0);
            if (retry == 0)
            {
                CommonLogger.Error(CLASS_NAME, "WriteRemoteCode[4]", "Programmazione codice NON riuscita");
                return false;
            }

            // programmazione rnd iniziale                
            if (r is RollingCodeRemote)
            {
                // The random value is written only when positive, as two bytes, high then low:
                // 0x1234 gives rnd1 0x12 and rnd2 0x34, and bits above 16 are dropped.
                int randomValue = ((RollingCodeRemote)r).Rnd;
                if (randomValue > 0)
                {
                    rnd2 = (byte)(randomValue % 0x100);
                    randomValue = randomValue / 0x100;
                    rnd1 = (byte)(randomValue % 0x100);

                    // Sent as a COMMAND with the EEPROM control byte, the fixed byte 0x19 and the
                    // two random bytes.
                    cmd = getTrasmitterCommand(remoteType, TX_CMD_COMMAND, TX_CTRL_EEPROM, 0x19, rnd1, rnd2);
                    // A fresh count of five attempts for this second write.
                    retry = RETRY_MAX_COUNT;
                    do
                    {
                        try
                        {
                            ret = connector.SendCommand(cmd);
                            int checkTx = ret[1];
                            if (checkTx < 30)
                            {
                                CommonLogger.Warn(CLASS_NAME, "WriteRemoteCode[5]", string.Format("Errore programmazione rolling code - riprova [retry={0}, t2={1}]", retry, checkTx));
                                Thread.Sleep(RETRY_DELAY);
                            }
                            else
                            {
                                CommonLogger.Info(CLASS_NAME, "WriteRemoteCode[6]", string.Format("Rolling code programmato correttamente: t2={0}", checkTx));
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            CommonLogger.Warn(e, CLASS_NAME, "WriteRemoteCode[7]", string.Format("Errore programmazione rolling code - riprova [retry={0}]", retry));
                            Thread.Sleep(RETRY_DELAY);
                        }
                        retry--;
                    } while (retry > 0);
                    // A failed random-value write returns false even though the code slot was
                    // already written.
                    if (retry == 0)
                    {
                        CommonLogger.Error(CLASS_NAME, "WriteRemoteCode[8]", "Programmazione rolling code NON riuscita");
                        return false;
                    }
                }
            }
            // Also reached for remotes that are not rolling-code or whose Rnd is zero or less; in
            // that case only the code was written.
            return true;
        }

        //************************************************************************************
        public bool WriteRemoteRND(Remote r)
        {
            // Performs only the random-value step of WriteRemoteCode; a remote that is not
            // rolling-code, or has no positive Rnd, returns true with nothing sent.
            byte[] cmd, ret;
            byte remoteType = GetRemoteType(r.CodingType);

            // programmazione rnd iniziale
            if (r is RollingCodeRemote)
            {
                byte rnd1, rnd2;
                int randomValue = ((RollingCodeRemote)r).Rnd;
                if (randomValue > 0)
                {
                    rnd2 = (byte)(randomValue % 0x100);
                    randomValue = randomValue / 0x100;
                    rnd1 = (byte)(randomValue % 0x100);
                    cmd = getTrasmitterCommand(remoteType, TX_CMD_COMMAND, TX_CTRL_EEPROM, 0x19, rnd1, rnd2);
                    int retry = RETRY_MAX_COUNT;
                    do
                    {
                        try
                        {
                            ret = connector.SendCommand(cmd);
                            byte checkTx = ret[1];
                            if (checkTx < 30)
                            {
                                CommonLogger.Warn(CLASS_NAME, "WriteRemoteRND[1]", string.Format("Errore programmazione rolling code - riprova [retry={0}, t2={1}]", retry, checkTx));
                                Thread.Sleep(RETRY_DELAY);
                            }
                            else
                            {
                                CommonLogger.Info(CLASS_NAME, "WriteRemoteRND[2]", string.Format("Rolling code programmato correttamente: t2={0}", checkTx));
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            CommonLogger.Warn(e, CLASS_NAME, "WriteRemoteRND[3]", string.Format("Errore programmazione rolling code - riprova [retry={0}]", retry));
                            Thread.Sleep(RETRY_DELAY);
                        }
                        retry--;
                    } while (retry > 0);
                    if (retry == 0)
                    {
                        CommonLogger.Error(CLASS_NAME, "WriteRemoteRND[4]", "Programmazione rolling code NON riuscita");
                        return false;
                    }
                }
            }
            return true;
        }

        //*************************************************************************************
        public bool DisableRemoteCode(Remote r, int codeNumber)
        {
            // Disabling a slot sends that slot's command with TX_CTRL_DISABLE and zero code bytes;
            // invalid slot numbers return false without sending.
            byte[] cmd, ret;
            byte remoteType = GetRemoteType(r.CodingType);

            if (codeNumber == 1)
                cmd = getTrasmitterCommand(remoteType, TX_CMD_CODE1, TX_CTRL_DISABLE, 0, 0, 0);
            else if (codeNumber == 2)
                cmd = getTrasmitterCommand(remoteType, TX_CMD_CODE2, TX_CTRL_DISABLE, 0, 0, 0);
            else
                return false;

            int retry = RETRY_MAX_COUNT;
            do
            {
                try
                {
                    ret = connector.SendCommand(cmd);
                    int checkTx = ret[1];
                    if (checkTx < 30)
                    {
                        CommonLogger.Warn(CLASS_NAME, "DisableRemoteCode[1]", string.Format("Errore disabilitazione codice - riprova [retry={0}, t2={1}]", retry, checkTx));
                        Thread.Sleep(RETRY_DELAY);
                    }
                    else
                    {
                        CommonLogger.Info(CLASS_NAME, "DisableRemoteCode[2]", string.Format("Codice disabilitato correttamente: t2={0}", checkTx));
                        break;
                    }
                }
                catch (Exception e)
                {
                    CommonLogger.Warn(e, CLASS_NAME, "DisableRemoteCode[3]", string.Format("Errore disabilitazione codice - riprova [retry={0}]", retry));
                    Thread.Sleep(RETRY_DELAY);
                }
                retry--;
            } while (retry > 0);
            if (retry == 0)
            {
                CommonLogger.Error(CLASS_NAME, "DisableRemoteCode[4]", "Disabilitazione codice NON riuscita");
                return false;
            }
            return true;
        }

        //*************************************************************************************
        public bool ResetAll(Remote r)
        {
            byte[] cmd, ret;
            byte remoteType = GetRemoteType(r.CodingType);

            // A single COMMAND with TX_CTRL_RESET and no payload; success follows the same
            // second-byte check.
            cmd = getTrasmitterCommand(remoteType, TX_CMD_COMMAND, TX_CTRL_RESET, 0, 0, 0);
            int retry = RETRY_MAX_COUNT;
            do
            {
                try
                {
                    ret = connector.SendCommand(cmd);
                    int checkTx = ret[1];
                    if (checkTx < 30)
                    {
                        CommonLogger.Warn(CLASS_NAME, "ResetAll[1]", string.Format("Errore reset impostazioni - riprova [retry={0}, t2={1}]", retry, checkTx));
                        Thread.Sleep(RETRY_DELAY);
                    }
                    else
                    {
                        CommonLogger.Info(CLASS_NAME, "ResetAll[2]", string.Format("Reset impostazioni eseguito correttamente: t2={0}", checkTx));
                        break;
                    }
                }
                catch (Exception e)
                {
                    CommonLogger.Warn(e, CLASS_NAME, "ResetAll[3]", string.Format("Errore reset impostazioni - riprova [retry={0}]", retry));
                    Thread.Sleep(RETRY_DELAY);
                }
                retry--;
            } while (retry > 0);
            if (retry == 0)
            {
                CommonLogger.Error(CLASS_NAME, "ResetAll[4]", "Reset impostazioni NON riuscita");
                return false;
            }
            return true;
        }

        //****************************************************************************************
        public bool SetAltera(FlorRemote r, ushort altera)
        {
            byte[] cmd, ret;
            byte remoteType = GetRemoteType(r.CodingType);
            // Only FLOR-type remotes accept this; others return false before sending.
            if (remoteType != TX_TYPE_FLOR)
                return false;

            // Splits altera into a low and a high byte, then forces the high nibble of the high
            // byte to 0xF: 0x0ABC gives lowByte 0xBC and highByte 0xFA.
            byte lowByte = (byte)(altera % 0x100);
            // Casting the quotient to byte keeps bits 8 to 15, and because of the 0xF0 mask below,
            // bits 12 to 15 of the input never reach the remote.
            altera = (byte)(altera / 0x100);
            byte highByte = (byte)(altera % 0x100);
            altera = (byte)(altera / 0x100);
            highByte = (byte)(highByte | 0xF0);
            // The two bytes go in the last two positions, high first, after a zero byte.
            cmd = getTrasmitterCommand(remoteType, TX_CMD_COMMAND, TX_CTRL_ALTERA, 0x00, highByte, lowByte);

            int retry = RETRY_MAX_COUNT;
            do
            {
                try
                {
                    ret = connector.SendCommand(cmd);
                    byte checkTx = ret[1];
                    if (checkTx < 30)
                    {
                        CommonLogger.Warn(CLASS_NAME, "SetAltera[1]", string.Format("Errore impostazione Altera - riprova [retry={0}, t2={1}]", retry, checkTx));
                        Thread.Sleep(RETRY_DELAY);
                    }
                    else
                    {
                        CommonLogger.Info(CLASS_NAME, "SetAltera[2]", string.Format("Altera impostato correttamente: t2={0}", checkTx));
                        break;
                    }
                }
                catch (Exception e)
                {
                    CommonLogger.Warn(e, CLASS_NAME, "SetAltera[3]", string.Format("Errore impostazione Altera - riprova [retry={0}]", retry));
                    Thread.Sleep(RETRY_DELAY);
                }
                retry--;
            } while (retry > 0);
            if (retry == 0)
            {
                CommonLogger.Error(CLASS_NAME, "SetAltera[4]", "Impostazione Altera NON riuscita");
                return false;
            }
            return true;
        }

        //*************************************************************************************
        public bool EnableRND(FlorRemote r, bool enable)
        {
            byte[] cmd, ret;
            byte remoteType = GetRemoteType(r.CodingType);
            if (remoteType != TX_TYPE_FLOR)
                return false;

            // Enable and disable differ only in the control byte, 0x90 versus 0x80, and both need
            // a FLOR remote.
            if (enable)
                cmd = getTrasmitterCommand(remoteType, TX_CMD_COMMAND, TX_CTRL_ENABLE_RND, 0x00, 0x00, 0x00);
            else
                cmd = getTrasmitterCommand(remoteType, TX_CMD_COMMAND, TX_CTRL_DISABLE_RND, 0x00, 0x00, 0x00);

            int retry = RETRY_MAX_COUNT;
            do
            {
                try
                {
                    ret = connector.SendCommand(cmd);
                    byte checkTx = ret[1];
                    if (checkTx < 30)
                    {
                        CommonLogger.Warn(CLASS_NAME, "EnableRND[1]", string.Format("Errore impostazione rolling code - riprova [retry={0}, t2={1}]", retry, checkTx));
                        Thread.Sleep(RETRY_DELAY);
                    }
                    else
                    {
                        CommonLogger.Info(CLASS_NAME, "EnableRND[2]", string.Format("Rolling code impostato correttamente: t2={0}", checkTx));
                        break;
                    }
                }
                catch (Exception e)
                {
                    CommonLogger.Warn(e, CLASS_NAME, "EnableRND[3]", string.Format("Errore impostazione rolling code - riprova [retry={0}]", retry));
                    Thread.Sleep(RETRY_DELAY);
                }
                retry--;
            } while (retry > 0);
            if (retry == 0)
            {
                CommonLogger.Error(CLASS_NAME, "EnableRND[4]", "Impostazione rolling code NON riuscita");
                return false;
            }
            return true;
        }
    }
}
