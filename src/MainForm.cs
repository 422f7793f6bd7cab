using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Diagnostics;
using System.Text;
using ProcessReadWriteUtils;
using System.Threading;

namespace xCheck
{
	public partial class MainForm : Form
	{
		string myAppDataPath;
		string myRulesFile;
		string myOutputRootFile;
		string myProgPath;
		string mySettingsFilename;
		
		ProgressDialog progress;
		int linesPrinted;
		uint myRegCode;
		string[] lines;
		bool didStats;
		WebBrowser printBox;
		
		[DllImport("kernel32.dll")]
		private static extern long GetVolumeInformation(
			string PathName,
			StringBuilder VolumeNameBuffer,
			UInt32 VolumeNameSize,
			ref UInt32 VolumeSerialNumber,
			ref UInt32 MaximumComponentLength,
			ref UInt32 FileSystemFlags,
			StringBuilder FileSystemNameBuffer,
			UInt32 FileSystemNameSize);

		//Deal with user supplied key
		string registrationKey;	//From internet download
		
		int toolUseCount;		//Count number of times ran during trial

		enum Analysis
		{
			Schem,
			DRC,
			Verify
		}		
	
		Process runningProcess = null;
		
		#region Constructor and form cleaning

		/// <summary>
		/// Initial constructor
		/// </summary>
		public MainForm()
		{
			//Set up standard stuff
			InitializeComponent();
			
			//Set up paths
			myAppDataPath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "xCheck");
			myRulesFile = Path.Combine(myAppDataPath, "xCheck.rul");
			mySettingsFilename = Path.Combine(myAppDataPath, "settings.xml");
			myOutputRootFile = Path.Combine(myAppDataPath,"_output");
			// This is the current directory at startup, not the folder of the executable. The
			// drive used for the registration code is taken from it.
			myProgPath = Environment.CurrentDirectory;
			
			//Set up directory if needeed
			if(!Directory.Exists(myAppDataPath))
			{
				// The folder must exist before loadSettings, VerifyRulesFile and saveSettings
				// touch files inside it.
				Directory.CreateDirectory(myAppDataPath);
			}
			
			//Load settings from last session
			openFileDialog1.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			
			loadSettings();
			
			//Make sure the rules file is good
			RulesDialog d = new RulesDialog();
			d.VerifyRulesFile(myRulesFile);
			d = null;
			
			// This reads myProgPath, so it must stay after the paths are set.
			myRegCode = getRegistrationCode();
		}
		
		/// <summary>
		/// Make threadsafe call to set value of control, passed off to delegate function
		/// </summary>
		public static void SetControlPropertyThreadSafe(Control control, string propertyName, object propertyValue)
		{
			// The form decides: a control with no window of its own yet has no thread to ask,
			// and setting it from here would create its window on this thread.
			Control owner = control.TopLevelControl ?? control;
			if(owner.InvokeRequired)
			{ 
				// Invoke runs the call on the form's UI thread and blocks the caller until the
				// property is set there, so values are applied in call order.
				owner.Invoke(new SetControlPropertyThreadSafeDelegate(SetControlPropertyThreadSafe), new object[] { control, propertyName, propertyValue });
			}
			else
			{
				// The property is looked up by name through reflection. A misspelled name still
				// compiles and only fails when this line runs.
				control.GetType().InvokeMember(propertyName,BindingFlags.SetProperty,null,control,new object[] { propertyValue });
			}
		}
		
		/// <summary>
		/// Delegate for thread safe properties
		/// </summary>
		private delegate void SetControlPropertyThreadSafeDelegate(Control control, string propertyName, object propertyValue);

