namespace Localization {
    /// <summary>
    ///一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class en_US {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal en_US() {
        }
        
        /// <summary>
        ///返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Localization.en-US", typeof(en_US).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///使用此强类型资源类，为所有资源查找
        ///  重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///查找类似 DIO/AI 设置 的本地化字符串。
        /// </summary>
        internal static string AddDataIO {
            get {
                return ResourceManager.GetString("AddDataIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 应用ID 的本地化字符串。
        /// </summary>
        internal static string APPID {
            get {
                return ResourceManager.GetString("APPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 上报节点数量 的本地化字符串。
        /// </summary>
        internal static string BASIC_SET_NODENUM {
            get {
                return ResourceManager.GetString("BASIC_SET_NODENUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 离线查询时间 的本地化字符串。
        /// </summary>
        internal static string BASIC_SET_OFFLINECHECK {
            get {
                return ResourceManager.GetString("BASIC_SET_OFFLINECHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 上报间隔 的本地化字符串。
        /// </summary>
        internal static string BASIC_SET_REPORTCYCLE {
            get {
                return ResourceManager.GetString("BASIC_SET_REPORTCYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 上报时隙 的本地化字符串。
        /// </summary>
        internal static string BASIC_SET_REPORTINTERVAL {
            get {
                return ResourceManager.GetString("BASIC_SET_REPORTINTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 重传时间 的本地化字符串。
        /// </summary>
        internal static string BASIC_SET_RESEND_TIME {
            get {
                return ResourceManager.GetString("BASIC_SET_RESEND_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 网关唤醒周期 的本地化字符串。
        /// </summary>
        internal static string BASIC_SET_WAKECYCLE {
            get {
                return ResourceManager.GetString("BASIC_SET_WAKECYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 bit数量 的本地化字符串。
        /// </summary>
        internal static string BIT_READ_BITS {
            get {
                return ResourceManager.GetString("BIT_READ_BITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 起始位 的本地化字符串。
        /// </summary>
        internal static string BIT_READ_START_BIT {
            get {
                return ResourceManager.GetString("BIT_READ_START_BIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道1_2设置 的本地化字符串。
        /// </summary>
        internal static string Ch1Ch2Set {
            get {
                return ResourceManager.GetString("Ch1Ch2Set", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 该设备的合路通道为1、2
        ///确定吗？ 的本地化字符串。
        /// </summary>
        internal static string Chanel12Msg {
            get {
                return ResourceManager.GetString("Chanel12Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 此操作将会修改频段，请确定该设备当前状态下满足频段选择要求，是否继续 的本地化字符串。
        /// </summary>
        internal static string CHANGE_RANGE {
            get {
                return ResourceManager.GetString("CHANGE_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道选择 的本地化字符串。
        /// </summary>
        internal static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道1_指定模块 的本地化字符串。
        /// </summary>
        internal static string Channel1 {
            get {
                return ResourceManager.GetString("Channel1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道2_指定模块 的本地化字符串。
        /// </summary>
        internal static string Channel2 {
            get {
                return ResourceManager.GetString("Channel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请选择通道： 的本地化字符串。
        /// </summary>
        internal static string Channelhint {
            get {
                return ResourceManager.GetString("Channelhint", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 选择通道 的本地化字符串。
        /// </summary>
        internal static string ChannelSelectHint {
            get {
                return ResourceManager.GetString("ChannelSelectHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 关闭串口 的本地化字符串。
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 断开网络 的本地化字符串。
        /// </summary>
        internal static string CloseNet {
            get {
                return ResourceManager.GetString("CloseNet", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 关闭串口 的本地化字符串。
        /// </summary>
        internal static string CloseSeriport {
            get {
                return ResourceManager.GetString("CloseSeriport", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请确认是否删除 的本地化字符串。
        /// </summary>
        internal static string CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("CONFIRM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请确定是否重启 的本地化字符串。
        /// </summary>
        internal static string ConfirmReStart {
            get {
                return ResourceManager.GetString("ConfirmReStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请确定是否软关机 的本地化字符串。
        /// </summary>
        internal static string ConfirmSoftClose {
            get {
                return ResourceManager.GetString("ConfirmSoftClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 连接网络 的本地化字符串。
        /// </summary>
        internal static string ConnectNet {
            get {
                return ResourceManager.GetString("ConnectNet", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 画面上控件为空 的本地化字符串。
        /// </summary>
        internal static string ControlNull {
            get {
                return ResourceManager.GetString("ControlNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 上报周期 的本地化字符串。
        /// </summary>
        internal static string CYCLE_TIME {
            get {
                return ResourceManager.GetString("CYCLE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 DTU发送超时重连 的本地化字符串。
        /// </summary>
        internal static string DataTimeout {
            get {
                return ResourceManager.GetString("DataTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 删除 的本地化字符串。
        /// </summary>
        internal static string DELETE {
            get {
                return ResourceManager.GetString("DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 删除节点 的本地化字符串。
        /// </summary>
        internal static string DELETE_ALL {
            get {
                return ResourceManager.GetString("DELETE_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 删除记录 的本地化字符串。
        /// </summary>
        internal static string DELETE_RECORD {
            get {
                return ResourceManager.GetString("DELETE_RECORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 FDIO目的地址 的本地化字符串。
        /// </summary>
        internal static string DesAddrIO {
            get {
                return ResourceManager.GetString("DesAddrIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设备ID 的本地化字符串。
        /// </summary>
        internal static string DeviceID {
            get {
                return ResourceManager.GetString("DeviceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 停止设备日志 的本地化字符串。
        /// </summary>
        internal static string DeviceLogClose {
            get {
                return ResourceManager.GetString("DeviceLogClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 开启设备日志 的本地化字符串。
        /// </summary>
        internal static string DeviceLogOpen {
            get {
                return ResourceManager.GetString("DeviceLogOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 获取网关时间失败 的本地化字符串。
        /// </summary>
        internal static string DeviceTimeNull {
            get {
                return ResourceManager.GetString("DeviceTimeNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 DIOAI目的地址 的本地化字符串。
        /// </summary>
        internal static string DIOAddr {
            get {
                return ResourceManager.GetString("DIOAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 DIOAI主机组 的本地化字符串。
        /// </summary>
        internal static string DIOGroup {
            get {
                return ResourceManager.GetString("DIOGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 DIOAI输入时间 的本地化字符串。
        /// </summary>
        internal static string DIOTime {
            get {
                return ResourceManager.GetString("DIOTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 Text documents （*.txt）|*.txt|All files (*.*)|*.* 的本地化字符串。
        /// </summary>
        internal static string FileSelectFilter {
            get {
                return ResourceManager.GetString("FileSelectFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 Bin documents （*.bin）|*.bin 的本地化字符串。
        /// </summary>
        internal static string FileSelectFilterBin {
            get {
                return ResourceManager.GetString("FileSelectFilterBin", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 选择参数配置文件 的本地化字符串。
        /// </summary>
        internal static string FileSelectHint {
            get {
                return ResourceManager.GetString("FileSelectHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 ID号 的本地化字符串。
        /// </summary>
        internal static string FixedID {
            get {
                return ResourceManager.GetString("FixedID", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 模拟量计算 的本地化字符串。
        /// </summary>
        internal static string FORMULA {
            get {
                return ResourceManager.GetString("FORMULA", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 空闲时间 的本地化字符串。
        /// </summary>
        internal static string FreeTime {
            get {
                return ResourceManager.GetString("FreeTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 空闲时间 的本地化字符串。
        /// </summary>
        internal static string FreeTime220 {
            get {
                return ResourceManager.GetString("FreeTime220", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 功能码 的本地化字符串。
        /// </summary>
        internal static string FUNCTION_CODE {
            get {
                return ResourceManager.GetString("FUNCTION_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 固件升级成功 的本地化字符串。
        /// </summary>
        internal static string FwUpCompleted {
            get {
                return ResourceManager.GetString("FwUpCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 WIFI连接参数信息：
        ///---------------------------
        ///SSID：{0}
        ///IP：{1}
        ///Subnet：{2}
        ///Gateway：{3}
        ///Port：{4}
        ///---------------------------
        ///请注意配置电脑和节点的Gateway要一致！ 的本地化字符串。
        /// </summary>
        internal static string FwUPParamInfo {
            get {
                return ResourceManager.GetString("FwUPParamInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 固件升级失败：
        ///{0} 的本地化字符串。
        /// </summary>
        internal static string FwUpReplyError {
            get {
                return ResourceManager.GetString("FwUpReplyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 网关IP 的本地化字符串。
        /// </summary>
        internal static string GatewayAddress {
            get {
                return ResourceManager.GetString("GatewayAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 网关ID 的本地化字符串。
        /// </summary>
        internal static string GateWayID {
            get {
                return ResourceManager.GetString("GateWayID", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 当前通道为： 的本地化字符串。
        /// </summary>
        internal static string INFO_CH {
            get {
                return ResourceManager.GetString("INFO_CH", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 数据重传 的本地化字符串。
        /// </summary>
        internal static string INFO_DATARETRAN {
            get {
                return ResourceManager.GetString("INFO_DATARETRAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 绑定目的地址 的本地化字符串。
        /// </summary>
        internal static string INFO_DESADDR {
            get {
                return ResourceManager.GetString("INFO_DESADDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 绑定目的地址 的本地化字符串。
        /// </summary>
        internal static string INFO_DIOADDR {
            get {
                return ResourceManager.GetString("INFO_DIOADDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 DIO/AI组号 的本地化字符串。
        /// </summary>
        internal static string INFO_DIOGROUP {
            get {
                return ResourceManager.GetString("INFO_DIOGROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 节点DIO上报时间 的本地化字符串。
        /// </summary>
        internal static string INFO_DIOUART {
            get {
                return ResourceManager.GetString("INFO_DIOUART", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 自定义规则 的本地化字符串。
        /// </summary>
        internal static string INFO_FDIORULE {
            get {
                return ResourceManager.GetString("INFO_FDIORULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 绑定所有节点 的本地化字符串。
        /// </summary>
        internal static string INFO_FDIOSLAVEALL {
            get {
                return ResourceManager.GetString("INFO_FDIOSLAVEALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 前向纠错 的本地化字符串。
        /// </summary>
        internal static string INFO_FEC {
            get {
                return ResourceManager.GetString("INFO_FEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 常规空=常规续 的本地化字符串。
        /// </summary>
        internal static string INFO_FREETIME {
            get {
                return ResourceManager.GetString("INFO_FREETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 空闲时间 的本地化字符串。
        /// </summary>
        internal static string INFO_FREETIME1 {
            get {
                return ResourceManager.GetString("INFO_FREETIME1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 监听LBT 的本地化字符串。
        /// </summary>
        internal static string INFO_LBT {
            get {
                return ResourceManager.GetString("INFO_LBT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 校验方式 的本地化字符串。
        /// </summary>
        internal static string INFO_PROVER {
            get {
                return ResourceManager.GetString("INFO_PROVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 接收校验 的本地化字符串。
        /// </summary>
        internal static string INFO_PROVER2 {
            get {
                return ResourceManager.GetString("INFO_PROVER2", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 空口传输超时 的本地化字符串。
        /// </summary>
        internal static string INFO_RCVTO {
            get {
                return ResourceManager.GetString("INFO_RCVTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 接收模式的超时时间 的本地化字符串。
        /// </summary>
        internal static string INFO_RCVTO1 {
            get {
                return ResourceManager.GetString("INFO_RCVTO1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 中继通道未配置 的本地化字符串。
        /// </summary>
        internal static string Info_RelayRulesNo {
            get {
                return ResourceManager.GetString("Info_RelayRulesNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 干扰重试时间 的本地化字符串。
        /// </summary>
        internal static string INFO_SENDTO1 {
            get {
                return ResourceManager.GetString("INFO_SENDTO1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 信号差的处理方式 的本地化字符串。
        /// </summary>
        internal static string INFO_SignalBad {
            get {
                return ResourceManager.GetString("INFO_SignalBad", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 信号差的数据展示 的本地化字符串。
        /// </summary>
        internal static string INFO_SignalBadDATA {
            get {
                return ResourceManager.GetString("INFO_SignalBadDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 信号优异的处理方式 的本地化字符串。
        /// </summary>
        internal static string INFO_SignalExcellen {
            get {
                return ResourceManager.GetString("INFO_SignalExcellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 信号优异的数据展示 的本地化字符串。
        /// </summary>
        internal static string INFO_SignalExcellenDATA {
            get {
                return ResourceManager.GetString("INFO_SignalExcellenDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 信号良好的处理方式 的本地化字符串。
        /// </summary>
        internal static string INFO_SignalGood {
            get {
                return ResourceManager.GetString("INFO_SignalGood", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 信号良好的数据展示 的本地化字符串。
        /// </summary>
        internal static string INFO_SignalGoodDATA {
            get {
                return ResourceManager.GetString("INFO_SignalGoodDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口发送超时 的本地化字符串。
        /// </summary>
        internal static string INFO_SPSENDTO {
            get {
                return ResourceManager.GetString("INFO_SPSENDTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 发送字符间隔 的本地化字符串。
        /// </summary>
        internal static string INFO_SPWAITTime {
            get {
                return ResourceManager.GetString("INFO_SPWAITTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 接收模式空闲时间 的本地化字符串。
        /// </summary>
        internal static string INFO_WAKETIME1 {
            get {
                return ResourceManager.GetString("INFO_WAKETIME1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 接收模式唤醒时间 的本地化字符串。
        /// </summary>
        internal static string INFO_WAKEUP {
            get {
                return ResourceManager.GetString("INFO_WAKEUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 输入HEX数据 的本地化字符串。
        /// </summary>
        internal static string InputHex {
            get {
                return ResourceManager.GetString("InputHex", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道1空口速率 的本地化字符串。
        /// </summary>
        internal static string INTERFACE_SET_CH1RATE {
            get {
                return ResourceManager.GetString("INTERFACE_SET_CH1RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道2空口速率 的本地化字符串。
        /// </summary>
        internal static string INTERFACE_SET_CH2RATE {
            get {
                return ResourceManager.GetString("INTERFACE_SET_CH2RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 默认网关 的本地化字符串。
        /// </summary>
        internal static string INTERFACE_SET_GATEWAY_ADDRESS {
            get {
                return ResourceManager.GetString("INTERFACE_SET_GATEWAY_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 静态IP模式 的本地化字符串。
        /// </summary>
        internal static string INTERFACE_SET_STATICIP {
            get {
                return ResourceManager.GetString("INTERFACE_SET_STATICIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 子网掩码 的本地化字符串。
        /// </summary>
        internal static string INTERFACE_SET_SUBNET_MASK {
            get {
                return ResourceManager.GetString("INTERFACE_SET_SUBNET_MASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 IP地址应用诊断 的本地化字符串。
        /// </summary>
        internal static string IPAddressDiagnosticHint {
            get {
                return ResourceManager.GetString("IPAddressDiagnosticHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 WEB ServerC升级结束 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Cer_Up_End {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Up_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 WEB Server证书失败 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Cer_UP_Fail {
            get {
                return ResourceManager.GetString("lang_msg_Cer_UP_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 WEB Server证书开始 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Cer_UP_Start {
            get {
                return ResourceManager.GetString("lang_msg_Cer_UP_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 WEB Server证书成功 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Cer_Up_Success {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Up_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 WEB Server证书超时 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Cer_Up_Timeout {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Up_Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 WEB Server证书中 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Cer_Uping {
            get {
                return ResourceManager.GetString("lang_msg_Cer_Uping", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 下载离线日志文件 的本地化字符串。
        /// </summary>
        internal static string lang_msg_FileName {
            get {
                return ResourceManager.GetString("lang_msg_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 网络输入与已有子网不匹配
        ///  模块的工作网络改为:.* 的本地化字符串。
        /// </summary>
        internal static string lang_msg_GateWayErr {
            get {
                return ResourceManager.GetString("lang_msg_GateWayErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请确认设备已连接网络。 的本地化字符串。
        /// </summary>
        internal static string lang_msg_IPnoNET {
            get {
                return ResourceManager.GetString("lang_msg_IPnoNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 日志导出结束 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Log_Export_End {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 日志导出失败 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Log_Export_Fail {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 日志导出开始 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Log_Export_Start {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 日志导出成功 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Log_Export_Success {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 日志导出超时 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Log_Export_Timeout {
            get {
                return ResourceManager.GetString("lang_msg_Log_Export_Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 日志导出中 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Log_Exporting {
            get {
                return ResourceManager.GetString("lang_msg_Log_Exporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请选择LTE模块类型： 的本地化字符串。
        /// </summary>
        internal static string lang_msg_null {
            get {
                return ResourceManager.GetString("lang_msg_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请输入IP列表！
        ///请输入MAC地址！ 的本地化字符串。
        /// </summary>
        internal static string lang_msg_nullIPorMAC {
            get {
                return ResourceManager.GetString("lang_msg_nullIPorMAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请填写完整的IP地址！ 的本地化字符串。
        /// </summary>
        internal static string lang_msg_octetNo {
            get {
                return ResourceManager.GetString("lang_msg_octetNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 搜索设备列表 的本地化字符串。
        /// </summary>
        internal static string lang_msg_searchDe {
            get {
                return ResourceManager.GetString("lang_msg_searchDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 搜索设备失败 的本地化字符串。
        /// </summary>
        internal static string lang_msg_SearchDevErr {
            get {
                return ResourceManager.GetString("lang_msg_SearchDevErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 固件升级搜索 的本地化字符串。
        /// </summary>
        internal static string lang_msg_searchUpDe {
            get {
                return ResourceManager.GetString("lang_msg_searchUpDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请先选择升级程序！ 的本地化字符串。
        /// </summary>
        internal static string lang_msg_selectBin {
            get {
                return ResourceManager.GetString("lang_msg_selectBin", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 选择设备非当前网络 的本地化字符串。
        /// </summary>
        internal static string lang_msg_SelectDevErr {
            get {
                return ResourceManager.GetString("lang_msg_SelectDevErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请选择不同模块：. 的本地化字符串。
        /// </summary>
        internal static string lang_msg_selectERR {
            get {
                return ResourceManager.GetString("lang_msg_selectERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 发送升级请求 的本地化字符串。
        /// </summary>
        internal static string lang_msg_SendUpRequest {
            get {
                return ResourceManager.GetString("lang_msg_SendUpRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 模块以(192.168/172.16/10.)开头
        ///       设置的工作IP与网关 的本地化字符串。
        /// </summary>
        internal static string lang_msg_startWithErr {
            get {
                return ResourceManager.GetString("lang_msg_startWithErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 静态IP地址错误 的本地化字符串。
        /// </summary>
        internal static string lang_msg_staticIPErr {
            get {
                return ResourceManager.GetString("lang_msg_staticIPErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 静态掩码地址错误 的本地化字符串。
        /// </summary>
        internal static string lang_msg_SubnetErr {
            get {
                return ResourceManager.GetString("lang_msg_SubnetErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MCU固件升级-开始 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Up_Start {
            get {
                return ResourceManager.GetString("lang_msg_Up_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MCU固件升级-结束 的本地化字符串。
        /// </summary>
        internal static string lang_msg_UpEnd {
            get {
                return ResourceManager.GetString("lang_msg_UpEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MCU固件升级-失败 的本地化字符串。
        /// </summary>
        internal static string lang_msg_UpFail {
            get {
                return ResourceManager.GetString("lang_msg_UpFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 升级文件内容不正确 的本地化字符串。
        /// </summary>
        internal static string lang_msg_UpFileNotExist {
            get {
                return ResourceManager.GetString("lang_msg_UpFileNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MCU固件升级-中 的本地化字符串。
        /// </summary>
        internal static string lang_msg_Uping {
            get {
                return ResourceManager.GetString("lang_msg_Uping", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MCU固件升级-成功 的本地化字符串。
        /// </summary>
        internal static string lang_msg_UpSuccess {
            get {
                return ResourceManager.GetString("lang_msg_UpSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MCU固件升级-超时 的本地化字符串。
        /// </summary>
        internal static string lang_msg_UpTimeout {
            get {
                return ResourceManager.GetString("lang_msg_UpTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 Low数据 的本地化字符串。
        /// </summary>
        internal static string LowData {
            get {
                return ResourceManager.GetString("LowData", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 LR唤醒空闲时间 的本地化字符串。
        /// </summary>
        internal static string LRwakeidleTime {
            get {
                return ResourceManager.GetString("LRwakeidleTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 模块静态IP 的本地化字符串。
        /// </summary>
        internal static string ModuleStaticIP {
            get {
                return ResourceManager.GetString("ModuleStaticIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MQTT-账号 的本地化字符串。
        /// </summary>
        internal static string MqttAccount {
            get {
                return ResourceManager.GetString("MqttAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设备ID 的本地化字符串。
        /// </summary>
        internal static string MqttDeviceID {
            get {
                return ResourceManager.GetString("MqttDeviceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 账号认证方式 的本地化字符串。
        /// </summary>
        internal static string MqttPwd {
            get {
                return ResourceManager.GetString("MqttPwd", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MQTTReg注册包内容 的本地化字符串。
        /// </summary>
        internal static string MQTTReg {
            get {
                return ResourceManager.GetString("MQTTReg", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 校验失败,文件已损坏 的本地化字符串。
        /// </summary>
        internal static string MSG_CHECKED_FAILED {
            get {
                return ResourceManager.GetString("MSG_CHECKED_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 数据位必须为8位 的本地化字符串。
        /// </summary>
        internal static string MSG_DATA_LENGTH {
            get {
                return ResourceManager.GetString("MSG_DATA_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 交互在NoDataTimeout,使用sock_(A/B)监听本地端口 的本地化字符串。
        /// </summary>
        internal static string MSG_EVEN {
            get {
                return ResourceManager.GetString("MSG_EVEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 文件不存在 的本地化字符串。
        /// </summary>
        internal static string MSG_FWUP_FILE_NOT_EXISt {
            get {
                return ResourceManager.GetString("MSG_FWUP_FILE_NOT_EXISt", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 打开文件失败 的本地化字符串。
        /// </summary>
        internal static string MSG_FWUP_FILE_OPEN_FAILED {
            get {
                return ResourceManager.GetString("MSG_FWUP_FILE_OPEN_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请输入{0}~{1}的范围! 的本地化字符串。
        /// </summary>
        internal static string MSG_InputRange {
            get {
                return ResourceManager.GetString("MSG_InputRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请确认模块已连接网络 的本地化字符串。
        /// </summary>
        internal static string MSG_LACK_ENVI {
            get {
                return ResourceManager.GetString("MSG_LACK_ENVI", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 模块类型识别失败 的本地化字符串。
        /// </summary>
        internal static string MSG_MODULE_DETECTED_FAILED {
            get {
                return ResourceManager.GetString("MSG_MODULE_DETECTED_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请输入2~254的整数范围! 的本地化字符串。
        /// </summary>
        internal static string MSG_NODE_NUM {
            get {
                return ResourceManager.GetString("MSG_NODE_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请输入数值! 的本地化字符串。
        /// </summary>
        internal static string MSG_NUM_lET {
            get {
                return ResourceManager.GetString("MSG_NUM_lET", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 发送时间段需要大于{0}s，否则影响上报效果！ 的本地化字符串。
        /// </summary>
        internal static string MSG_REPORT_SLOT {
            get {
                return ResourceManager.GetString("MSG_REPORT_SLOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设备模式设置的改变将会在设备重新上电后生效。 的本地化字符串。
        /// </summary>
        internal static string MSG_REPOWER {
            get {
                return ResourceManager.GetString("MSG_REPOWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 软件参数异常,升级失败 的本地化字符串。
        /// </summary>
        internal static string MSG_SOFT_PARAM_FAILED {
            get {
                return ResourceManager.GetString("MSG_SOFT_PARAM_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 型号数量不够(1~16个) 的本地化字符串。
        /// </summary>
        internal static string MSG_UNRECOGNIZED_MODULES {
            get {
                return ResourceManager.GetString("MSG_UNRECOGNIZED_MODULES", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 模块升级失败，请重新升级 的本地化字符串。
        /// </summary>
        internal static string MSG_UPGRADE_INTERRUPT {
            get {
                return ResourceManager.GetString("MSG_UPGRADE_INTERRUPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 模块升级成功！ 的本地化字符串。
        /// </summary>
        internal static string MSG_UPGRADE_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_UPGRADE_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请输入1~255范围! 的本地化字符串。
        /// </summary>
        internal static string MSG_WAKEUP_CYCLE {
            get {
                return ResourceManager.GetString("MSG_WAKEUP_CYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 连接网络 的本地化字符串。
        /// </summary>
        internal static string Net {
            get {
                return ResourceManager.GetString("Net", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCK非交互数据超时重启 的本地化字符串。
        /// </summary>
        internal static string NoDataTimeoutRestart {
            get {
                return ResourceManager.GetString("NoDataTimeoutRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设备ID 的本地化字符串。
        /// </summary>
        internal static string NodeId {
            get {
                return ResourceManager.GetString("NodeId", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 关闭节点不定时上报 的本地化字符串。
        /// </summary>
        internal static string NodeReportClose {
            get {
                return ResourceManager.GetString("NodeReportClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设置节点上报功能 的本地化字符串。
        /// </summary>
        internal static string NodeReportHint {
            get {
                return ResourceManager.GetString("NodeReportHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 打开串口 的本地化字符串。
        /// </summary>
        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口已打开 的本地化字符串。
        /// </summary>
        internal static string OpenedSerial {
            get {
                return ResourceManager.GetString("OpenedSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 操作码 的本地化字符串。
        /// </summary>
        internal static string OPERATION {
            get {
                return ResourceManager.GetString("OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 读取数据失败 的本地化字符串。
        /// </summary>
        internal static string ParamsNoRead {
            get {
                return ResourceManager.GetString("ParamsNoRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 校验位: 的本地化字符串。
        /// </summary>
        internal static string PNum {
            get {
                return ResourceManager.GetString("PNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 发射功率 的本地化字符串。
        /// </summary>
        internal static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道1发射功率 的本地化字符串。
        /// </summary>
        internal static string Power1 {
            get {
                return ResourceManager.GetString("Power1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道2发射功率 的本地化字符串。
        /// </summary>
        internal static string Power2 {
            get {
                return ResourceManager.GetString("Power2", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 工作模式：Publish&Subcribe-登陆时订阅的主题 的本地化字符串。
        /// </summary>
        internal static string Publish_SubcribeTopic {
            get {
                return ResourceManager.GetString("Publish-SubcribeTopic", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 空口速率 的本地化字符串。
        /// </summary>
        internal static string Rate {
            get {
                return ResourceManager.GetString("Rate", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道1空口速率 的本地化字符串。
        /// </summary>
        internal static string Rate1 {
            get {
                return ResourceManager.GetString("Rate1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通道2空口速率 的本地化字符串。
        /// </summary>
        internal static string Rate2 {
            get {
                return ResourceManager.GetString("Rate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 节点连接服务器超时 的本地化字符串。
        /// </summary>
        internal static string RcTimeOut {
            get {
                return ResourceManager.GetString("RcTimeOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 工作模式：Receive&Subscribe-登陆时订阅的主题 的本地化字符串。
        /// </summary>
        internal static string Receive_SubscribeTopic {
            get {
                return ResourceManager.GetString("Receive-SubscribeTopic", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 寄存器地址 的本地化字符串。
        /// </summary>
        internal static string REGISTER_ADDRESS {
            get {
                return ResourceManager.GetString("REGISTER_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 位数 的本地化字符串。
        /// </summary>
        internal static string REGISTER_BITS {
            get {
                return ResourceManager.GetString("REGISTER_BITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 类型 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE {
            get {
                return ResourceManager.GetString("REGISTER_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 输出线圈 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_0 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 输入触点 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_1 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 输入寄存器 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_2 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 输出寄存器 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_3 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 常量输入BIN 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_4 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 常量输入HEX 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_5 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 常量输入DEC 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_6 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 须填充的预留数据 的本地化字符串。
        /// </summary>
        internal static string REGISTER_TYPE_7 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_7", resourceCulture);
            }
        }
        
        internal static string REGISTER_TYPE_8 {
            get {
                return ResourceManager.GetString("REGISTER_TYPE_8", resourceCulture);
            }
        }
        
        internal static string RelayGroupNum {
            get {
                return ResourceManager.GetString("RelayGroupNum", resourceCulture);
            }
        }
        
        internal static string RelayRules {
            get {
                return ResourceManager.GetString("RelayRules", resourceCulture);
            }
        }
        
        internal static string RelaySendDelay {
            get {
                return ResourceManager.GetString("RelaySendDelay", resourceCulture);
            }
        }
        
        internal static string RepeatInterval {
            get {
                return ResourceManager.GetString("RepeatInterval", resourceCulture);
            }
        }
        
        internal static string RepeatNo {
            get {
                return ResourceManager.GetString("RepeatNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 上报数据类型 的本地化字符串。
        /// </summary>
        internal static string REPORT_TYPE {
            get {
                return ResourceManager.GetString("REPORT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 ASCII 的本地化字符串。
        /// </summary>
        internal static string REPORT_TYPE_0 {
            get {
                return ResourceManager.GetString("REPORT_TYPE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 Modebus RTU 的本地化字符串。
        /// </summary>
        internal static string REPORT_TYPE_1 {
            get {
                return ResourceManager.GetString("REPORT_TYPE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 Modebus TCP 的本地化字符串。
        /// </summary>
        internal static string REPORT_TYPE_2 {
            get {
                return ResourceManager.GetString("REPORT_TYPE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 BCD 的本地化字符串。
        /// </summary>
        internal static string REPORT_TYPE_3 {
            get {
                return ResourceManager.GetString("REPORT_TYPE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 重复透传数据上报 的本地化字符串。
        /// </summary>
        internal static string REPORT_TYPE_4 {
            get {
                return ResourceManager.GetString("REPORT_TYPE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 数据重传最大重传次数 的本地化字符串。
        /// </summary>
        internal static string ResendNumIO {
            get {
                return ResourceManager.GetString("ResendNumIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 此操作不可撤销，请确定是否清除数据 的本地化字符串。
        /// </summary>
        internal static string RestoreFactoryHint {
            get {
                return ResourceManager.GetString("RestoreFactoryHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCK非交互数据超时重启 的本地化字符串。
        /// </summary>
        internal static string RFTimeoutRestart {
            get {
                return ResourceManager.GetString("RFTimeoutRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 后组关闭干扰重试 的本地化字符串。
        /// </summary>
        internal static string RssiCloseIO {
            get {
                return ResourceManager.GetString("RssiCloseIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 保存当前无线网络里的参数设置成功 的本地化字符串。
        /// </summary>
        internal static string SaveCurrentParams {
            get {
                return ResourceManager.GetString("SaveCurrentParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 保存参数成功！ 的本地化字符串。
        /// </summary>
        internal static string SaveSuc {
            get {
                return ResourceManager.GetString("SaveSuc", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请先选择需要修改的通道 的本地化字符串。
        /// </summary>
        internal static string SelectFileNull {
            get {
                return ResourceManager.GetString("SelectFileNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请先选择参数文件！ 的本地化字符串。
        /// </summary>
        internal static string SelectParamPath {
            get {
                return ResourceManager.GetString("SelectParamPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口发送超时 的本地化字符串。
        /// </summary>
        internal static string SendTimeout {
            get {
                return ResourceManager.GetString("SendTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 发送字符间隔 的本地化字符串。
        /// </summary>
        internal static string SendWaitTime {
            get {
                return ResourceManager.GetString("SendWaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请先关闭串口~打开参数配置文件！！ 的本地化字符串。
        /// </summary>
        internal static string SerialCloseOrFile {
            get {
                return ResourceManager.GetString("SerialCloseOrFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口已关闭~ 的本地化字符串。
        /// </summary>
        internal static string SerialNotOpen {
            get {
                return ResourceManager.GetString("SerialNotOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 请先选择串口！！ 的本地化字符串。
        /// </summary>
        internal static string SerialParamNull {
            get {
                return ResourceManager.GetString("SerialParamNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口 的本地化字符串。
        /// </summary>
        internal static string SerialPort {
            get {
                return ResourceManager.GetString("SerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口已关闭 的本地化字符串。
        /// </summary>
        internal static string SerialPortClose {
            get {
                return ResourceManager.GetString("SerialPortClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口已打开 的本地化字符串。
        /// </summary>
        internal static string SerialPortOpen {
            get {
                return ResourceManager.GetString("SerialPortOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口打开失败~ 的本地化字符串。
        /// </summary>
        internal static string SerialReOpen {
            get {
                return ResourceManager.GetString("SerialReOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 区域 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_ALI_AREA {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设备名称 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_ALI_DEVICE_NAME {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_DEVICE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设备密码 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_ALI_DEVICE_PASSWORD {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_DEVICE_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MQTT服务器域名 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_ALI_MQTT_HOST {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_MQTT_HOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 产品密匙 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_ALI_PRODUCT_KEY {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_PRODUCT_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 发布主题 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_ALI_PUBTOPIC {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_PUBTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 订阅主题 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_ALI_SUBTOPIC {
            get {
                return ResourceManager.GetString("SERVER_SET_ALI_SUBTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 客户端ID 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_MQTT_CLIENT_ID {
            get {
                return ResourceManager.GetString("SERVER_SET_MQTT_CLIENT_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 认证密码 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_MQTT_PASSWORD {
            get {
                return ResourceManager.GetString("SERVER_SET_MQTT_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 发布主题PUB 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_MQTT_PUBTOPIC {
            get {
                return ResourceManager.GetString("SERVER_SET_MQTT_PUBTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 MQTT服务器IP 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_MQTT_SERVER_IP {
            get {
                return ResourceManager.GetString("SERVER_SET_MQTT_SERVER_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 服务器端口 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_MQTT_SERVER_PORT {
            get {
                return ResourceManager.GetString("SERVER_SET_MQTT_SERVER_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 订阅主题SUB 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_MQTT_SUBTOPIC {
            get {
                return ResourceManager.GetString("SERVER_SET_MQTT_SUBTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 认证用户名 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_MQTT_USERNAME {
            get {
                return ResourceManager.GetString("SERVER_SET_MQTT_USERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCK非交互超时重启 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKA心跳包内容 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKA_HEART_PACK_CONTENT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_HEART_PACK_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKA本地端口 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKA_LOCAL_PORT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_LOCAL_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKA非交互超时重连 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKA注册包心跳包的间隔
        ///状态设置为ONCE_CONNECT了就不发包。 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKA_PACK_INTERVAL {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_PACK_INTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKA注册包内容 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKA_REG_PACK_CONTENT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_REG_PACK_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKA服务器IP 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKA_SERVER_IP {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_SERVER_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKA服务器端口 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKA_SERVER_PORT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKA_SERVER_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB心跳包内容 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_HEART_PACK_CONTENT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_HEART_PACK_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB本地端口 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_LOCAL_PORT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_LOCAL_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB非交互超时重连 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB非交互超时重启 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_NO_DATA_RESTART_TIMEOUT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_NO_DATA_RESTART_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB注册包心跳包的间隔
        ///状态设置为ONCE_CONNECT了就不发包。 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_PACK_INTERVAL {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_PACK_INTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB注册包内容 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_REG_PACK_CONTENT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_REG_PACK_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB服务器IP 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_SERVER_IP {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_SERVER_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCKB服务器端口 的本地化字符串。
        /// </summary>
        internal static string SERVER_SET_SOCKB_SERVER_PORT {
            get {
                return ResourceManager.GetString("SERVER_SET_SOCKB_SERVER_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 服务器IP 的本地化字符串。
        /// </summary>
        internal static string ServerIpAddress {
            get {
                return ResourceManager.GetString("ServerIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 服务器端口 的本地化字符串。
        /// </summary>
        internal static string ServerPort {
            get {
                return ResourceManager.GetString("ServerPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 SOCK连接模式：
        ///0关闭,1TCP Client,2TCP Server,3UDP Client,4UDP Server的处理. 的本地化字符串。
        /// </summary>
        internal static string SET_CONNECT_TYPE {
            get {
                return ResourceManager.GetString("SET_CONNECT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 设置失败... 的本地化字符串。
        /// </summary>
        internal static string SetFail {
            get {
                return ResourceManager.GetString("SetFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 保存配置成功！ 的本地化字符串。
        /// </summary>
        internal static string SetSuc {
            get {
                return ResourceManager.GetString("SetSuc", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 从机地址 的本地化字符串。
        /// </summary>
        internal static string SLAVE_ADDR {
            get {
                return ResourceManager.GetString("SLAVE_ADDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 从机名称 的本地化字符串。
        /// </summary>
        internal static string SLAVE_NAME {
            get {
                return ResourceManager.GetString("SLAVE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 串口收字符间隔 的本地化字符串。
        /// </summary>
        internal static string SpByteInterval {
            get {
                return ResourceManager.GetString("SpByteInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 工作模式：Specify ID 的本地化字符串。
        /// </summary>
        internal static string Specify_ID {
            get {
                return ResourceManager.GetString("Specify ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 字符等待时间 的本地化字符串。
        /// </summary>
        internal static string SPWaitTime {
            get {
                return ResourceManager.GetString("SPWaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 通讯异常 的本地化字符串。
        /// </summary>
        internal static string STATUS_CommErr {
            get {
                return ResourceManager.GetString("STATUS_CommErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 失败 的本地化字符串。
        /// </summary>
        internal static string STATUS_Fail {
            get {
                return ResourceManager.GetString("STATUS_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 未启动 的本地化字符串。
        /// </summary>
        internal static string STATUS_NoStart {
            get {
                return ResourceManager.GetString("STATUS_NoStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 重试 的本地化字符串。
        /// </summary>
        internal static string STATUS_Retry {
            get {
                return ResourceManager.GetString("STATUS_Retry", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 成功 的本地化字符串。
        /// </summary>
        internal static string STATUS_Success {
            get {
                return ResourceManager.GetString("STATUS_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 等待 的本地化字符串。
        /// </summary>
        internal static string STATUS_Wait {
            get {
                return ResourceManager.GetString("STATUS_Wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 子网掩码 的本地化字符串。
        /// </summary>
        internal static string SubnetMask {
            get {
                return ResourceManager.GetString("SubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 EndA唤醒应用ID(Target Address) 的本地化字符串。
        /// </summary>
        internal static string TaAddress {
            get {
                return ResourceManager.GetString("TaAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 数据上传周期(1~255范围) 的本地化字符串。
        /// </summary>
        internal static string ToolTipReportCycle {
            get {
                return ResourceManager.GetString("ToolTipReportCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 数据上传重传时间(1~255范围) 的本地化字符串。
        /// </summary>
        internal static string ToolTipResendTime {
            get {
                return ResourceManager.GetString("ToolTipResendTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 FENRINIX Cloud-网关云上报周期 的本地化字符串。
        /// </summary>
        internal static string USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE {
            get {
                return ResourceManager.GetString("USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 FENRINIX Cloud-节点云上报周期 的本地化字符串。
        /// </summary>
        internal static string USRCLOUD_NODE_CLOUD_HEARTED_CYCLE {
            get {
                return ResourceManager.GetString("USRCLOUD_NODE_CLOUD_HEARTED_CYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 （轮询位置） 的本地化字符串。
        /// </summary>
        internal static string VARIABLE_NAME {
            get {
                return ResourceManager.GetString("VARIABLE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 等待回复时间 的本地化字符串。
        /// </summary>
        internal static string WaitReplyTime {
            get {
                return ResourceManager.GetString("WaitReplyTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 唤醒数据 的本地化字符串。
        /// </summary>
        internal static string WakeupData {
            get {
                return ResourceManager.GetString("WakeupData", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 LoRa唤醒网关间隔(发送方) 的本地化字符串。
        /// </summary>
        internal static string WakeupInterval {
            get {
                return ResourceManager.GetString("WakeupInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///查找类似 端ID唤醒时间(接收端) 的本地化字符串。
        /// </summary>
        internal static string WakeupTime {
            get {
                return ResourceManager.GetString("WakeupTime", resourceCulture);
            }
        }
    }
}
