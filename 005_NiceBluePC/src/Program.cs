using Nice.Common;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using Nice;
using Nice.BluePC.Data;
using Nice.BluePC.Remotes.Controls;

namespace Nice.BluePC
{
	static class Program
	{
		#region constants
		private const string CLASS_NAME = "Nice.BluePC.Program";

		private const int kSplashUpdateInterval_ms = 200;
		#endregion

		#region privates

		#region static privates
		private static SplashForm splash;
		#endregion

		#region imports
		[System.Runtime.InteropServices.DllImport("User32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
		[System.Runtime.InteropServices.DllImport("User32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
		private const int SW_SHOWNORMAL = 1;
		private const int SW_SHOW = 5;
		#endregion
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			ApplicationData appData = null;
			Mutex instanceLock = null;

			Nice.Common.Log.Logger.Startup();
			try
			{
				#region instance management
				instanceLock = new Mutex(false, "OBOX_SINGLE_INSTANCE_MUTEX");
				if (instanceLock.WaitOne(0, false))
				{
					#region log un start
					Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "Main",
						"******************** START ********************");
					Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
					AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
					#endregion

					bool uninstallStarted = false;
					#region uninstall management
					String[] args = Environment.GetCommandLineArgs();
					foreach (string arg in args)
					{
						if (arg.Split("=".ToCharArray())[0].ToLower() == "/u")
						{
							string procCode = arg.Split("=".ToCharArray())[1];

							if (procCode.IndexOf('"') < 0)
							{
								string systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
								ProcessStartInfo si = new ProcessStartInfo(systemFolder + @"\msiexec.exe", "/x \"" + procCode + "\"");
								Process.Start(si);
							}

							Application.Exit();

							uninstallStarted = true;
						}
					}
					#endregion

					if (!uninstallStarted)
					{
						Application.EnableVisualStyles();
#if !DEBUG
						Application.DoEvents();
#endif
						DataDirectoryManager directoryManager = new DataDirectoryManager();
						directoryManager.UpdateDataSource();
						new DataMigration(directoryManager).Start();
						appData = ApplicationData.Initialize(directoryManager);

						#region Login
						bool startApp = true;

						GlobalizationManager.Initialize(appData);

						MainForm frm = new MainForm(splash, appData);
						if (appData.CurrentProfile.GetClearPassword().Trim().Length > 0)
						{
							LoginForm login = new LoginForm(appData);
							Application.Run(login);
							startApp = login.DialogResult == DialogResult.OK;
						}
						#endregion

						if (startApp)
						{
							Application.Run(frm);
						}
					}
				}
				else
				{
					try
					{
						Process myinst = Array.Find(Process.GetProcessesByName("NiceOBoxDesktop"), p => p.Id != Process.GetCurrentProcess().Id);
						HandleRunningInstance(myinst);
					}
					catch
					{
					}
					instanceLock.Close();
					instanceLock = null;
				}
				#endregion
			}
			finally
			{
				try
				{
					if (instanceLock != null)
					{
						instanceLock.ReleaseMutex();
					}
				}
				catch { }

				try
				{
					try
					{
						appData.Client.DNPDeviceManager.Close();
						RemoteReceiver.MainThread.Abort();
					}
					catch { }
					if (appData != null)
					{
						appData.Client.Disconnect();
					}
				}
				catch { }

				Nice.Common.Log.Logger.Shutdown();
			}
		}

		static public void StartSplash()
		{
			Program.splash = new SplashForm(kSplashUpdateInterval_ms);
			Application.Run(Program.splash);
		}

		public static void HandleRunningInstance(Process instance)
		{
			ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
			ShowWindowAsync(instance.MainWindowHandle, SW_SHOW);
			// Make sure we're the foreground window
			SetForegroundWindow(instance.MainWindowHandle);
		}

		#region eventi
		static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Nice.Common.Log.CommonLogger.Error(e.Exception, CLASS_NAME, "Application_ThreadException", "Errore non gestito");
		}
		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			if (e.IsTerminating)
				Nice.Common.Log.CommonLogger.Fatal(e.ExceptionObject as Exception, CLASS_NAME, "CurrentDomain_UnhandledException", "Grave errore non gestito");
			else
				Nice.Common.Log.CommonLogger.Error(e.ExceptionObject as Exception, CLASS_NAME, "CurrentDomain_UnhandledException", "Grave errore non gestito");
		}
		#endregion
	}
}
