namespace DataSyncErrorInfo
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public class MessageInfo
    {
        /// <summary>
        /// 未安装Excel
        /// </summary>
        public const string Excel_None = "未安装Excel，无法导出";

        /// <summary>
        /// 导出Excel失败
        /// </summary>
        public const string Excel_ExportError = "导出Excel文件失败";

        /// <summary>
        /// 报警程序名称
        /// </summary>
        public const string Warning_name = "DataSyncWarning";
    }
}
