namespace SELNEVIK
{
	/// <summary>
	/// Keys of the program settings kept in ProgramSettings.Settings.
	/// </summary>
	internal static class ConfigOptions
	{
		public const string ShowRecentProjectsOnStartup = "ShowRecentProjectsOnStartup";
		public const string DebuggerName = "DebuggerName";
		public const string EditorExePath = "EditorExePath";
		public const string RecentProjects = "RecentProjects";
	}
}
