using System;
using System.Diagnostics;

namespace DStart
{
	internal static class Module1
	{
		[STAThread]
		public static void Main()
		{
			string[] arr = Environment.GetCommandLineArgs();
			string strRegRead, strAppPath, strBat;
			strRegRead = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID").OpenSubKey("{966AA8C2-392F-4A54-BF97-57BE76AB1EAB}").OpenSubKey("LocalServer32").GetValue(null).ToString(); // OpenSubkey and GetValue Added to Retrieve Registry Values, Will Eliminate Hard Coding.
			strRegRead = strRegRead.Replace("\"", "");
			strRegRead = strRegRead.Replace("VHive", "VHiveMake");
			strAppPath = strRegRead;
			strBat = string.Empty;
			Process strFileMain = new Process(); // Declaring the Starting Process
			if (arr.Length == 2)
			{

				strBat = arr[1];

			}
			if (strBat == "havik")
			{
				// Code Added to Kill older VHive Process Before Starting a New One.
				if (!(Process.GetProcessesByName("VHive").Length == 0))
				{
					foreach (Process p in Process.GetProcessesByName("VHive"))
					{
						p.Kill();
					}
				}
				strFileMain.StartInfo.FileName = strAppPath;
				strFileMain.StartInfo.Arguments = "run";
				try
				{
					Console.Write(Environment.NewLine + Environment.NewLine + "Starting Program . . . " + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine);
					strFileMain.Start();
					foreach (Process p in Process.GetProcessesByName("cmd"))
					{
						p.Kill(); // Closes the console windows
					}
				}
				catch (Exception e)
				{
					Console.WriteLine("Some Error Found");
					Console.WriteLine("Please Contact Administrator" + Environment.NewLine + Environment.NewLine);
					Console.Write("Press any key to continue . . . ");
					Console.ReadKey(true);
				}
			}
			else
			{
				Console.WriteLine(Environment.NewLine + Environment.NewLine + "Not a Valid Win32 File, Error in File, or File Correpted." + Environment.NewLine + Environment.NewLine);

				Console.Write("Press any key to continue . . . ");
				Console.ReadKey(true);
			}
		}
	}
}
