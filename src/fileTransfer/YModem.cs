/*
 * Implements both ends of a YModem serial file transfer, with CRC-16 and 128- or 1024-byte
 * packets, and talks to the port and the caller only through events. Incoming UART bytes go to
 * ReceivedFromUart, which parses them into a locked queue of entries and signals a background
 * worker thread. The worker loops while _isRunning, waiting up to 3 s for data, dequeuing one
 * entry per pass and advancing a send-stage or receive-state machine. Outbound bytes leave through
 * SendToUartEvent. The caller supplies file data by answering StartSend, SendNextPacket and
 * ReSendPacket with calls to SendPacket.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Wrapping;

namespace mibeRex.fileTransfer
{
    public class YModem : TransferBase, IFileTransfer
    {
        #region 常量

        private readonly byte SOH = 0x01;         //128字节包
        private readonly byte STX = 0x02;         //1k包 
        private readonly byte EOT = 0x04;         //传输完成
        private readonly byte ACK = 0x06;         //确认
        private readonly byte NACK = 0x15;        //错误
        private readonly byte CAN = 0x18;         //终止
        private readonly byte C = 0x43;         //指令，每隔3s发送一次，直到通讯双方建立连接再停止发送

        #endregion

        /// <summary>
        /// Compared with '&gt;', so a value of 3 ends the transfer on the fourth 3 s wait in a row
        /// with no data.
        /// </summary>
        private int _maxTimeouts;                                //允许的连续超时次数
        private YModemInfo _info;
        private Thread _thread;
        private bool _isRunning;                                //工作线程运行标记
        private int _timeoutCount;                                   //连续超时次数
        /// <summary>
        /// Used only by the receiver to spot a packet sent twice; it holds the raw 0–255 number
        /// from the header.
        /// </summary>
        private int _lastPacketNo;                                  //上一个收到的包号
        /// <summary>
        /// Manual reset, so it stays signalled until the worker calls Reset after a successful
        /// wait.
        /// </summary>
        private ManualResetEvent _dataEvent = new ManualResetEvent(false);     //收到串口数据信号
        private TransferState _receiveState;                    //接收端状态
        private TransferStage _sendStage;                       //发送端阶段
        /// <summary>
        /// Written by the UART callback and read by the worker thread, so enqueue and dequeue both
        /// lock on the queue itself.
        /// </summary>
        private Queue<ProxyHolder> _commandQueue = new Queue<ProxyHolder>();   //已解析的指令及数据包队列

        public YModem(TransmitMode mode, YModemType type, int maxTimeouts)
        {
            _maxTimeouts = maxTimeouts;
            _info = new YModemInfo(type, mode);
        }

        public void Start()
        {
            // Every run starts from the initial states so that a second Start does not resume an
            // old stage or timeout count.
            _isRunning = true;

            _timeoutCount = 0;

            _receiveState = TransferState.WaitFileInfo;

            _sendStage = TransferStage.Idle;

            #region 开启线程

            _thread = new Thread(ModemWorkThread);
            // As a background thread it does not keep the process alive if the caller exits
            // without stopping the transfer.
            _thread.IsBackground = true;
            _thread.Name = "ModemWorkThread";                   //线程名
            _thread.Start();

            #endregion

            if (_info.TransMode == TransmitMode.Receive)        //接收模式
            {
                // Only the receiving side raises a start event here; the sender's StartSend fires
                // later, when the peer's first C arrives.
                if (StartReceive != null) StartReceive(_info, null);
            }
        }

        /// <summary>
        /// 终止传输
        /// </summary>
        public void Stop()
        {
            // A receiver has no graceful end in this code, so it cancels; a sender ends gracefully
            // by sending EOT and lets the worker finish the EOT/ACK/C/end-packet exchange.
            if (_info.TransMode == TransmitMode.Receive)        //接收进程
            {
                Abort();
            }
            else                                                //发送进程
            {
                SendEot();
            }
        }

        /// <summary>
        /// 强制终止传输
        /// </summary>
        public void Abort()
        {
            // The flag is cleared first, so the worker leaves its loop after its current pass; a
            // pass may still be blocked in a wait of up to 3 s.
            _isRunning = false;

            SendCancel();

            if (AbortTransmit != null) AbortTransmit(_info, null);
        }

        /*接收数据*/
        public void ReceivedFromUart(byte[] data)
        {
            ParseReceivedData(data);
        }

        /// <summary>
        /// 解析串口数据，将结果放入队列
        /// </summary>
        private void ParseReceivedData(byte[] data)
        {
            ProxyHolder entry;

            // A null buffer carries no bytes but still wakes the worker, which then runs another
            // loop pass at once without counting a timeout.
            if (data == null)
            {
                _dataEvent.Set();

                return;
            }

            #region 判断类型并执行对应分支

            // Only the first byte decides the branch, so a data packet must arrive as one whole
            // buffer; a header split across two reads is not reassembled.
            if (data[0] == STX || data[0] == SOH)       //数据内容包
            {
                /*数据包格式如下
                     * 
                     *  +-----+----------+----------+-----------+...+-------------+-------+-------+
                        | SOH | pack NO  |  ~pack NO |   Data0   |   |   DataN    | CRC H | CRC L |
                        +-----+----------+----------+-----------+...+-------------+-------+-------+ 
                */

                int size;

                if (data[0] == STX)                             //1024
                {
                    size = 1024;
                }
                else                                            //128字节
                {
                    size = 128;
                }

                int crcLength = 2;

                entry = new ProxyHolder(QueueEntryKind.BadPacket);

                // Expected lengths are 3 + 128 + 2 = 133 for SOH and 3 + 1024 + 2 = 1029 for STX;
                // any other length stays queued as a BadPacket so the receiver answers NAK.
                if (size + 3 + crcLength == data.Length)
                {
                    // Stays -1 unless the second header byte is the ones' complement of the first,
                    // e.g. 0x01 with 0xFE, since ~0xFE & 0xFF = 0x01.
                    int packetNo = -1;

                    /*判断包序列号是否正确*/
                    if (data[1] == Convert.ToByte(~data[2] & 0xFF))
                    {
                        packetNo = data[1];
                    }

                    byte[] dataBytes = new byte[size];

                    Array.Copy(data, 3, dataBytes, 0, size);     //将数据拷贝到数据缓冲区，以便进行CRC校验

                    /*判断CRC校验结果是否正确*/
                    int crc = (data[3 + size] << 8) + data[3 + size + 1];
                    // The received CRC is read high byte first, matching the order SendPacket
                    // writes it, and both values are 16-bit for the comparison.
                    int computedCrc = Convert.ToUInt16(DataCheck.GetCRC(CRCType.CRC16_XMODEM, dataBytes) & 0xFFFFu);
                    // A good CRC with a broken number pair, or the reverse, still leaves the
                    // BadPacket entry.
                    if (crc == computedCrc && packetNo >= 0)
                    {
                        entry = new ProxyHolder(QueueEntryKind.DataPacket, new PacketEventArgs(packetNo, dataBytes));
                    }
                }

                lock (_commandQueue) _commandQueue.Enqueue(entry);
            }
            else                        //指令
            {
                // Each byte of a control buffer becomes its own entry in order, e.g. ACK then C
                // gives Ack then RequestCrc; bytes that are not control codes are dropped.
                for (int i = 0; i < data.Length; i++)
                {
                    byte cmd = data[i];

                    entry = null;

                    if (cmd == EOT)                 //传输完成
                    {
                        entry = new ProxyHolder(QueueEntryKind.EndOfTransmission);
                    }
                    else if (cmd == CAN)            //终止
                    {
                        entry = new ProxyHolder(QueueEntryKind.Cancel);
                    }
                    else if (cmd == NACK)           //错误
                    {
                        entry = new ProxyHolder(QueueEntryKind.Nak);
                    }
                    else if (cmd == ACK)            //确认
                    {
                        entry = new ProxyHolder(QueueEntryKind.Ack);
                    }
                    else if (cmd == C)            //请求开始
                    {
                        entry = new ProxyHolder(QueueEntryKind.RequestCrc);
                    }

                    if (entry != null)
                    {
                        lock (_commandQueue) _commandQueue.Enqueue(entry);
                    }
                }
            }

            /*通知工作线程*/
            _dataEvent.Set();

            #endregion
        }

        #region 发送指令

        private void SendByte(byte cmd)
        {
            byte[] buf = new byte[1];

            buf[0] = cmd;

            SendData(buf);
        }

        /// <summary>
        /// With no subscriber the bytes are silently discarded, and nothing reports that they were
        /// not sent.
        /// </summary>
        private void SendData(byte[] data)
        {
            if (SendToUartEvent != null)
            {
                SendToUartEvent(_info, new SendToUartEventArgs(data));
            }
        }

        private void SendAck()
        {
            SendByte(ACK);
        }

        private void SendNak()
        {
            SendByte(NACK);
        }

        private void SendC()
        {
            SendByte(C);
        }

        /// <summary>
        /// 连续发送5个CAN，终止对方
        /// </summary>
        private void SendCancel()
        {
            // All five CAN bytes go out in one write.
            byte[] buf = new byte[5];

            for (int i = 0; i < 5; i++)
            {
                buf[i] = CAN;
            }

            SendData(buf);
        }

        private void SendEot()
        {
            SendByte(EOT);

            // The stage change lets a later NAK resend EOT and a later ACK move the sender to
            // EotAcked.
            _sendStage = TransferStage.EotSent;
        }

        /// <summary>
        /// 发送空的文件信息包，表明全部文件传输完毕
        /// </summary>
        private void SendEndPacket()
        {
            // A 133-byte SOH packet numbered 0 with all data and CRC bytes left zero; its first
            // data byte is zero, which the receiving side here reads as an empty file name.
            byte[] buf = new byte[133];

            buf[0] = SOH;
            buf[1] = 0;
            buf[2] = 0xFF;

            SendData(buf);

            if (EndOfTransmit != null) EndOfTransmit(_info, null);

            // Sending the end packet is the sender's normal finish; the worker exits without
            // waiting for the peer's reply.
            _isRunning = false;
        }

        #endregion

        private void ModemWorkThread()
        {
            /*开启一个循环，实现不间断扫描*/
            while (_isRunning)
            {
                // The mode is fixed by the constructor, so each instance only ever runs one of the
                // two handlers.
                if (_info.TransMode == TransmitMode.Send)              //发送模式
                {
                    ModemWorkSend();
                }
                else if (_info.TransMode == TransmitMode.Receive)      //接收模式
                {
                    ModemWorkReceive();
                }
            }
        }

        #region Modem发送文件工作

        private void ModemWorkSend()
        {
            // An empty queue means one bounded wait; a signal just returns so the next pass reads
            // the queue, while a 3 s silence adds one timeout.
            if (_commandQueue.Count <= 0)
            {
                /*等待对方应答*/
                if (_dataEvent.WaitOne(3000))
                {
                    _dataEvent.Reset();

                    return;
                }

                _timeoutCount++;

                /*连续超时次数超出允许值，则判断超时，并将事件通知给UI界面*/
                if (_timeoutCount > _maxTimeouts)
                {
                    _isRunning = false;

                    if (TransmitTimeOut != null) TransmitTimeOut(_info, null);
                }

                return;
            }

            ProxyHolder entry;
            // Exactly one entry is handled per pass, and any entry, even one ignored below, clears
            // the timeout count.
            lock (_commandQueue) entry = _commandQueue.Dequeue();

            if (entry == null)
            {
                return;
            }

            _timeoutCount = 0;

            switch (entry.GetKind())
            {
                case QueueEntryKind.RequestCrc:                 //对方已做好接收准备
                    {
                        // The C byte means different things by stage: Idle asks for the file-info
                        // packet, FileInfoAcked asks for the first data packet, EotAcked asks for
                        // the end packet, and a C in any other stage is ignored.
                        if (_sendStage == TransferStage.Idle)                  //发送文件名称及长度信息
                        {
                            if (StartSend != null) StartSend(_info, null);
                        }
                        else if (_sendStage == TransferStage.FileInfoAcked)    //开始发送数据
                        {
                            _sendStage = TransferStage.SendingData;

                            if (SendNextPacket != null) SendNextPacket(_info, null);
                        }
                        else if (_sendStage == TransferStage.EotAcked)         //发送结束包
                        {
                            SendEndPacket();
                        }
                    }
                    break;

                case QueueEntryKind.Ack:                        //确认
                    {
                        // The first ACK confirms packet 0; the sender then waits for another C
                        // before any data goes out.
                        if (_sendStage == TransferStage.Idle)
                        {
                            _sendStage = TransferStage.FileInfoAcked;
                        }
                        else if (_sendStage == TransferStage.SendingData)
                        {
                            if (SendNextPacket != null) SendNextPacket(_info, null);
                        }
                        else if (_sendStage == TransferStage.EotSent)
                        {
                            _sendStage = TransferStage.EotAcked;
                        }
                    }
                    break;

                case QueueEntryKind.Nak:                        //错误，重发
                    {
                        // A NAK after EOT resends EOT; at any other stage the caller is asked to
                        // resend its last packet.
                        if (_sendStage == TransferStage.EotSent)
                        {
                            SendEot();
                        }
                        else
                        {
                            if (ReSendPacket != null) ReSendPacket(_info, null);
                        }
                    }
                    break;

                case QueueEntryKind.Cancel:                     //对方终止
                    {
                        // A peer's CAN ends the loop without sending anything back.
                        _isRunning = false;

                        if (AbortTransmit != null) AbortTransmit(_info, null);
                    }
                    break;
            }
        }

        #endregion

        #region Modem接收文件工作

        private void ModemWorkReceive()
        {
            /*尚未开始接收数据时，发送C请求对方发送*/
            if (_receiveState == TransferState.WaitFileInfo || _receiveState == TransferState.FileInfoReceived)
            {
                // C goes out on every pass until data flows, so while the line is quiet it repeats
                // about every 3 s, and also after each queued entry.
                SendC();
            }

            if (_commandQueue.Count <= 0)
            {
                /*等待对方数据*/
                if (_dataEvent.WaitOne(3000))
                {
                    _dataEvent.Reset();

                    return;
                }

                _timeoutCount++;

                if (_timeoutCount > _maxTimeouts)
                {
                    _isRunning = false;

                    if (TransmitTimeOut != null) TransmitTimeOut(_info, null);
                }

                return;
            }

            ProxyHolder entry;
            lock (_commandQueue) entry = _commandQueue.Dequeue();

            if (entry == null)
            {
                return;
            }

            _timeoutCount = 0;

            switch (entry.GetKind())
            {
                case QueueEntryKind.EndOfTransmission:          //传输完成
                    {
                        // Going back to WaitFileInfo makes the next pass send C again, asking for
                        // the next file's info packet or the end packet.
                        _receiveState = TransferState.WaitFileInfo;     //再发C，请求下一个文件信息包

                        SendAck();

                        if (EndOfTransmit != null) EndOfTransmit(_info, null);
                    }
                    break;

                case QueueEntryKind.DataPacket:                 //数据包
                    {
                        PacketEventArgs packet = entry.GetData() as PacketEventArgs;

                        // Before file info, any packet numbered other than 0 is dropped without
                        // ACK or NAK, so the sender times out or retries.
                        if (_receiveState == TransferState.WaitFileInfo)
                        {
                            /*第一个数据包必须是文件名及文件长度*/
                            if (packet.PacketNo != 0)
                            {
                                break;
                            }

                            _receiveState = TransferState.FileInfoReceived;

                            _lastPacketNo = 0;

                            SendAck();

                            // The end packet is also passed to ReceivedPacket before the loop
                            // stops, so subscribers see the empty file name too.
                            if (ReceivedPacket != null) ReceivedPacket(_info, new PacketEventArgs(packet.PacketNo, packet.Packet));

                            /*文件名为空的结束包：全部文件传输完毕*/
                            if (packet.Packet[0] == 0) _isRunning = false;
                        }
                        else if (_receiveState == TransferState.FileInfoReceived || _receiveState == TransferState.ReceivingData)
                        {
                            if (_receiveState == TransferState.FileInfoReceived)
                            {
                                _receiveState = TransferState.ReceivingData;
                            }

                            // The ACK goes out before the duplicate check so a sender whose ACK
                            // was lost moves on; a packet whose number equals the last one, e.g. 5
                            // after 5, is not delivered again.
                            SendAck();

                            /*应答丢失时对方重发的同一包，不再交出*/
                            if (packet.PacketNo == _lastPacketNo) break;

                            _lastPacketNo = packet.PacketNo;

                            if (ReceivedPacket != null) ReceivedPacket(_info, new PacketEventArgs(packet.PacketNo, packet.Packet));

                            // The receiver raises this event too after each new packet, so
                            // subscribers can react to the advance on either side.
                            if (SendNextPacket != null) SendNextPacket(_info, null);
                        }
                    }
                    break;

                case QueueEntryKind.BadPacket:                  //错误数据包，请求重发
                    {
                        // NAK asks the peer to resend, and ReSendPacket tells the local caller a
                        // bad packet was seen.
                        SendNak();

                        if (ReSendPacket != null) ReSendPacket(_info, null);
                    }
                    break;

                case QueueEntryKind.Cancel:                     //对方终止
                    {
                        // Unlike the sender, the receiver acknowledges the peer's CAN before
                        // raising AbortTransmit.
                        _isRunning = false;

                        SendAck();

                        if (AbortTransmit != null) AbortTransmit(_info, null);
                    }
                    break;
            }
        }

        #endregion

        #region 事件接口
        #region 启动发送事件

        public event EventHandler StartSend;

        #endregion

        #region 启动接收事件

        public event EventHandler StartReceive;

        #endregion

        #region 检测到发送下一个数据包指令事件

        public event EventHandler SendNextPacket;

        #endregion

        #region 重发最后一个数据包

        public event EventHandler ReSendPacket;

        #endregion

        #region 强制中止事件

        public event EventHandler AbortTransmit;

        #endregion

        #region 中止事件

        public event EventHandler EndOfTransmit;

        #endregion

        #region 传输超时事件

        public event EventHandler TransmitTimeOut;

        #endregion

        #region 返回数据包

        public event PacketEventHandler ReceivedPacket;

        #endregion

        #region 串口写数据包接口

        public void SendPacket(PacketEventArgs packet)
        {
            int size = 0;

            int crcLength = 2;                                          //CRC长度

            // Packet size comes from the type given to the constructor, not from the length of
            // packet.Packet, which must hold at least that many bytes for the copy.
            if (_info.Type == YModemType.YModem_1K)             //1024字节
            {
                size = 1024;
            }
            else                                                //128
            {
                size = 128;
            }

            byte[] buf = new byte[3 + size + crcLength];

            /*开始位*/
            buf[0] = SOH;

            if (_info.Type == YModemType.YModem_1K)
            {
                buf[0] = STX;
            }

            // Only the low 8 bits of the number are sent, e.g. 257 becomes 0x01 with complement
            // 0xFE, so numbers wrap after 255 the way the parser reads them.
            buf[1] = Convert.ToByte(packet.PacketNo & 0xff);
            buf[2] = Convert.ToByte(~buf[1] & 0xff);

            /*将有效字符复制到期望位置*/
            Array.Copy(packet.Packet, 0, buf, 3, size);

            // The CRC goes out high byte first, mirroring how ParseReceivedData rebuilds it for
            // its check.
            ushort crc = Convert.ToUInt16(DataCheck.GetCRC(CRCType.CRC16_XMODEM, packet.Packet) & 0xFFFFu);
            buf[3 + size] = Convert.ToByte(crc >> 8);                //取高8位
            buf[3 + size + 1] = Convert.ToByte(crc & 0xff);          //取低8位

            /*发送*/
            SendData(buf);
        }

        #endregion

        #region 串口写数据的输出事件接口

        /// <summary>
        /// Every outgoing byte, control codes and packets alike, leaves through this event with
        /// _info as the sender.
        /// </summary>
        public event SendToUartEventHandler SendToUartEvent;

        #endregion
        #endregion
    }
}
