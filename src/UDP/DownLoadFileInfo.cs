namespace UDP
{
    /// <summary>
    /// 一个下载任务: 地址和 files.txt 里的相对文件名
    /// </summary>
    public class DownLoadFileInfo
    {
        public string url;
        public string file;

        public DownLoadFileInfo(string url, string file)
        {
            this.url = url;
            this.file = file;
        }
    }
}
