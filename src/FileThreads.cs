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
                lock (processes)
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
                    // The shared list is changed from worker threads, so each change and each
                    // foreach over it holds its lock.
                    lock (processes) processes.Add(proc);
                    (proc as Process).proc.WaitForInputIdle();
                    (proc as Process).proc.WaitForExit();
                    // Removal when the editor exits lets a later openFile for the same path start
                    // it again.
                    lock (processes) processes.Remove( proc );
                    (proc as Process).proc.Dispose();
                }
			}
			catch( Exception excpt )
			{
                // Any failure to start or wait shows a message box on this worker thread, and a
                // record listed before the wait failed leaves the list.
                lock (processes) processes.Remove( proc );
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
            lock (processes)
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
            
            lock (processes)
            foreach (Process proc in processes)
            {
                // An exact match, as in closeFile, so only the editor of that file gets Ctrl+S.
                if (proc.pathFileName == pathFileName)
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
            lock (processes)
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
            // Passes the node's full path, as Windows.OpenFile gave it when the editor started.
            saveFile(ProjectConfig.ProjectPath + Windows.m_mainForm.treeFiles.SelectedNode.Name);
        }
        #endregion ===================================================================================
	}
}
