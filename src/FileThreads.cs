using System;
using System.Diagnostics;
using System.Threading;
using System.Resources;
using System.Collections;
using System.Windows.Forms;

namespace SELNEVIK
{
	/// <summary>
	/// This class handles the starting of files in the File Thunk.  Files
	/// selected in the Solution Tree will be opened in their respective
	/// application with their respective command lines.
	/// </summary>
	internal static class FileThreads
	{
        /// <summary>
        /// The list of processes that have been started in the solution explorer
        /// </summary>
        private static ArrayList processes = new ArrayList();

        /// <summary>
        /// Represents a started program together with the file it has open
        /// </summary>
        private class Process
        {
            /// <summary>
            /// One record per started editor; proc stays null until the worker thread creates it.
            /// </summary>
            public Thread thread; public System.Diagnostics.Process proc; public string program; public string pathFileName; public bool dcode;
        }

        #region ==== Public Methods ================================================================
        /// <summary>
        /// OpenFiles: Opens a given file with the given extension thing.
        /// </summary>
        /// <param name="program">Program to start</param>
        /// <param name="pathFileName">Path and file name program should open</param>
        public static void openFile( string program, string pathFileName )
		{
            // try to switch to an existing window:
            if (processes.Count > 0)
            {
                // Matching is by exact path, so the same file reached by a differently written
                // path starts a second editor.
                foreach (Process p in processes)
                {
                    if (p.pathFileName == pathFileName)
                    {
                        // The handle is narrowed to int to fit the SwitchToThisWindow declaration.
                        Win32.SwitchToThisWindow(p.proc.MainWindowHandle.ToInt32(), 1);
                        return;
                    }
                }
            }

			// OK, didn't find an existing window, so start a new process:

            Process proc = new Process();
            proc.pathFileName = pathFileName;
            proc.program = program;
            // The check is case-insensitive and matches anywhere in the program path.
            if( program.ToLower().Contains( "dcode" ) )
                proc.dcode = true;
            // Started on its own thread because the worker blocks until the editor exits.
            proc.thread = new Thread( new ParameterizedThreadStart( ThreadStartProgram ) );
            proc.thread.Start( proc );
            return;
		}


        /// <summary>
        /// uses the registry to open <paramref name="p"/>
        /// </summary>
        /// <param name="p"></param>
        public static void openFile(string p)
        {
            // The single argument is passed as the program, with an empty path as its arguments.
            openFile(p, "");
        }

        private static void ThreadStartProgram( Object proc )
		{
			try
			{
                (proc as Process).proc = new System.Diagnostics.Process(); 
                (proc as Process).proc.StartInfo.Arguments = (proc as Process).pathFileName;
                (proc as Process).proc.StartInfo.FileName = (proc as Process).program;
                // The record is listed only after Start succeeds, so openFile cannot find a file
                // whose editor is still starting.
                if( (proc as Process).proc.Start() )
                {
                    // The shared list is changed from worker threads while other methods enumerate
                    // it with foreach.
                    processes.Add(proc);
                    (processes[processes.Count-1] as Process).proc.WaitForInputIdle();
                    (processes[processes.Count-1] as Process).proc.WaitForExit();
                    // Removal when the editor exits lets a later openFile for the same path start
                    // it again.
                    processes.Remove( proc );
                }
			}
			catch( Exception excpt )
			{
                // Any failure to start or wait shows a message box on this worker thread and the
                // record is never listed.
                System.Windows.Forms.MessageBox.Show(excpt.Message, 
					"Cannot open", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


        /// <summary>
        /// Closes files open in the application.
        /// </summary>
        /// <param name="pathFileName"></param>
		public static void closeFile( string pathFileName )
		{
            foreach (Process proc in processes)
            {
                if (proc.pathFileName == pathFileName)
                {
                    // This only asks the window to close; the editor may still prompt or refuse.
                    proc.proc.CloseMainWindow();
                    break;
                }
            }
        }

        /// <summary>
        /// Brings the window holding the file to the front and sends it Ctrl+S.
        /// </summary>
        /// <param name="pathFileName"></param>
        public static void saveFile( string pathFileName )
        {
            
            foreach (Process proc in processes)
            {
                // A substring match, unlike closeFile, so a bare file name matches any listed path
                // containing it; the first match wins.
                if (proc.pathFileName.Contains( pathFileName ) )
                {
                    IntPtr h = proc.proc.MainWindowHandle;
                    Win32.SetForegroundWindow(h);
                    // SendKeys types into whatever window has focus, so Ctrl+S reaches the editor
                    // only if SetForegroundWindow succeeded.
                    SendKeys.SendWait("^s");
                    break;
                }
            }
        }

        /// <summary>
        /// Asks every tracked editor to close; records leave the list only when each worker sees
        /// its process exit.
        /// </summary>
        public static void exitFiles()
        {
            foreach (Process proc in processes)
            {
                proc.proc.CloseMainWindow();
            }
        }

        /// <summary>
        /// This method is for the MainForm.SolutionTree_SelectedIndexChanged event
        /// </summary>
        public static void SaveSelectedFile()
        {
            // Passes the node's display text, which saveFile matches as a substring of the stored
            // path.
            saveFile(Windows.m_mainForm.treeFiles.SelectedNode.Text);
        }
        #endregion ===================================================================================
	}
}
