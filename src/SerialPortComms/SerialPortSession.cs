/*
 * Wraps a serial port with three background threads. A receive thread waits for the port's data
 * signal or pending bytes, reads once the byte count stops growing, and queues each chunk. A
 * process thread drains that queue and raises the data-received handlers. A send thread walks a
 * list of send items, waiting for a reply or a delay before each write, and raises send-completed
 * and send-finished handlers. Start opens the port and launches the receive and process threads;
 * Send starts a send thread; Stop and WaitForSendIdle clear the flags that end the loops, and
 * dataProcessedEvent ties received data to sends that wait for a reply.
 */
using System;
using System.Collections.Generic;
using System.Threading;
namespace SerialPortComms
{
  /// <summary>
  /// 描述:      串口通讯控制类<br/>
  /// </summary>
  internal class SerialPortSession
  {
        /// <summary>
        /// 以串口创建通讯控制
        /// </summary>
        public SerialPortSession(System.IO.Ports.SerialPort port)
        {
            // Only stores the port; nothing is opened or subscribed until Start.
            this.SetPort(port);
        }

        /// <summary>
        /// 数据接收完成委托
        /// </summary>
        public delegate void DataReceivedHandler(object sender, mibeRex.SerialDebugReceiveData e);

        /// <summary>
        /// 添加数据接收事件处理
        /// </summary>
        public void AddDataReceived(DataReceivedHandler value)
        {
            // Adds a handler without a lock: combine with a snapshot, and install the result only
            // if the field still holds that snapshot.
            DataReceivedHandler handler = this.dataReceived;
            DataReceivedHandler original;
            do
            {
                original = handler;
                DataReceivedHandler combined = (DataReceivedHandler)Delegate.Combine(original, value);
                // CompareExchange returns the value the field actually held; if another thread
                // changed it meanwhile, the loop retries using that newer value.
                handler = Interlocked.CompareExchange<DataReceivedHandler>(ref this.dataReceived, combined, original);
            }
            while (handler != original);
        }

        /// <summary>
        /// 移除数据接收事件处理
        /// </summary>
        public void RemoveDataReceived(DataReceivedHandler value)
        {
            // Delegate.Remove drops the last matching entry, leaves the list unchanged when the
            // handler is absent, and yields null when the only handler is removed.
            DataReceivedHandler handler = this.dataReceived;
            DataReceivedHandler original;
            do
            {
                original = handler;
                DataReceivedHandler combined = (DataReceivedHandler)Delegate.Remove(original, value);
                handler = Interlocked.CompareExchange<DataReceivedHandler>(ref this.dataReceived, combined, original);
            }
            while (handler != original);
        }


        /// <summary>
        /// Invoked from the process thread, so subscribers run on that background thread rather
        /// than on the caller's thread.
        /// </summary>
        private DataReceivedHandler dataReceived;

    /// <summary>
    /// 接收数据缓冲列表
    /// </summary>
    private Queue<mibeRex.SerialDebugReceiveData> receiveQueue = new Queue<mibeRex.SerialDebugReceiveData>();
    /// <summary>
    /// 发送数据列表
    /// </summary>
    private List<mibeRex.CSendParam> sendList = new List<mibeRex.CSendParam>();

    /// <summary>
    /// 串口
    /// </summary>
    private System.IO.Ports.SerialPort serialPort;

    /// <summary>
    /// 添加发送完成事件处理
    /// </summary>
    public void AddSendCompleted(SendCompletedHandler value)
    {
        // Same retry pattern as AddDataReceived, applied to the send-completed handlers.
        SendCompletedHandler handler = this.sendCompleted;
        SendCompletedHandler original;
        do
        {
            original = handler;
            SendCompletedHandler combined = (SendCompletedHandler)Delegate.Combine(original, value);
            handler = Interlocked.CompareExchange<SendCompletedHandler>(ref this.sendCompleted, combined, original);
        }
        while (handler != original);
    }

