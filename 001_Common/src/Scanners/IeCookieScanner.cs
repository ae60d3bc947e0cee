/*
 * Collects Internet Explorer cookies through InternetExplorer.GetCookies, wraps each as a
 * CookieItemIeEdge that is added to the scanner and announced through OnFound, and later removes
 * them with InternetExplorer.RemoveCookies. Analyse fills the public Cookies list that
 * DeleteTargets reads, so deletion acts on whatever Analyse last stored there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Setup;
using Util;

namespace DuplicateScan {
    /// <summary>
    /// 扫描I.E.的Cookies计算机
    /// </summary>
    public class IeCookieScanner : Scanner {

        /// <summary>
        /// Cookies实体列表
        /// </summary>
        public List<CookieInfo> Cookies = new List<CookieInfo>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public IeCookieScanner() {
        }

        /// <summary>
        /// 重写分析方法
        /// </summary>
        /// <param name="worker">主线程</param>
        /// <param name="ea">参数</param>
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea) {
            // Starts true, so if GetCookies throws, the exception is only logged and the loop
            // below still walks whatever Cookies holds.
            bool read = true;
            try {
                read = InternetExplorer.GetCookies(out Cookies, worker);
            }
            catch (Exception e) {
                Setup.Logger.WriteErrorLog(e.Message);
            }

            if (read) {
                foreach (CookieInfo item in Cookies) {
                    // Cancellation stops the loop early; items already added stay added.
                    if (worker != null && worker.CancellationPending) {
                        break;
                    }
                    CookieItemIeEdge cookie = new CookieItemIeEdge(item.Name, item.Host, item.Id, item.Value);
                    AddItem(cookie);
                    OnFound(this, new FoundEventArgs(cookie));
                }
            }
        }

        /// <summary>
        /// 重写删除方法
        /// </summary>
        /// <param name="wipeFreeSpace">是否同时擦除剩余空间而无需恢复</param>
        /// <param name="worker">主线程</param>
        /// <param name="ea">参数</param>
        /// <param name="fromDeepClean">是否来自深度清理</param>
        /// <returns>删除文件个数</returns>
        public override int DeleteTargets(bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean) {
            if (Cookies != null) {
                // The whole Cookies list is passed, not the items added; when Cookies is null,
                // DeletedCount keeps its previous value and that is returned.
                DeletedCount = InternetExplorer.RemoveCookies(Cookies);
            }
            return DeletedCount;
        }
    }
}
