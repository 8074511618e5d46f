/*
 * Writes device settings to files. A recorder becomes an XML tree under Recorder holding its
 * model, version, serial, addresses, registered cameras, numbered properties and the named lines
 * of its settings text. A camera becomes "key,value" lines. Both writers build the whole content
 * in memory and only then write the file, turning write and access errors into RET_ERR_WRITE.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
	/// <summary>
	///     機器から取得した設定値のファイル出力。録画機は XML（ルート Recorder の下に機種・バージョン・
	///     アドレス・登録カメラ・Property key="番号" の設定値・Setting name="設定文書の名前" の値）、カメラは
	///     CSV（"キー,値" の行）です。
	/// </summary>
	public class DeviceFileFormat
	{
		#region 戻り値
		/// <summary>成功</summary>
		public const int RET_SUCCESS = 0;
		/// <summary>ファイルに書けない</summary>
		public const int RET_ERR_WRITE = -1;
		#endregion

		/// <summary>録画機の設定値を XML ファイルに出力します。</summary>
		/// <returns>RET_SUCCESS:成功 RET_ERR_WRITE:書けない</returns>
		public int ConvertRecSetupFile(PropRecorder propRec, string strFileName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Recorder");
			doc.AppendChild(root);
			AddText(root, "ModelName", SADeviceProperty.GetModelName(propRec.DeviceType, propRec.ModelNo));
			AddText(root, "Version", propRec.Version);
			AddText(root, "SerialNo", propRec.SerialNo);
			// One IpAddr element is written per entry, in array order.
			for (int i = 0; i < propRec.IpAddrInfo.Length; i++)
				AddText(root, "IpAddr", ConvertIp.ToString(propRec.IpAddrInfo[i].IpAddr));
			AddText(root, "TimeZone", propRec.TimeZone.ToString());
			AddText(root, "NtpSvrIpAddr", propRec.NtpSvrIpAddr);
			for (int i = 0; i < propRec.RegistCamera.Length; i++)
			{
				RegistCameraInfo cam = propRec.RegistCamera[i];
				// Unregistered slots are skipped but still count, so ch keeps each slot's
				// position.
				if (!cam.m_bRegistCamera)
					continue;
				XmlElement ch = AddText(root, "RegistCamera", ConvertIp.ToString(cam.IpAddrInfo.IpAddr));
				// The channel number is 1-based: slot index 2 becomes ch="3".
				ch.SetAttribute("ch", (i + 1).ToString());
				ch.SetAttribute("model", SADeviceProperty.GetModelName(Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds.Camera, cam.ModelNo));
			}
			foreach (KeyValuePair<int, object> pair in propRec.Values)
				AddText(root, "Property", Convert.ToString(pair.Value)).SetAttribute("key", pair.Key.ToString());
			// The settings document's values (schedule, users, summer time, emergency recording, ...); no password is written.
			foreach (string line in SACamControl.ToSettingText(propRec).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				// The name ends at the first '=' and everything after it is the value, including
				// any further '=': "A=b=c" gives name A and value "b=c".
				string strName = line.Substring(0, line.IndexOf('='));
				// The match is ordinal and case-sensitive, so only names ending exactly in
				// "Password" are left out.
				if (!strName.EndsWith("Password", StringComparison.Ordinal))
					AddText(root, "Setting", line.Substring(strName.Length + 1)).SetAttribute("name", strName);
			}
			// Only I/O and access errors become RET_ERR_WRITE; any other exception propagates.
			try
			{
				doc.Save(strFileName);
				return RET_SUCCESS;
			}
			catch (IOException)
			{
				return RET_ERR_WRITE;
			}
			catch (UnauthorizedAccessException)
			{
				return RET_ERR_WRITE;
			}
		}

		/// <summary>カメラの設定値を CSV ファイルに出力します。</summary>
		/// <returns>RET_SUCCESS:成功 RET_ERR_WRITE:書けない</returns>
		public int ConvertCamSetupFile(PropCamera propCam, string strFileName)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("ModelName," + SADeviceProperty.GetModelName(propCam.DeviceType, propCam.ModelNo));
			sb.AppendLine("Version," + propCam.Version);
			sb.AppendLine("IpAddr," + ConvertIp.ToString(propCam.IpAddrInfo.IpAddr));
			// Array values are left out, and every other value goes through Convert.ToString,
			// which turns null into an empty string.
			foreach (KeyValuePair<int, object> pair in propCam.Values)
			{
				// An account is written by its user name only.
				if (pair.Value is RegistUserInformation)
					sb.AppendLine(pair.Key + "," + ((RegistUserInformation)pair.Value).UserName);
				else if (!(pair.Value is Array))
					sb.AppendLine(pair.Key + "," + Convert.ToString(pair.Value));
			}
			try
			{
				// Encoding.UTF8 here writes a byte order mark at the start of the file.
				File.WriteAllText(strFileName, sb.ToString(), Encoding.UTF8);
				return RET_SUCCESS;
			}
			catch (IOException)
			{
				return RET_ERR_WRITE;
			}
			catch (UnauthorizedAccessException)
			{
				return RET_ERR_WRITE;
			}
		}

		/// <summary>
		/// Null text becomes an empty element. The element is returned so that callers can add
		/// attributes such as ch, key or name.
		/// </summary>
		private static XmlElement AddText(XmlElement parent, string strName, string strText)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(strName);
			element.InnerText = strText ?? string.Empty;
			parent.AppendChild(element);
			return element;
		}
	}
}
