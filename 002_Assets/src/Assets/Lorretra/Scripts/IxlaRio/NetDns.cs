/*
 * Resolves a host name to one address, preferring IPv4, and reports it through callbacks. A
 * literal IP, or the list set by OnHttpDnsNotify, answers synchronously on the caller's thread;
 * otherwise system DNS answers later on another thread. m_requestId, guarded by m_lock, lets
 * CancelResolve or a newer request discard older results.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace IxlaRio
{
    // 域名解析: 有HttpDns下发的ip先用, 否则系统解析(子线程回调)
    public class NetDns
    {
        private object m_lock = new object();
        private int m_requestId = 0;    // 取消后旧的解析结果作废
        private IPAddress[] m_httpDnsIps = null;

        public void RequestResolveDnsAsync(string host, Action<IPAddress, bool> onResolved, Action onFail)
        {
            int requestId;
            IPAddress[] httpDnsIps;
            lock (m_lock)
            {
                // Reads the id and the list together under the lock for a consistent snapshot.
                requestId = ++m_requestId;
                httpDnsIps = m_httpDnsIps;
            }

            IPAddress ip;
            if (IPAddress.TryParse(host, out ip))
            {
                onResolved(ip, true);
                return;
            }
            if (httpDnsIps != null)
            {
                onResolved(httpDnsIps[0], true);
                return;
            }

            Dns.BeginGetHostAddresses(host, (result) =>
            {
                IPAddress[] ips = null;
                try
                {
                    // A lookup failure is swallowed and leaves ips null, which leads to onFail
                    // below.
                    ips = Dns.EndGetHostAddresses(result);
                }
                catch (Exception)
                {
                }
                lock (m_lock)
                {
                    // If another request or CancelResolve bumped the id in the meantime, neither
                    // callback runs.
                    if (requestId != m_requestId)
                        return;
                }
                if (ips == null || ips.Length == 0)
                {
                    onFail();
                }
                else
                {
                    // Takes the first IPv4 address, or else the first entry of any family; false
                    // marks a system DNS answer.
                    onResolved(Array.Find(ips, a => a.AddressFamily == AddressFamily.InterNetwork) ?? ips[0], false);
                }
            }, null);
        }

        public void CancelResolve()
        {
            lock (m_lock)
            {
                ++m_requestId;
            }
        }

        // HttpDns下发的ip列表, 以;或,分隔; 为空则回到系统解析
        public void OnHttpDnsNotify(string ips)
        {
            List<IPAddress> list = new List<IPAddress>();
            foreach (string s in (ips ?? "").Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                IPAddress ip;
                if (IPAddress.TryParse(s.Trim(), out ip))
                    list.Add(ip);
            }
            lock (m_lock)
            {
                m_httpDnsIps = list.Count > 0 ? list.ToArray() : null;
            }
        }
    }
}
