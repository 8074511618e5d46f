using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SystemAdmin
{
    public class ChkDomain
    {
        /// <summary>
        /// ドメインラベルとしての有効判定
        /// </summary>
        public static int ChkDomainLabel(string strDomain)
        {
            // A null or empty input returns ERR_DOMAIN_ORDER rather than ERR_DOMAIN_LABEL_NULL.
            if (string.IsNullOrEmpty(strDomain))
            {
                return (int)eDomainErrCode.ERR_DOMAIN_ORDER;
            }

            // ドメインラベルの長さは0バイトでないか＆63バイトを超えていないか？
            string[] arrLabel = strDomain.Split('.');
            System.Collections.IEnumerator eor = arrLabel.GetEnumerator();
            while (eor.MoveNext())
            {
                int iLen = ((string)eor.Current).Length;
                if (iLen == 0)
                {
                    // 長さ0
                    return (int)eDomainErrCode.ERR_DOMAIN_LABEL_NULL;
                }
                // NTP_DOMAIN_CAM is 64 and acts as an exclusive bound, so labels of 1 to 63
                // characters pass; Length counts UTF-16 characters, not bytes.
                if ((int)eBetweenLabel.NTP_DOMAIN_CAM <= iLen || 0 > iLen)
                {
                    // 64バイト以上
                    return (int)eDomainErrCode.ERR_DOMAIN_ORDER;
                }
            }
            return (int)eDomainErrCode.ERR_DOMAIN_OK;
        }   // end of ChkDomainLabel

        /// <summary>
        /// ドメインの書式が適切か判定する
        /// </summary>
        /// <param name="strAddr">サーバアドレス</param>
        public static bool IsValidFormat(string strAddr)
        {
            bool bRet = true;

            // The tabs anchor the pattern, so the whole string must match, not just part of it; a
            // null strAddr concatenates as empty, and the tabs-only result fails because + needs
            // at least one character.
            string tAddr = "\t" + strAddr + "\t";
            // 使用可能な文字のみで構成されているか
            bRet = Regex.IsMatch(tAddr, "\t[0-9A-Za-z\\._\\-]+\t");
            if (false == bRet)
            {
                return bRet;
            }

            bRet = Regex.IsMatch(tAddr, "\t[0-9\\.]\t");
            if (bRet)
            {
                return bRet;
            }

            bRet = true;
            return bRet;
        }   // end of IsValidFormat

        public static bool IsValidFormat2(string strAddr)
        {
            try
            {
                // The created request is discarded, and any exception, such as UriFormatException
                // for text that is not a valid URI, makes the result false.
                System.Net.WebRequest.Create("http://" + strAddr);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ドメイン名として適切かどうかの判別結果
        /// </summary>
        public enum eDomainErrCode
        {
            ERR_DOMAIN_OK = 0,
            ERR_DOMAIN_LABEL_NULL = 1,
            ERR_DOMAIN_ORDER = 2
        };

        /// <summary>
        /// ドメイン名の切れ目の長さ
        /// </summary>
        private enum eBetweenLabel
        {
            Dummy = 0,
            NTP_DOMAIN_CAM = 64
        }
    }   // end of ChkDomain
}
