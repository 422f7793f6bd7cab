// Stand-in for the third-party CmdWindow control library, which no package registry serves:
// only the members that MainForm uses. It reads a started process's output and error streams
// line by line and hands each line to the UI thread.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ProcessReadWriteUtils
{
	/// <summary>
	/// One line read from a process stream
	/// </summary>
	public delegate void StringReadEventHandler(string text);
}

namespace CmdWindow
{
	/// <summary>
	/// Text box that shows what a process writes and raises an event for each line
	/// </summary>
	public class CmdWindowBoxSync : TextBox
	{
		Process executingProcess;

		public event ProcessReadWriteUtils.StringReadEventHandler StdoutTextRead;
		public event ProcessReadWriteUtils.StringReadEventHandler StderrTextRead;

		/// <summary>
		/// Set on the UI thread to a started process whose output and error are redirected
		/// </summary>
		public Process ExecutingProcess
		{
			get { return executingProcess; }
			set
			{
				executingProcess = value;
				if(value == null) return;
				
				// The box may have no window handle, so lines are posted through the context of
				// the UI thread that hands the process over.
				SynchronizationContext uiContext = SynchronizationContext.Current;
				StartReading(value.StandardOutput, false, uiContext);
				StartReading(value.StandardError, true, uiContext);
			}
		}

		void StartReading(StreamReader stream, bool isStderr, SynchronizationContext context)
		{
			Thread reader = new Thread(delegate()
			{
				try
				{
					string line;
					while((line = stream.ReadLine()) != null)
					{
						string text = line;
						context.Post(delegate { LineRead(text, isStderr); }, null);
					}
				}
				// The program disposes a process it kills, which closes the stream being read.
				catch(ObjectDisposedException) { }
				catch(IOException) { }
			});
			reader.IsBackground = true;
			reader.Start();
		}

		void LineRead(string text, bool isStderr)
		{
			AppendText(text + Environment.NewLine);
			
			ProcessReadWriteUtils.StringReadEventHandler handler = isStderr ? StderrTextRead : StdoutTextRead;
			if(handler != null)
			{
				handler(text);
			}
		}
	}
}
