/*
 * Runs one side of an XModem serial transfer on a background thread. It turns raw port bytes into
 * protocol events and answers them by sending control bytes and raising events. ReceivedFromUart
 * hands bytes to ProcessInput, which parses them into TransferEvent items on a shared queue and
 * sets the signal so the worker wakes. WorkLoop repeatedly calls SendStep or ReceiveStep,
 * depending on mode, until running is cleared. Outgoing bytes go only through the SendToUartEvent
 * subscriber, and in send mode the caller supplies file data through SendPacket when StartSend,
 * SendNextPacket or ReSendPacket fires.
 */
using System.Collections.Generic;
using System.Threading;
using System;
using StringTable;

namespace mibeRex.fileTransfer {
/// <summary>
/// XModem协议的接受回路、发送回路
/// </summary>
public class XModem : TransferBase, IFileTransfer {
// 128字节数据包头
private readonly byte soh = 0x01;
// 传送结束码
private readonly byte eot = 0x04;
// 确认码
private readonly byte ack = 0x06;
// 重传码
private readonly byte nak = 0x15;
// 取消码
private readonly byte can = 0x18;
// 1K数据包头
private readonly byte stx = 0x02;
// CRC验证请求码
private readonly byte crcRequest = 0x43;
/// <summary>
/// Number of consecutive 3000 ms waits with no input allowed before TransmitTimeOut fires; any
/// dequeued event resets the count.
/// </summary>
private int maxTimeouts;

private Thread workThread; 

// 线程是否正常工作
private bool running; 
// 超时次数
private int timeoutCount; 
// 上一个收到的包号
private int lastPacketNo;
// 当信息数据包读取完时发出信号
private ManualResetEvent packetSignal; 

/// <summary>
/// The receive side stays in Handshake, resending its start request on each pass, until the first
/// valid data packet arrives.
/// </summary>
private XModemReceiveState receiveState;

/// <summary>
/// Send side moves from Waiting to Sending on the receiver's first request, then to Ending once EOT
/// has been sent.
/// </summary>
private TransferState state; // 发送回路当前的状态
private XModemInfo info; // 传送XModem文件信息
/// <summary>
/// Filled by the thread calling ReceivedFromUart and drained by the worker thread, so every access
/// locks on the queue itself.
/// </summary>
private Queue<TransferEvent> packetQueue; // 存储串口传过来的数据

public XModem(TransmitMode mode, XModemType type, int maxTimeouts) {
this.maxTimeouts = maxTimeouts;
info = new XModemInfo(type, mode);
packetQueue = new Queue<TransferEvent>();
packetSignal = new ManualResetEvent(false);
}

public void Start() {
workThread = new Thread(WorkLoop);
running = true;

workThread.IsBackground = true;
workThread.Name = StringDecoder.Decode(16828);
// All state is reset before the thread starts, so a restarted instance never sees leftovers from a
// previous run.
receiveState = XModemReceiveState.Handshake;
packetQueue.Clear();
timeoutCount = 0;
lastPacketNo = 0;
state = TransferState.Waiting;
workThread.Start();
// Only receive mode raises its start event here; send mode raises StartSend later, when the
// receiver's request arrives.
if (info.TransMode == TransmitMode.Receive) {
StartReceive?.Invoke(info, null);
}
}

/// <summary>
/// In send mode, Stop only sends EOT; the worker finishes when the receiver acknowledges it.
/// </summary>
public void Stop() {
if (info.TransMode == TransmitMode.Receive) {
Abort();
EndOfTransmit?.Invoke(info, null);
}
else {
SendEot();
}
}

public void Abort() {
// The worker exits after its current step, which may be a wait of up to 3000 ms.
running = false;
SendCancel();
AbortTransmit?.Invoke(info, null);
}

// 处理从串口输入的数据
private void ProcessInput(byte[] data) {
TransferEvent packet; // 数据包
int size, packetNo, received, computed;
byte[] payload;
int i;
byte b;

// A null input only wakes the worker and queues nothing.
if (data == null) {
packetSignal.Set();
return;
}

// 根据数据包中的类型来分类处理
// 首先判断第一字节的数据的类型
if (data[0] == soh || data[0] == stx) {
packet = new TransferEvent(PacketKind.Error);
if (data[0] == stx) {
size = 1024;
}
else {
size = 128;
}

// The length must match exactly, e.g. a 128-byte checksum frame is 1+1+1+128+1 = 132 bytes and a
// 1K CRC frame is 1029; any other length queues an Error event.
if (size + 3 + ((info.CheckMode == XModemCheckMode.CheckSum) ? 1 : 2) != data.Length) {
lock (packetQueue) packetQueue.Enqueue(packet);
packetSignal.Set();
return;
}

packetNo = -1;
// The number counts only if the next byte is its complement, e.g. 0x01 and 0xFE; otherwise it
// stays -1.
if (data[1] == System.Convert.ToByte(~data[2] & 0xff)) {
packetNo = data[1];
}
payload = new byte[size];
Array.Copy(data, 3, payload, 0, size);

if (info.CheckMode == XModemCheckMode.CheckSum) {
received = data[3 + size];
computed = System.Convert.ToByte(DataCheck.GetCheckSum(payload) & 0xff);
}
else {
// The CRC is read high byte first.
received = (data[3 + size] << 8) + data[3 + size + 1];
computed = System.Convert.ToUInt16(DataCheck.GetCRC(CRCType.CRC16_XMODEM, payload) & 0xffff);
}

// The event created as Error is replaced only when both the check value and the packet number are
// valid.
if (received == computed && packetNo >= 0) {
packet = new TransferEvent(PacketKind.Data, new PacketEventArgs(packetNo, payload));
}
lock (packetQueue) packetQueue.Enqueue(packet);
packetSignal.Set();
return;
}

// Control bytes are queued in arrival order and other bytes are ignored, so one call can queue
// several events.
for (i = 0; i < data.Length; i++) {
b = data[i];
packet = null;

if (b == eot) {
packet = new TransferEvent(PacketKind.Eot);
}
else if (b == can) {
packet = new TransferEvent(PacketKind.Cancel);
}
else if (b == nak) {
packet = new TransferEvent(PacketKind.Nak);
}
else if (b == ack) {
packet = new TransferEvent(PacketKind.Ack);
}
else if (b == crcRequest) {
packet = new TransferEvent(PacketKind.CrcRequest);
}

if (packet != null) {
lock (packetQueue) packetQueue.Enqueue(packet);
}
}

packetSignal.Set();
}

// 发送确认信号
private void SendAck() => SendByte(ack);

// 发送重传信号
private void SendNak() => SendByte(nak);

// 发送CRC验证信号
private void SendCrcRequest() => SendByte(crcRequest);

// 终止传送文件
private void SendCancel() {
byte[] data = new byte[5];

for (int i = 0; i < 5; i++) {
data[i] = can;
}

SendToUart(data);
}

/// <summary>
/// 结束传送文件
/// </summary>
private void SendEot() {
SendByte(eot);
// In Ending, the next ACK completes the transfer and a NAK resends EOT.
state = TransferState.Ending;
}

private void WorkLoop() {
while (running) {
if (info.TransMode == TransmitMode.Send) {
SendStep();
}
else if (info.TransMode == TransmitMode.Receive) {
ReceiveStep();
}
}
}

/// <summary>
/// 发送模式
/// </summary>
private void SendStep() {
TransferEvent item; // 数据包
PacketKind kind;

lock (packetQueue) {
if (packetQueue.Count > 0) {
item = packetQueue.Dequeue();
}
else {
item = null;
}
}

if (item != null) {
timeoutCount = 0;
kind = item.GetKind();

switch (kind) {
// The receiver's first byte picks the check mode: 0x43 selects CRC16 and NAK selects checksum. A
// later 0x43 matches no case and is ignored.
case PacketKind.CrcRequest when (state == TransferState.Waiting):
state = TransferState.Sending;
info.CheckMode = XModemCheckMode.CRC16;
StartSend?.Invoke(info, null);
break;

case PacketKind.Ack when (state == TransferState.Sending):
SendNextPacket?.Invoke(info, null);
break;

case PacketKind.Ack when (state == TransferState.Ending):
EndOfTransmit?.Invoke(info, null);
running = false;
break;

case PacketKind.Nak when (state == TransferState.Waiting):
state = TransferState.Sending;
info.CheckMode = XModemCheckMode.CheckSum;
StartSend?.Invoke(info, null);
break;

case PacketKind.Nak when (state == TransferState.Ending):
SendEot();
break;

// Any NAK while Sending asks the caller to resend the current packet.
case PacketKind.Nak:
ReSendPacket?.Invoke(info, null);
break;

case PacketKind.Cancel:
running = false;
AbortTransmit?.Invoke(info, null);
break;
}
}
else {
// The signal is reset after each wake, so the next wait blocks until new input arrives.
if (packetSignal.WaitOne(3000)) {
packetSignal.Reset();
}
else {
timeoutCount += 1;
if (timeoutCount > maxTimeouts) {
running = false;
TransmitTimeOut?.Invoke(info, null);
}
}
}
}

/// <summary>
/// 接受模式
/// </summary>
private void ReceiveStep() {
TransferEvent item; // 数据包
PacketKind kind;
PacketEventArgs args;

if (receiveState == XModemReceiveState.Handshake) {
// The handshake alternates with the timeout count: 0 sends 0x43 for CRC16, 1 sends NAK for
// checksum, 2 sends 0x43 again.
if (timeoutCount % 2 == 0) {
info.CheckMode = XModemCheckMode.CRC16;
SendCrcRequest();
}
else {
info.CheckMode = XModemCheckMode.CheckSum;
SendNak();
}
}

lock (packetQueue) {
if (packetQueue.Count > 0) {
item = packetQueue.Dequeue();
}
else {
item = null;
}
}

if (item != null) {
timeoutCount = 0;
kind = item.GetKind();

switch (kind) {
case PacketKind.Eot:
running = false;
SendAck();
EndOfTransmit?.Invoke(info, null);
break;

case PacketKind.Data:
receiveState = XModemReceiveState.Receiving;
// The ACK goes out before the duplicate check, so a packet resent after a lost ACK is acknowledged
// but not delivered twice.
SendAck();
args = item.GetData() as PacketEventArgs;
// Only the immediately previous packet number is compared.
if (args.PacketNo == lastPacketNo) {
break;
}
lastPacketNo = args.PacketNo;
if (ReceivedPacket != null) {
ReceivedPacket.Invoke(info, new PacketEventArgs(args.PacketNo, args.Packet));
}
SendNextPacket?.Invoke(info, null);
break;

// A bad frame is answered with NAK, and ReSendPacket is raised.
case PacketKind.Error:
SendNak();
ReSendPacket?.Invoke(info, null);
break;

case PacketKind.Cancel:
running = false;
SendAck();
AbortTransmit?.Invoke(info, null);
break;
}
}
else {
if (packetSignal.WaitOne(3000)) {
packetSignal.Reset();
}
else {
timeoutCount += 1;
if (timeoutCount > maxTimeouts) {
running = false;
TransmitTimeOut?.Invoke(info, null);
}
}
}
}

/// <summary>
/// 向串口发送信息
/// </summary>
/// <param name="value"></param>
private void SendByte(byte value) {
SendToUart(new byte[1] { value });
}

/// <summary>
/// With no subscriber the bytes are dropped without error.
/// </summary>
private void SendToUart(byte[] data) => SendToUartEvent?.Invoke(info, new SendToUartEventArgs(data)); // 向串口发送数据

#region End Event

/// <summary>
/// 开始发送回路发送信息事件
/// </summary>
public event EventHandler StartSend;
/// <summary>
/// 开始信息接受回路接受信息事件
/// </summary>
public event EventHandler StartReceive;

/// <summary>
/// 发送下一个数据包
/// </summary>
public event EventHandler SendNextPacket;

/// <summary>
/// 重新发送数据包
/// </summary>
public event EventHandler ReSendPacket;

/// <summary>
/// 停止传送文件
/// </summary>
public event EventHandler AbortTransmit;

/// <summary>
/// 文件传送结束事件
/// </summary>
public event EventHandler EndOfTransmit;

/// <summary>
/// 传送时候超时事件
/// </summary>
public event EventHandler TransmitTimeOut;

/// <summary>
/// 接受数据包完毕事件
/// </summary>
public event PacketEventHandler ReceivedPacket;

/// <summary>
/// 发送应用层数据包数据
/// </summary>
/// <param name="packet"></param>
public void SendPacket(PacketEventArgs packet) {
int size, checkLength;
byte[] frame;
ushort crc;

if (info.Type == XModemType.XModem_1K) {
size = 1024;
}
else {
size = 128;
}

checkLength = ((info.CheckMode == XModemCheckMode.CheckSum) ? 1 : 2);
frame = new byte[3 + size + checkLength];
// The header follows info.Type and not the check mode.
frame[0] = (size == 128) ? soh : stx;

// Only the low byte is sent, e.g. packet 256 goes out as 0x00 with complement 0xFF.
frame[1] = System.Convert.ToByte(packet.PacketNo & 0xff);
frame[2] = System.Convert.ToByte(~frame[1] & 0xff);

// Packet must hold at least size bytes. The check value covers the whole array, so it matches the
// frame only when the array is exactly size bytes long.
System.Array.Copy(packet.Packet, 0, frame, 3, size);

// 添加检验值
if (info.CheckMode == XModemCheckMode.CheckSum) {
frame[3 + size] = System.Convert.ToByte(DataCheck.GetCheckSum(packet.Packet) & 0xff);
}
else {
crc = System.Convert.ToUInt16(DataCheck.GetCRC(CRCType.CRC16_XMODEM, packet.Packet) & 0xffff);
// The high byte is written first, matching the parse in ProcessInput.
frame[3 + size] = System.Convert.ToByte(crc >> 8);
frame[3 + size + 1] = System.Convert.ToByte(crc & 0xff);
}

SendToUart(frame);
}

#endregion

/// <summary>
/// Every outgoing byte passes through this event, so its subscriber must write the data to the
/// serial port.
/// </summary>
public event SendToUartEventHandler SendToUartEvent;

/// <summary>
/// 传进数据
/// </summary>
/// <param name="data"></param>
public void ReceivedFromUart(byte[] data) => ProcessInput(data);
}
}
