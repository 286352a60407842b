namespace PaperManagerSystemTest
{
    /// <summary>
    /// 试卷上传
    /// </summary>
    public class PaperUploadForm
    {
        /// <summary>
        /// 试卷视图，PaperView载入时设置
        /// </summary>
        public static PaperView PaperView = null;
    }
}
