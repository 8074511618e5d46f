/*
 * Sends a decoder's properties as setting text by POST to /cgi-bin/setsetting at the decoder's own
 * address and returns what SACamControl.HttpPost returns.
 */
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
	/// <summary>
	///     デコーダの制御（設定の送信）。戻り値は SACamControl と同じ形です。
	/// </summary>
	public class DecoderControl
	{
		/// <summary>
		///     デコーダの設定をそのアドレスへ送ります（POST /cgi-bin/setsetting、設定文書）。
		/// </summary>
		public int UploadProperty(PropDecoder propDecoder, string strUser, string strPass)
		{
			return SACamControl.HttpPost(propDecoder.IpAddrInfo, strUser, strPass, "/cgi-bin/setsetting", SACamControl.ToSettingText(propDecoder));
		}
	}
}
