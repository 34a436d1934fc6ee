/*
 * Serves one file to a device over a TFTP-style read exchange, in which the device asks for the
 * file and this side answers. TransferFileAsync, serialized by a semaphore, loads the file bytes
 * and name and starts a background receive thread. It then sends a JSON command through the device
 * manager carrying the file name a later RRQ must match, and polls shared flags until the thread
 * signals the end. The receive thread answers the RRQ with block 1 and each ACK with the following
 * block, resending on timeout. It sets dataIsEnd when the last block is acknowledged or anything
 * fails. The socket lists come from the caller, and only their first elements are used.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ContentCore.Communication
{
    /// <summary>
    /// TFTP RRQ方式文件传输类
    /// </summary>
    public class RRQFileTransfer
    {
        private readonly ISimpleLogger logger;
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        /// <summary>
        /// Allows one transfer at a time. A second call waits in TransferFileAsync until the first
        /// call's finally block releases the semaphore.
        /// </summary>
        private readonly SemaphoreSlim transferSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Linked to the caller's token for the current call only. It is disposed and set to null
        /// when that call ends.
        /// </summary>
        private CancellationTokenSource currentTransferCancellation;

        /// <summary>
        /// Supplied by the constructor. Element 0 sends every DATA block and receives the ACKs, and
        /// this class never closes it.
        /// </summary>
        private List<UdpClient> udpClients = new List<UdpClient>();
        /// <summary>
        /// Element 0 receives the device's RRQ. Packets on it are acted on only when their source
        /// port is TransferPort.
        /// </summary>
        private List<UdpClient> udpRcvClients = new List<UdpClient>();


        /// <summary>
        /// Block number of the last DATA packet sent, and 0 until block 1 goes out. The receive
        /// loop resends this block on timeout.
        /// </summary>
        int nowNum = 0;
        /// <summary>
        /// Set when an RRQ is accepted. An ACK carrying exactly this number completes the transfer.
        /// </summary>
        int totalBlocks = 0;  // 添加总数据块数计数器
        /// <summary>
        /// Shared stop flag. The receive thread loops while it is false, and the first wait loop in
        /// WaitForTransferCompletion ends once it turns true. Success, every failure path and
        /// CleanupConnections set it.
        /// </summary>
        bool dataIsEnd = false;
        private bool isTransfering = false;
        /// <summary>
        /// Only shortens the second wait in WaitForTransferCompletion. The value TransferFileAsync
        /// returns does not depend on it.
        /// </summary>
        private bool lastAckReceived = false;  // 添加一个标志来跟踪最后一个ACK是否已接收
        /// <summary>
        /// This is the value TransferFileAsync returns. Only ProcessAckPacket sets it to true.
        /// </summary>
        private bool transferSucceeded = false;  // 最后一个数据块的ACK已确认收到
        private Thread udpReceiveThread = null;
        /// <summary>
        /// Overwritten by every Receive on either socket. After an ACK it holds the sender's
        /// address, which ProcessAckPacket uses as the destination of the next block.
        /// </summary>
        IPEndPoint ipEndPointReceive;
        /// <summary>
        /// Written by both threads. The receive loop measures its 5 s resend timeout against it,
        /// and WaitForTransferCompletion its 10 s silence check.
        /// </summary>
        private DateTime lastPacketTime;  // 记录最后一次数据包收发时间
        /// <summary>
        /// Set by TransferFileAsync before the receive thread starts, and only read by that thread
        /// afterwards.
        /// </summary>
        byte[] fileData;
        string fileNamestr;

        // TFTP协议常量
        const int TftpPort = 69;              // 标准TFTP端口
        const string OctetMode = "octet";      // 二进制模式
        /// <summary>
        /// Destination port of every DATA packet, and the source port an RRQ must come from.
        /// </summary>
        const int TransferPort = 13633;        // 实际数据传输端口
        const int DataBlockSize = 512;         // TFTP数据块大小
        /// <summary>
        /// With MaxRetryCount 9 and TimeoutInterval 5000, a block that never gets an ACK is resent
        /// 9 times about 5 s apart. The transfer ends at the tenth timeout, roughly 50 s after the
        /// first send.
        /// </summary>
        private int retryCount = 0;  // 添加重试计数
        private const int MaxRetryCount = 9;  // 最大重试次数
        private const int TimeoutInterval = 5000;  // 5秒超时

        // TFTP操作码
        const byte OP_RRQ = 1;   // 读请求
        const byte OP_DATA = 3;  // 数据包
        const byte OP_ACK = 4;   // 确认包
        const byte OP_ERROR = 5; // 错误包

        /// <summary>
        /// Both events are raised on the receive thread, not on the thread that called
        /// TransferFileAsync.
        /// </summary>
        public event EventHandler<TransferProgressEventArgs> ProgressChanged;
        /// <summary>
        /// Raised only on success. Failures are reported only through the false return of
        /// TransferFileAsync.
        /// </summary>
        public event EventHandler<TransferCompletedEventArgs> TransferCompleted;

        /// <summary>
        /// The lists are kept by reference, so sockets the caller adds or replaces later are seen
        /// here. ipEndPointReceive starts as any address with port 0 and is overwritten by each
        /// Receive.
        /// </summary>
        public RRQFileTransfer(ISimpleLogger logger, IUdpSocketDeviceManager udpSocketDeviceManager, List<UdpClient> udpRcvclients, List<UdpClient> udpClients)
        {
            this.logger = logger;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            udpRcvClients = udpRcvclients;
            this.udpClients = udpClients;

            ipEndPointReceive = new IPEndPoint(IPAddress.Any, 0);
        }



        /// <summary>
        /// 执行文件传输
        /// </summary>
        /// <param name="deviceIp">目标设备IP</param>
        /// <param name="deviceMac">目标设备MAC</param>
        /// <param name="localIp">本地IP</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="fileindex">文件索引</param>
        /// <returns>传输结果</returns>
        public async Task<bool> TransferFileAsync(string deviceIp, string deviceMac, string localIp, string filePath, string cmdType, int fileindex, CancellationToken cancellationToken = default)
        {
            // 等待前一个操作完成
            await transferSemaphore.WaitAsync(cancellationToken);

            // Every exit, including the early false returns, passes through the finally block.
            // That block releases the semaphore and stops the receive thread.
            try
            {
                // 创建新的取消令牌
                currentTransferCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                // Stops any receive thread left running from an earlier call before the fields are
                // reused. Because it sets dataIsEnd, the flag has to be reset afterwards.
                CleanupConnections();
                // An empty argument ends the call before any thread is started or packet sent.
                if (string.IsNullOrEmpty(deviceIp) || string.IsNullOrEmpty(deviceMac) ||
                    string.IsNullOrEmpty(localIp) || string.IsNullOrEmpty(filePath))
                {
                    logger.Trace("文件传输参数不完整", TraceType.Error);
                    return false;
                }

                if (!File.Exists(filePath))
                {
                    logger.Trace($"文件不存在: {filePath}", TraceType.Error);
                    return false;
                }

                if (!publicFun.judge2IP(deviceIp, localIp))
                {
                    logger.Trace("设备IP与本地IP不在同一网段", TraceType.Error);
                    return false;
                }


                // For CER commands, fileindex picks the name the device will request. Any other
                // index leaves fileNamestr and fileData as they were from the previous call.
                if (cmdType.Contains("CER"))
                {
                    switch (fileindex)
                    {
                        case 0:
                            fileNamestr = "ca.crt";
                            fileData = File.ReadAllBytes(filePath);
                            break;
                        case 1:
                            fileNamestr = "client.crt";
                            fileData = File.ReadAllBytes(filePath);
                            break;
                        case 2:
                            fileNamestr = "client.key";
                            fileData = File.ReadAllBytes(filePath);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Only the name without extension is offered. For filePath C:\fw\app.bin, the
                    // device's RRQ must ask for exactly "app", because ProcessReadRequest compares
                    // with ordinal, case-sensitive string equality.
                    fileNamestr = Path.GetFileNameWithoutExtension(filePath);
                    fileData = File.ReadAllBytes(filePath);
                }
                // These fields are shared with the receive thread, so they are reset before it
                // starts. StartReceiveThread clears dataIsEnd again.
                dataIsEnd = false;
                // Zero keeps the receive loop's resend timer off until the first block of this
                // transfer is sent.
                nowNum = 0;
                transferSucceeded = false;

                // 启动接收线程
                StartReceiveThread(deviceIp, localIp);


                // 等待接收线程准备好 - 增加等待时间和检查
                Thread.Sleep(1400); // 增加等待时间，确保端口完全绑定


                // 发送初始化命令
                if (!await SendInitializeCommand(deviceIp, deviceMac, localIp, cmdType, currentTransferCancellation.Token))
                {
                    // Reached when the device manager gives no reply, the reply cannot be parsed,
                    // or its Err is not 0. The finally block still stops the receive thread.
                    logger.Trace("设备命令发送失败", TraceType.Error);
                    return false;
                }

                // 等待传输完成
                await WaitForTransferCompletion(currentTransferCancellation.Token);

                // WaitForTransferCompletion throws on its 10 s silence timeout or on cancellation,
                // and both cases end in the catch below as false. Otherwise the result is whatever
                // the receive thread left in transferSucceeded.
                return transferSucceeded;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "文件传输异常");
                return false;
            }
            finally
            {
                currentTransferCancellation?.Dispose();
                currentTransferCancellation = null;
                transferSemaphore.Release();
                // Sets dataIsEnd and waits up to 3 s for the receive thread. A transfer that ended
                // by timeout or exception therefore does not leave the thread polling the sockets.
                CleanupConnections();
            }
        }


        /// <summary>
        /// 发送初始化命令
        /// </summary>
        private async Task<bool> SendInitializeCommand(string deviceIp, string deviceMac,
            string localIp, string cmdType, CancellationToken cancellationToken)
        {
            try
            {
                // fileNamestr must already hold the name the device will be asked for, which
                // TransferFileAsync sets before calling. localIp goes out as the server address.
                var updateCmd = new UpdateCmd
                {
                    Ver = "1.0",
                    SetMsg = "SETPARA",
                    ParamType = "JSON",
                    CmdUpdate = new CMDupdate
                    {
                        CmdType = cmdType,
                        ServerIp = localIp,
                        ServerPort = 40300,
                        FileName = fileNamestr,
                    },
                    User = "admin",
                    Pwd = "admin",
                    Mac = deviceMac
                };

                // The JSON is wrapped in the FENRINIX1566 marker on both sides. The reply is expected
                // in the same framing, and the markers are stripped before parsing.
                string jsonStr = "FENRINIX1566" + JsonConvert.SerializeObject(updateCmd) + "FENRINIX1566";

                // SendWaitRecv is given a 3-second span and a count of 3. Whatever bytes it
                // returns are taken as the device's reply.
                byte[] byteRelpy = await udpSocketDeviceManager.SendWaitRecv(Encoding.UTF8.GetBytes(jsonStr), TimeSpan.FromSeconds(3), 3);

                if (byteRelpy == null) return false;

                string strcmd = Encoding.UTF8.GetString(byteRelpy, 0, byteRelpy.Length);
                logger.Trace(strcmd, TraceType.RX);

                // Replace removes every occurrence of the marker, not only the leading and
                // trailing ones.
                var ackCmd = JsonConvert.DeserializeObject<ACKCmd>(strcmd.Replace("FENRINIX1566", ""));

                // Success is a reply whose Err is 0. A null reply or unparsable JSON returns
                // false.
                return ackCmd.Err == 0;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"发送初始化命令失败: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 启动UDP接收线程 - 添加更多日志
        /// </summary>
        private void StartReceiveThread(string deviceIp, string localIp)
        {
            try
            {
                // 如果已经有线程在运行，先停止它
                if (udpReceiveThread != null)
                {
                    // TransferFileAsync calls CleanupConnections first, so this branch mainly
                    // meets a thread that outlived that earlier wait.
                    if (udpReceiveThread.IsAlive)
                    {
                        // 优雅地停止线程
                        dataIsEnd = true;

                        try
                        {
                            // 尝试优雅关闭而不使用Interrupt
                            if (!udpReceiveThread.Join(2000)) // 最多等待2秒
                            {
                                logger.Trace("UDP接收线程未在2秒内正常结束，将继续创建新线程", TraceType.Warning);
                                // 不强制中断线程，让GC处理
                            }
                            else
                            {
                                logger.Trace("现有UDP接收线程已正常结束", TraceType.Info);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex, $"等待UDP接收线程结束失败: {ex.Message}");
                        }
                    }

                    udpReceiveThread = null;
                }

                // 重置状态标志
                dataIsEnd = false;

                // 创建并启动新线程
                udpReceiveThread = new Thread(() => UdpReceiveThread(deviceIp, localIp))
                {
                    IsBackground = true,
                    Name = "文件传输接收线程"
                };

                // IsBackground lets the process exit without waiting for this thread.
                udpReceiveThread.Start();
                // Starts the timeout clock. Timeouts only take effect once nowNum is above 0.
                lastPacketTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"启动UDP接收线程失败: {ex.Message}");
                udpReceiveThread = null;
                dataIsEnd = false;
                // The rethrow reaches the catch in TransferFileAsync and turns into a false
                // result.
                throw; // 重新抛出异常以便上层捕获
            }
        }

        /// <summary>
        /// UDP接收线程
        /// </summary>
        private void UdpReceiveThread(string deviceIp, string localIp)
        {
            byte[] rcvBytes = null;
            byte[] ackCmdBytes = null;

            // Each pass sleeps 50 ms, checks the resend timer, then reads at most one packet, so
            // roughly 20 packets a second at most are taken in. Receive is called only when
            // Available is above 0, so the loop never blocks in a socket and sees dataIsEnd within
            // about one pass.
            while (!dataIsEnd)
            {
                Thread.Sleep(50);


                // Timeouts and retries apply only after a read request has led to a first block
                // (nowNum above 0). Before that, the loop only polls for packets.
                if (nowNum > 0)
                {
                    // lastPacketTime is refreshed by every packet received on either socket and by
                    // every send. The 5 s therefore counts from whichever of those came last.
                    if ((DateTime.Now - lastPacketTime).TotalMilliseconds > TimeoutInterval)
                    {
                        // After MaxRetryCount resends of one block with no ACK, the loop stops and
                        // ends the transfer without lastAckReceived being set.
                        if (retryCount >= MaxRetryCount)
                        {
                            var str = $"传输超时，已达到最大重试次数 {MaxRetryCount}";
                            logger.Trace(str, TraceType.Error);
                            dataIsEnd = true;
                            logger.Trace("传输超时", TraceType.Error);
                            break;
                        }
                        else
                        {
                            retryCount++;
                            logger.Trace($"数据包传输超时，进行第 {retryCount} 次重试", TraceType.Info);
                            // The same block is resent. continue skips reading the sockets on this
                            // pass.
                            SendDataBlock(nowNum, deviceIp);
                            continue;
                        }
                    }
                }
                try
                {
                    // 检查13633端口（主要的TFTP传输端口）
                    if (udpRcvClients.Count > 0 && udpRcvClients[0].Available > 0)
                    {
                        rcvBytes = udpRcvClients[0].Receive(ref ipEndPointReceive);
                        int count = rcvBytes.Length;
                        lastPacketTime = DateTime.Now;
                        // Only packets whose source port is TransferPort are examined. Anything
                        // else that was received is dropped after refreshing lastPacketTime.
                        if (ipEndPointReceive.Port == TransferPort)
                        {
                            // 优化：对于DATA数据包，直接快速解析块编号
                            if (rcvBytes.Length >= 4 && rcvBytes[1] == OP_DATA)
                            {
                                // The block number is read big-endian from bytes 2 and 3, so block
                                // 0x0102 arrives as 1 then 2 and yields 258.
                                int blockNumber = (rcvBytes[2] << 8) | rcvBytes[3];
                                logger.Trace($"模式下意外收到DATA数据包，块编号: {blockNumber}", TraceType.Warning);
                            }
                            // 处理读请求
                            else
                            {
                                // Packets shorter than 2 bytes from the transfer port are dropped
                                // without a log entry.
                                if (rcvBytes.Length >= 2)
                                {
                                    if (rcvBytes[0] == 0 && rcvBytes[1] == OP_RRQ)
                                    {
                                        // count equals rcvBytes.Length here, so the parser's
                                        // bounds checks match the received packet exactly.
                                        ProcessReadRequest(rcvBytes, count, deviceIp);
                                    }
                                    else
                                    {
                                        logger.Trace($"模式下收到未知的TFTP操作码: {rcvBytes[0]},{rcvBytes[1]}", TraceType.Error);
                                    }
                                }
                            }
                        }
                    }

                    // 检查40300端口（设备命令发送和接收端口）- 只处理ACK包
                    else if (udpClients.Count > 0 && udpClients[0].Available > 0)
                    {
                        // Unlike the other socket, packets here are not filtered by source address
                        // or port before being parsed.
                        ackCmdBytes = udpClients[0].Receive(ref ipEndPointReceive);
                        int count = ackCmdBytes.Length;
                        lastPacketTime = DateTime.Now;

                        // 验证TFTP包格式
                        if (count >= 4 && ackCmdBytes[0] == 0)
                        {
                            byte opCode = ackCmdBytes[1];

                            // 只处理ACK包
                            if (opCode == OP_ACK && count == 4)
                            {
                                // An ACK must be exactly 4 bytes: two opcode bytes followed by a
                                // two-byte block number.
                                ProcessAckPacket(ackCmdBytes);
                            }
                            // 忽略DATA包，这些应该在13633端口处理
                            else if (opCode == OP_DATA)
                            {
                                logger.Trace("模式下在40300端口收到DATA数据包，将忽略", TraceType.Warning);
                            }
                            else
                            {
                                logger.Trace($"模式下在40300端口收到未知的TFTP操作码: {opCode}，数据长度: {count}", TraceType.Info);
                            }
                        }
                        else
                        {
                            logger.Trace($"模式下在40300端口收到无效的数据包，长度: {count}", TraceType.Info);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, $"接收线程异常: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// 处理读请求 - 修复文件名获取和验证
        /// </summary>
        private void ProcessReadRequest(byte[] data, int count, string deviceIp)
        {
            try
            {
                // Repeats the caller's opcode check so the method does not rely on the caller
                // having done it.
                if (data[0] != 0 || data[1] != OP_RRQ)
                {
                    logger.Trace($"模式下无效的读请求操作码: {data[0]},{data[1]}", TraceType.Error);
                    return;
                }

                // 解析文件名
                int fileNameStart = 2;
                int fileNameEnd = fileNameStart;
                // Scans for the zero byte that ends the name, starting after the 2-byte opcode.
                // Example: bytes 0,1,'a','p','p',0,'o','c','t','e','t',0 give the name "app"
                // ending at index 5 and the mode "octet" ending at index 11. Bytes after the
                // mode's zero are ignored.
                while (fileNameEnd < count && data[fileNameEnd] != 0)
                    fileNameEnd++;

                // The file name must be followed by a zero byte inside the received length. If it
                // runs to the end of the packet, the request is rejected.
                if (fileNameEnd >= count)
                {
                    logger.Trace("模式下文件名格式错误", TraceType.Error);
                    return;
                }

                byte[] fileNameBytes = new byte[fileNameEnd - fileNameStart];
                Array.Copy(data, fileNameStart, fileNameBytes, 0, fileNameEnd - fileNameStart);
                // Encoding.ASCII decodes any byte above 127 as '?'.
                string requestedFileName = Encoding.ASCII.GetString(fileNameBytes);

                // 解析模式
                int modeStart = fileNameEnd + 1;
                int modeEnd = modeStart;
                while (modeEnd < count && data[modeEnd] != 0)
                    modeEnd++;

                // The mode string must also be zero-terminated inside the packet.
                if (modeEnd >= count)
                {
                    logger.Trace("模式下传输模式格式错误", TraceType.Error);
                    return;
                }

                byte[] modeBytes = new byte[modeEnd - modeStart];
                Array.Copy(data, modeStart, modeBytes, 0, modeEnd - modeStart);
                string transferMode = Encoding.ASCII.GetString(modeBytes);

                // 验证请求的文件名是否匹配当前传输的文件
                if (fileNamestr != requestedFileName)
                {
                    // A mismatched request is ignored without an error packet. Unless more packets
                    // keep arriving, the transfer then ends on the 10 s silence timeout in
                    // WaitForTransferCompletion.
                    logger.Trace($"模式下文件名不匹配 - 期望: {fileNamestr}, 实际: {requestedFileName}", TraceType.Error);
                    return;
                }

                // 验证传输模式
                if (OctetMode != transferMode)
                {
                    // The comparison is ordinal, so a mode sent as "OCTET" is rejected.
                    logger.Trace($"模式下传输模式不匹配 - 期望: octet, 实际: {transferMode}", TraceType.Error);
                    return;
                }
                // 验证传输完整性
                if (!ValidateTransferIntegrity())
                {
                    var errorMsg = "模式下TFTP传输完整性验证失败";
                    // Reached for null or zero-length data. A zero-byte file therefore always ends
                    // as a failed transfer.
                    dataIsEnd = true;
                    logger.Trace(errorMsg, TraceType.Error);
                    return;
                }

                // ✅ 优化：计算总数据块数时使用正确的最大块编号计算
                // 根据TFTP协议：总块数 = 文件大小 / 块大小向上取整 + 1（如果文件大小是块大小的整数倍，需要额外发送一个空块）
                totalBlocks = (fileData.Length + DataBlockSize - 1) / DataBlockSize;
                // A file whose length is an exact multiple of 512 needs one extra zero-length
                // block so the receiver sees a short block and knows the file ended. Example: 1024
                // bytes gives 2 rounded up, plus 1, so 3 blocks; 1000 bytes gives 2 blocks with no
                // extra.
                if (fileData.Length % DataBlockSize == 0)
                {
                    totalBlocks++; // 需要额外的空块来标记结束
                }

                // 发送第一个数据块
                SendDataBlock(1, deviceIp);

            }
            catch (Exception ex)
            {
                logger.Error(ex, $"处理读请求失败: {ex.Message}");
                // Any parse failure ends the whole transfer instead of waiting for another
                // request.
                dataIsEnd = true;
            }
        }

        /// <summary>
        /// 处理确认包 - 简化：只记录ACK编号
        /// </summary>
        private void ProcessAckPacket(byte[] data)
        {
            try
            {
                // 基础验证：操作码必须是0x0004（ACK）
                if (data[0] == 0 && data[1] == OP_ACK)
                {
                    // 解析块编号（2-3字节）
                    int ackNumber = (data[2] << 8) | data[3];

                    // 收到ACK，重置重试计数
                    retryCount = 0;
                    // The ACK's own number decides what happens next. For a 5-block file, an ACK
                    // for block 3 sends block 4 to the address the ACK came from, and an ACK for
                    // block 5 ends the transfer. A repeated RRQ restarts at block 1.
                    lastPacketTime = DateTime.Now;

                    // 检查是否是最后一个块的ACK（对于512字节的倍数文件）
                    bool isFinalBlock = (ackNumber == totalBlocks);

                    // 如果是最后一个块的ACK，无论文件大小如何，都结束传输
                    if (isFinalBlock)
                    {
                        // Setting dataIsEnd here stops both the receive loop and the first wait
                        // loop in WaitForTransferCompletion.
                        transferSucceeded = true;
                        dataIsEnd = true;
                        Thread.Sleep(50);

                        // 标记最后一个ACK已接收 - 确保文件完全传输
                        lastAckReceived = true;
                        // transferSucceeded is already true when this event fires on the receive
                        // thread.
                        OnTransferCompleted(new TransferCompletedEventArgs(true, "文件发送成功: " + fileNamestr));
                    }
                    else
                    {
                        // 发送下一个数据块
                        SendDataBlock(ackNumber + 1, ipEndPointReceive.Address.ToString());
                    }
                }
                else
                {
                    logger.Trace($"处理确认包失败: 无效的操作码 {data[0]},{data[1]}", TraceType.Error);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"处理确认包失败: {ex.Message}");
                // Any exception here ends the transfer with transferSucceeded still false.
                dataIsEnd = true;
            }
        }

        /// <summary>
        /// 发送数据块 - 添加状态检查和边界验证
        /// </summary>
        private void SendDataBlock(int blockNumber, string deviceIp)
        {
            try
            {
                // 切换到新块时重置重试计数，重发同一块时保留计数
                if (blockNumber != nowNum)
                {
                    // Because the count restarts on each new block, the limit of 9 resends applies
                    // per block, not per transfer.
                    retryCount = 0;
                }
                // 更新当前发送的块号
                nowNum = blockNumber;
                // The timestamp is refreshed before sending, so the receive loop measures its
                // 5-second timeout from the latest send, retries included.
                lastPacketTime = DateTime.Now;

                // 构建数据块
                var dataPacket = BuildDataPacket(blockNumber);
                // A null packet comes from an out-of-range number or from empty data, and it ends
                // the transfer with transferSucceeded still false.
                if (dataPacket == null)
                {
                    dataIsEnd = true;
                    var errorMsg = $"构建数据包失败，数据块编号: {blockNumber}";
                    logger.Trace(errorMsg, TraceType.Error);
                    return;
                }

                // 发送progress事件
                double progress = ((double)blockNumber / totalBlocks) * 100;
                // Example: block 2 of 3 gives 66.67, reported as 66 in ProgressPercentage and
                // "67%" in the text, because the cast truncates while F0 rounds. The last block
                // reports 100 before its ACK arrives.
                this.OnProgressChanged(new TransferProgressEventArgs((int)(progress), $"RRQ传输中... {progress:F0}%"));

                // This pause runs on the receive thread before every send. Together with the
                // loop's own 50 ms sleep, each block costs at least about 100 ms, so a 1 MiB file
                // (2049 blocks) takes at least about 205 s.
                Thread.Sleep(50);

                // Every block goes to TransferPort through udpClients[0]. Resends use deviceIp,
                // while ACK-driven sends use the ACK's source address.
                udpClients[0].Send(dataPacket, dataPacket.Length, new IPEndPoint(IPAddress.Parse(deviceIp), TransferPort));
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"发送数据块失败: {ex.Message}");
                dataIsEnd = true;
            }
        }

        /// <summary>
        /// 构建数据包 - 添加更严格的边界验证和状态检查
        /// </summary>
        private byte[] BuildDataPacket(int blockNumber)
        {
            try
            {
                // ✅ 增加数据块编号验证
                if (blockNumber <= 0)
                {
                    // Block numbers start at 1, so 0 or a negative number never maps to file data.
                    logger.Trace($"构建数据包失败: 无效的数据块编号 {blockNumber}", TraceType.Error);
                    return null;
                }

                // Both a null file and an empty file produce no packet. SendDataBlock treats a
                // null packet as a failure and ends the transfer.
                if (fileData == null || fileData.Length == 0)
                {
                    logger.Trace($"构建数据包失败: 文件数据为空或长度为0", TraceType.Error);
                    return null;
                }

                // 计算数据块的起始位置 - 修正：使用 (blockNumber - 1) * DataBlockSize
                int startPos = (blockNumber - 1) * DataBlockSize;

                // ✅ 修复：特殊处理刚好是512字节倍数的情况
                // 需要发送一个空数据块作为结束标记
                if (startPos >= fileData.Length)
                {
                    // 检查是否是需要发送空块的情况
                    // 如果文件长度是512的倍数且这是第（文件长度/512 + 1）个块
                    if (fileData.Length % DataBlockSize == 0 &&
                        blockNumber == fileData.Length / DataBlockSize + 1)
                    {
                        // 构建空数据块
                        byte[] emptyPacket = new byte[4];
                        // 操作码
                        emptyPacket[0] = 0;
                        emptyPacket[1] = OP_DATA;
                        // 数据块编号
                        emptyPacket[2] = (byte)(blockNumber >> 8);
                        // A 4-byte packet with no payload. For a 1024-byte file this is block 3,
                        // whose startPos is 1024.
                        emptyPacket[3] = (byte)(blockNumber & 0xFF);

                        return emptyPacket;
                    }
                    else
                    {
                        // 文件已经全部发送
                        logger.Trace($"构建数据包失败: 数据块编号 {blockNumber} 超出文件范围，文件总长度: {fileData.Length}, 起始位置: {startPos}", TraceType.Error);
                        // For a 1024-byte file, block 4 lands here. For a 1000-byte file, block 3
                        // (startPos 1024) does.
                        return null;
                    }
                }

                // 计算数据长度
                int dataLength;
                bool isLastBlock = false;

                // Only the last block can be shorter than 512 bytes. A 1000-byte file sends a
                // 488-byte payload in block 2, and that short payload is what ends the transfer on
                // the receiving side.
                if (startPos + DataBlockSize > fileData.Length)
                {
                    // 最后一块数据
                    dataLength = fileData.Length - startPos;
                    isLastBlock = true;
                }
                else
                {
                    // 完整的数据块
                    dataLength = DataBlockSize;
                }

                // ✅ 验证数据块边界
                if (dataLength < 0 || startPos < 0 || startPos > fileData.Length)
                {
                    logger.Trace($"构建数据包失败: 无效的数据范围 - 起始位置: {startPos}, 长度: {dataLength}, 文件总长度: {fileData.Length}", TraceType.Error);
                    return null;
                }

                // 构建数据包
                byte[] packet = new byte[dataLength + 4];
                // 操作码
                packet[0] = 0;
                // The packet is dataLength plus 4 header bytes, so 516 bytes for a full block.
                packet[1] = OP_DATA;
                // 数据块编号
                packet[2] = (byte)(blockNumber >> 8);
                // The number is written big-endian, high byte first, so block 258 becomes 0x01,
                // 0x02. The byte casts keep only its low 16 bits.
                packet[3] = (byte)(blockNumber & 0xFF);
                // 数据
                if (dataLength > 0)
                {
                    Array.Copy(fileData, startPos, packet, 4, dataLength);
                }

                return packet;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"构建数据包失败: 数据块编号 {blockNumber}, 错误: {ex.Message}");
                return null;
            }
        }


        /// <summary>
        /// 等待传输完成 - 确保真正的传输完成
        /// </summary>
        private async Task WaitForTransferCompletion(CancellationToken cancellationToken)
        {
            // 等待传输完成标志
            var startTime = DateTime.Now;
            // The 10 s silence is measured from the later of the call's start and the last packet,
            // so the device has 10 s after this wait begins to send its RRQ. During resends,
            // lastPacketTime moves every 5 s, so this check stays quiet and the receive loop's
            // retry limit decides the outcome.
            while (!dataIsEnd && !cancellationToken.IsCancellationRequested)
            {
                // 检查超时
                if ((DateTime.Now - (lastPacketTime > startTime ? lastPacketTime : startTime)).TotalMilliseconds > 10000) // 10秒无数据超时
                {
                    // Caught in TransferFileAsync, which returns false. Its finally block stops
                    // the receive thread.
                    throw new TimeoutException("文件传输超时");
                }

                // Task.Delay throws TaskCanceledException if the token fires during the delay,
                // which also ends as false.
                await Task.Delay(100, cancellationToken);
            }

            if (cancellationToken.IsCancellationRequested)
            {
                throw new OperationCanceledException("文件传输被取消");
            }

            // 额外等待确保最后一个ACK被接收
            var ackWaitStart = DateTime.Now;
            // This wait can only delay the return, because the result is already fixed in
            // transferSucceeded. It ends when lastAckReceived is set, when a packet came within
            // the last second, or after 5 s.
            while (!lastAckReceived && !cancellationToken.IsCancellationRequested)
            {
                // 检查最后ACK等待超时
                if ((DateTime.Now - ackWaitStart).TotalMilliseconds > 5000) // 5秒ACK等待超时
                {
                    logger.Trace("等待最后一个ACK确认超时", TraceType.Warning);
                    break;
                }

                // 如果最近收到过数据包，认为ACK已收到
                if ((DateTime.Now - lastPacketTime).TotalMilliseconds < 1000)
                {
                    lastAckReceived = true;
                }

                await Task.Delay(100, cancellationToken);
            }
        }

        /// <summary>
        /// 验证传输完整性
        /// </summary>
        private bool ValidateTransferIntegrity()
        {
            // Fails only for null or zero-length data. ProcessReadRequest then ends the transfer.
            try
            {
                // 基础检查
                if (fileData == null || fileData.Length == 0)
                {
                    logger.Trace("传输完整性验证失败：文件数据为空", TraceType.Error);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"传输完整性验证失败: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 检查端口是否可用
        /// </summary>
        private bool IsPortAvailable(string ipAddress, int port)
        {
            try
            {
                // Binding a throwaway UDP socket tests whether the address and port can be bound.
                // The using block releases the binding on return, so a true result does not
                // reserve the port.
                using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    try
                    {
                        // 尝试绑定端口
                        socket.Bind(new IPEndPoint(IPAddress.Parse(ipAddress), port));
                        return true;
                    }
                    catch (SocketException socketEx)
                    {
                        // 记录具体的错误类型
                        logger.Trace($"端口检查失败 - IP: {ipAddress}, 端口: {port}, 错误: {socketEx.SocketErrorCode}", TraceType.Info);
                        // Any SocketException, such as the port being in use or the address not
                        // belonging to this host, counts as unavailable.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A malformed ipAddress makes IPAddress.Parse throw, which ends here as false.
                logger.Error(ex, $"端口检查异常: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 等待端口释放
        /// </summary>
        private bool WaitForPortRelease(string ipAddress, int port, int maxRetries = 3, int delayMs = 1000)
        {
            // With the defaults it checks up to 3 times and sleeps 1 s between checks, but not
            // after the last one, so a port that never frees costs about 2 s.
            for (int i = 0; i < maxRetries; i++)
            {
                if (IsPortAvailable(ipAddress, port))
                {
                    return true;
                }

                if (i < maxRetries - 1)
                {
                    logger.Trace($"端口 {port} 仍被占用，等待 {delayMs}ms 后重试...", TraceType.Info);
                    Thread.Sleep(delayMs);
                }
            }

            logger.Trace($"端口 {port} 在 {maxRetries} 次检查后仍不可用", TraceType.Info);
            return false;
        }

        /// <summary>
        /// 清理连接 - 优化清理逻辑
        /// </summary>
        private void CleanupConnections()
        {
            try
            {
                // 首先设置标志让线程停止
                dataIsEnd = true;

                // Waits 2 s, then 1 s more, for the loop to notice dataIsEnd. The thread is never
                // aborted or interrupted, so one that is still inside a sleep or send finishes on
                // its own. The reference is cleared only when the thread was alive on entry.
                if (udpReceiveThread != null && udpReceiveThread.IsAlive)
                {
                    try
                    {
                        // 尝试优雅关闭而不直接中断
                        if (udpReceiveThread != null && !udpReceiveThread.Join(2000)) // 增加等待时间
                        {
                            logger.Trace("UDP接收线程未在2秒内退出，继续等待1秒...", TraceType.Info);

                            // 再给一次机会
                            if (udpReceiveThread != null && !udpReceiveThread.Join(1000))
                            {
                                logger.Trace("UDP接收线程未在3秒内退出，强制清理", TraceType.Info);
                                // 注意：这里不强制中断，让线程自然结束
                            }
                        }
                    }
                    catch (ThreadInterruptedException)
                    {
                        // Join throws this when the thread calling CleanupConnections is itself
                        // interrupted while waiting.
                        logger.Trace("等待RRQ线程结束时被打断", TraceType.Info);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"等待UDP接收线程结束失败: {ex.Message}");
                    }
                    finally
                    {
                        // 清理线程引用
                        udpReceiveThread = null;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"RRQ清理连接失败: {ex.Message}");
            }
        }

        /// <summary>
        /// Handlers run synchronously on the receive thread before the reported block is sent, so a
        /// slow handler delays that send.
        /// </summary>
        protected virtual void OnProgressChanged(TransferProgressEventArgs e)
        {
            ProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Called only from ProcessAckPacket, and only with success set to true.
        /// </summary>
        protected virtual void OnTransferCompleted(TransferCompletedEventArgs e)
        {
            TransferCompleted?.Invoke(this, e);
        }
    }

    /// <summary>
    /// 传输进度事件参数
    /// </summary>
    public class TransferProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Computed in SendDataBlock as the block number over the total block count, times 100,
        /// with the fraction truncated.
        /// </summary>
        public int ProgressPercentage { get; }
        public string StatusMessage { get; }

        public TransferProgressEventArgs(int progressPercentage, string statusMessage)
        {
            ProgressPercentage = progressPercentage;
            StatusMessage = statusMessage;
        }
    }

    /// <summary>
    /// 传输完成事件参数
    /// </summary>
    public class TransferCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Always true in the events this class raises.
        /// </summary>
        public bool Success { get; }
        public string Message { get; }

        public TransferCompletedEventArgs(bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }
}