		/// <summary>
		/// Catch case where user closed Verify window while background process still running
		/// </summary>
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			DestroyExecutingProcess();
		}
		
		/// <summary>
		/// Kill any the there is a verify application is running 
		/// </summary>
		void DestroyExecutingProcess()
		{
			try
			{
				if (this.runningProcess != null)
				{
					// Kill throws on a process that has already exited. That case and any other
					// failure here end in the message box below instead of reaching the caller.
					if (!this.runningProcess.HasExited)
					{
						this.runningProcess.Kill();
					}

					this.runningProcess.Dispose();
					// Clearing the field makes the next run create a fresh Process.
					this.runningProcess = null;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("DestoryExecutingProcess: Exception=" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion


		#region Callbacks

		/// <summary>
		/// Main communication area - use selection of verification to trigger analysis
		/// </summary>
		void btnDoVerify_Click(object sender, EventArgs e)
		{
			//Check for bogus arguments
			if(txtBox_pcbfile.Text.Length == 0)
			{
				MessageBox.Show("No PCB file specified","Analysis Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			//do the analysis
			start_Analysis(Analysis.Verify);
		}

		/// <summary>
		/// Main communication area - use selection to trigger analysis
		/// </summary>
		void btnDoDRC_Click(object sender, EventArgs e)
		{
			//Check for bogus arguments
			if(txtBox_pcbfile.Text.Length == 0)
			{
				MessageBox.Show("No PCB file specified","Analysis Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			//do the analysis
			start_Analysis(Analysis.DRC);
		}

		/// <summary>
		/// Main communication area - use selection to trigger analysis
		/// </summary>
		void btnCheckSchem_Click(object sender, EventArgs e)
		{
			//Check for bogus arguments
			if(txtbox_SchemFile.Text.Length == 0)
			{
				MessageBox.Show("No schematic file specified","Analysis Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			//do the analysis
			start_Analysis(Analysis.Schem);
		}
	
		/// <summary>
		/// Kick off a analysis, figure out what type
		/// </summary>
		/// <param name="oper">Type of Analysis to do</param>
		void start_Analysis(Analysis oper)
		{
			string workingFolder = "";
			string executableNamepath;

			//Clear output
			box_Schem.DocumentText = "";
			box_BOM.DocumentText = "";
			box_Verify.DocumentText = "";
			box_SchemNet.DocumentText = "";
			box_PCBnet.DocumentText = "";
			box_DRC.DocumentText = "";
			
			//See if we need to nag user about donations
			doNagScreen(); 

			//Start the progress window
			progress = new ProgressDialog();
			
			//Fire off analysis in background
			try
			{
				//Update button status
				myProcessStarted();
				
				//Clean up old processes if needed
				DestroyExecutingProcess();

				//Figure out the engine, it lies beside the executable
				workingFolder = AppDomain.CurrentDomain.BaseDirectory;
				executableNamepath = Path.Combine(workingFolder, "Xengine.exe");
				
				//Put together the argument string
				string cmdLine = "";
				
				//Format the argument line
				if(oper == Analysis.Schem)
				{
					// Double quotes are removed because the path is itself wrapped in quotes here,
					// and an inner quote would end the argument early.
					cmdLine += " -s \"" + txtbox_SchemFile.Text.Replace("\"", "") + "\"";
				}
				else if(oper == Analysis.DRC)
				{
					cmdLine += " -p \"" + txtBox_pcbfile.Text.Replace("\"", "") + "\"";
				}
				else if(oper == Analysis.Verify)
				{
					cmdLine += " -p \"" + txtBox_pcbfile.Text.Replace("\"", "") + "\"";
					if(txtbox_SchemFile.Text.Length > 0)
					{
						cmdLine += " -s \"" + txtbox_SchemFile.Text.Replace("\"", "") + "\"";
					}
					else
					{
						// With no schematic given, -l takes the place of -s.
						cmdLine += " -l";	//Use linked schematic
					}
				}
				
				cmdLine +=" -r \"" + myRulesFile +"\"";
				// The output root is a file name prefix. The reports read later are this prefix
				// plus suffixes such as "_pcb_drc.html" and "_analysis.res".
				cmdLine +=" -o \"" + myOutputRootFile +"\"";
				// A new key is computed for every run from the current date and time.
				cmdLine += " -k " + getAuthorizationKey();
				
				RunCmdLineProcess(executableNamepath, cmdLine, workingFolder);
				
				//Display the progress bar
				DialogResult result = progress.ShowDialog();
				// Any result other than OK is treated as the user ending the run. The engine is
				// not killed here; the abort file beside the output files is the only signal sent
				// to it.
				if(result != DialogResult.OK)
				{
					//User aborted and autodesign is probably still running, get rid of it and write over old files
					string abortPath = myOutputRootFile + "_pcb.abt";
					using(StreamWriter abortFile = new StreamWriter(abortPath))
					{
						abortFile.WriteLine("Die!");
					}
					// The closed dialog has no window left, so the exit handler must not touch it.
					progress = null;
				}
			}
			catch (Exception ex)
			{
				//The engine did not start, so no exit handler gives the buttons back
				btn_DoVerify.Enabled = true;
				btn_DoDRC.Enabled = true;
				btn_CheckSchematic.Enabled = true;
				
				MessageBox.Show(ex.Message,"Analysis Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Generalised routine to call an external executable from any thread
		/// </summary>
		/// <param name="executableName">File name of the executable or file extension with a 
		/// file association established.</param>
		/// <param name="arguments">Commandline arguments to pass to the executable</param>
		/// <param name="workingDirectory">Working directory for the executable to launch 
		/// with in this environment.</param>
		/// <returns>A refernce to the Process object for the executing process</returns>
		private Process RunCmdLineProcess(string executableName, string arguments, string workingDirectory)
		{
			string currentDir = Directory.GetCurrentDirectory();
			executableName = (executableName == null)
				? string.Empty
				: executableName.Trim();

			if (executableName.Length <= 0)
			{
				throw new ArgumentException("Unable to start process - executableName was not supplied.");
			}

			// A null or blank working directory is allowed and leaves the default in place.
			if (!string.IsNullOrEmpty(workingDirectory) && !Directory.Exists(workingDirectory))
			{
				throw new DirectoryNotFoundException("RunCmdLineProcessForSynchronousRead: Supplied working directory does not exist");
			}

			// Create an instance of a Process class to execute our command.
			this.runningProcess = new Process();

			this.runningProcess.StartInfo.FileName = executableName;
			this.runningProcess.StartInfo.Arguments = arguments;
			this.runningProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

			if (workingDirectory != null && !string.IsNullOrEmpty(workingDirectory.Trim()))
			{
				this.runningProcess.StartInfo.WorkingDirectory = workingDirectory.Trim();
			}

			// We want to read the standard output of the executable
			this.runningProcess.StartInfo.UseShellExecute = false;
			
			// Standard input is not redirected, the process runs hidden
			this.runningProcess.StartInfo.RedirectStandardInput = false;

			// With the Start Info specified, we can now get the command processor
			// to read or output in our application space again. The half duplex 
			// direction swapping feature provided with the .Net Framework is 
			// what we want to use to read the results of the processes execution.
			this.runningProcess.StartInfo.RedirectStandardOutput = true;
			// Redirecting either stream requires UseShellExecute to be false. rtb is handed the
			// process below and raises StdoutTextRead and StderrTextRead from what it reads.
			this.runningProcess.StartInfo.RedirectStandardError = true;
			this.runningProcess.StartInfo.CreateNoWindow = true;
			// Without EnableRaisingEvents the Exited event never fires, and myProcessExited would
			// never run.
			this.runningProcess.EnableRaisingEvents = true;
			this.runningProcess.Exited += new EventHandler(myProcessExited);

			// Now we start the process running in the background.
			this.runningProcess.Start();

			// Now we can tell the rich text box where to write the results to.
			this.rtb.ExecutingProcess = this.runningProcess;

			// Let the caller deal with waiting for the output to be complete and 
			// accurate if they intend to manipulate the output in any way.
			return this.runningProcess;
		}

		/// <summary>
		/// Command handler - Copy the information
		/// </summary>
		void btnCopy_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Auth# = "+getAuthorizationKey());
		}
		
		/// <summary>
		/// Catch standard text
		/// </summary>
		void rtb_StdoutTextRead(string text)
		{
			//Just ignore it
		}
		
		/// <summary>
		/// If send to standard error stream moves the progress bar
		/// </summary>
		void rtb_StderrTextRead(string text)
		{
			char[] tokens = new char[] {' ', '\t', '\n', '\r', '%'};
			string[] stuff = text.Split(tokens,StringSplitOptions.RemoveEmptyEntries);
			
			//Really pretty simple - just increment the value of the progress bar
			if((stuff.Length == 2) &&
			   stuff[0].Equals("Analysis:",StringComparison.OrdinalIgnoreCase) &&
			   progress != null)
			{
				// Progress lines on stderr look like "Analysis: 42%". With '%' among the
				// separators they split into "Analysis:" and "42", and 42 becomes the bar value. A
				// second token that is not an integer makes Convert.ToInt32 throw.
				progress.Value = Convert.ToInt32(stuff[1]);
				
				//Deal with case where Xengine bombs
				if(!didStats)
				{
					string labels;
					string values;
					
					//Suck out stats
					readBoardStats(out labels, out values);
					
					progress.SetStats(labels, values);
					
					//Don't do it again
					didStats = true;
				}
			}
		}
		
		/// <summary>
		/// Process had been launched, set up some windows
		/// </summary>
		void myProcessStarted()
		{
			//Clear some results while running
			btn_DoVerify.Enabled = false;
			btn_DoDRC.Enabled = false;
			btn_CheckSchematic.Enabled = false;
			
			icon_Okay.Visible = false;
			icon_Warning.Visible = false;
			
			// Cleared for every run so the board stats are read once per run.
			didStats = false;
		}

		/// <summary>
		/// Report results when process has completed
		/// </summary>
		void myProcessExited(object sender, EventArgs e)
		{
			//Sleep for a second to catch any file i/o race conditions
			Thread.Sleep(1000);

			//A run that was killed or replaced by a newer one meanwhile is not reported
			if(sender != runningProcess) return;
			int exitCode = runningProcess.ExitCode;

			//Kill the progress dialog if not dead
			if(progress != null)
			{
				// Process.Exited is raised on a worker thread because no SynchronizingObject is
				// set. That is why every control change in this handler goes through
				// SetControlPropertyThreadSafe.
				SetControlPropertyThreadSafe(progress,"Finished",true);
				
				//Done with it was this thread
				progress = null;
			}
			
			//Re-enable buttons
			SetControlPropertyThreadSafe(btn_DoVerify,"Enabled",true);
			SetControlPropertyThreadSafe(btn_DoDRC,"Enabled",true);
			SetControlPropertyThreadSafe(btn_CheckSchematic,"Enabled",true);
			
			// Exit codes 0 and 30 both mean reports were produced, so they are loaded; 0 shows the
			// OK icon and 30 the warning icon. Every other code skips report loading and ends in a
			// message box.
			if((exitCode == 0) || (exitCode == 30))
			{
				//Load up the results
				SuckInFileHTML(box_BOM,   "_schem_bom.html");
				SuckInFileHTML(box_Verify,"_pcb_dif.html");
				SuckInFileHTML(box_SchemNet,"_schem_net.html");
				SuckInFileHTML(box_PCBnet,"_pcb_net.html");
				SuckInFileHTML(box_DRC,"_pcb_drc.html");
				SuckInFileHTML(box_Schem,"_schem_chk.html");
				
				//Show icon to indicate success
				if(exitCode == 0)
				{
					SetControlPropertyThreadSafe(icon_Okay,"Visible",true);
				}
				else
				{
					SetControlPropertyThreadSafe(icon_Warning,"Visible",true);
				}
				
				//Read and decode local dif output file
				ProcessResults();
			}
			else
			{
				string errorString;
				
				//Some error happened
				switch (exitCode)
				{
					case 1:
						errorString = "Xengine missing";
						break;
				
					case 2:
						errorString = "PCB file not found";
						break;
				
					case 3: 
						errorString = "PCB file is incorrect format";
						break;
				
					case 4: 
						errorString = "Rules file not found";
						break;
				
					case 5: 
						errorString = "Rules file error";
						break;
				
					case 6: 
						errorString = "Netlist file not found";
						break;
				
					case 7: 
						errorString = "Schematic file not found";
						break;
				
					case 8: 
						errorString = "Linked schematic file not found";
						break;
				
					case 9: 
						errorString = "Schematic file not found";
						break;
				
					case 10:
						errorString = "Schematic conversion failed";
						break;

					case 11: 
						errorString = "Exceeds trial limits";
						break;

					case 12: 
						errorString = "Xengine permission failure";
						break;
						
					case 13: 
						errorString = "Xengine bad arguments";
						break;

					case 14: 
						errorString = "Xengine can't create reports";
						break;

					case 20:
						errorString = "Aborted";
						break;

					default:
						errorString = "Unknown error: " + exitCode;
						break;
				}

				MessageBox.Show(errorString,"Analysis Failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Browse for a PCB file
		/// </summary>
		void pickPCB_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Select PCB file";
			openFileDialog1.Filter = "PCB layout files|*.pcb";
			openFileDialog1.ShowDialog();
		}
		
		/// <summary>
		/// Handle browse results
		/// </summary>
		void openFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			// The target box is chosen by a ".pcb" ending in any case, so any other name goes to
			// the schematic box.
			if(openFileDialog1.FileName.EndsWith(".pcb", StringComparison.OrdinalIgnoreCase))
			{
				txtBox_pcbfile.Text = openFileDialog1.FileName;
				
				//Scroll to end
				txtBox_pcbfile.SelectionStart = txtBox_pcbfile.Text.Length;
			}
			else
			{
				txtbox_SchemFile.Text = openFileDialog1.FileName;

				//Scroll to end			
				txtbox_SchemFile.SelectionStart = txtbox_SchemFile.Text.Length;
			}
		}
		
		/// <summary>
		/// Browse for a schematic file
		/// </summary>
		void pickSchem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Select schematic";
			openFileDialog1.Filter = "Schematic files|*.sch";
			openFileDialog1.ShowDialog();
		}
		
		/// <summary>
		/// Figure out the 32-bit program files folder
		/// </summary>
		/// <returns>path to (x86) folder</returns>
		private string ProgramFilesx86()
		{
			// An 8-byte IntPtr means a 64-bit process. PROCESSOR_ARCHITEW6432 is set only for a
			// 32-bit process on 64-bit Windows. In both cases the 32-bit folder is the one in
			// ProgramFiles(x86).
			if(8 == IntPtr.Size || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
			{
				return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
			}
			
			return Environment.GetEnvironmentVariable("ProgramFiles");
		}
		
		/// <summary>
		/// Cmd menu interface - print current output
		/// </summary>
		void printToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			PrintReport();
		}
		
		/// <summary>
		/// Called before page printed to write preamble
		/// </summary>
		void OnBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			char[] param = { '\n' };

			//This  might not be the right control depending what tab is open 
			printBox = selectOutputBox();
			
			//Split hardcopy lines
			if(printDialog1.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
			{
				//Hack seems not able to get just current selection
				lines = printBox.DocumentText.Split(param);
			}
			else
			{
				lines = printBox.DocumentText.Split(param);
			}
			
			int i = 0;
			char[] trimParam = new char[] {'\r'};
			foreach(string s in lines)
			{
				// Splitting on '\n' alone leaves the '\r' of CRLF endings, which is trimmed here.
				lines[i++] = s.TrimEnd(trimParam);
			}
		}

		/// <summary>
		/// Callback to print contents line by line
		/// </summary>
		void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			int x = e.MarginBounds.Left;
			int y = e.MarginBounds.Top;
			Brush br = new SolidBrush(printBox.ForeColor);

			// linesPrinted carries over between PrintPage calls, so each page resumes where the
			// last one stopped.
			while (linesPrinted < lines.Length)
			{
				e.Graphics.DrawString(lines[linesPrinted],
				               printBox.Font,
				               br,
				               x, y);
							   
				linesPrinted++;

				// Each line moves down a fixed 15 units whatever the font size.
				y += 15;

				if (y >= e.MarginBounds.Bottom)
				{
					// Returning with HasMorePages set to true makes the print system call this
					// handler again for the next page.
					e.HasMorePages = true;
					br.Dispose();
					return;
				}
			}
			
			//Reset for next run
			br.Dispose();
			linesPrinted = 0;
			e.HasMorePages = false;
		}
		
		/// <summary>
		/// Kick off process for printing a report
		/// </summary>
		private void PrintReport()
		{
			//This  might not be the right control depending what tab is open 
			printBox = selectOutputBox();
			
			// A null result means the user cancelled the netlist choice.
			if(printBox != null)
			{
				//Display the dialog
				printBox.ShowPrintDialog();
			}
		}
		
		/// <summary>
		/// Cmd menu interface - show documentation
		/// </summary>
		void documentationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//Set up process information.
			Process process = new Process();
			process.EnableRaisingEvents = false;
			// The path is quoted and opened through the file association for its extension.
			string fname = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xCheck_documentation.pdf") + "\"";
			
			//Document should be in same path as executable
			Process.Start(fname);
			process.Close();
		}

		/// <summary>
		/// Callback for Edit/Copy All - Copy entire display to clipboard
		/// </summary>
		void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//This  might not be the right control depending what tab is open 
			printBox = selectOutputBox();
			
			if(printBox != null)
			{
				string copyText = printBox.DocumentText;
				
				//Strip out HTML format
				copyText = copyText.Replace("<br>","\n");
				// The replacements must run in this order. Row and heading ends and table openings
				// become line breaks, and cell ends become tabs, before the remaining tags are
				// deleted. Deleting tags first would remove all the layout.
				Regex lineBreaks = new Regex("</(tr|h1|h2|h3)>");
				copyText = lineBreaks.Replace(copyText,"\n");
				Regex tabBreaks = new Regex("<table[a-zA-Z0-9/= \"]*>");
				copyText = tabBreaks.Replace(copyText,"\n");
				copyText = copyText.Replace("</td>","\t");
				copyText = copyText.Replace("</th>","\t");
				copyText = copyText.Replace("&nbsp;","  ");
				// Only tags made of letters, digits, '/', '=', spaces and double quotes are
				// removed. Tags containing other characters stay in the copied text.
				Regex delHTML = new Regex("<[a-zA-Z0-9/= \"]*>");
				copyText =  delHTML.Replace(copyText,"");
				
				//Put it to clipboard
				Clipboard.SetText(copyText);
			}
		}

		/// <summary>
		/// Cmd menu interface - show making a donation
		/// </summary>
		void donateToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//Just bring up a donation dialog
			showDonateDialog(false);
		}		
		
		/// <summary>
		/// Cmd menu interface - show about box
		/// </summary>
		void aboutxCheckToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using (AboutBox1 AboutBox = new AboutBox1())
			{
				AboutBox.ShowDialog(this);
			}
		}

		/// <summary>
		/// Cmd menu interface - select input PCB file
		/// </summary>
		void openPCBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "PCB layout files|*.pcb";
			openFileDialog1.Title = "Select PCB file";
			openFileDialog1.ShowDialog();
		}

		/// <summary>
		/// Cmd menu interface - select input schematic file
		/// </summary>
		void openSchematicToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Select schematic";
			openFileDialog1.Filter = "Schematic files|*.sch";
			openFileDialog1.ShowDialog();
		}

		/// <summary>
		/// Cmd menu interface - close window
		/// </summary>
		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Cmd menu interface - edit Xengine Rules File
		/// </summary>
		void rulesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RulesDialog rules = new RulesDialog();
			
			rules.SetRulesFile(myRulesFile);
			
			rules.ShowDialog();
			
			rules=null;
		}
		#endregion

		#region Registration
		/// <summary>
		/// Returns a 32-bit unsigned number based on the serial number
		/// of the drive volume the program runs from
		/// </summary>
		uint getRegistrationCode()
		{
			uint volumeSerialNumber = 0;
			uint maximumComponentLength = 0;
			uint fileSystemFlags = 0;

			//Get the root from the fully qualified name
			string rootPath = myProgPath.Substring(0, 1) + @":\";

			//Some buffers
			System.Text.StringBuilder volumeName = new System.Text.StringBuilder(256);
			System.Text.StringBuilder fileSystemName = new System.Text.StringBuilder(256);

			//Best effort at failpath
			if(0 == GetVolumeInformation(
					rootPath,
					volumeName,
					(uint)volumeName.Capacity,
					ref volumeSerialNumber,
					ref maximumComponentLength,
					ref fileSystemFlags,
					fileSystemName,
					(uint)fileSystemName.Capacity))
			{
				// A failed volume query gives a code of 0.
				return 0;
			}
			
			//Obscure it a bit
			uint code = (volumeSerialNumber <<13) ;
			// The serial is rotated left by 13 bits and XORed with its unrotated value. For serial
			// 0x00000001 the rotation gives 0x00002000 and the result is 0x00002001.
			code |= (volumeSerialNumber >> (32-13));
			
			code ^= volumeSerialNumber;
			
			return code;
		}
		
		/// <summary>
		/// Called when user starts an analysis - show nag
		/// screen so they can make a donation (if user hasn't donated)
		/// </summary>
		void doNagScreen()
		{
			string test,test2;
			
			//Debug for hex codes
			test = String.Format("myRegCode {0:X}",myRegCode);
			
			//Rotate it
			uint x = myRegCode << 19;
			// This rotates the registration code left by 19 bits.
			x |= myRegCode >> 13;
			
			test = String.Format("Rotated {0:X}",x);
			
			//And do a checksum operation
			test2 = String.Format("{0:X}",(~myRegCode) ^ x ^ 0x45AC8905);
			
			//Display user nag screen if Registration key not set
			if(!registrationKey.Equals(test2))
			{
				showDonateDialog(true);
			}
		}
		
		/// <summary>
		/// On startup read the settings XML file and process contents
		/// </summary>
		void loadSettings()
		{
			//use an XML reading class
			XmlReader reader;
			
			//Only read the settings file if it exists
			if(File.Exists(mySettingsFilename))
			{

				//Open our settings file for reading
				using(reader = XmlReader.Create(mySettingsFilename))
				{
					//Read contents of settings file and set UI elements
					while(reader.Read())
					{
				    	//We're only interested in XmlNodeType.Element types
						if(reader.IsStartElement())
						{
							switch (reader.Name)
							{
		 						case "RegistrationKey":
		 						//Read the next node (which has value of XmlNodeType.Text)
		 						reader.Read();
		 						// This Read moves onto the text node that holds the element's
		 						// value.
		 						registrationKey = reader.Value;
		 						break;

		 						case "Floobydust":
		 						reader.Read();
		 						// The value must be a decimal integer; anything else makes
		 						// Convert.ToInt32 throw while the form is being constructed.
		 						toolUseCount = Convert.ToInt32(reader.Value);
		 						break;
							}
						}
					}
				}
			}
			else
			{
				//No settings file, generate default values
				registrationKey = "Donate to receive key";
				toolUseCount = 0;
			}
		}
	
		/// <summary>
		/// Write current settings to XML file
		/// </summary>
		void saveSettings()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			
			using(XmlWriter writer = XmlWriter.Create(mySettingsFilename, settings))
			{
				writer.WriteStartDocument();
				
				writer.WriteStartElement("Settings");
				
				// These element names must match the names loadSettings switches on.
				writer.WriteElementString("RegistrationKey", registrationKey);
				writer.WriteElementString("Floobydust", toolUseCount.ToString());
				
				writer.WriteEndElement();
				
				writer.WriteEndDocument();
			}
		}
			
		/// <summary>
		/// Bring up donate dialog and handle response
		/// </summary>
		/// <param name="nagScreen">If true, force button and do nagging</param>
		void showDonateDialog(bool nagScreen)
		{
			using (DonateDialog thankyou = new DonateDialog(nagScreen))
			{
				//Set up components
				thankyou.RegistrationCode = String.Format("{0:X}",myRegCode);
				thankyou.RegistrationKey = registrationKey;
				
				if(nagScreen)
				{
					thankyou.NagDelay = toolUseCount;
				}
				
				//Display
				if(thankyou.ShowDialog() == DialogResult.OK)
				{
					//Update the registration field with what the user entered
					registrationKey = thankyou.RegistrationKey.ToUpper();
					
					//Clean up O's and I's
					Regex o = new Regex("[oO]");
					registrationKey = o.Replace(registrationKey,"0");
					
					Regex i = new Regex("[iIlL]");
					registrationKey = i.Replace(registrationKey,"1");
				}
				
				//Update count of usage (used only if nagging)
				if(nagScreen) toolUseCount++;
				
				//Save update
				saveSettings();
			}
		}
		
		/// <summary>
		/// Encode some system information into a non-guessable number which 
		/// is also related to the day and time.  If server if far ahead/behind should 
		/// limit it.
		/// </summary>
		/// <returns>32-bit encoded number</returns>
		uint getAuthorizationKey()
		{
			uint localVar;
			uint result;
			uint dayOfYear;

			DateTime currentTime = DateTime.Now;
			
			//Encode current time
			dayOfYear = (uint)currentTime.DayOfYear - 1;
			// The day index runs from 0 to 365. For example, index 45 gives (45/30)*7 +
			// (45%30)*301 = 7 + 4515 = 4522.
			localVar = ((dayOfYear /30) *7) + (dayOfYear % 30)*301;
			localVar += (uint)currentTime.Minute*66001;
			// All arithmetic here is unchecked uint and wraps modulo 2^32.
			localVar += (uint)currentTime.Year*16805727;
			
			//Create the result
			result = localVar << currentTime.Hour;
			// This rotates left by the hour. At hour 0 the shift count 32 is masked to 0 for a
			// uint, so the OR leaves localVar unchanged and no rotation happens.
			result |= localVar >> (32 - currentTime.Hour);
			
			//Invert it
			result = ~result;
			
			return result;
		}
		#endregion

		#region Analysis results

		/// <summary>
		/// Open and read the Xengine analysis results output file and 
		/// count problems
		/// </summary>
		void ProcessResults()
		{
			//We need to read the analysis output file for problem count
			string results_file = myOutputRootFile + "_analysis.res";
			
			string updateString = "";
			string problemLine;
			
			//These counters are destined for user interface but they need default values
			int shortCnt = -1;
			// Each count stays at -1 when no seven-token line is found, and the "> 0" tests below
			// treat -1 like zero.
			int netProblemCnt = -1;
			int drc_errors = -1;
			int drc_warnings = -1;
			int schem_errors = -1;
			int schem_warnings = -1;
			
			//Lines in result are space or tab delimited
			char[] tokens = new char[] {' ', '\t'};
			
			//Open file to read
			if(File.Exists(results_file))
			{
				//read the file and decode problem lines
				StreamReader difFile = new StreamReader(results_file);

				while( (problemLine = difFile.ReadLine()) != null)
				{
					//Split out the stuff each line
					string[] stuff = problemLine.Split(tokens,StringSplitOptions.RemoveEmptyEntries);

					//With 7 elements these should always be the same order
					if(stuff.Length == 7)
					{
						netProblemCnt	= Convert.ToInt32(stuff[1]);
						shortCnt 		= Convert.ToInt32(stuff[2]);

						drc_errors 	= Convert.ToInt32(stuff[3]);
						drc_warnings 	= Convert.ToInt32(stuff[4]);
						
						schem_errors 	= Convert.ToInt32(stuff[5]);
						schem_warnings 	= Convert.ToInt32(stuff[6]);
					}
				}
				
				difFile.Close();
				
				//See what happened and where to look				
				bool tabChanged = false;
				
				//These can come in any order, so just nag whatever happened
				if(netProblemCnt > 0)
				{
					updateString = netProblemCnt + " verification error";
					// A count of 1 gives "1 verification error"; a count of 3 gives "3
					// verification errors".
					if(netProblemCnt != 1) 
					{
						updateString += "s";
					}
					
					// Only the first positive count picks the tab, so verification wins over DRC
					// and DRC wins over schematic.
					if(!tabChanged)
					{
						SetControlPropertyThreadSafe(tabControl,"SelectedTab",tabPage_Verify);
						tabChanged = true;
					}
				}
				
				if(shortCnt > 0)
				{
					if(updateString.Length > 0) 
					{
						updateString += "\n";
					}
					
					updateString += shortCnt + " verification warning";
					if(shortCnt != 1) 
					{
						updateString += "s";
					}

					if(!tabChanged)
					{
						SetControlPropertyThreadSafe(tabControl,"SelectedTab",tabPage_Verify);
						tabChanged = true;
					}
				}
				
				if(drc_errors > 0)
				{
					if(updateString.Length > 0) 
					{
						updateString += "\n";
					}
					
					updateString += drc_errors + " DRC violation";
					if(drc_errors != 1) 
					{
						updateString += "s";
					}

					if(!tabChanged)
					{
						SetControlPropertyThreadSafe(tabControl,"SelectedTab",tabPage_DRC);
						tabChanged = true;
					}
				}
				
				if(drc_warnings > 0)
				{
					if(updateString.Length > 0) 
					{
						updateString += "\n";
					}
					
					updateString += drc_warnings + " DRC warning";
					if(drc_warnings != 1) 
					{
						updateString += "s";
					}

					if(!tabChanged)
					{
						SetControlPropertyThreadSafe(tabControl,"SelectedTab",tabPage_DRC);
						tabChanged = true;
					}
				}
				
				if(schem_errors > 0)
				{
					if(updateString.Length > 0) 
					{
						updateString += "\n";
					}
					
					updateString += schem_errors + " schematic error";
					if(schem_errors != 1) 
					{
						updateString += "s";
					}

					if(!tabChanged)
					{
						SetControlPropertyThreadSafe(tabControl,"SelectedTab",tabPage_Schem);
						tabChanged = true;
					}
				}
				
				if(schem_warnings > 0)
				{
					if(updateString.Length > 0) 
					{
						updateString += "\n";
					}
					
					updateString += schem_warnings + " schematic warning";
					if(schem_warnings != 1) 
					{
						updateString += "s";
					}

					if(!tabChanged)
					{
						SetControlPropertyThreadSafe(tabControl,"SelectedTab",tabPage_Schem);
						tabChanged = true;
					}
				}
				
				//Tell the user - error messages take precendence
				if((netProblemCnt > 0)||
				   (drc_errors > 0)||
				   (schem_errors > 0))
				{
					// Error counts choose the "Problems Detected" title, warning counts alone
					// "Warnings Issued".
					MessageBox.Show(updateString,"Problems Detected",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
				else if((shortCnt > 0) || (drc_warnings > 0) || (schem_warnings > 0))
				{
					MessageBox.Show(updateString,"Warnings Issued",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
		}
		
		/// <summary>
		/// Grab a file from temp path and suck into a web browser box
		/// </summary>
		/// <param name="control">Pointer to the web browser box control</param>
		/// <param name="file_ending">Part of name after the output root</param>
		void SuckInFileHTML(Control control, string file_ending)
		{
			//Shove output into a display box		
			
			//Read HTML result file
			string outFile = myOutputRootFile + file_ending;
			
			if(File.Exists(outFile))
			{
				using(StreamReader difFile = new StreamReader(outFile))
				{
					SetControlPropertyThreadSafe(control,"DocumentText",difFile.ReadToEnd());
					difFile.Close();
				}
			}
			else
			{
				// A missing report file shows a placeholder, so no text from the previous run
				// remains.
				SetControlPropertyThreadSafe(control,"DocumentText","<i>(no report)</i>");
			}
		}
		
		/// <summary>
		/// Read the board statistics file and produce two newline delimited
		/// strings
		/// </summary>
		void readBoardStats(out string labels, out string values)
		{
			// Both outputs start empty and stay empty when the stats file is missing.
			labels = "";
			values = "";
			
			string results_file = myOutputRootFile + "_pcb.stt";
			
			if(File.Exists(results_file))
			{
				using(StreamReader statFile = new StreamReader(results_file))
				{
					string statLine;
				
					//Lines in result are space or tab delimited
					char[] tokens = new char[] {' ', '\t', '\n', '\r', '%'};

					while( (statLine = statFile.ReadLine()) != null)
					{				
						//Split out the stuff each line
						string[] stuff = statLine.Split(tokens,System.StringSplitOptions.RemoveEmptyEntries);

						//Only label/value pairs are used
						if(stuff.Length == 2)
						{
							labels += stuff[0] + System.Environment.NewLine;
							values += stuff[1] + System.Environment.NewLine;
						}
					}
					
					statFile.Close();
				}
			}
		}

		#endregion
		
		#region Helpers
		
		/// <summary>
		/// Decide what tab the user is looking at
		/// </summary>
		/// <returns>Pointer to the web browser control they are viewing</returns>
		WebBrowser selectOutputBox()
		{
			//This control would get printed
			if(tabControl.SelectedTab == tabPage_DRC)
			{
				return box_DRC;
			}
			
			if(tabControl.SelectedTab == tabPage_Verify)
			{
				return box_Verify;
			}
			
			if(tabControl.SelectedTab == tabPage_BOM)
			{
				return box_BOM;
			}
			
			if(tabControl.SelectedTab == tabPage_Schem)
			{
				return box_Schem;
			}
			
			if(tabControl.SelectedTab == tabPage_Netlists)
			{
				dialog_ChooseNetlist netquestion = new dialog_ChooseNetlist();
				
				DialogResult response;
				response = netquestion.ShowDialog();
				
				netquestion.Dispose();
				
				// Yes selects the schematic netlist and No the PCB netlist. Any other answer
				// returns null, which callers treat as a cancel.
				if(response == DialogResult.Yes) return box_SchemNet;
				if(response == DialogResult.No) return box_PCBnet;
				
				//Null indicates user cancelled
				return null;
			}
			
			//Catch all
			return box_DRC;
		}
		
		/// <summary>
		/// Cmd menu interface - start PCB analysis
		/// </summary>
		void toolStripMenuItem_Verify_Click(object sender, EventArgs e)
		{
			btnDoVerify_Click(sender,e);
		}

		/// <summary>
		/// Cmd menu interface - start Schematic analysis
		/// </summary>
		void toolStripMenuItem_Schem_Click(object sender, EventArgs e)
		{
			btnCheckSchem_Click(sender,e);
		}
		
		#endregion
	}
}
