using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace NorvoLix.Tests
{
	/// <summary>Where the checkout's stand-ins lie, and closing a program's modal windows from a test.</summary>
	static class TestPaths
	{
		public static string Root
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!Directory.Exists(Path.Combine(dir, "stubs")))
					dir = Path.GetDirectoryName(dir);
				return dir;
			}
		}

		public static string Windir { get { return Path.Combine(Root, "stubs", "windows"); } }

		/// <summary>Runs action on this thread while a UI timer closes every window it opens.</summary>
		public static void CloseWindowsDuring(Action action)
		{
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
			{
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
					{
						f.Close();
						break;
					}
				};
				timer.Start();
				action();
			}
		}

		/// <summary>Waits until condition holds or the time is up.</summary>
		public static bool WaitFor(Func<bool> condition, int seconds)
		{
			for (int i = 0; i < seconds * 10; i++)
			{
				if (condition())
					return true;
				Thread.Sleep(100);
			}
			return condition();
		}
	}
}