    /// <summary>
    /// 移除发送完成事件处理
    /// </summary>
    public void RemoveSendCompleted(SendCompletedHandler value)
    {
        SendCompletedHandler handler = this.sendCompleted;
        SendCompletedHandler original;
        do
        {
            original = handler;
            SendCompletedHandler combined = (SendCompletedHandler)Delegate.Remove(original, value);
            handler = Interlocked.CompareExchange<SendCompletedHandler>(ref this.sendCompleted, combined, original);
        }
        while (handler != original);
    }

    /// <summary>
    /// 添加发送结束事件处理
    /// </summary>
    public void AddSendFinished(EventHandler value)
    {
        // Same retry pattern, for the handlers raised when a send thread exits.
        EventHandler eventHandler = this.sendFinished;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Combine(original, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.sendFinished, combined, original);
        }
        while (eventHandler != original);
    }

    /// <summary>
    /// 移除发送结束事件处理
    /// </summary>
    public void RemoveSendFinished(EventHandler value)
    {
        EventHandler eventHandler = this.sendFinished;
        EventHandler original;
        do
        {
            original = eventHandler;
            EventHandler combined = (EventHandler)Delegate.Remove(original, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.sendFinished, combined, original);
        }
        while (eventHandler != original);
    }


    /// <summary>
    /// Raised from the send thread's finally block with null event arguments, once per send thread.
    /// </summary>
    private EventHandler sendFinished;

    /// <summary>
    /// 数据接收线程
    /// </summary>
    private bool isReceiving = false;
    /// <summary>
    /// 数据接收线程
    /// </summary>
    private System.Threading.Thread receiveThread;
    /// <summary>
    /// 数据接收处理完成线程
    /// </summary>
    private System.Threading.Thread processThread;
    /// <summary>
    /// 发送数据线程
    /// </summary>
    private bool isSending;
    /// <summary>
    /// 发送数据线程
    /// </summary>
    private System.Threading.Thread sendThread;

    /// <summary>
    /// 发送间隔时间
    /// </summary>
    private TimeSpan sendInterval = new TimeSpan(0, 0, 0, 0, 1);
    /// <summary>
    /// 发送循环次数
    /// </summary>
    private int loopCount = 1;

    /// <summary>
    /// 接收轮询间隔
    /// </summary>
    private int pollInterval;
    /// <summary>
    /// 数据处理等待线程
    /// </summary>
    private bool isItemSending;
    /// <summary>
    /// 发送完成委托
    /// </summary>
    public delegate void SendCompletedHandler(object sender, mibeRex.SendCompletedEventArgs e);

    /// <summary>
    /// Invoked on the send thread after each successful write, carrying the item that was written.
    /// </summary>
    private SendCompletedHandler sendCompleted;

    /// <summary>
    /// 数据读取事件信号
    /// </summary>
    private System.Threading.AutoResetEvent dataReadEvent = new System.Threading.AutoResetEvent(false);
    /// <summary>
    /// 数据处理事件信号
    /// </summary>
    private System.Threading.ManualResetEvent dataProcessedEvent = new System.Threading.ManualResetEvent(false);
    /// <summary>
    /// 数据缓冲事件信号
    /// </summary>
    private System.Threading.ManualResetEvent dataBufferedEvent = new System.Threading.ManualResetEvent(false);

    /// <summary>
    /// 串口
    /// </summary>
    public System.IO.Ports.SerialPort GetPort()
    {
        // Start dereferences this without a null check, while Stop checks for null first.
        return this.serialPort;
    }
    /// <summary>
    /// 串口
    /// </summary>
    public void SetPort(System.IO.Ports.SerialPort value)
    {
        // Only swaps the reference; the DataReceived subscription and open state of a previous
        // port are left as they are.
        this.serialPort = value;
    }

    /// <summary>
    /// 接收轮询间隔
    /// </summary>
    public int GetPollInterval()
    {
        // Milliseconds the receive thread sleeps between BytesToRead samples.
        return this.pollInterval;
    }
    /// <summary>
    /// 接收轮询间隔
    /// </summary>
    public void SetPollInterval(int value)
    {
        // A value of zero makes Sleep(0) just yield, so a chunk is cut as soon as two back-to-back
        // samples match.
        this.pollInterval = value;
    }

    /// <summary>
    /// 数据处理等待线程
    /// </summary>
    public bool IsItemSending()
    {
        // True while the send thread is handling one item; WaitForSendIdle polls this.
        return this.isItemSending;
    }

