/*
 * Runs a timed send for ASCII and binary transfers. Start begins a background thread that raises
 * StartSend once, then repeatedly raises SendNextPacket and waits delayMs. SendPacket forwards a
 * packet's bytes through SendToUartEvent. Stop and Abort both go through Halt, which ends the
 * loop, and then raise EndOfTransmit or AbortTransmit respectively.
 */
using System;
using System.Threading;

namespace mibeRex.fileTransfer
{
    /// <summary>
    /// ASCII及二进制方式的发送：开始后每隔固定时间请求下一个数据包，直到结束或终止
    /// </summary>
    public class BinarySend : TransferBase
    {
        private readonly int delayMs;                          //两包之间的间隔(毫秒)
        private readonly ManualResetEvent stopSignal = new ManualResetEvent(false);
        private int running;                                   //1：正在发送

        public BinarySend(int delayMs)
        {
            this.delayMs = delayMs;
        }

        public void Start()
        {
            // The event is reset before running is set, so an event left set by an earlier Halt
            // does not end the new loop after its first packet.
            stopSignal.Reset();
            running = 1;

            Thread thread = new Thread(WorkLoop);
            thread.IsBackground = true;
            thread.Name = "BinarySend";
            thread.Start();
        }

        private void WorkLoop()
        {
            StartSend?.Invoke(this, null);

            while (running == 1)
            {
                SendNextPacket?.Invoke(this, null);

                // WaitOne returns true as soon as Halt sets the event, so a stop during the delay
                // ends the loop at once. Otherwise it times out after delayMs and the loop checks
                // running again.
                if (stopSignal.WaitOne(delayMs))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 发送完毕
        /// </summary>
        public void Stop()
        {
            if (Halt()) EndOfTransmit?.Invoke(this, null);
        }

        /// <summary>
        /// 中途终止
        /// </summary>
        public void Abort()
        {
            if (Halt()) AbortTransmit?.Invoke(this, null);
        }

        // 停下发送线程，返回此前是否在发送
        private bool Halt()
        {
            stopSignal.Set();

            // Exchange lets only the first of several concurrent Stop or Abort calls see 1, so
            // exactly one end event is raised.
            return Interlocked.Exchange(ref running, 0) == 1;
        }

        public void SendPacket(PacketEventArgs packet)
        {
            SendToUartEvent?.Invoke(this, new SendToUartEventArgs(packet.Packet));
        }

        /// <summary>
        /// 此方式不需要对方应答
        /// </summary>
        public void ReceivedFromUart(byte[] data)
        {
        }

        public event EventHandler EndOfTransmit;

        public event EventHandler AbortTransmit;

        // 此方式不重发、不超时，以下两个事件不会发生
        public event EventHandler ReSendPacket { add { } remove { } }

        public event EventHandler SendNextPacket;

        public event EventHandler TransmitTimeOut { add { } remove { } }

        public event EventHandler StartSend;

        public event SendToUartEventHandler SendToUartEvent;
    }
}
