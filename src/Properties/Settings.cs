/*
 * Holds the program's per-user preferences as typed properties over the settings store of
 * ApplicationSettingsBase: serial-port parameters, receive-display switches, and the options of
 * the normal, queue and file sending modes. Every property reads and writes the base indexer under
 * a string key spelled exactly like its own name, so renaming a property without changing its key
 * string breaks the lookup. When nothing is saved, a value comes from the text of its
 * DefaultSettingValue attribute, converted to the declared type. One synchronized instance is
 * exposed through Default. Save assigns every value back to itself before the base save writes
 * them out.
 */
namespace mibeRex.Properties {
    
    
    /// <summary>
    /// 用户设置
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized makes the base class serialize access to this instance's values across
        /// threads. The static initializer builds it once, so every reader and writer shares one
        /// set of in-memory values until Save writes them.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Callers use this property instead of constructing Settings, so a change made in one
        /// place is seen everywhere and a single Save call persists all of them.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// 保存全部设置. Mono 只写出被赋过值的设置, 未赋值的会被写成空值,
        /// 所以先把每一项的当前值赋回再保存
        /// </summary>
        public override void Save() {
            // Reading a key gives the saved value or, if there is none, the attribute default;
            // writing it back marks the key as assigned. For example, an untouched normalInterval
            // reads 100 and is written back as 100, so the store holds 100 and not an empty entry.
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
            // The base save runs only after the loop has finished, so the reassigned values of
            // every key are included; calling it first would persist only the keys already set
            // elsewhere.
            base.Save();
        }
        
        /// <summary>
        /// 发送模式
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int sendModeIndex {
            get {
                // Each getter casts the indexer's object to the declared type. The key string must
                // match a defined setting, or the indexer throws
                // SettingsPropertyNotFoundException. The default here is 0.
                return ((int)(this["sendModeIndex"]));
            }
            set {
                // Assignment changes only the in-memory value of the shared instance; nothing
                // reaches the user's store until Save runs.
                this["sendModeIndex"] = value;
            }
        }
        
        /// <summary>
        /// 接收和发送使用的编码名称
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Encoding {
            get {
                // With nothing saved, the default is an empty string and not an encoding name, so
                // on first run this returns "".
                return ((string)(this["Encoding"]));
            }
            set {
                this["Encoding"] = value;
            }
        }
        
