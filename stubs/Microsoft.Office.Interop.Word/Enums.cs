// 替身：代替外部的 Word 自动化接口 Microsoft.Office.Interop.Word，仅含本程序调用的成员。
namespace Microsoft.Office.Interop.Word
{
    #region 枚举
    /// <summary>
    /// 文字颜色（值按 0x00BBGGRR 排列）
    /// </summary>
    public enum WdColor
    {
        /// <summary>
        /// 黑色
        /// </summary>
        wdColorBlack = 0
    }

    /// <summary>
    /// 段落对齐方式
    /// </summary>
    public enum WdParagraphAlignment
    {
        /// <summary>
        /// 左对齐
        /// </summary>
        wdAlignParagraphLeft = 0,
        /// <summary>
        /// 居中
        /// </summary>
        wdAlignParagraphCenter = 1
    }

    /// <summary>
    /// 关闭文档或退出时是否保存
    /// </summary>
    public enum WdSaveOptions
    {
        /// <summary>
        /// 不保存改动
        /// </summary>
        wdDoNotSaveChanges = 0,
        /// <summary>
        /// 保存改动
        /// </summary>
        wdSaveChanges = -1,
        /// <summary>
        /// 询问是否保存（本替身不弹出询问，按保存处理）
        /// </summary>
        wdPromptToSaveChanges = -2
    }
    #endregion
}
