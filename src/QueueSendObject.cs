using System;

namespace mibeRex
{
    /// <summary>
    /// 队列里面的项
    /// </summary>
    public class QueueSendObject
    {
        /// <summary>
        /// 索引
        /// </summary>
        public int Index
        {
            get; set;
        } = 0;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get; set;
        } = "";

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool Enable
        {
            // New items start enabled, so an item must be switched off explicitly.
            get; set;
        } = true;


        /// <summary>
        /// 发送模式
        /// </summary>
        public string Mode
        {
            // Mode is free text starting as "字符"; nothing here limits it to known values.
            get; set;
        } = "字符";

        /// <summary>
        /// 发送内容
        /// </summary>
        public string Content
        {
            // Starts empty rather than null.
            get; set;
        } = "";
    }
}
