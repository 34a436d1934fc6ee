namespace ContentCore.Models
{
    /// <summary>
    /// No member sets a value, so each one's number is its position in the list. For example, MCU
    /// is 0 and Z is 8. Inserting or reordering a member shifts the number of every member after
    /// it, so any stored or compared number would then refer to a different command. Add new
    /// commands at the end.
    /// </summary>
    public enum Cmd
    {
        MCU, //获取MCU类型
        MFLAG, //获取制造标识
        PASSLOGIN, //密码登录
        PASSWRITE, //修改密码
        PASSTIME, //修改密码有效时间
        MODEL, //获取模型
        E, //回显开启/关闭
        ENTM, //退出透传
        Z, //软件复位
        RELD, // 恢复出厂设置
        VER, //获取版本
        MAC, //获取MAC地址
        GWIP, //网关IP
        GWID, //网关ID
        LTIME, //获取网关剩余时间
        SERVERCH, //模块服务通道
        NWMODE, //入网模式
        TTMODE, //链路模式
        WRTIME, //修改网关剩余连接时间
        /// <summary>
        /// Channel-specific settings come in pairs: suffix 1 is channel 1 and suffix 2 is channel
        /// 2. SPD, CH, PWR and FEC also exist without a suffix as single-radio settings further
        /// down.
        /// </summary>
        SPD1, //通道1的空口速率
        SPD2, //通道2的空口速率
        CH1, //通道1的空口信道
        CH2, //通道2的空口信道
        PWR1, //设置通道1的发射功率
        PWR2, //设置通道2的发射功率
        /// <summary>
        /// NNUM gives the total number of nodes that can join, and NNUM1/NNUM2 split it per
        /// channel. NOLNUM and its pair follow the same pattern for online nodes.
        /// </summary>
        NNUM, //获取可接入节点数量
        NNUM1, //通道1的组网节点数
        NNUM2, //通道2的组网节点数
        NOLNUM, //获取已接入节点数量
        NOLNUM1, //通道1的在线节点数
        NOLNUM2, //通道2的在线节点数
        NLISUP, //启用/禁用节点上线提示
        MASK, //获取动态子网掩码
        GW, //获取动态子网关地址
        UART, //获取串口通讯参数
        DHCP, //获取DHCP信息
        SNMODE, //获取服务套接字模式
        NETMODE, //获取网络通道模式
        SEVIP, //将远程服务器变更IP地址
        PORT, //将远程服务器端口变更
        MQTTID, //输出MQTT客户端ID
        MQTTSUB, //输出MQTT订阅主题
        MQTTPUB, //输出MQTT发布主题
        MQTTUSR, //输出MQTT用户名
        MQTTPWD, //输出MQTT密码
        PING, //获取PING工具信息
        LOG, //获取LOG工具信息
        GINFO, //获取升级模块信息
        NWTMODE, //获取网关协议转换模式
        NODEIDON, //获取节点注册ID开启/关闭
        REGEN, //获取节点注册使能
        REGDT, //获取在线节点注册表
        WANN, //获取未注册信息
        INMDL, //获取模块类型信息
        ICCID, //获取卡号信息
        CSQ, //获取信号强度
        NINFO, // 获取节点信息
        CLEARNINFO, //清除节点信息
        USRCLDEN, //用户云配置服务使能
        CLOUDNODE, //获取云配置节点表
        LOWPWR, //低功耗开关
        RPTRET, //远端复位
        UPWID, //远端升级地址
        LRHEART, //获取转发心跳内容
        LROFFLINE, //获取离线通知内容
        RPTCYCLE, //周期转发控制
        RPTINTVAL, // 周期间隔控制
        RPTNUM, //周期在线转发次数
        FEC1, //控制通道1前向纠错模式开关
        FEC2, //控制通道2前向纠错模式开关
        NETIFPRI, //显示制定生成的connect类型的优先级
        OPTION, //显示指定option
        SOCKEN, //显示指定scoket开启状态
        /// <summary>
        /// Socket entries use A for the main socket and B for the backup. A trailing C means the
        /// client side and S means the server side, as in SOCKHEARTAC and SOCKHEARTAS.
        /// </summary>
        SOCKA, //设置主socket,A=TCP Client/TCP Server/UDP Client/UDP Server/MQTT/CLOUD
        SOCKREGAC, //设置socket A type="NB-IoT-Client",会回显
        SOCKHEARTAC, // 设置socket A类型的心跳包
        SOCKHEARTAS, // 设置主socket服务器心跳包
        SOCKSSLAC, // 设置客户端SSLsocket
        SOCKSSLAS, // 设置服务器端SSLsocket
        SOCKPKTMAC, // 设置客户端合包模式
        SOCKPKTMAS, // TCP主socket服务器清理超时时间
        SOCKRECONAC, //主socket客户端重连次数
        SOCKREBOOT, // 主Scoket清理超时包时间
        SOCKREGBC, // 备份socket B type="NB-IoT-Client",会回显
        SOCKHEARTBC, // 配置备份Type=NBiot心跳包
        MODBUS,
        SOCKB,
        SOCKSSLBC, //备份SSL socket客户端
        SOCKPKTMBC, // 备份合包模式
        SOCKRECONBC, //备份socket客户端重连次数
        /// <summary>
        /// MQTTCID, MQTTUSER and MQTTPSW set values, while MQTTID, MQTTUSR and MQTTPWD higher up
        /// output them. The names are close, so check which one is meant.
        /// </summary>
        MQTTCID, // 自定义MQTT客户端ID
        MQTTVER, //设置MQTT协议的版本号
        MQTTSER, //强制清理MQTT服务器时间
        MQTTUSER, //设置MQTT用户名
        MQTTPSW, //设置MQTT密码
        MQTTQOS,
        MQTTSSL,
        MQTTREBOOT,
        /// <summary>
        /// The Ali entries group the cloud access parameters. ALIDEVSCRT is also used for AWS
        /// access.
        /// </summary>
        ALIREGION, // 阿里云接入参数ALI_REGION=”ALI_REGION”
        ALIPRODKEY, // 阿里云接入参数ALI_PRODKEY=”ALI_PRODKEY”
        ALIDEVNAME, // 阿里云接入参数ALI_DEVNAME=”ALI_DEVNAME”
        ALIDEVSCRT, // 阿里云&AWS云接入参数ALI_DEVSECRET=”ALI_DEVSECRET”
        ALIHOST, // 阿里云接入参数ALI_HOST=”ALI_HOST”
        ALISUB, // 自定义阿里云订阅主题ALI_SUB数据格式为:deviceNumber,topic;deviceNumber,topic;…”
        ALIPUB, // 自定义阿里云发布主题ALI_PUB数据格式为:deviceNumber,topic ;deviceNumber,topic ;…”
        CLOUDMONITOR, // 云监测开关CLOUD_MONITOR=”CLOUD_MONITOR”
        CLOUDDATA, // 网关数据点开关CLOUD_DATA=”CLOUD_DATA”
        CLOUDGWHEART, // 自定义云心跳包（GATEWAY）CLOUD_GWHEART=”CLOUD_GWHEART”
        CLOUDNODEHEART, // 自定义云心跳包（NODE）CLOUD_NODEHEART=” CLOUD_NODEHEART”
        LOCALEDGE, // 单片机自检服务开关LOCALEDGE=”LOCALEDGE”边缘计算开关
        EDGEJSONDIR, // 服务器IP方向字段EDGEJSONDIR = ”EDGEJSONDIR”
        EDGEJSONCON, // 变化描述字段EDGEJSONCON= ”EDGEJSONCON”
        EDGEJSONRSSI, // 单片机信号字段EDGEJSONRSSI=”EDGEJSONRSSI”
        EDGEJSONTIME, // 变化时间字段EDGEJSONTIME=” EDGEJSONTIME”
        EDGEJSONVER, // VER 重启状态字段EDGEJSONVER=” EDGEJSONVER”
        /// <summary>
        /// From here on, the comments give each command's text form and allowed range, such as
        /// N5-N2000.
        /// </summary>
        NID, //子节点ID=”NID(N4 HEX)”
        PNUM, //子节点数量=”PNUM(N1)”
        PWR, //接收功率=”PWR(N2 HEX)”
        CAD, //CAD去噪=”CAD1/CAD0”
        WMODE, //组网模式=”WMODE1/WMODE0”
        RSNUM, //进网重发次数=”RSNUM(N1)”
        SLOT, //组网时隙=”SLOT(N5-N2000)”
        TMODE, //终端模式=ENDTM/RLYTM
        PMODE, //进网优先模式=”PMODE1/PMODE0”
        WTM, //编组等待时间=”WTM(N3-N300)”
        SPD, //射频速率=”SPD(N3-N300)”
        ADDR, //射频地址=”ADDR(N2 HEX)”
        CH, //射频信道=”CH(N2-N100)”
        FEC, //射频FEC=”FEC(N5-N2000)”
        UARTFT, //断帧时间=”UARTFT(N1-N255)”
        CFGTF, //串口切换时间=”CFGTF(N1-N255)”
        ITM, //串口数据超时时间=”ITM(N5-N2000)”
        RTO, //ACK等待超时=”RTO(N3-N300)”
        SQT, //合包超时=”SQT(N3-N300)”
        KEY, //密钥=”KEY(N16)”
        PFLAG, //串口奇偶校验=”PFLAG(N1)”
        PDATE, //串口波特率=”PDATE(N4)”
        SENDOK, //发送成功标识=”SENDOK(N2 HEX)”
        UTM, //升级状态超时时间=UTM/DMOD
        DMOD, //485透传超时=UTM/DMOD
        RFTO, //发送超时=RFTO(N4)
        FDMODE, // 单片机信息转发模式=" FDMODE0/FDMODE1/FDMODE2"
        TXCH, //切换信道=”TXCH(N2-N100)”
        LBT, //LBT=”LBT(N3-N300)”
        RELAY, //中继开关=”RELAY(N1-N7)”
        RLYSDL, //中继发送路径=”RLYSDL(N3-N300)”
        NETID, //NETID=”NETID(N1 HEX)”

        LRTO, //RDACK=”LRTO(N5-N2000)”

        LORAGW, //转发网关ID=”LORAGW(N4)”

        AID, //子节点ID要设置的列号=”AID(N1)”

        PTM, //进网等待时间=”PTM(N5-N2000)”

        STM, //组网时隙=”STM(N5-N200)”

        REPORT, //自动发送=”REPORT(N1)”

        LORAPROT, // 应用转发模式=”LORAPROT(N1)”

        PROTSEL, //开启关闭兼容协议模式=”PROTSEL(N1)”

        RESEND, //发送重重次数=”RESEND(N1)”

        RELAYGID, // 中继GID=”RELAYGID(N1-N15)”

        RELAYRULE, //中继RULE0中继nent1中继nent2中继nent3=”RELAYRULE(N1) (N1-N2) (N1-N2) (N1-N2)”

        MTU, //用户数据最大长度=”MTU(N2-N240)”

        DATAMODE, //数据模式=”DATAMODE=DMABS/DMHEX/DMB64/DMMBUS/DMLINE”

        /// <summary>
        /// The member name differs from the command text LCSQ shown in its comment.
        /// </summary>
        LORACSQ, //读当前信号=”LCSQ=SS,SNR”

        DIO, //开关=”DIO=SW/OF”

        DIOADDR, //从机地址=”DIOADDR=N6”

        DIOGROUP, //从机组号=”DIOGROUP=N6”

        DIINVERT, //复位=”DIINVERT=N6”

        DITIME, //周期采集间隔=” DITIME=N6”

        DIOUART, //波特率=”DIOUART=N6”

        DOSAVE, //数据掉电保持=”DOSAVE=ON/OFF”
        FDIOPEN,

        FDIMODE,

        FDIORULE,

        FDIOSLAVEALL,

        RELAYNET, //中继绑定=”RELAYNET A1,A2,A3;A1,B1,B2,b3;B4,B5”
        /// <summary>
        /// WMOD is a separate member from WMODE above.
        /// </summary>
        WMOD,
        POWER,
        RF,
        SCANWORD,
        READCMD,
        SCANCMD,
        WRITECMD,
        DEVCODE,
        POW,
        PWD,
        ResendNum,
        RELAYPULE,
        SAVE,
        INPUTPSW,
        HELP,
    }
}
