namespace WinService.Model
{
    /// <summary>
    /// 保存的服务
    /// </summary>
    public class SysService
    {
        public string Id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 服务名，从服务文件中读取
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 服务文件路径
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 程序启动时是否启动服务
        /// </summary>
        public bool IsStart { get; set; }
    }
}
