/*
 * Shows a placeholder message box where an update window would appear.
 */
namespace SELNEVIK
{
	internal static class Updater
	{
		public static void showUpdateWindow() {
			System.Windows.Forms.MessageBox.Show("Not yet...");
		}
	}
}
