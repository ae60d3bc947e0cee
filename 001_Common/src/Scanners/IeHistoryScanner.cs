/*
 * Collects Internet Explorer browsing history as UrlItem entries and clears it again, working with
 * EdgeHelper on Windows 10. Before reading, Analyse waits for the Edge lock to clear, has
 * EdgeHelper make a shadow copy and points Edge.TempFilePath at it. Before clearing, DeleteTargets
 * waits again, passes the list stored by Analyse to ClearHistory, then restores through EdgeHelper
 * and unlocks. The private list is the state the two methods share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Setup;
using Util;

namespace DuplicateScan {
    /// <summary>
    /// 扫描I.E.的浏览历史计算机
    /// </summary>
    public class IeHistoryScanner : Scanner {

        /// <summary>
        /// 浏览历史实体列表
        /// </summary>
        List<URL> list = new List<URL>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public IeHistoryScanner() {
        }

        /// <summary>
        /// 重写分析方法
        /// </summary>
        /// <param name="worker">主线程</param>
        /// <param name="ea">参数</param>
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea) {
            if (SysInfo.IsWin10) {
                DateTime dtUnlock = DateTime.Now;
                // Polls every 100 ms while Edge is locked, for at most the 300000 ms passed to
                // Mutual.TimeoutNotExpired: five minutes, about 3000 polls. Cancellation ends the
                // wait early.
                while (EdgeHelper.IsEdgeLocked && Mutual.TimeoutNotExpired(dtUnlock, 300000)) {
                    if (worker != null && worker.CancellationPending) {
                        break;
                    }
                    Thread.Sleep(100);
                }

                if (worker != null && worker.CancellationPending) {
                    return;
                }

                EdgeHelper edgeHelper = EdgeHelper.GetInstance(ad.fa(549330911));
                if (edgeHelper == null) {
                    // A missing helper is only logged, and the scan goes on.
                    Setup.Logger.WriteErrorLog(ad.fa(549325332));
                }
                if (edgeHelper != null) {
                    edgeHelper.EdgeShadowCopy(false);
                    edgeHelper.Unlock();
                }
                // Set even when no helper was obtained, so reading then uses whatever path
                // EdgeHelper.EdgeCopyPath holds.
                Edge.TempFilePath = EdgeHelper.EdgeCopyPath;
            }

            if (worker != null && worker.CancellationPending) {
                return;
            }
            if (InternetExplorer.GetHistory(out list, worker)) {
                foreach (URL item in list) {
                    if (worker != null && worker.CancellationPending) {
                        break;
                    }
                    UrlItem url = new UrlItem(item.Url);
                    AddItem(url);
                    OnFound(this, new FoundEventArgs(url));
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
            // Reset first so that an empty or null list returns 0 rather than an earlier count.
            DeletedCount = 0;
            if (list != null && list.Count > 0) {
                EdgeHelper edgeHelper = null;
                if (SysInfo.IsWin10) {
                    DateTime dtUnlock = DateTime.Now;
                    // This wait is shorter than the one in Analyse, 30000 ms or thirty seconds,
                    // and has no cancellation check.
                    while (EdgeHelper.IsEdgeLocked && Mutual.TimeoutNotExpired(dtUnlock, 30000)) {
                        Thread.Sleep(100);
                    }
                    edgeHelper = EdgeHelper.GetInstance(ad.fa(549330911));
                }

                DeletedCount = InternetExplorer.ClearHistory(list);

                if (SysInfo.IsWin10) {
                    // Restore runs only when ClearHistory reported at least one deletion, while
                    // Unlock runs whenever a helper exists.
                    if (DeletedCount > 0 && edgeHelper != null) {
                        edgeHelper.EdgeRestore(false);
                    }
                    if (edgeHelper != null) {
                        edgeHelper.Unlock();
                    }
                }
            }
            return DeletedCount;
        }
    }
}
