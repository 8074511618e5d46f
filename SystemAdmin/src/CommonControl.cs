/*
 * Static helpers for the admin console's forms: applying one font to a control and its
 * descendants, building display strings that join a device model name with its IP address or
 * addresses, and showing a Yes/No delete confirmation. Model names and dialog texts are fetched by
 * passing WordId values as ints to AcForms.CmnApp.WordCtrl.GetWord, so the returned text comes
 * from that word table. The class holds no state, and its private constructor keeps it from being
 * instantiated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcCommon;
using AcForms = Lorvolin.Bus.AdminConsole.AcForms;
using AcDocument = Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>コントロール共通クラス（static）</summary>
    public class CommonControl
    {
        #region WordID定数

        /// <summary>単語ID定数</summary>
        private enum WordId : int
        {
            /// <summary>バー、バー</summary>
            BarBar = 10000002,
            /// <summary>ND300</summary>
            ModelNameRecND300 = 10000100,
            /// <summary>ND300A</summary>
            ModelNameRecND300A = 10000101,
            /// <summary>ND200</summary>
            ModelNameRecND200 = 10000103,
            /// <summary>ND400</summary>
            ModelNameRecND400 = 10000104,
            /// <summary>録画装置（不明）</summary>
            ModelNameRecUnknown = 200225,

            /// <summary>本当に削除してよろしいですか？</summary>
            ConfirmDeleteTitle = 10211004,
            /// <summary>削除確認</summary>
            ConfirmDeleteMsg = 40000014
        }
        #endregion  WordID定数


        #region コンストラクタ
        /// <summary>コンストラクタは作らせません</summary>
        private CommonControl() { }
        #endregion  コンストラクタ

        #region staticメソッド

        #region UpdateFontAll(anyItem, strFontFaceName, fFontSize)
        /// <summary>
        /// 配置された子Controlも含んでフォント変更をする
        /// </summary>
        /// <param name="anyItem">変更するコントロール</param>
        /// <param name="strFontFaceName">要求するフォント名</param>
        /// <param name="fFontSize">要求するフォントサイズ</param>
        public static void UpdateFontAll(Control anyItem, string strFontFaceName, float fFontSize)
        {
            // A null control is ignored and nothing is changed.
            if (null == anyItem)
            {
                return;
            }

            int nCount = anyItem.Controls.Count;

            for (int i = 0; i < nCount; ++i)
            {
                // Only children that have children of their own are recursed into; leaf children
                // get their font from the assignment below.
                int nChildChildCount = anyItem.Controls[i].Controls.Count;
                for (int j = 0; j < nChildChildCount; ++j)
                {
                    // The recursive call sets the font on this child's whole subtree, including
                    // the child itself.
                    UpdateFontAll(anyItem.Controls[i], strFontFaceName, fFontSize);
                }

                // Every direct child gets its own new Font object, whether or not it was recursed
                // into.
                anyItem.Controls[i].Font = new Font(strFontFaceName, fFontSize);
            }
            // The control itself is updated last, after all of its children.
            anyItem.Font = new Font(strFontFaceName, fFontSize);
            return;

        }
        #endregion  UpdateFontAll(anyItem, strFontFaceName, fFontSize)


        #region ConvertRecModelIPName
        /// <summary>機種+IPアドレスの文字列を返します</summary>
        /// <param name="nModelNo">機種番号(recnosの値)</param>
        /// <param name="IPs">指定機種のIPアドレス</param>
        /// <returns>文字列</returns>
        public static string ConvertRecModelIPName(int nModelNo, InfoIpAddr[] IPs)
        {
            // A null array shows a warning box and returns an empty string instead of throwing; an
            // empty array is accepted.
            if (null == IPs)
            {
                MessageBox.Show("Bad param. CommonControls.ConvertRecModelIPName", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }

            string strModelName = null;

            // Model numbers 0 to 3 select the ND300, ND300A, ND200 and ND400 words; any other
            // value, including a negative one, gets the unknown-recorder word.
            if (0 == nModelNo)
            {
                strModelName = AcForms.CmnApp.WordCtrl.GetWord((int)WordId.ModelNameRecND300);
            }
            else if (1 == nModelNo)
            {
                strModelName = AcForms.CmnApp.WordCtrl.GetWord((int)WordId.ModelNameRecND300A);
            }
            else if (2 == nModelNo)
            {
                strModelName = AcForms.CmnApp.WordCtrl.GetWord((int)WordId.ModelNameRecND200);
            }
            else if (3 == nModelNo)
            {
                strModelName = AcForms.CmnApp.WordCtrl.GetWord((int)WordId.ModelNameRecND400);
            }
            else
            {
                strModelName = AcForms.CmnApp.WordCtrl.GetWord((int)WordId.ModelNameRecUnknown);
            }

            string strMainIPname = string.Empty;
            // IPs[0] is the main address; with an empty array it stays blank.
            if (0 < IPs.Length)
            {
                strMainIPname = ConvertIp.ToString(IPs[0].IpAddr);
            }

            string strResult = null;
            if (AcDocument.PropRecorder.IsValidPCPort(nModelNo))
            {
                // ポート側がビデオカメラ以外ならポートが2つあるから2つ表示したい
                string strPCIPName = string.Empty;
                if (1 < IPs.Length)
                {
                    strPCIPName = ConvertIp.ToString(IPs[1].IpAddr);
                }
                // The ":s" specifier has no effect on string arguments, so each value is inserted
                // as is.
                strResult = string.Format(null, "{0:s} {1:s}/ {2:s}", strModelName, strMainIPname, strPCIPName);
            }
            else
            {
                // "{0:s} {1:s}" 例 BB400 192.168.0.2
                strResult = string.Format(null, "{0:s} {1:s}", strModelName, strMainIPname);
            }

            return strResult;
        }
        #endregion  ConvertRecModelIPName

        #region ConvertModelIPName
        /// <summary>
        /// 機種+IPアドレスの文字列を返します。
        /// </summary>
        /// 
        /// <param name="deviceType">機種クラス
        ///   範囲：0～
        ///   単位：－
        /// </param>
        /// 
        /// <param name="nModelNo">機種番号(recnosの値)
        ///   範囲：0～
        ///   単位：－
        /// </param>
        /// 
        /// <param name="IP">指定機種のIPアドレス
        ///   範囲：0～
        ///   単位：－
        /// </param>
        /// 
        /// <returns>
        /// 機種名とIPアドレスが連結された文字列。
        /// </returns>
        public static string ConvertModelIPName(
            Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds deviceType, 
            int nModelNo, 
            InfoIpAddr IP)
        {
            // Unlike ConvertRecModelIPName, a missing address throws here rather than showing a
            // message box.
            if (null == IP)
            {
                throw new ArgumentNullException("IP");
            }

            string strModelName;

            // A negative model number shows the BarBar placeholder word instead of a looked-up
            // name.
            if (0 > nModelNo)
            {
                strModelName = AcForms.CmnApp.WordCtrl.GetWord((int)WordId.BarBar);
            }
            else
            {
                // Model numbers from 0 up are resolved per device kind, so the same number can
                // give different names for different kinds.
                strModelName = AcDocument.SADeviceProperty.GetModelName(
                    deviceType, 
                    nModelNo);
            }

            // Only one address is shown, as "name address".
            string strText = string.Format(null, "{0:s} {1:s}",
                strModelName,
                ConvertIp.ToString(IP.IpAddr));

            return strText;
        }
        #endregion  ConvertModelIPName

        #region ShowConfirmDeleteMsgBox
        /// <summary>削除確認メッセージボックスを表示する</summary>
        ///
        /// <param name="ownerControl">モードに入る時の親コントロール</param>
        /// 
        /// <returns>ボタン結果</returns>
        /// 
        public static DialogResult ShowConfirmDeleteMsgBox(ContainerControl ownerControl)
        {
            // No (Button2) is the default button, so pressing Enter does not confirm a delete;
            // callers check for DialogResult.Yes.
            DialogResult dRes = MessageBox.Show(
                ownerControl,
                AcForms.CmnApp.WordCtrl.GetWord((int)WordId.ConfirmDeleteMsg),
                AcForms.CmnApp.WordCtrl.GetWord((int)WordId.ConfirmDeleteTitle),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2,
                0);
            return dRes;
        }
        #endregion  ShowConfirmDeleteMsgBox

        #endregion  staticメソッド
    }
}
