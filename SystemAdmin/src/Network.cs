/*
 * Lists the network cards of this PC that are not down and have an IPv4 address, and reports
 * whether any were found. For each such card it takes the first IPv4 unicast address with its mask
 * and the first IPv4 gateway, and turns each address into an integer through ToInt.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace SystemAdmin
{
    /// <summary>
    /// このPCのネットワークカードを調べます。
    /// </summary>
    public static class Network
    {
        /// <summary>
        /// GetNetworkCardInfo の戻り値
        /// </summary>
        public enum RET
        {
            /// <summary>IPv4アドレスを持つカードがある</summary>
            RetGetNicOk = 0,
            /// <summary>IPv4アドレスを持つカードが無い</summary>
            RetGetNicNg = 1,
            /// <summary>カード情報を取得できなかった</summary>
            RetGetNicErr = 2,
        }

        /// <summary>
        /// 動作中でIPv4アドレスを持つネットワークカードを、システムが列挙する順に返します。
        /// </summary>
        /// <param name="cardInfos">見つかったカード（見つからない時は空の配列）</param>
        /// <returns>RET の値</returns>
        public static int GetNetworkCardInfo(ref NetworkInterfaceInfo[] cardInfos)
        {
            List<NetworkInterfaceInfo> list = new List<NetworkInterfaceInfo>();
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only Down is skipped; cards in other states, such as Unknown or Testing, are
                    // still listed.
                    if (OperationalStatus.Down == nic.OperationalStatus)
                        continue;
                    IPInterfaceProperties props = nic.GetIPProperties();
                    foreach (UnicastIPAddressInformation uni in props.UnicastAddresses)
                    {
                        if (AddressFamily.InterNetwork != uni.Address.AddressFamily)
                            continue;
                        NetworkInterfaceInfo info = new NetworkInterfaceInfo();
                        info.Name = nic.Name;
                        info.Description = nic.Description;
                        info.IPv4Address = ToInt(uni.Address);
                        // IPv4Mask can be null, and then the mask is stored as 0; a card without
                        // an IPv4 gateway keeps GatewayAddress at 0.
                        info.SubnetMask = (null == uni.IPv4Mask) ? 0 : ToInt(uni.IPv4Mask);
                        foreach (GatewayIPAddressInformation gw in props.GatewayAddresses)
                        {
                            if (AddressFamily.InterNetwork == gw.Address.AddressFamily)
                            {
                                info.GatewayAddress = ToInt(gw.Address);
                                break;
                            }
                        }
                        list.Add(info);
                        // Only the first IPv4 address of a card is listed, so a card with several
                        // addresses yields one entry.
                        break;
                    }
                }
            }
            catch (NetworkInformationException)
            {
                // On this error the ref array is left as it was passed in.
                return (int)RET.RetGetNicErr;
            }
            cardInfos = list.ToArray();
            return (0 < cardInfos.Length) ? (int)RET.RetGetNicOk : (int)RET.RetGetNicNg;
        }

        /// <summary>IPv4アドレスを第1オクテットが最下位バイトの整数にします。</summary>
        private static int ToInt(IPAddress addr)
        {
            return BitConverter.ToInt32(addr.GetAddressBytes(), 0);
        }
    }
}
