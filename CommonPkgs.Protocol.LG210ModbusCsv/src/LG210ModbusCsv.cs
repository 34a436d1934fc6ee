/*
 * Converts a Modbus point table CSV into one compact JSON configuration file per node ID, and
 * turns such files back into a CSV. GenerateJsonFromCsv reads rows with ReadCsv, groups them by
 * node ID and has CreateNodeConfig build each node's slave table (Ctable) and report table
 * (Rtable). A row's data line number is the key that links its point in Ctable to its entry in
 * Rtable.Datas. ConvertJsonToCsv walks Ctable and joins each point to the report columns that
 * ConvertRuleToStrings and ConvertRuleToString rebuild from Rtable's rule IDs.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Extensions.Logging;
using System.Text.RegularExpressions;
using System.Text.Json;
using CommonPkgs.Protocol.LG210ModbusCsv.Internals;
using System.Text.Json.Serialization;
using System.Linq;
using System.Text.Encodings.Web;
using System.Collections.Generic;


namespace CommonPkgs.Protocol.LG210ModbusCsv
{
    public class LG210ModbusCsv
    {
        /// <summary>
        /// May be null; every log call uses ?. so the class works without a logger.
        /// </summary>
        private readonly ILogger logger;

        public LG210ModbusCsv(ILogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Returns the file names (nodeId.json) that were written, in group order. Each JSON file
        /// goes next to the CSV, or into the current directory when the path has no directory part.
        /// An exception stops the remaining groups, but files already written stay and their names
        /// are still returned.
        /// </summary>
        public List<string> GenerateJsonFromCsv(string filePath)
        {
            var ret = new List<string>();
            try
            {
                // 获取CSV文件所在的目录
                string directory = Path.GetDirectoryName(filePath);
                if (string.IsNullOrEmpty(directory))
                {
                    directory = Directory.GetCurrentDirectory();
                }
                string baseDirectory = Path.GetFullPath(directory);

                // 按nodeId分组
                var groupedData = ReadCsv(filePath).GroupBy(row => row.NodeId);

                foreach (var group in groupedData)
                {

                    // 取nodeId第一条记录生成配置
                    var nodeConfig = CreateNodeConfig(group);

                    // 构建nodeId的配置文件名：nodeId.json
                    string filename = group.Key + ".json";

                    // 组合完整的文件路径
                    string jsonFilePath = Path.GetFullPath(Path.Combine(baseDirectory, filename));
                    // Skips node IDs whose file would resolve outside the CSV's directory; for
                    // example a NodeId of "../x" resolves into the parent directory, so it is
                    // skipped with a warning.
                    if (!IsInsideDirectory(baseDirectory, jsonFilePath))
                    {
                        logger?.LogWarning($"节点id不能用作文件名: {group.Key}");
                        continue;
                    }

                    var jsonOptions = new JsonSerializerOptions
                    {
                        WriteIndented = false, // 不格式化输出
                        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, // 忽略null值
                        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, // 中文作常规码点输出
                        Converters = { new ObjectToInferredTypesConverter() }
                    };

                    // 保存到JSON文件
                    File.WriteAllText(jsonFilePath, JsonSerializer.Serialize(nodeConfig, jsonOptions));
                    ret.Add(filename);
                    logger?.LogTrace($"生成节点配置文件: {filename}");

                }

            }
            catch (Exception ex)
            {
                logger?.LogError(ex, "生成JSON配置文件时出错");
            }

            return ret;
        }

        /// <summary>
        /// True only when fullPath lies strictly below baseDirectory. A separator is appended
        /// before the prefix test so that a sibling such as C:\data2 does not match base C:\data,
        /// and the length check excludes the base itself. Case is ignored.
        /// </summary>
        private static bool IsInsideDirectory(string baseDirectory, string fullPath)
        {
            string basePath = baseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                && fullPath.Length > basePath.Length;
        }

        /// <summary>
        /// Returns every data row that parsed, in file order. A row that fails to parse is logged
        /// and dropped; a failure opening or reading the file returns the rows gathered so far.
        /// </summary>
        private List<CsvRow> ReadCsv(string filePath)
        {
            List<CsvRow> data = new List<CsvRow>();
            int currentLine = 0;

            try
            {
                using (StreamReader reader = new StreamReader(filePath, Encoding.UTF8))
                {
                    logger?.LogTrace($"---------------开始读取CSV文件--------------");
                    // 跳过标题行
                    string headerLine = reader.ReadLine();
                    if (headerLine == null)
                    {
                        logger?.LogWarning("CSV文件为空或无法读取");
                        return data;
                    }

                    currentLine++;

                    string line;

                    while ((line = reader.ReadLine()) != null)
                    {

                        if (string.IsNullOrWhiteSpace(line))
                            continue;

                        // Fields are taken by position, in the column order of the header that
                        // ConvertJsonToCsv writes.
                        string[] fields = line.Split(',');

                        try
                        {
                            // LineNumber becomes the point's key in both Ctable and Rtable, so it
                            // must be unique within a node; numbering over the whole file ensures
                            // this.
                            CsvRow row = new CsvRow
                            {
                                LineNumber = currentLine,
                                NodeId = fields.GetFiled(0),
                                SlaveName = fields.GetFiled(1),
                                SlaveAddress = fields.GetIntFiled(2),
                                PointName = fields.GetFiled(3),
                                FunctionCode = fields.GetIntFiled(4),
                                RegisterAddress = fields.GetIntFiled(5),
                                DataType = fields.GetIntFiled(6).DataTypeToInt(),
                                ColumnFormat = fields.GetFiled(7),
                                ReportType = fields.GetIntFiled(8),
                                ChangeReportValue = fields.GetFiled(9),
                                TimerReportValue = fields.GetFiled(10)
                            };


                            // 添加到结果列表
                            data.Add(row);
                        }
                        catch (Exception ex)
                        {
                            string errMsg = new StringBuilder()
                                .Append($"解析数据行 {currentLine} 出错: ")
                                .Append(ex.Message)
                                .ToString();
                            logger?.LogError(ex, errMsg);
                        }
                        currentLine++;

                    }
                }
            }
            catch (Exception ex)
            {
                logger?.LogError(ex, "读取CSV文件时发生错误");
            }

            return data;
        }

        /// <summary>
        /// Builds one node's JSON model from its rows. Total counts all rows of the node (3 rows
        /// give BeginIndex 0 and EndIndex 2), and Stamp is the current UTC time in whole seconds
        /// since the Unix epoch.
        /// </summary>
        private NodeConfig CreateNodeConfig(IGrouping<string, CsvRow> group)
        {
            // 获取该节点下的所有记录
            List<CsvRow> nodes = group.ToList();

            // 获取节点下的所有从机分组
            var slaveGroups = nodes.GroupBy(r => new { r.SlaveName, r.SlaveAddress }).ToList();

            // 创建节点配置对象
            NodeConfig nodeConfig = new NodeConfig
            {
                Total = nodes.Count, // 总数据点数
                BeginIndex = 0,  // 开始索引
                EndIndex = nodes.Count - 1, // 结束索引
                Version = "V1.0", // 默认版本
                Stamp = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, // 当前时间戳

                // 初始化Ctable列表
                Ctable = new List<SlaveConfig>(),

                // 初始化Rtable
                Rtable = new RTableConfig
                {
                    Server = ["usrcloud"], // 默认上报方式
                    Format =[
                        new(){
                            Type = 3
                        }
                    ],
                    Rules = [],
                    Datas = []
                }
            };

            // 遍历每个从机分组
            foreach (var slaveGroup in slaveGroups)
            {
                // Rows are grouped by the pair of slave name and address, so one name on two
                // addresses gives two slaves. The slave's key is the smallest line number among
                // its rows.
                int slaveKey = slaveGroup.Min(r => r.LineNumber);

                // Port holds the transport, a fixed 1, and the slave address at index 2, which is
                // where ConvertJsonToCsv reads the address back. Points are ordered by line number
                // and keep it as their Key.
                SlaveConfig slaveConfig = new SlaveConfig
                {
                    Key = slaveKey,
                    Name = slaveGroup.Key.SlaveName,
                    Prot = "mbrtu",
                    Port = new List<object> { "uart", 1, slaveGroup.Key.SlaveAddress },
                    Group = 1,
                    // 添加数据点
                    Datas = slaveGroup.OrderBy(r => r.LineNumber).Select(r => new PointConfig
                    {
                        Key = r.LineNumber,
                        Name = r.PointName,
                        Type = r.DataType,
                        Addr = ConvertExtensions.FuncodeAddToAddr(r.FunctionCode, r.RegisterAddress),
                        Colf = r.ColumnFormat
                    }).ToList()
                };

                // 添加从机配置到Ctable
                nodeConfig.Ctable.Add(slaveConfig);
            }

            // Adds one Rtable entry per row, in line order, and appends its rules to the Rules
            // list that all rows share. The rule IDs in Rid are 1-based positions in that list,
            // which ConvertRuleToStrings relies on when it maps ID i+1 to Rules[i].
            foreach (CsvRow row in nodes.OrderBy(r=>r.LineNumber))
            {
                //数据上报规则处理
                int commonRuleId = 0;
                //如果 ReportType 是3 或者 4 表示 3 是定时上报与变化上报的组合，4 是定时上报与定时全量上报的组合
                if (row.ReportType == 3 || row.ReportType == 4)
                {
                    commonRuleId = 1;
                }

                // Rid starts with 0 for a single rule and with 1 for a combined pair;
                // ConvertRuleToStrings tells the two apart by this first element and by the list
                // length.
                List<int> rids = new() { commonRuleId };
                if (commonRuleId == 0)
                {

                    // CSV report types map to rule types as follows: 0 to Type 2, 1 to Type 3
                    // carrying the change value, and 2 to Type 1 carrying the period. The period
                    // must parse as an integer, or the exception ends GenerateJsonFromCsv's loop.
                    switch (row.ReportType)
                    {
                        case 0:
                            nodeConfig.Rtable.Rules.Add(new ReportRule { Type = 2 });
                            break;
                        case 1:
                            nodeConfig.Rtable.Rules.Add(new ReportRule { Type = 3, Change = row.ChangeReportValue });
                            break;
                        case 2:
                            nodeConfig.Rtable.Rules.Add(new ReportRule { Type = 1, Period = Int32.Parse(row.TimerReportValue) });
                            break;
                    }

                    // The new rule's 1-based ID is the list count after adding: with two earlier
                    // rules, a type 1 row adds the third rule and gets Rid [0, 3].
                    rids.Add(nodeConfig.Rtable.Rules.Count);
                }
                else
                {
                    // Type 3 adds a timer rule and then a change rule; type 4 adds a timer rule
                    // and then a Type 2 rule. Putting the timer rule first fixes the order that
                    // ConvertRuleToStrings sees.
                    if (row.ReportType == 3)
                    {
                        nodeConfig.Rtable.Rules.Add(new ReportRule { Type = 1, Period = Int32.Parse(row.TimerReportValue) });
                        nodeConfig.Rtable.Rules.Add(new ReportRule { Type = 3, Change = row.ChangeReportValue });
                    }
                    else if (row.ReportType == 4)
                    {
                        nodeConfig.Rtable.Rules.Add(new ReportRule { Type = 1, Period = Int32.Parse(row.TimerReportValue) });
                        nodeConfig.Rtable.Rules.Add(new ReportRule { Type = 2 });
                    }

                    // The pair just added holds the last two IDs: with an empty list, a type 3 row
                    // adds rules 1 and 2 and gets Rid [1, 1, 2].
                    rids.Add(nodeConfig.Rtable.Rules.Count - 1);
                    rids.Add(nodeConfig.Rtable.Rules.Count);
                }

                nodeConfig.Rtable.Datas.Add(new RTableData {
                    Key = row.LineNumber,
                    Name = row.PointName,
                    Rid = rids
                });
            }

            return nodeConfig;
        }

        /// <summary>
        /// Writes one CSV holding every point of the listed JSON files under a header row; the node
        /// ID column comes from each file name, not from the JSON. Missing files are skipped. A
        /// badly formed name or any exception returns false at once, leaving the rows written so
        /// far in the output.
        /// </summary>
        public bool ConvertJsonToCsv(string jsonDirectory, List<string> filenames, string outputCsvPath)
        {
            using (var writer = new StreamWriter(outputCsvPath, false, Encoding.UTF8))
            {
                writer.WriteLine(
                    "节点ID,从机名称,从机地址,点位名称,功能码,寄存器地址,数据类型,数据计算,上报方式,变化幅度,周期时间");

                foreach (string filename in filenames)
                {
                    try
                    {
                        string jsonFilePath = Path.Combine(jsonDirectory, filename);
                        if (!File.Exists(jsonFilePath))
                        {
                            logger?.LogWarning($"文件不存在: {jsonFilePath}");
                            continue;
                        }

                        string pattern = @"^[0-9A-F]{8}$";

                        string input = Path.GetFileNameWithoutExtension(filename);

                        // The file name is tested without its extension. So "0A1B2C3D.json" and
                        // "0A1B2C3D" both pass; the name must be eight uppercase hex digits.
                        if (Regex.IsMatch(input, pattern))
                        {
                        }
                        else
                        {
                            logger?.LogWarning($"节点id非8位16进制:{jsonFilePath}");
                            return false;
                        }

                        string jsonString = File.ReadAllText(jsonFilePath);
                        // Reads with the default serializer options, so the converter registered
                        // in GenerateJsonFromCsv is not used here.
                        var nodeConfig = JsonSerializer.Deserialize<NodeConfig>(jsonString, (JsonSerializerOptions)null);

                        // addrIndex runs across all slaves of the node. Report rules are looked up
                        // by point key, so the order of Rtable.Datas does not matter.
                        int addrIndex = 0;
                        foreach (var slave in nodeConfig.Ctable)
                        {
                            // 获取从机地址
                            string slaveAddress = slave.Port.Count >= 3
                                ? slave.Port[2].ToString()
                                : string.Empty;

                            // Each point becomes one row. Text fields are escaped, and the stored
                            // Addr is split back into the function code and register columns. The
                            // three report columns are appended unescaped, as the fragment
                            // ConvertRuleToStrings built for the point's key. If a key has no
                            // fragment, the lookup throws and the run ends with false.
                            foreach (var datum in slave.Datas)
                            {
                                // 构建CSV行
                                string line = string.Join(",",
                                    escapeCsvField(input), escapeCsvField(slave.Name), escapeCsvField(slaveAddress),
                                    escapeCsvField(datum.Name), escapeCsvField(datum.Addr.ConvertDataAddrToCode().ToString()),
                                    escapeCsvField(datum.Addr.ConvertDataAddrToAddr().ToString()), escapeCsvField(datum.Type.JsonToDataType().ToString()),
                                    escapeCsvField(datum.Colf),
                                    ConvertRuleToStrings(nodeConfig)[datum.Key]
                                    
                                );
                                writer.WriteLine(line);

                                addrIndex++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger?.LogTrace($"处理文件 {filename} 时出错: {ex.Message}");
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Maps each point's key to a "reportType,change,period" CSV fragment. Points that yield
        /// an empty rule get no entry.
        /// </summary>
        private Dictionary<int,string> ConvertRuleToStrings(NodeConfig nodeConfig)
        {
            Dictionary<int, string> ret = [];
            int index = 0;
            // 创建规则ID到规则的映射，索引从1开始
            var ruleMap = new Dictionary<int, ReportRule>();
            if (nodeConfig.Rtable?.Rules != null)
            {
                for (int i = 0; i < nodeConfig.Rtable.Rules.Count; i++)
                {
                    ruleMap[i + 1] = nodeConfig.Rtable.Rules[i];
                }
            }

            // 处理每个数据点
            if (nodeConfig.Rtable?.Datas != null)
            {
                foreach (var datum in nodeConfig.Rtable.Datas)
                {
                    if (datum.Rid != null && datum.Rid.Count >0)
                    {
                        string rule = string.Empty;
                        // A Rid of [0, id] holds one rule, and a Rid of length three holds a
                        // combined pair at positions 1 and 2. Any other shape leaves rule empty,
                        // so the point gets no entry.
                        if(datum.Rid.Count == 2 && datum.Rid[0] == 0)
                        {
                            // 单规则处理
                            int ruleId = datum.Rid[1];
                            if (ruleMap.ContainsKey(ruleId))
                            {
                                var ruleConfig = ruleMap[ruleId];
                                // A timer rule with period 60 gives "2,,60", a change rule with
                                // change 5 gives "1,5,", and a full rule gives "0,,", matching the
                                // CSV report type, change and period columns.
                                rule = ConvertRuleToString(ruleConfig);
                            }
                        }else if(datum.Rid.Count == 3)
                        {
                            // 组合规则处理

                            int ruleId1 = datum.Rid[1];
                            int ruleId2 = datum.Rid[2];
                            string rule1 = string.Empty;
                            string rule2 = string.Empty;
                            if (ruleMap.ContainsKey(ruleId1))
                            {
                                rule1 = ConvertRuleToString(ruleMap[ruleId1]);
                            }

                            if (ruleMap.ContainsKey(ruleId2))
                            {
                                rule2 = ConvertRuleToString(ruleMap[ruleId2]);
                            }


                            // A found rule always yields three parts. A missing ID leaves an empty
                            // string whose only part is empty, which falls through to the
                            // unsupported branch.
                            string[] ruleParts1 = rule1.Split(',');
                            string[] ruleParts2 = rule2.Split(',');

                            int type = -1;
                            string timer = string.Empty;
                            string change = string.Empty;
                            // The pair is matched in either order by the CSV type codes it
                            // produced. Trace for Rid [1, 1, 2] from a type 3 row with period 60
                            // and change 5: rule1 is "2,,60" and rule2 is "1,5,", so the second
                            // branch sets timer to "5" and change to "60", giving "3,5,60".
                            if (ruleParts1[0] == "1" && ruleParts2[0] == "2")
                            {
                                //组合类型配置3
                                type = 3;
                                timer = ruleParts1[1].Trim('"');
                                change = ruleParts2[2].Trim('"');
                            }
                            else if(ruleParts1[0] == "2" && ruleParts2[0] == "1")
                            {
                                //组合类型配置3
                                type = 3;
                                timer = ruleParts2[1].Trim('"');
                                change = ruleParts1[2].Trim('"');
                            }
                            else if (ruleParts1[0] == "0" && ruleParts2[0] == "2")
                            {
                                //组合类型配置4
                                type = 4;
                                timer = string.Empty;
                                change = ruleParts2[2].Trim('"');
                            }
                            else if (ruleParts1[0] == "2" && ruleParts2[0] == "0")
                            {
                                //组合类型配置4
                                type = 4;
                                timer = string.Empty;
                                // For a Rid from a type 4 row, rule1 is the timer rule, e.g.
                                // "2,,60", and rule2 is the full rule "0,,", so the period lands
                                // in the last column: "4,,60".
                                change = ruleParts1[2].Trim('"');
                            }
                            else
                            {
                                //不支持的组合类型
                                type = -1;
                                timer = string.Empty;
                                change = string.Empty;
                            }
                            rule = string.Format("{0},{1},{2}", type, timer, change);

                        }
                        if(!string.IsNullOrEmpty(rule))
                        {
                            ret[datum.Key] = rule;
                            index++;
                        }

                    }
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Undoes CreateNodeConfig's mapping: Type 1 becomes 2 with its period, Type 2 becomes 0,
        /// and Type 3 becomes 1 with its change value. A null rule gives an empty string, and an
        /// unknown type gives an empty first part.
        /// </summary>
        private string ConvertRuleToString(ReportRule rule)
        {
            if (rule == null)
                return string.Empty;

            string ruleType = string.Empty;
            string change = string.Empty;
            string timer = string.Empty;

            // 根据rule.Type确定规则类型
            int retType = rule.Type;
            switch (retType)
            {
                case 1:
                    // 定时上报规则
                    ruleType = "2";
                    // A period of zero or less, or a missing change value, is written as "0".
                    timer = rule.Period > 0 ? rule.Period.ToString() : "0";
                    break;
                case 2:
                    // 全量规则
                    ruleType = "0";
                    break;
                case 3:
                    // 变化上报规则
                    ruleType = "1";
                    change = !string.IsNullOrEmpty(rule.Change) ? rule.Change : "0";
                    break;
                default:
                    // 未知规则类型
                    ruleType = string.Empty;
                    break;
            }

            // 构建规则字符串
            return string.Format("{0},{1},{2}", ruleType, change, timer);
        }

        /// <summary>
        /// Quotes a field holding a comma, quote or line break and doubles inner quotes, so a"b,c
        /// becomes "a""b,c"; null and empty both give an empty field.
        /// </summary>
        private string escapeCsvField(string field)
        {
            if (string.IsNullOrEmpty(field))
            {
                return string.Empty;
            }

            // 如果包含逗号、引号或换行符，需要用引号包围
            if (field.Contains(",") || field.Contains("\"") || field.Contains("\r") || field.Contains("\n"))
            {
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }

            return field;
        }

    }


}
