/*
 * Polls a remote-control receiver on a background thread and passes each read frame to the owner
 * control's thread. Start, Stop and the loop share the stopThread and threadStopped flags. Start
 * launches a thread only when no loop is running, Stop only raises a flag, and the loop ends
 * itself at its next check. Each pass picks the radio, optical or transponder manager by coding
 * type, hands the result to the delegate, then sleeps.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Nice.Systems;
using Nice.Systems.Remotes;

namespace Nice.BluePC.Remotes.Controls
{
	/// <summary>
	/// Liest zyklisch die Daten einer Fernbedienung und meldet sie an das Fenster
	/// </summary>
	public class RemoteReceiver
	{
		#region Delegate

		/// <summary>
		/// Delegate für empfangene Fernbedienungsdaten
		/// </summary>
        public delegate void RemoteReceivedDelegate(byte[] buffer);

		#endregion

		#region Private Member

        private Control owner;

        /// <summary>
        /// Set by Stop and cleared by Start; the loop reads it once per pass, so a stop takes
        /// effect only after the current read and sleep.
        /// </summary>
        private bool stopThread = true;
        /// <summary>
        /// Only the exiting loop sets this true, inside the lock, which lets Start tell whether a
        /// thread must be launched.
        /// </summary>
        private bool threadStopped = true;

        private readonly object syncRoot = new object();

        private ApplicationData applicationData;

        private Remote remote;

        /// <summary>
        /// Pause in milliseconds after every pass, read anew each time, so a change applies at the
        /// next sleep.
        /// </summary>
        private int interval = 500;

		#endregion

		#region Accessor

		public static Thread MainThread;
        public RemoteReceivedDelegate myDelegate;

        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }

		#endregion

		#region Constructor

		/// <summary>
		/// Konstruktor
		/// </summary>
		public RemoteReceiver(Control owner, ApplicationData applicationData, Remote remote, RemoteReceiver.RemoteReceivedDelegate remoteReceived)
		{
            this.owner = owner;

            this.applicationData = applicationData;

            this.remote = remote;

            myDelegate = remoteReceived;			
		}

		#endregion

        #region Methods
        public void Start()
        {
            if (remote.CodingType == CodingTypeEnum.BoxPC)
            {
                return;
            }
            
            // A thread that is still running keeps polling; otherwise a new thread is started and
            // overwrites the static MainThread, so it refers to the most recently started receiver.
            lock (syncRoot)
            {
                // Cleared before the running check: after Stop then Start within one interval, the
                // old loop has not yet seen the flag and simply keeps going.
                stopThread = false;
                if (threadStopped == false)
                {
                    return;
                }
                threadStopped = false;
                ThreadStart threadStart = new ThreadStart(MainLoop); 
                MainThread = new Thread(threadStart);
                MainThread.Name = "Receiver Main Thread";
                MainThread.Start();
            }
        }

        public void Stop()
        {
            if (remote.CodingType == CodingTypeEnum.BoxPC)
            {
                return;
            }
            if (stopThread == false)
            {
                stopThread = true;
            }
        }

        private void MainLoop()
        {
            // Declared outside the loop: a coding type without a case leaves it unchanged, so the
            // delegate gets the previous value, null at first.
            byte[] buffer = null;
            while (true)
            {
                lock (syncRoot)
                {
                    if (stopThread)
                    {
                        threadStopped = true;
                        return;
                    }
                }
                try
                {
                    DateTime dt = DateTime.Now;
                    long t = dt.Ticks;

                    switch (remote.CodingType)
                    {
                        case CodingTypeEnum.SonyRM:
                        case CodingTypeEnum.NiceAHFB:
                        case CodingTypeEnum.SaraRC1 :
                        case CodingTypeEnum.MirlProc:
                        case CodingTypeEnum.Smit05:
                        case CodingTypeEnum.CdaMc8Rf:
                        case CodingTypeEnum.ToshibaCT90104:
                        case CodingTypeEnum.SonyRM31:
                            buffer = applicationData.Client.RadioDeviceManager.ReadFrame(remote.CodingType);
                            break;

                        case CodingTypeEnum.SonyDCX11:
                            buffer = applicationData.Client.OpticalDeviceManager.ReadFrame(remote.CodingType);
                            break;
                        case CodingTypeEnum.Transponder:
                            buffer = null;
                            buffer = this.applicationData.Client.TransponderDeviceManager.ReadCode();

                            break;
                        default:
                            break;
                    }
                    // Invoke runs the delegate on the owner's thread and waits for it; an
                    // exception there or in a read is written to the console and polling
                    // continues.
                    this.owner.Invoke(myDelegate, new object[] { buffer });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
                finally
                {
                    // Also runs after errors, so a failing device is retried once per interval
                    // rather than in a tight loop.
                    Thread.Sleep(interval);
                }
            }
        }

        #endregion
	}
}
