/*
 * Fetches a file from a network device over UDP, using a TFTP-style write exchange in which the
 * device pushes the file and this side acknowledges each block. TransferFileAsync serialises
 * callers, resets shared state and starts a background receive thread, then sends the device a
 * framed JSON command through the device manager. The thread watches two UDP clients: a WRQ from
 * the device's port 13633 opens the transfer, and DATA blocks on the other client are appended and
 * acknowledged until a short block ends it. The thread and the awaiting caller share the receive
 * fields and the upgradeIsEnd flag, guarded in places by stateLock. The caller polls that flag;
 * SaveReceivedFile sets it after the file is written, and retry exhaustion also sets it.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ContentCore.Communication
{
    /// <summary>
    /// Its state is shared between the awaiting caller and one background receive thread, and
    /// ProgressChanged and TransferCompleted are raised on that receive thread, not on the caller's
    /// context.
    /// </summary>
    public class WRQFileTransfer
    {
        #region 字段和属性

        /// <summary>
        /// Used for both trace lines and exception logs on every path, including the receive
        /// thread.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Carries the initial command to the device and returns its reply; see
        /// SendInitializeCommand.
        /// </summary>
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        private volatile bool isTransferInProgress;
        /// <summary>
        /// Linked to the caller's token for one TransferFileAsync call, then disposed and nulled in
        /// its finally block.
        /// </summary>
        private CancellationTokenSource currentTransferCancellation;
        /// <summary>
        /// Guards the receive state (isReceiving, receivedData, expectedBlockNumber) that the
        /// receive thread and the setup code both change.
        /// </summary>
        private readonly object stateLock = new object(); // 实例级别的锁
        /// <summary>
        /// Count of one, so only one TransferFileAsync runs at a time; a second caller waits until
        /// the first releases it in finally.
        /// </summary>
        private readonly SemaphoreSlim transferSemaphore = new SemaphoreSlim(1, 1); // 添加传输并发控制
        /// <summary>
        /// Replaced by the constructor argument; only element 0 is used, both to read DATA packets
        /// and to send every ACK.
        /// </summary>
        private readonly List<UdpClient> udpClients = new List<UdpClient>();
        /// <summary>
        /// Replaced by the constructor argument; only element 0 is read, and only packets on it
        /// from port 13633 are checked for a WRQ.
        /// </summary>
        private readonly List<UdpClient> udpRcvClients = new List<UdpClient>();
        /// <summary>
        /// Stop flag: the receive loop runs while it is false and WaitForTransferCompletion waits
        /// until it is true.
        /// </summary>
        private bool upgradeIsEnd = false;
        private Thread udpReceiveThread;
        /// <summary>
        /// Overwritten by each Receive call with the sender's address and port, which the WRQ path
        /// checks against TransferPort.
        /// </summary>
        private IPEndPoint ipEndPointReceive = null;
        /// <summary>
        /// Start of the silence window: any received packet refreshes it, and the receive thread
        /// counts a retry once 5000 ms pass with none.
        /// </summary>
        private DateTime lastPacketTime;
        private byte[] fileData = null;
        private string fileNamestr = null;

        private const int TftpPort = 69;

        private const string OctetMode = "octet";        // 传输模式

        /// <summary>
        /// Device-side port: a WRQ is accepted only from this source port, and every ACK is sent to
        /// ReIP on it.
        /// </summary>
        private const int TransferPort = 13633; // TFTP数据传输目标端口

        // 添加数据块大小限制
        private const int DataBlockSize = 512;
        /// <summary>
        /// Shared between threads: the receive thread raises it on silence, any DATA packet resets
        /// it to 0, and TransferFileAsync reads it afterwards to decide failure.
        /// </summary>
        private int retryCount = 0;
        private const int MaxRetryCount = 5; // 最大重试次数
        /// <summary>
        /// Milliseconds of silence that count as one retry; with MaxRetryCount 5 the thread gives
        /// up after about 25 s of silence.
        /// </summary>
        private const int TimeoutInterval = 5000; // 5秒超时
       
        // TFTP操作码
        private const byte OP_WRQ = 2;    // 写请求
        /// <summary>
        /// Opcodes occupy the first two bytes big-endian, so byte 0 is 0 and byte 1 holds these
        /// values.
        /// </summary>
        private const byte OP_DATA = 3;   // 数据
        private const byte OP_ACK = 4;    // 确认
        private const byte OP_ERROR = 5;  // 错误

        // 接收相关字段
        private List<byte> receiveBuffer = new List<byte>();
        /// <summary>
        /// Next DATA block number to accept; ACKs on timeout use this minus one.
        /// </summary>
        private int expectedBlockNumber = 1;
        private bool isReceiving = false;
        /// <summary>
        /// Payload bytes gathered block by block; SaveReceivedFile writes them and then clears the
        /// list.
        /// </summary>
        private List<byte> receivedData = new List<byte>();
        private string receiveFileName;
        private string receiveSavePath;
        /// <summary>
        /// Running count of payload bytes, used for the progress figure.
        /// </summary>
        private int receiveTotalSize = 0;
        /// <summary>
        /// Device IP kept for SendAckPacket, so it must be set before the first ACK is sent.
        /// </summary>
        private string ReIP;

        /// <summary>
        /// 进度变化事件
        /// </summary>
        public event EventHandler<TransferProgressEventArgs> ProgressChanged;

        /// <summary>
        /// 传输完成事件
        /// </summary>
        public event EventHandler<TransferCompletedEventArgs> TransferCompleted;

        #endregion 字段和属性

        #region 构造函数

        /// <summary>
        /// Both client lists come from the caller, which owns their sockets; this class reads from
        /// and sends on them but never closes them.
        /// </summary>
        public WRQFileTransfer(ISimpleLogger logger, IUdpSocketDeviceManager udpSocketDeviceManager, List<UdpClient> udpRcvclients, List<UdpClient> udpClients)
        {
            this.logger = logger;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            this.udpRcvClients = udpRcvclients;
            this.udpClients = udpClients;
            // Placeholder sender endpoint that Receive fills in with each packet's source.
            ipEndPointReceive = new IPEndPoint(IPAddress.Any, 0);
        }

        #endregion 构造函数

        #region 公共方法

        /// <summary>
        /// 接收目标设备的指定文件
        /// </summary>
        public async Task<bool> TransferFileAsync(string deviceIp, string deviceMac, string localIp, string savePath, string cmdType, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Waits before the try, so a cancelled wait throws to the caller without reaching the
            // finally that releases the semaphore.
            await transferSemaphore.WaitAsync(cancellationToken);
            try
            {
                // Linked so that either the caller's token or this instance's own source can
                // cancel the wait.
                currentTransferCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                // Stops any receive thread left running from an earlier call before the state is
                // reset.
                CleanupConnections();

                if (string.IsNullOrEmpty(deviceIp) || string.IsNullOrEmpty(deviceMac) || string.IsNullOrEmpty(localIp) || string.IsNullOrEmpty(savePath))
                {
                    logger.Trace($"文件接收参数不完整",TraceType.Error);
                    return false;
                }

                // The log text describes a failed check as the two addresses lying on different
                // subnets; the transfer stops here.
                if (!publicFun.judge2IP(deviceIp, localIp))
                {
                    logger.Trace($"设备IP与本地IP不在同一网段", TraceType.Error);
                    return false;
                }

                // Creates the target folder up front, since File.WriteAllBytes does not create
                // missing directories.
                string saveDir = Path.GetDirectoryName(savePath);
                if (!Directory.Exists(saveDir))
                {
                    Directory.CreateDirectory(saveDir);
                }

                // StartReceiveThread sets isReceiving back to false below, so the first WRQ is not
                // taken as a duplicate.
                isReceiving = true;
                receiveSavePath = savePath;
                receiveFileName = Path.GetFileName(savePath);
                receiveTotalSize = 0;
                receiveBuffer.Clear();
                ReIP = deviceIp;
                upgradeIsEnd = false;

                // The file name without its extension is what goes into the command to the device.
                fileNamestr = Path.GetFileNameWithoutExtension(savePath);

                // The thread must be listening before the command goes out, because the device may
                // reply with a WRQ at once; the 50 ms pause gives the thread time to start.
                StartReceiveThread(deviceIp, localIp);
                Thread.Sleep(50);
            

                if (!await SendInitializeCommand(deviceIp, deviceMac, localIp, cmdType, currentTransferCancellation.Token))
                {
                    logger.Trace($"设备命令应答错误", TraceType.Error);
                    return false;
                }

                // Reset after the command so silence counted while waiting for the reply does not
                // eat into the transfer's retries.
                retryCount = 0;

                // Returns once the receive thread sets upgradeIsEnd, either after saving the file
                // or after running out of retries.
                await WaitForTransferCompletion(currentTransferCancellation.Token);

                // The retry limit being hit is the only failure this check catches; a completed
                // transfer has already been saved by SaveReceivedFile.
                if (retryCount >= MaxRetryCount)
                {
                    return false;
                }

                if (receiveBuffer.Count > 0)
                {
                    File.WriteAllBytes(receiveSavePath, receiveBuffer.ToArray());    
                }

                // A cancelled token usually surfaces as an exception from Task.Delay, which the
                // catch below turns into false.
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"文件接收异常: {ex.Message}");
                return false;
            }
            finally
            {
                // Cleanup order: clear the receive flag, drop the token source, let the next
                // caller in, then stop the receive thread (up to 3 s).
                isReceiving = false;
                currentTransferCancellation?.Dispose();
                currentTransferCancellation = null;
                transferSemaphore.Release();
                CleanupConnections();              
            }
        }

        /// <summary>
        /// 发送初始化命令给设备
        /// </summary>
        private async Task<bool> SendInitializeCommand(string deviceIp, string deviceMac, string localIp, string cmdType, CancellationToken cancellationToken)
        {
            try
            {                
                // SETPARA asks the device to set up its UDP side and then push the file back to
                // localIp on port 40300, named by fileNamestr.
                UpdateCmd cmd = new UpdateCmd
                {
                    Ver = "1.0",
                    // 使用SETPARA而不是UPDATE，让设备实例化UDP客户端等待文件传输
                    SetMsg = "SETPARA",
                    ParamType = "JSON",
                    CmdUpdate = new CMDupdate
                    {
                        CmdType = cmdType,
                        ServerIp = localIp,
                        ServerPort = 40300,
                        FileName = fileNamestr
                    },
                    User = "admin",
                    Pwd = "admin",
                    Mac = deviceMac
                };

                // The JSON is wrapped by the same marker on both sides; the reply carries it too
                // and has it removed before it is parsed.
                string str = "FENRINIX1566" + JsonConvert.SerializeObject(cmd) + "FENRINIX1566";
                byte[] cmdData = Encoding.UTF8.GetBytes(str);

                // 发送命令
                byte[] recvBuffer = await udpSocketDeviceManager.SendWaitRecv(cmdData, TimeSpan.FromSeconds(3), 3);
                // No reply from the device manager counts as a failed command.
                if (recvBuffer == null)
                {                    
                    return false;
                }
                string strrecv = Encoding.UTF8.GetString(recvBuffer, 0, recvBuffer.Length);
                logger.Trace(strrecv, TraceType.RX);
                var rerr = JsonConvert.DeserializeObject<ACKCmd>(strrecv.Replace("FENRINIX1566", ""));               
                // Only Err equal to 0 counts as accepted; an empty or unparsable reply throws here
                // and the catch returns false.
                return rerr.Err == 0;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"发送初始化命令失败: {ex.Message}");
                return false;
            }
        }     

        /// <summary>
        /// 启动UDP接收线程
        /// 注意：此方法通过信号量保护在TransferFileAsync中调用，确保不会并发执行
        /// </summary>
        /// <param name="deviceIp">设备IP</param>
        /// <param name="localIp">本地IP</param>
        private void StartReceiveThread(string deviceIp, string localIp)
        {
            // Called only from TransferFileAsync under the semaphore, after CleanupConnections has
            // normally cleared udpReceiveThread already.
            try
            {
                // 确保之前的线程完全停止
                if (udpReceiveThread != null)
                {
                    // A thread that has already finished needs no join; its reference is simply
                    // dropped below.
                    if (udpReceiveThread.IsAlive)
                    {
                        lock (stateLock)
                        {
                            upgradeIsEnd = true; // 先通知线程停止
                        }

                        // 等待线程结束，但设置超时
                        try
                        {
                            // If the thread is still running after 2 s, Abort is attempted and any
                            // failure is logged; a new thread is started either way.
                            if (!udpReceiveThread.Join(2000)) // 2秒超时
                            {
                                logger.Trace("UDP接收线程未在2秒内正常结束，将继续创建新线程", TraceType.Warning);
                                // 强制终止线程，避免TID冲突
                                try
                                {
                                    udpReceiveThread.Abort();
                                    logger.Trace("UDP接收线程已强制终止", TraceType.Info);
                                }
                                catch (Exception abortEx)
                                {
                                    logger.Error(abortEx, $"强制终止UDP接收线程失败: {abortEx.Message}");
                                }
                            }
                            else
                            {
                                logger.Trace("现有UDP接收线程已正常结束", TraceType.Info);
                            }
                        }
                        catch (Exception joinEx)
                        {
                            logger.Error(joinEx, $"等待UDP接收线程结束失败: {joinEx.Message}");
                        }
                    }
                    udpReceiveThread = null;
                }

                // 增加等待时间，确保线程完全清理
                Thread.Sleep(50);

                // Resets the receive state under the lock; expectedBlockNumber starts at 1 because
                // the device numbers its DATA blocks from 1.
                lock (stateLock)
                {
                    upgradeIsEnd = false;
                    isReceiving = false;
                    receivedData.Clear();
                    expectedBlockNumber = 1;
                }

                // A background thread, so it does not keep the process alive if a transfer is left
                // running.
                udpReceiveThread = new Thread(() => UdpReceiveThread(deviceIp, localIp))
                {
                    IsBackground = true,
                    Name = "UDP文件传输接收线程"
                };

                udpReceiveThread.Start();
                // Starts the silence window; the first retry can come 5 s after the thread starts
                // if nothing arrives.
                lastPacketTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"启动UDP接收线程失败: {ex.Message}");
                // 清理可能的部分初始化状态
                lock (stateLock)
                {
                    udpReceiveThread = null;
                    upgradeIsEnd = false;
                    isReceiving = false;
                    receivedData.Clear();
                    expectedBlockNumber = 1;
                }

                // Rethrown so TransferFileAsync's catch logs it and returns false.
                throw;
            }
        }

        /// <summary>
        /// UDP接收线程处理
        /// </summary>
        /// <param name="deviceIp">设备IP</param>
        /// <param name="localIp">本地IP</param>
        private void UdpReceiveThread(string deviceIp, string localIp)
        {
            // Each buffer is a fresh array returned by Receive, reused only as a variable across
            // passes.
            byte[] buffer = null;
            byte[] bufferr = null;
            while (!upgradeIsEnd)
            {
                // The 10 ms sleep keeps the polling loop from spinning while both sockets are
                // empty.
                Thread.Sleep(10);
                if ((DateTime.Now - lastPacketTime).TotalMilliseconds > TimeoutInterval)
                {
                    // After 5 s of silence: attempts 1 to 4 re-send an ACK, and the fifth sets
                    // upgradeIsEnd and exits the loop.
                    retryCount++;
                    if (retryCount >= MaxRetryCount)
                    {
                        logger.Trace($"传输超时，已达到最大重试次数 {MaxRetryCount}", TraceType.Error);
                        lock (stateLock)
                        {
                            upgradeIsEnd = true; // 设置标志控制线程退出
                            isReceiving = false;
                            receivedData.Clear();
                            expectedBlockNumber = 1;
                        }

                        break;
                    }
                    else
                    {
                        lock (stateLock)
                        {
                            // Re-ACKing the last good block asks the device to resend the next
                            // one; e.g. with expectedBlockNumber 4 it re-sends ACK 3. Before any
                            // WRQ isReceiving is false, so no ACK goes out.
                            if (isReceiving && expectedBlockNumber >= 1)
                            {
                                SendAckPacket(expectedBlockNumber - 1);
                                logger.Trace($"数据包传输超时，进行第 {retryCount} 次重试", TraceType.Info);
                            }
                        }                        
                        // This skips reading the sockets on this pass. lastPacketTime is
                        // refreshed, so the next retry is counted only after a further
                        // TimeoutInterval.
                        lastPacketTime = DateTime.Now;
                        continue;
                    }
                }

                try
                {
                    // The WRQ socket is checked first; DATA is read only on passes where it has
                    // nothing waiting.
                    if (udpRcvClients.Count > 0 && udpRcvClients[0].Available > 0)
                    {
                        buffer = udpRcvClients[0].Receive(ref ipEndPointReceive);
                        int count = buffer.Length;
                        lastPacketTime = DateTime.Now;

                        // Packets from any other source port on this socket are read and dropped
                        // without a log line.
                        if (ipEndPointReceive.Port == TransferPort)
                        {
                            if (buffer.Length >= 2)
                            {
                                if (buffer[0] == 0 && buffer[1] == 2) // 写请求 WRQ
                                {
                                    ProcessWriteRequest(buffer, count, deviceIp);
                                }
                                else
                                {
                                    logger.Trace($"未知的TFTP操作码: {buffer[0]},{buffer[1]}", TraceType.Error);
                                }
                            }
                        }
                    }
                    else if (udpClients.Count > 0 && udpClients[0].Available > 0)
                    {
                        bufferr = udpClients[0].Receive(ref ipEndPointReceive);
                        int countr = bufferr.Length;
                        lastPacketTime = DateTime.Now;

                        // A valid packet needs at least a 2-byte opcode and a 2-byte block number,
                        // with the opcode's high byte being 0.
                        if (countr >= 4 && bufferr[0] == 0) // 0x00 开头
                        {
                            byte opCode = bufferr[1];
                            // 过滤掉单独的ACK包（长度为4的ACK包）
                            if (opCode == 4 && countr == 4)
                            {
                                // 这是ACK包，不需要处理
                                continue;
                            }
                            // DATA that arrives before a WRQ has been accepted (isReceiving false)
                            // falls to the unknown-opcode log line.
                            if (opCode == 3 && isReceiving) // DATA包
                            {
                                // Block number is big-endian; bytes 0x01, 0x2C give 300.
                                int blockNumber = (bufferr[2] << 8) | bufferr[3];
                                ProcessReceivedDataBlock(bufferr, blockNumber);
                            }
                            else
                            {                                
                                logger.Trace($"在40300端口收到未知的TFTP操作码: {opCode}，数据长度: {countr}", TraceType.Info);
                            }
                        }
                        else
                        {
                            logger.Trace($"在40300端口收到无效的数据包，长度: {countr}", TraceType.Info);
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
        /// 处理写请求包
        /// </summary>
        /// <param name="data">数据包</param>
        /// <param name="count">数据长度</param>
        /// <param name="deviceIp">设备IP</param>
        private void ProcessWriteRequest(byte[] data, int count, string deviceIp)
        {
            try
            {
                // The whole WRQ check and setup run under stateLock so they cannot interleave with
                // the timeout path's reads of isReceiving and expectedBlockNumber.
                lock (stateLock)
                {
                    // Once a transfer is under way, a repeated WRQ is ignored instead of
                    // restarting it.
                    if (isReceiving)
                    {                       
                        logger.Trace($"忽略重复的WRQ请求 - 当前已有正在进行的接收操作", TraceType.Warning);
                        return;
                    }

                    // 验证操作码
                    if (data[0] != 0 || data[1] != OP_WRQ)
                    {
                        logger.Trace("无效的写请求操作码: " + data[0] + "," + data[1], TraceType.Error);
                        return;
                    }

                    // Four bytes is the least that can hold the opcode plus two NUL terminators.
                    if (count < 4)
                    {
                        logger.Trace("写请求数据包长度不足: " + count + " 字节", TraceType.Error);
                        return;
                    }

                    // 解析文件名
                    int filenameStart = 2;
                    int filenameEnd = filenameStart;
                    // Scans for the NUL ending the file name; none before count means a malformed
                    // request.
                    while (filenameEnd < count && data[filenameEnd] != 0)
                    {
                        filenameEnd++;
                    }

                    if (filenameEnd >= count)
                    {
                        logger.Trace("文件名格式错误", TraceType.Error);
                        return;
                    }

                    // File name is the bytes between offset 2 and its terminator; e.g.
                    // "a.bin\0octet\0" gives "a.bin" and then the mode starting at offset 8.
                    byte[] filenameBytes = new byte[filenameEnd - filenameStart];
                    Array.Copy(data, filenameStart, filenameBytes, 0, filenameEnd - filenameStart);
                    string filename = Encoding.ASCII.GetString(filenameBytes);

                    // 解析传输模式
                    int modeStart = filenameEnd + 1;
                    int modeEnd = modeStart;
                    while (modeEnd < count && data[modeEnd] != 0)
                    {
                        modeEnd++;
                    }

                    if (modeEnd >= count)
                    {
                        logger.Trace("传输模式格式错误", TraceType.Error);
                        return;
                    }

                    byte[] modeBytes = new byte[modeEnd - modeStart];
                    Array.Copy(data, modeStart, modeBytes, 0, modeEnd - modeStart);
                    // The mode comparison is case-sensitive, so only lowercase "octet" is
                    // accepted.
                    string mode = Encoding.ASCII.GetString(modeBytes);

                    // 验证传输模式
                    if (OctetMode != mode)
                    {
                        logger.Trace("传输模式不匹配 - 期望: octet, 实际: " + mode, TraceType.Error);
                        return;
                    }

                    // 验证文件名
                    if (string.IsNullOrEmpty(filename) || filename.Length > 255)
                    {
                        // Empty names and names over 255 characters are rejected before any path
                        // is built.
                        logger.Trace("无效的文件名: " + filename, TraceType.Error);
                        return;
                    }

                    // The device-supplied name is resolved under the application's log folder,
                    // ignoring the savePath the caller gave.
                    string logDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"));
                    string targetPath = Path.GetFullPath(Path.Combine(logDirectory, filename));
                    // Adding the trailing separator stops a sibling such as "logs" from passing
                    // the prefix test for "log".
                    string logDirectoryPrefix = logDirectory.EndsWith(Path.DirectorySeparatorChar.ToString())
                        ? logDirectory
                        : logDirectory + Path.DirectorySeparatorChar;
                    // Names that resolve outside the log folder, such as "..\x", are rejected
                    // here.
                    if (!targetPath.StartsWith(logDirectoryPrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        logger.Trace("无效的文件名: " + filename, TraceType.Error);
                        return;
                    }

                    // 初始化接收状态
                    isReceiving = true;
                    // From here on, SaveReceivedFile writes to this path.
                    receiveFileName = filename;
                    receiveSavePath = targetPath;
                    expectedBlockNumber = 1; // WRQ后设备从块1开始发送数据
                    receiveTotalSize = 0;

                    // 确保目录存在
                    string directory = Path.GetDirectoryName(receiveSavePath);
                    // Directory creation and the block-0 ACK both run inside stateLock, so the
                    // lock is held across SendAckPacket's 50 ms sleep.
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }

                    // 发送确认包(块0)
                    SendAckPacket(0);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"处理写请求失败: {ex.Message}");
                lock (stateLock)
                {
                    // Leaves the transfer ready to accept a new WRQ after a failed setup.
                    isReceiving = false;
                }
            }
        }

        /// <summary>
        /// 等待传输完成
        /// </summary>
        private async Task WaitForTransferCompletion(CancellationToken cancellationToken)
        {
            // Elapsed time is measured from the start of this wait, not from the last packet.
            DateTime startTime = DateTime.Now;

            // Polls every 100 ms; after 10 s the check logs on every poll but does not leave the
            // loop, which ends only on upgradeIsEnd or cancellation.
            while (!upgradeIsEnd && !cancellationToken.IsCancellationRequested)
            {
                // 检查是否超时
                if ((DateTime.Now - startTime).TotalMilliseconds > 10000) // 传输完成超时10秒
                {
                    logger.Trace("文件传输超时", TraceType.Error);
                }

                await Task.Delay(100, cancellationToken);
            }

            if (cancellationToken.IsCancellationRequested)
            {
                logger.Trace("文件传输被取消",TraceType.Warning);
            }
        }

        /// <summary>
        /// 处理接收到的数据块
        /// </summary>
        /// <param name="data">数据包</param>
        /// <param name="blockNumber">块号</param>
        private void ProcessReceivedDataBlock(byte[] data, int blockNumber)
        {
            try
            {
                    // Runs on the receive thread without stateLock.
                    if (!isReceiving)
                        return; // 不在接收状态，忽略数据

                    lastPacketTime = DateTime.Now;
                    // Any DATA packet, even one with the wrong block number, clears the retry
                    // count and restarts the silence window.
                    retryCount = 0;
                
                    // 验证操作码
                    if (data[0] != 0 || data[1] != OP_DATA)
                    {
                        logger.Trace("无效的数据包操作码: " + data[0] + "," + data[1], TraceType.Error);
                        return;
                    }

                    // Payload is everything after the 4-byte header.
                    int dataLength = data.Length - 4;

                    // 检查是否是期望的数据块
                    if (blockNumber == expectedBlockNumber)
                    {
                        // An empty block with the expected number ends a file whose size is a
                        // multiple of 512: e.g. 1024 bytes arrive as blocks 1 and 2 of 512 bytes
                        // and an empty block 3.
                        if (data.Length == 4)
                        {
                            OnProgressChanged(new TransferProgressEventArgs(100, "接收完成 100%"));
                            SendAckPacket(blockNumber);
                            SaveReceivedFile();
                            upgradeIsEnd = true;
                        }
                        else if(data.Length == 516)
                        {
                            // A 516-byte packet is a full 512-byte block, so more blocks follow.
                            byte[] blockData = new byte[dataLength];
                            Array.Copy(data, 4, blockData, 0, dataLength);
                            receivedData.AddRange(blockData);
                            receiveTotalSize += dataLength;
                            SendAckPacket(blockNumber);
                            expectedBlockNumber++;

                            // The final size is not known, so the figure is an estimate: after
                            // block 1 it is 512/1024 = 50%, after block 2 1024/1536 = 66%, after
                            // block 3 75%.
                            double progressPercent = ((double)receiveTotalSize / (receiveTotalSize + dataLength)) * 100;
                            OnProgressChanged(new TransferProgressEventArgs(
                                (int)progressPercent,
                                $"接收中... {progressPercent:F0}%"));
                        }                        
                        else
                        {
                            // 最后一个数据块，确认并保存
                            if (dataLength > 0)
                            {
                                // Any other length is a short last block; its payload is appended
                                // before the file is saved.
                                byte[] blockData = new byte[dataLength];
                                Array.Copy(data, 4, blockData, 0, dataLength);
                                receivedData.AddRange(blockData);
                                receiveTotalSize += dataLength;
                            }
                            // The final block is ACKed before the save so the device can finish
                            // without waiting on the disk write.
                            SendAckPacket(blockNumber);
                            expectedBlockNumber++;

                            // 更新进度
                            OnProgressChanged(new TransferProgressEventArgs(
                                100,
                                $"接收中... 100%"));
                            // SaveReceivedFile sets upgradeIsEnd, which ends both the receive loop
                            // and the caller's wait.
                            SaveReceivedFile();
                        }
                    }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"处理接收数据块失败: {ex.Message}");
            }
        }

        /// <summary>
        /// 发送ACK确认包
        /// </summary>
        /// <param name="blockNumber">块号</param>
        private void SendAckPacket(int blockNumber)
        {
            try
            {
                // Layout is opcode 4 then the low 16 bits of the block number big-endian; e.g. 300
                // gives 00 04 01 2C.
                byte[] ackPacket = new byte[4];
                ackPacket[0] = 0; // 操作码高字节
                ackPacket[1] = OP_ACK; // 操作码低字节
                ackPacket[2] = (byte)(blockNumber >> 8); // 块号高字节
                ackPacket[3] = (byte)(blockNumber & 0xFF); // 块号低字节

                if (udpClients.Count > 0)
                {
                    // Every ACK waits 50 ms first, and this runs on the receive thread, so each
                    // block costs at least 50 ms.
                    Thread.Sleep(50); // 等待设备完成数据块发送
                    // With no client in udpClients the ACK is silently skipped.
                    udpClients[0].Send(ackPacket, ackPacket.Length, new IPEndPoint(IPAddress.Parse(ReIP), TransferPort));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"发送确认包失败: {ex.Message}");
            }
        }

        /// <summary>
        /// 验证传输完整性
        /// </summary>
        private bool ValidateTransferIntegrity()
        {
            try
            {
                // Empty or null data fails the check; any other size passes, and the count below
                // is only logged.
                if (fileData == null || fileData.Length == 0)
                {
                    logger.Trace("传输完整性验证失败：文件数据为空", TraceType.Error);
                    return false;
                }

                // 计算期望的数据块数量
                int expectedBlocks = (fileData.Length + DataBlockSize - 1) / DataBlockSize;
                bool needsEndPacket = (fileData.Length % DataBlockSize == 0);

                if (needsEndPacket)
                {
                    expectedBlocks++;
                }

                logger.Trace(
                    $"TFTP传输完整性验证 - 文件大小: {fileData.Length} 字节, 期望数据块数: {expectedBlocks}, 需要结束包: {needsEndPacket}",
                    TraceType.Info);

                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"传输完整性验证失败: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 检查端口是否可用（提供更好的状态反馈）
        /// </summary>
        private bool IsPortAvailable(string ipAddress, int port)
        {
            try
            {
                // Binding a throwaway socket tests whether the address and port can be taken; the
                // using block releases it straight away.
                using (var testSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    try
                    {
                        testSocket.Bind(new IPEndPoint(IPAddress.Parse(ipAddress), port));
                        logger.Trace($"端口检查通过 - IP: {ipAddress}, 端口: {port}", TraceType.Info);
                        return true;
                    }
                    catch (SocketException ex)
                    {
                        // A bind failure means the port is taken or the address is not local, and
                        // reports false.
                        logger.Trace($"端口检查失败 - IP: {ipAddress}, 端口: {port}, 错误: {ex.SocketErrorCode}",
                            TraceType.Info);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"端口检查异常: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Writes receivedData to receiveSavePath, raises TransferCompleted, ends the receive loop
        /// and clears the state for the next transfer.
        /// </summary>
        private void SaveReceivedFile()
        {
            try
            {
                lock (stateLock)
                {
                    // With no bytes gathered nothing is written and no completion event is raised,
                    // so upgradeIsEnd is left unchanged here.
                    if (receivedData.Count > 0)
                    {
                        File.WriteAllBytes(receiveSavePath, receivedData.ToArray());
                        OnTransferCompleted(new TransferCompletedEventArgs(true, "文件接收成功: " + receiveFileName));
                        isReceiving = false;
                        upgradeIsEnd = true; // 确保传输结束标志被设置
                        receivedData.Clear(); // 清空数据避免重复写入
                        expectedBlockNumber = 1; // 重置块号
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"保存接收文件失败: {ex.Message}");
                // A failed write resets the receive state but leaves upgradeIsEnd unset, so the
                // receive loop keeps polling.
                lock (stateLock)
                {
                    isReceiving = false;
                    receivedData.Clear();
                    expectedBlockNumber = 1;
                }
            }
        }

        /// <summary>
        /// 等待端口释放（带等待机制和状态检查）
        /// </summary>
        private bool WaitForPortRelease(string ipAddress, int port, int maxRetries = 3, int delayMs = 1000)
        {
            // Tries up to maxRetries times and sleeps between attempts but not after the last; the
            // defaults give 3 checks with about 2 s of sleeping.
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
        /// 清理连接资源
        /// </summary>
        private void CleanupConnections()
        {
            // Setting the flag first lets the receive loop see it within one 10 ms pass.
            try
            {
                // 首先确保停止接收
                upgradeIsEnd = true;                                
                // 等待接收线程结束
                if (udpReceiveThread != null && udpReceiveThread.IsAlive)
                {
                    try
                    {
                        // 尝试等待线程结束，但不要设置Abort，避免在栈展开过程中遇到问题
                        // 注意：不在此处设置Abort，避免在栈展开过程中遇到SEHException

                        if (udpReceiveThread != null && !udpReceiveThread.Join(2000)) // 等待2秒
                        {
                            logger.Trace("UDP接收线程未在2秒内退出，继续等待1秒...", TraceType.Info);
                            // 如果2秒内没有退出，再等待1秒
                            if (udpReceiveThread != null && !udpReceiveThread.Join(1000))
                            {
                                logger.Trace("UDP接收线程未在3秒内退出，强制清理", TraceType.Info);
                            }
                        }
                        else
                        {
                            logger.Trace("UDP接收线程已正常退出", TraceType.Info);
                        }
                    }
                    catch (System.Threading.ThreadInterruptedException)
                    {
                        logger.Trace($"等待线程结束时被打断", TraceType.Info);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, $"等待UDP接收线程结束失败: {ex.Message}");
                    }
                    finally
                    {
                        // 确保线程引用被清理，避免资源泄漏和TID冲突
                        udpReceiveThread = null;
                    }
                }                                                
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"清理连接失败: {ex.Message}");
            }
        }

        /// <summary>
        /// 触发进度变化事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnProgressChanged(TransferProgressEventArgs e)
        {
            // Handlers run on the receive thread, and a slow handler delays the next ACK.
            ProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 触发传输完成事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnTransferCompleted(TransferCompletedEventArgs e)
        {
            // Raised from SaveReceivedFile while stateLock is held, so a handler must not wait on
            // another thread that needs that lock.
            TransferCompleted?.Invoke(this, e);
        }

        #endregion 公共方法
    }
}
