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

		/// <summary>
		/// Common controls are initialized once per instance before any drag call so the comctl32
		/// functions are ready to use.
		/// </summary>
		public DragImage()
		{
			InitCommonControls();	// Initialize common controls
		}
	}
}
