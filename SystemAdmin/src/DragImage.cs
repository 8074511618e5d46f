using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Xml.Xsl;

namespace SystemAdmin
{
	/// <summary>
	/// Declares the comctl32 image list drag functions used to show an image under the cursor
	/// during a drag.
	/// </summary>
	public class DragImage
	{
		/// <summary>
		/// The comctl32 functions themselves. Where the library is missing (Mono on Linux) the
		/// wrappers below skip the drag picture and the drag itself goes on.
		/// </summary>
		private static class NativeMethods
		{
			[DllImport("comctl32.dll")]
			public static extern bool InitCommonControls(); 
			[DllImport("comctl32.dll", CharSet = CharSet.Auto)]
			public static extern bool ImageList_BeginDrag(
				IntPtr	himlTrack,
				int	iTrack, 
				int	dxHotspot,
				int	dyHotspot);
			[DllImport("comctl32.dll", CharSet = CharSet.Auto)]
			public static extern bool ImageList_DragMove(
				int x,
				int y); 
			[DllImport("comctl32.dll", CharSet = CharSet.Auto)]
			public static extern void ImageList_EndDrag(); 
			[DllImport("comctl32.dll", CharSet = CharSet.Auto)]
			public static extern bool ImageList_DragEnter(
				IntPtr hwndLock,
				int x,
				int y);
			[DllImport("comctl32.dll", CharSet = CharSet.Auto)]
			public static extern bool ImageList_DragLeave(
				IntPtr hwndLock);
			[DllImport("comctl32.dll", CharSet = CharSet.Auto)]
			public static extern bool ImageList_DragShowNolock(int b); 
		}

		/// <summary>Starts the drag picture; true when the library is missing.</summary>
		public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
		{
			return Call(() => NativeMethods.ImageList_BeginDrag(himlTrack, iTrack, dxHotspot, dyHotspot));
		}

		/// <summary>Moves the drag picture.</summary>
		public static bool ImageList_DragMove(int x, int y)
		{
			return Call(() => NativeMethods.ImageList_DragMove(x, y));
		}

		/// <summary>Ends the drag picture.</summary>
		public static void ImageList_EndDrag()
		{
			Call(() => { NativeMethods.ImageList_EndDrag(); return true; });
		}

		/// <summary>Shows the drag picture over a window.</summary>
		public static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y)
		{
			return Call(() => NativeMethods.ImageList_DragEnter(hwndLock, x, y));
		}

		/// <summary>Hides the drag picture from a window.</summary>
		public static bool ImageList_DragLeave(IntPtr hwndLock)
		{
			return Call(() => NativeMethods.ImageList_DragLeave(hwndLock));
		}

		/// <summary>
		/// Runs a comctl32 call; without the library it does nothing and reports success.
		/// </summary>
		private static bool Call(Func<bool> call)
		{
			try
			{
				return call();
			}
			catch (DllNotFoundException)
			{
				return true;
			}
			catch (EntryPointNotFoundException)
			{
				return true;
			}
		}

		/// <summary>
		/// Common controls are initialized once per instance before any drag call so the comctl32
		/// functions are ready to use.
		/// </summary>
		public DragImage()
		{
			Call(NativeMethods.InitCommonControls);	// Initialize common controls
		}
	}
}
