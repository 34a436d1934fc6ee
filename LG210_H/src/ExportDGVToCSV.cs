/*
 * Writes a DataTable to a UTF-8 CSV file whose path is built from the directory and file name. It
 * writes a header row first and then one line per DataRow. Header cells are skipped by column
 * name, while data cells are skipped by column position.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LG210_H
{
    public class ExportDGVToCSV
    {
        /// <summary>
        /// 导出csv，将DataTable中的数据导入到CSV中
        /// </summary>
        /// <param name="dt">数据源</param>
        /// <param name="fileName">csv文件名</param>
        /// <param name="path">导出路径</param>
        public static void TableToCsv(DataTable dt, string fileName, string path)
        {
            // The whole export runs inside a try whose catch is empty, so a failure at any step
            // ends the method without an exception reaching the caller.
            try
            {
                if (dt.Columns.Count < 0) return;

                // The path and file name are joined with no separator added. For example,
                // "D:\out\" plus "log" gives "D:\out\log.csv", so path must already end with a
                // separator for the file to land inside that directory.
                fileName = path + fileName + ".csv";
                string strFilePath = path, strFileName = fileName;
                if (!Directory.Exists(strFilePath))
                {
                    Directory.CreateDirectory(strFilePath);
                }
                FileStream fs;
                // An existing file is deleted first, so CreateNew always starts a fresh file and
                // never appends.
                if (!File.Exists(strFileName))
                {
                    fs = new FileStream(strFileName, FileMode.CreateNew, FileAccess.ReadWrite);
                }
                else
                {
                    File.Delete(strFileName);
                    fs = new FileStream(strFileName, FileMode.CreateNew, FileAccess.ReadWrite);
                }
                // Encoding.UTF8 also makes the writer emit a byte-order mark at the start of the
                // file.
                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);//使用UTF-8编码避免中文乱码
                int coloumnCount = dt.Columns.Count;

                //列标题
                for (int i = 0; i < coloumnCount; i++)
                {
                    //不导出某些列
                    if ((dt.Columns[i].ToString() == "Remarks") || (dt.Columns[i].ToString() == "RcvNum") || (dt.Columns[i].ToString() == "OnlineTime") || (dt.Columns[i].ToString() == "OnlineStatus"))
                    {
                        continue;
                    }
                    sw.Write(dt.Columns[i]);
                    // The separator depends on the column index, not on how many columns were
                    // written. A comma follows every column except the one with the last index.
                    if (i < coloumnCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                //插入换行符
                sw.Write(sw.NewLine);
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < coloumnCount; i++)
                    {
                        // Data cells at positions 2, 4, 6 and 9 are left out whatever their column
                        // names are.
                        switch (i)
                        {
                            case 2:
                                continue;
                            case 6:
                                continue;
                            case 9:
                                continue;
                        }
                        switch (i)
                        {
                            case 4:
                                continue;
                        }
                        // A non-null value gets a leading tab, and its commas become spaces so it
                        // cannot split into extra fields. A DBNull value is written as two double
                        // quotes.
                        if (!Convert.IsDBNull(row[i]))//当i列的值不空时赋值
                            sw.Write("\t" + row[i].ToString().Replace(",", " "));
                        else//否则赋空值
                            sw.Write("\"\"");
                        if (i < coloumnCount - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    sw.Write(sw.NewLine);
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch
            {
            }

        }


    }
}
