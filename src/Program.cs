/*
 * Builds the main form, then either opens the project given as the only argument or, if the
 * setting allows, shows recent projects. After that it runs the message loop.
 */
using System;
using System.Windows.Forms;

namespace SELNEVIK
{
    static class Program
	{
        public const string SELNEVIK_VER = "0.1.1.19";

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Form frm = Windows.init();
			// With any other argument count, the path is ignored.
			if (args.Length == 1)
				Windows.openProject(args[0]);
			else
				if (ProgramSettings.Settings.getValueAsBoolean(ConfigOptions.ShowRecentProjectsOnStartup))
				{
					RecentProjects rp = new RecentProjects();
					if (rp.HasProjects())
						rp.ShowDialog(frm);
				}
			Application.Run(frm);
		}
	}
}
