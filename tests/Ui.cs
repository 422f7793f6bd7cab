using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace xCheck.Tests
{
	/// <summary>
	/// Runs every test on one UI thread, with the program's app data in a fresh folder and a start
	/// folder other than the build output, where the program and Xengine.exe lie.
	/// </summary>
	static class Ui
	{
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(delegate() { foreach(Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>First failure inside a dialog handler of the running test</summary>
		static Exception failure;

		/// <summary>The folder that stands for the user's application data</summary>
		public static string AppData;

		public static void Run(Action body)
		{
			Exception error = null;
			using(ManualResetEventSlim done = new ManualResetEventSlim())
			{
				work.Add(delegate
				{
					try
					{
						AppData = Path.Combine(Path.GetTempPath(), "xCheckTest" + Guid.NewGuid().ToString("N"));
						Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
						Environment.CurrentDirectory = Path.GetTempPath();
						failure = null;
						body();
					}
					catch(Exception e) { error = e; }
					finally
					{
						foreach(Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
						if(failure != null) error = failure;
						try { Directory.Delete(AppData, true); }
						catch(IOException) { }
						done.Set();
					}
				});
				done.Wait();
			}
			if(error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		public static string AppFile(string name) { return Path.Combine(AppData, "xCheck", name); }

		public static T Get<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
		}

		/// <summary>Pumps messages until the condition holds, for 20 seconds at most</summary>
		public static void WaitUntil(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while(!condition())
			{
				if(DateTime.Now > end) throw new TimeoutException("condition not met");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>The open form of type T, or null</summary>
		public static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
		}

		/// <summary>Once a form of type T is showing, runs the action on it from a timer</summary>
		public static void WhenShown<T>(Action<T> action) where T : Form
		{
			When(() => Open<T>(), form => action((T)form));
		}

		/// <summary>
		/// Once a message box is showing, on any thread, hands "title: text" to the action and
		/// closes the box from its own thread
		/// </summary>
		public static void WhenMessageBox(Action<string> action)
		{
			When(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible), delegate(Form box)
			{
				action(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
				box.BeginInvoke(new Action(box.Close));
			});
		}

		/// <summary>Waits for the next message box, closes it and returns "title: text"</summary>
		public static string NextMessageBox()
		{
			string message = null;
			WhenMessageBox(text => message = text);
			WaitUntil(() => message != null);
			return message;
		}

		static void When(Func<Form> find, Action<Form> action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form form = find();
				if(form == null) return;
				timer.Stop();
				timer.Dispose();
				try
				{
					action(form);
				}
				catch(Exception e)
				{
					// Reported when the test ends; the form is closed so the test does not hang.
					if(failure == null) failure = e;
					form.BeginInvoke(new Action(form.Close));
				}
			};
			timer.Start();
		}

		/// <summary>Writes a file into the temporary folder and returns its path</summary>
		public static string WriteFile(string name, string text)
		{
			Directory.CreateDirectory(AppData);
			string path = Path.Combine(AppData, name);
			File.WriteAllText(path, text);
			return path;
		}
	}
}
