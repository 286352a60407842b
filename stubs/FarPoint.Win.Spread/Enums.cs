// 替身：代替外部的表格控件库 FarPoint.Win.Spread，仅含本程序调用的成员。
namespace FarPoint.Win.Spread
{
    #region 设计器设置的选项（只保存，不改变显示）
    /// <summary>
    /// 复制到剪贴板时的选项
    /// </summary>
    public enum ClipboardOptions
    {
        /// <summary>
        /// 不带表头
        /// </summary>
        NoHeaders
    }

    /// <summary>
    /// 拆分框的显示策略
    /// </summary>
    public enum SplitBoxPolicy
    {
        /// <summary>
        /// 从不显示
        /// </summary>
        Never
    }

    /// <summary>
    /// 滚动条的显示策略
    /// </summary>
    public enum ScrollBarPolicy
    {
        /// <summary>
        /// 需要时显示（本替身总是按需要显示滚动条）
        /// </summary>
        AsNeeded
    }

    /// <summary>
    /// 可选的块
    /// </summary>
    public enum SelectionBlockOptions
    {
        /// <summary>
        /// 单元格
        /// </summary>
        Cells
    }

    /// <summary>
    /// 表头自动文字
    /// </summary>
    public enum HeaderAutoText
    {
        /// <summary>
        /// 空白（本替身的表头总是空白）
        /// </summary>
        Blank
    }
    #endregion

    #region 单元格对齐
    /// <summary>
    /// 单元格文字的水平对齐
    /// </summary>
    public enum CellHorizontalAlignment
    {
        /// <summary>
        /// 默认（靠左）
        /// </summary>
        General,
        /// <summary>
        /// 居中
        /// </summary>
        Center
    }

    /// <summary>
    /// 单元格文字的垂直对齐
    /// </summary>
    public enum CellVerticalAlignment
    {
        /// <summary>
        /// 默认（居中）
        /// </summary>
        General,
        /// <summary>
        /// 居中
        /// </summary>
        Center
    }
    #endregion
}

namespace FarPoint.Win.Spread.Model
{
    /// <summary>
    /// 公式引用样式（只保存，不改变显示）
    /// </summary>
    public enum ReferenceStyle
    {
        /// <summary>
        /// A1 样式
        /// </summary>
        A1,
        /// <summary>
        /// R1C1 样式
        /// </summary>
        R1C1
    }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// 默认的单元格类型：显示文字。本程序只引用此命名空间，单元格都按文字显示。
    /// </summary>
    public class GeneralCellType
    {
    }
}
