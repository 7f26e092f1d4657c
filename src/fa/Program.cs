/*
 * Runs the application as a single instance per product name. The first process takes a named
 * mutex, opens an IPC channel named after the product, publishes its main form over .NET Remoting
 * and runs it. A later process finds the mutex taken, connects to that published form, passes its
 * command-line arguments through StartupNextInstance and exits. The form is kept in a static field
 * so other code can reach it through GetMainForm.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace fa
{
	internal static class Program
	{
		/// <summary>
		/// Set in the first instance just before the form is published; a second instance never
		/// assigns it.
		/// </summary>
		internal static pritaFen.MainForm mainForm;

		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			string productName = Application.ProductName;
			string serviceName = "MainForm";
			string serviceUrl = "ipc://" + Application.ProductName + "/" + serviceName;
			bool createdNew = false;
			// Only the process that creates the mutex gets createdNew true; the using block keeps
			// the mutex until the UI exits.
			using (Mutex mutex = new Mutex(true, productName, out createdNew))
			{
				if (createdNew)
				{
					try
					{
						CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentCulture;
					}
					catch
					{
					}
					// A zero lease time means an unlimited lifetime, so the published form stays
					// connected however long the app sits idle.
					LifetimeServices.LeaseTime = TimeSpan.Zero;
					LifetimeServices.RenewOnCallTime = TimeSpan.Zero;
					try
					{
						IDictionary channelProperties = new Hashtable();
						channelProperties["portName"] = productName;
						using (WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent())
						{
							channelProperties["authorizedGroup"] = currentIdentity.Name;
						}
						BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
						serverProvider.TypeFilterLevel = TypeFilterLevel.Low;
						IpcChannel ipcChannel = new IpcChannel(channelProperties, null, serverProvider);
						ChannelServices.RegisterChannel(ipcChannel, false);
					}
					catch
					{
						// Mono では名前付き Mutex がプロセス間で共有されないため、チャネルが使用中なら起動済みのインスタンスに引き継ぐ
						if (Type.GetType("Mono.Runtime") != null)
						{
							goto NextInstance;
						}
						MessageBox.Show(global::pritaFen.Strings.ERROR_START_APPLICATION_MESSAGE, global::pritaFen.Strings.ERROR_START_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					mainForm = new global::pritaFen.MainForm(args);
					if (mainForm.bCrash)
					{
						return;
					}
					// The name matches the last segment of serviceUrl, which later instances
					// connect to.
					RemotingServices.Marshal(mainForm, serviceName);
					Application.Run(mainForm);
					try
					{
						mutex.ReleaseMutex();
						return;
					}
					catch (ApplicationException ex)
					{
						Console.Write(ex.Message);
						return;
					}
				}
				NextInstance:
				if (args.Length == 0)
				{
					return;
				}
				global::pritaFen.IRemoteObject remoteObject = (global::pritaFen.IRemoteObject)RemotingServices.Connect(typeof(global::pritaFen.IRemoteObject), serviceUrl);
				remoteObject.StartupNextInstance(new object[]
				{
					args
				});
			}
		}

		public static global::pritaFen.MainForm GetMainForm()
		{
			return mainForm;
		}

		/// <summary>
		/// Tries to set CultureInfo's private user-default culture fields by reflection, first
		/// under the s_ names and then under the m_ names, ignoring any failure.
		/// </summary>
		private static void SetUserDefaultCulture(CultureInfo culture)
		{
			Type typeFromHandle = typeof(CultureInfo);
			try
			{
				typeFromHandle.InvokeMember("s_userDefaultCulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[]
				{
					culture
				});
				typeFromHandle.InvokeMember("s_userDefaultUICulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[]
				{
					culture
				});
			}
			catch
			{
			}
			try
			{
				typeFromHandle.InvokeMember("m_userDefaultCulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[]
				{
					culture
				});
				typeFromHandle.InvokeMember("m_userDefaultUICulture", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Static, null, culture, new object[]
				{
					culture
				});
			}
			catch
			{
			}
		}
	}
}
