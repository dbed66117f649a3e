/*
 * Win32 message and key constants and user32.dll signatures; FileThreads uses SwitchToThisWindow
 * and SetForegroundWindow to bring an editor window forward before sending it keys.
 */
using System;
using System.Runtime.InteropServices;

namespace SELNEVIK
{
	public class Win32
	{
		// for SendMessage
		public const int WM_SYSCOMMAND = 274; //0x0112;
		public const int WM_SHOWWINDOW = 24; //0x0018;
		public const int WM_ACTIVATE = 6;
		public const int WM_SYSKEYDOWN = 0x0104;
		
		/// <summary>
		/// Declared uint so they pass straight to the msg parameter of SendMessage and PostMessage.
		/// </summary>
		public const uint WM_KEYDOWN = 256;
		public const uint WM_KEYUP = 257;
		
		public const int VK_CONTROL = 0x11;
		
		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(
			IntPtr hwnd,
			uint msg,
			IntPtr wParam,
			IntPtr lParam
		);
	 
		[DllImport("user32.dll")]
		public static extern bool ShowWindowAsync(int hWnd, int nCmdShow);


		[DllImport("user32.dll")]
		public static extern bool SwitchToThisWindow(int hWnd, int chState);

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);


		/// <summary>
		/// PostMessage queues the message and returns at once, whereas SendMessage waits for the
		/// window to handle it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "PostMessageA")] public static extern bool PostMessage( IntPtr hWnd, uint msg, int wParam, int lParam );

		
		
		[DllImport("user32.dll")]
		public static extern short VkKeyScan(char ch);
	}
}