        /// <summary>
        /// 接收框字体
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("宋体, 9pt")]
        public global::System.Drawing.Font receiveFont {
            get {
                // When nothing is saved, the settings system converts the default text, a font
                // family name followed by a point size, into a Font.
                return ((global::System.Drawing.Font)(this["receiveFont"]));
            }
            set {
                // The new Font replaces the stored object and is written out in its converted text
                // form on Save.
                this["receiveFont"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送的历史命令(十六进制)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection HistorySendList {
            get {
                // This property has no default attribute, so with nothing saved the getter can
                // return null; a StringCollection must be created and assigned before entries are
                // added. Items added to the returned collection change the stored object in place.
                return ((global::System.Collections.Specialized.StringCollection)(this["HistorySendList"]));
            }
            set {
                this["HistorySendList"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 发送内容
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string normalContent {
            get {
                // The default is an empty string, as with the other text settings of the sending
                // modes.
                return ((string)(this["normalContent"]));
            }
            set {
                this["normalContent"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 格式化十六进制
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool normalHexFormat {
            get {
                // This flag defaults to False while normalHexSend defaults to True, so on first
                // run hex sending is on and hex formatting is off.
                return ((bool)(this["normalHexFormat"]));
            }
            set {
                this["normalHexFormat"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 十六进制发送
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool normalHexSend {
            // The default is True.
            get {
                return ((bool)(this["normalHexSend"]));
            }
            set {
                this["normalHexSend"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 发送间隔(ms)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int normalInterval {
            get {
                // This is an interval in milliseconds with a default of 100. No range is enforced
                // here, and the setter stores zero or negative values as given.
                return ((int)(this["normalInterval"]));
            }
            set {
                this["normalInterval"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 循环次数
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int normalLoopCount {
            get {
                // The default is 1, and like the other integer settings the setter stores the
                // value without checking it.
                return ((int)(this["normalLoopCount"]));
            }
            set {
                this["normalLoopCount"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 循环发送
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool normalLoopSend {
            get {
                // The default is False, so looping is off until it is enabled.
                return ((bool)(this["normalLoopSend"]));
            }
            set {
                this["normalLoopSend"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 分包字节数, 0为不分包
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int normalPacketBytes {
            get {
                // The default is 0. The setter does not reject negative values, so a negative
                // value reaches readers exactly as it was stored.
                return ((int)(this["normalPacketBytes"]));
            }
            set {
                this["normalPacketBytes"] = value;
            }
        }
        
        /// <summary>
        /// 普通发送: 发送后清空
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool normalSendClear {
            get {
                // The default is False.
                return ((bool)(this["normalSendClear"]));
            }
            set {
                this["normalSendClear"] = value;
            }
        }
        
        /// <summary>
        /// 队列发送: 发送内容
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string queueContent {
            get {
                // The default is an empty string.
                return ((string)(this["queueContent"]));
            }
            set {
                this["queueContent"] = value;
            }
        }
        
        /// <summary>
        /// 队列发送: 延时(ms)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int queueDelayTime {
            get {
                // This is a delay in milliseconds with a default of 10, a tenth of the normal-send
                // interval default of 100.
                return ((int)(this["queueDelayTime"]));
            }
            set {
                this["queueDelayTime"] = value;
            }
        }
        
        /// <summary>
        /// 队列发送: 十六进制发送
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool queueHexSend {
            get {
                // The default is True, which matches normalHexSend.
                return ((bool)(this["queueHexSend"]));
            }
            set {
                this["queueHexSend"] = value;
            }
        }
        
        /// <summary>
        /// 队列发送: 队列列表
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string queueList {
            get {
                // The whole queue list is kept as one string, unlike HistorySendList, which is a
                // StringCollection. Any separation between items exists only in the text its
                // writer stores.
                return ((string)(this["queueList"]));
            }
            set {
                this["queueList"] = value;
            }
        }
        
        /// <summary>
        /// 队列发送: 发送方式
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int queueSendMode {
            get {
                // The default is 0.
                return ((int)(this["queueSendMode"]));
            }
            set {
                this["queueSendMode"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 包长
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        public int filePacketLen {
            get {
                // The default length is 64. The setter accepts zero or negative values without any
                // check.
                return ((int)(this["filePacketLen"]));
            }
            set {
                this["filePacketLen"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 文件路径
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string filePath {
            get {
                // The default is an empty string, so on first run no file path is remembered.
                return ((string)(this["filePath"]));
            }
            set {
                this["filePath"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 按行发送
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool fileSendByLine {
            get {
                // This flag and fileSendByPacket are separate, and both default to False. Nothing
                // here stops both from being True at the same time.
                return ((bool)(this["fileSendByLine"]));
            }
            set {
                this["fileSendByLine"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 分包发送
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool fileSendByPacket {
            get {
                // The default is False.
                return ((bool)(this["fileSendByPacket"]));
            }
            set {
                this["fileSendByPacket"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 行尾加回车换行
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool fileSendCRLF {
            get {
                // The default is False, so no line ending is added unless it is enabled.
                return ((bool)(this["fileSendCRLF"]));
            }
            set {
                this["fileSendCRLF"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 发送延时(ms)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int fileSendDelay {
            get {
                // This is a delay in milliseconds with a default of 100, the same as the
                // normal-send interval.
                return ((int)(this["fileSendDelay"]));
            }
            set {
                this["fileSendDelay"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 显示数据流
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool fileShowStream {
            get {
                // The default is False.
                return ((bool)(this["fileShowStream"]));
            }
            set {
                this["fileShowStream"] = value;
            }
        }
        
        /// <summary>
        /// 文件发送: 传输模式
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int fileTransMode {
            get {
                // The default is 0.
                return ((int)(this["fileTransMode"]));
            }
            set {
                this["fileTransMode"] = value;
            }
        }
        
        /// <summary>
        /// 串口号
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string portName {
            get {
                // The default is an empty string, so with nothing saved no port name is
                // remembered.
                return ((string)(this["portName"]));
            }
            set {
                this["portName"] = value;
            }
        }
        
        /// <summary>
        /// 波特率
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("115200")]
        public string baudRate {
            get {
                // The baud rate is kept as text and not as an int, with a default of "115200". The
                // setter stores any string, so converting it to a number is left to the reader.
                return ((string)(this["baudRate"]));
            }
            set {
                this["baudRate"] = value;
            }
        }
        
        /// <summary>
        /// 校验位(System.IO.Ports.Parity)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int parity {
            get {
                // The value is stored as the integer of System.IO.Ports.Parity, and the default 0
                // is Parity.None. Casting it back to the enum does not check that the number is a
                // defined member.
                return ((int)(this["parity"]));
            }
            set {
                this["parity"] = value;
            }
        }
        
        /// <summary>
        /// 数据位
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int dataBits {
            get {
                // The default is 8.
                return ((int)(this["dataBits"]));
            }
            set {
                this["dataBits"] = value;
            }
        }
        
        /// <summary>
        /// 停止位(System.IO.Ports.StopBits)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int stopBits {
            get {
                // The value is stored as the integer of System.IO.Ports.StopBits, so the default 1
                // is StopBits.One. It is an enum value and not a bit count: 3 means OnePointFive.
                return ((int)(this["stopBits"]));
            }
            set {
                this["stopBits"] = value;
            }
        }
        
        /// <summary>
        /// 显示接收
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool showReceive {
            get {
                // The default is True.
                return ((bool)(this["showReceive"]));
            }
            set {
                this["showReceive"] = value;
            }
        }
        
        /// <summary>
        /// 十六进制显示
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool hexReceive {
            get {
                // The default is False, so received data is shown as text until this is enabled.
                return ((bool)(this["hexReceive"]));
            }
            set {
                this["hexReceive"] = value;
            }
        }
        
        /// <summary>
        /// 自动换行
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool wrapLines {
            get {
                // The default is False.
                return ((bool)(this["wrapLines"]));
            }
            set {
                this["wrapLines"] = value;
            }
        }
        
        /// <summary>
        /// 显示时间
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool timeStamp {
            get {
                // The default is True.
                return ((bool)(this["timeStamp"]));
            }
            set {
                this["timeStamp"] = value;
            }
        }
        
        /// <summary>
        /// 显示发送
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool sendEcho {
            get {
                // The default is False.
                return ((bool)(this["sendEcho"]));
            }
            set {
                this["sendEcho"] = value;
            }
        }
        
        /// <summary>
        /// 组包间隔(ms)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int packetGap {
            get {
                // This is a gap in milliseconds with a default of 3.
                return ((int)(this["packetGap"]));
            }
            set {
                this["packetGap"] = value;
            }
        }
        
        /// <summary>
        /// 检查更新的地址
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.github.com/repos/BrareNiannn/SiamSerialPortDebugTool/releases/latest")]
        public string updateFeedUrl {
            get {
                // The setting is user-scoped, so a value saved for a user replaces the default
                // address for that user.
                return ((string)(this["updateFeedUrl"]));
            }
            set {
                this["updateFeedUrl"] = value;
            }
        }
    }
}
