using System.Collections.Generic;

namespace mibeRex
{
    /// <summary>
    /// 发送模式（与三个发送方式单选按钮的顺序一致）
    /// </summary>
    public enum SendModeType
    {
        /// <summary>
        /// Reordering these members changes which send-mode radio button each value matches.
        /// </summary>
        Normal,
        Queue,
        File
    }

    /// <summary>
    /// 发送窗口
    /// </summary>
    public interface ISendForm
    {
        /// <summary>
        /// 取得要发送的数据列表
        /// </summary>
        List<CSendParam> GetSendList();

        /// <summary>
        /// 循环次数
        /// </summary>
        int LoopCount { get; }

        /// <summary>
        /// 编辑是否可用
        /// </summary>
        bool EditEnable { get; set; }
    }
}
