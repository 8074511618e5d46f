/*
 * Wraps a camera's properties so they can be listed as text. ToString gives "address - model
 * name". Word 10000002 from the word table replaces the whole entry when no camera is held, and
 * replaces only the model name when ModelNo is -1.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using eSaDeviceKinds = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds;

namespace SystemAdmin
{
	public class CmbIPAddrItem
	{
		private PropCamera m_propCam;
        public PropCamera PropCam
        {
            get { return m_propCam; }
        }

		public CmbIPAddrItem(PropCamera propCam)
		{
			this.m_propCam = propCam;
		}

		public override string ToString()
		{
			if(this.m_propCam == null)
			{
				return CmnApp.WordCtrl.GetWord(10000002);
			}
			string iPString = ConvertIp.ToString(this.m_propCam.IpAddrInfo.IpAddr);
			string s;
			if(this.m_propCam.ModelNo == -1)
			{
				s = CmnApp.WordCtrl.GetWord(10000002);
			}
			else
			{
				s = SADeviceProperty.GetModelName(eSaDeviceKinds.Camera, this.m_propCam.ModelNo);
			}
			string format = "{0:s} - {1:s}";
			object[] array = new object[2];
			array[0] = iPString;
			array[1] = s;
			// Both arguments are already strings, so the ":s" specifiers have no effect on the
			// output.
			return string.Format(null, format, array);
		}
	}
}
