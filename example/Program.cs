/*
 * Builds a two-column grid holding each command-line value and whether RegexOperator.IsValidIp
 * accepts it, exports the grid to the path given as the first argument, then prints that path.
 */
using System;
using System.Windows.Forms;
using DataSyncCommon;

namespace ExportExample
{
    /// <summary>
    /// 示例：把每个值及其是否为合法 IP 导出到文件
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("value", "值");
            grid.Columns.Add("isValidIp", "IsValidIp");
            // Starts at 1 because args[0] is the output path, not a value.
            for (int i = 1; i < args.Length; i++)
            {
                grid.Rows.Add(args[i], RegexOperator.IsValidIp(args[i]));
            }
            ExportExcel.Export(grid, args[0]);
            Console.WriteLine(args[0]);
        }
    }
}