    /// <summary>
    /// 启动通讯
    /// </summary>
    /// <exception cref="System.Exception">发送错误异常</exception>
    public void Start()
    {
        try
        {
            // Set before the threads start so their loops do not exit on the first check.
            isReceiving = true;

            // Data queued in an earlier session is discarded.
            lock (this.receiveQueue)
            {
                this.receiveQueue.Clear();
            }

            lock (this.sendList)
            {
                this.sendList.Clear();
            }

            // Clears leftover signals so an earlier run cannot release the new threads' waits.
            this.dataBufferedEvent.Reset();
            this.dataReadEvent.Reset();
            this.dataProcessedEvent.Reset();

            // Closing first means Open always starts from a closed port.
            if (this.GetPort().IsOpen == true)
            {
                this.GetPort().Close();
            }
            this.GetPort().Open();
            // The handler only sets a signal; all reading happens on the receive thread.
            this.GetPort().DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(OnPortDataReceived);//开启串口监听线程

            // Threads from an earlier Start are stopped before new ones replace the references.
            this.StopThread(this.receiveThread);
            this.StopThread(this.sendThread);

            this.receiveThread = new Thread(this.ReceiveLoop);
            this.receiveThread.IsBackground = true;
            this.receiveThread.Name = StringTable.StringDecoder.Decode(2124);
            this.receiveThread.Start();

            this.processThread = new Thread(this.ProcessLoop);
            this.processThread.IsBackground = true;
            this.processThread.Name = StringTable.StringDecoder.Decode(2154);
            this.processThread.Start();
            // sendList was just cleared and is passed as itself, so it is not cleared again; with
            // zero items the send thread makes one empty pass and raises sendFinished.
            this.Send(this.sendList, 1);
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 停止通讯
    /// </summary>
    /// <exception cref="System.Exception">发送错误异常</exception>
    public void Stop()
    {
        try
        {
            // The receive, process and send loops check these flags on every iteration.
            isReceiving = false;
            isSending = false;
            // Wakes a send thread blocked in a SendAfterReceived wait, so it sees isSending false
            // and stops.
            this.dataProcessedEvent.Set();

            if (this.GetPort() != null)
            {
                // Same lock object as WriteData, so the port is not closed in the middle of a
                // write.
                lock (this.GetPort())
                {
                    // A new delegate instance still unsubscribes, because delegates compare equal
                    // by target and method.
                    this.GetPort().DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(OnPortDataReceived);//关闭串口监听线程
                    if (this.GetPort().IsOpen == true)
                    {
                        this.GetPort().Close();
                    }
                }
            }

            // The process thread exits on its own within its 10 ms wait once isReceiving is false;
            // the send thread exits via isSending.
            this.StopThread(this.receiveThread);

        }
        catch (System.Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 停止数据接收
    /// </summary>
    public void MarkStopped()
    {
        // Ends both receive and process loops after their current iteration while leaving the port
        // open.
        this.isReceiving = false;
    }

    /// <summary>
    /// 发送数据线程控制
    /// </summary>
    public void WaitForSendIdle()
    {
        // Stops sending after the current item rather than aborting the thread.
        this.isSending = false;

        // Releases a sender blocked waiting for a reply.
        this.dataProcessedEvent.Set();

        while (this.IsItemSending())//等待数据处理完成
        {
            System.Threading.Thread.Sleep(10);
        }
        // Reset so a later send run does not find the event already set.
        this.dataProcessedEvent.Reset();
    }

    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="list">发送数据列表</param>
    public void Send(List<mibeRex.CSendParam> list)
    {
        // Resets to a single pass over the list.
        this.loopCount = 1;
        this.Send(list, this.loopCount);
    }

    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="list">发送数据列表</param>
    /// <param name="loop">循环次数</param>
    public void Send(List<mibeRex.CSendParam> list, int loop)
    {
        if (this.sendThread != null)
        {
            if (this.sendThread.IsAlive == true)
            {
                // Only one send thread runs at a time; the running one is aborted before the new
                // one starts.
                this.StopThread(sendThread);
            }
        }

        // SendLoop treats zero as repeat without end.
        this.loopCount = loop;

        lock (this.sendList)
        {
            // When a different list is passed, the previous list object is emptied before the
            // field switches to the new one.
            if (this.sendList != list)
            {
                this.sendList.Clear();
            }
        }

        this.sendList = list;
        // Set before the thread starts so SendLoop's loop condition holds.
        this.isSending = true;

        this.sendThread = new Thread(this.SendLoop);
        this.sendThread.IsBackground = true;
        this.sendThread.Name = StringTable.StringDecoder.Decode(2180);
        this.sendThread.Start();
    }

    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="buffer">数据</param>
    /// <returns>发送成功</returns>
    private bool WriteData(byte[] buffer, int offset, int count)
    {
        // Returns false when the port is null or closed; SendLoop treats false as a reason to stop
        // sending.
        if (serialPort != null&&serialPort.IsOpen)
        {
            lock (serialPort)
            {
                serialPort.Write(buffer, offset, count);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 停止线程
    /// </summary>
    /// <param name="thread">线程</param>
    private void StopThread(System.Threading.Thread thread)
    {
        // Any exception from stopping the thread is swallowed.
        try
        {
            if (thread != null)
            {
                lock(thread)

                if (thread.IsAlive == true)
                {
                    // Abort raises ThreadAbortException inside the thread, so SendLoop's finally
                    // block still runs and raises sendFinished.
                    thread.Abort();
                }
            }
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// 监听串口
    /// </summary>
    /// <param name="sender">控件事件发送者</param>
    /// <param name="e">串口控件</param>
    private void OnPortDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
    {
        // Runs on the port's event thread; it only signals the receive thread, which does the
        // reading.
        if (this.dataBufferedEvent != null)
        {
            this.dataBufferedEvent.Set();//数据缓存事件信号
        }
    }

    /// <summary>
    /// 数据接收线程函数
    /// </summary>
    private void ReceiveLoop()
    {
        while (this.isReceiving)
        {
            try
            {

                if (serialPort.IsOpen)
                {


                    try
                    {
                        bool bufferFull = false;
                        // The non-short-circuit | always evaluates WaitOne, so each pass may spend
                        // up to 10 ms even when bytes are already pending.
                        if (dataBufferedEvent.WaitOne(10) | GetPort().BytesToRead > 0 | bufferFull)//等待数据缓存完成信号
                        {
                            // The event is manual-reset and would otherwise stay set and skip
                            // future waits.
                            dataBufferedEvent.Reset();
                            int readCount;

                            int bufferSize = 0;
                            // Waits until BytesToRead stops changing across one poll sleep, so a
                            // message arriving in pieces is read as one chunk; e.g. samples 12,
                            // 30, 30 give one 30-byte read.
                            do
                            {
                                bufferSize = GetPort().BytesToRead;
                                // At 4096 or more pending bytes the settle wait is skipped and
                                // reading starts at once.
                                if (bufferSize >= 4096)
                                {
                                    bufferFull = true;
                                    break;//缓冲区满，直接开始读取
                                }
                                System.Threading.Thread.Sleep(GetPollInterval());
                            }
                            while (bufferSize != GetPort().BytesToRead);

                            // Uses the last sampled count; bytes arriving after it are left for
                            // the next pass.
                            if (bufferSize > 0)
                            {
                                byte[] readBuffer = new byte[bufferSize];
                                // Read can return fewer bytes than requested, so the copy below
                                // trims to readCount.
                                readCount = GetPort().Read(readBuffer, 0, readBuffer.Length);
                                if (readCount > 0)
                                {
                                    byte[] received = new byte[readCount];
                                    System.Array.Copy(readBuffer, received, readCount);

                                    lock (this.receiveQueue)
                                    {
                                        // The same lock is used by ProcessLoop when dequeuing.
                                        this.receiveQueue.Enqueue(new mibeRex.SerialDebugReceiveData(received));
                                    }
                                        // Wakes the process thread early from its 10 ms idle wait.
                                        dataReadEvent.Set();//数据事件信号
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    // Keeps a closed port from turning this loop into a busy spin.
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// 数据处理线程函数
    /// </summary>
    private void ProcessLoop()
    {
        while (this.isReceiving)
        {
            try
            {
                mibeRex.SerialDebugReceiveData data = null;

                lock (this.receiveQueue)
                {
                    if (this.receiveQueue.Count > 0)
                    {
                        // Only the dequeue is locked; handlers run outside the lock so the receive
                        // thread can keep enqueuing.
                        data = this.receiveQueue.Dequeue();
                    }
                }

                if (data != null)
                {
                    if (this.dataReceived != null)
                    {
                        // Exceptions from handlers are caught below, logged to the console, and
                        // the loop continues.
                        this.dataReceived(this, data);
                    }
                    // Releases a sender waiting in SendAfterReceived mode; the manual-reset event
                    // stays set until the sender resets it.
                    this.dataProcessedEvent.Set();
                }
                else
                {
                    // Idles until new data is signalled or 10 ms pass.
                    this.dataReadEvent.WaitOne(10);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(StringTable.StringDecoder.Decode(2204) + ex.Message);
            }
        }
    }

    /// <summary>
    /// 数据发送线程函数
    /// </summary>
    private void SendLoop()
    {
        try
        {
            // Marks the first item of the whole run, not of each pass.
            bool isFirst = true;
            if (loopCount == 0)
            {
                // Zero loops becomes int.MaxValue, i.e. repeat until stopped.
                loopCount = int.MaxValue;
            }

            while (this.loopCount > 0 && this.isSending)
            {
                // Decremented before each pass, so loop = 3 gives exactly three passes.
                this.loopCount--;

                // Replies handled before this pass must not satisfy its waits.
                this.dataProcessedEvent.Reset();

                // isSending is rechecked per item so a stop takes effect between items.
                for (int i = 0; i < this.sendList.Count && isSending; i++)
                {
                    this.isItemSending = true;

                    mibeRex.CSendParam csp = null;
                    lock (this.sendList)
                    {
                        // Only the indexing is locked; Count is read outside the lock.
                        csp = this.sendList[i];
                    }
                    if (csp != null)
                    {
                        bool isSend = true;
                        if (csp.Mode == mibeRex.SendParamMode.SendDirectly)//直接发送模式
                        {
                            // isSend only gates the delay below; the first direct item is still
                            // written, just without waiting.
                            if (isFirst)
                            {
                                isSend = false;
                            }
                        }
                        else if (csp.Mode == mibeRex.SendParamMode.SendAfterReceived)//发送后等待返回模式
                        {
                            // Blocks with no timeout until the process thread handles a received
                            // chunk, or Stop or WaitForSendIdle sets the event.
                            this.dataProcessedEvent.WaitOne();
                        }
                        isFirst = false;

                        // Sleeps in sendInterval steps (1 ms) and checks isSending each step;
                        // DelayTime 50 gives about fifty short sleeps.
                        if (isSend == true && csp.DelayTime > 0)
                        {
                            DateTime start = DateTime.Now;
                            TimeSpan elapsed = DateTime.Now - start;
                            while (elapsed.TotalMilliseconds < csp.DelayTime)
                            {
                                System.Threading.Thread.Sleep(this.sendInterval);
                                elapsed = DateTime.Now - start;
                                if (this.isSending == false)
                                {
                                    break;
                                }
                            }
                        }

                        // Reset just before writing so only data processed after this write can
                        // release the next reply wait.
                        this.dataProcessedEvent.Reset();
                        if (this.isSending && this.WriteData(csp.DataBytes, 0, csp.DataBytes.Length))
                        {
                            if (this.sendCompleted != null)
                            {
                                this.sendCompleted(this, new mibeRex.SendCompletedEventArgs(csp));//调用发送完成代理
                            }
                        }
                        else
                        {
                            // A stop or a failed write ends the remaining items and all remaining
                            // passes.
                            this.isSending = false;
                        }
                    }

                    isItemSending = false;
                }
            }
        }
        catch (System.Exception)
        {
        }
        finally
        {
            // Runs after normal completion, an exception or an abort, so WaitForSendIdle never
            // waits on a stale flag.
            isItemSending = false;
            if (this.sendFinished != null)
            {
                this.sendFinished(this, null);//调用发送结束代理
            }
        }
    }
    }
}
