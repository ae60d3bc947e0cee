using System;

namespace DuplicateScan {
    /// <summary>
    /// 子文件扫描器类
    /// </summary>
    public class FileSubScanner : FileScanner {
        /// <summary>
        /// 所属扫描器对象引用
        /// </summary>
        Scanner ownerScanner;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="owner">所属扫描器对象引用</param>
        public FileSubScanner(Scanner owner) {
            ownerScanner = owner;
        }

        /// <summary>
        /// 重写文件项发现事件委托方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        public override void OnFound(object sender, FoundEventArgs ea) {
            //添加至所属对象合集内
            ownerScanner.AddItem(ea.Item);
            //传递上级扫描器该项找到的事件
            ownerScanner.OnFound(sender, ea);
        }
    }

    /// <summary>
    /// 文件（或其他项目）发现事件委托参数类
    /// </summary>
    public class FoundEventArgs : EventArgs {
        /// <summary>
        /// 文件（或其他项目）实体
        /// </summary>
        public IItem Item;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="item">文件（或其他项目）实体</param>
        public FoundEventArgs(IItem item) {
            Item = item;
        }
    }
}
