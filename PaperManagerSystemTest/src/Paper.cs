/*
 * Holds one test paper as two fields: a PaperInfo record with its metadata and a content string,
 * which the property comment describes as XML. Both properties read and write their fields
 * directly with no checks, so either value stays null until a caller sets it.
 */
using System.Windows.Forms;

using Common;
namespace PaperManagerSystemTest
{
    /// <summary>
    /// 试卷
    /// </summary>
    public class Paper
    {
        #region 私有字段

        private PaperInfo m_PaperInfo;
        private string m_PaperContent;
        #endregion
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public Paper()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// 试卷信息
        /// </summary>
        public PaperInfo PaperInfo
        {
            get { return m_PaperInfo; }
            set { m_PaperInfo = value; }
        }
        /// <summary>
        /// 试卷内容，Xml形式
        /// </summary>
        public string PaperContent
        {
            get { return m_PaperContent; }
            set { m_PaperContent = value; }
        }
        #endregion

        #region 公共静态方法
        /// <summary>
        /// 创建试卷(从数据提取合适试卷的试题，创建试卷并保存起来)
        /// </summary>
        public static void BuildPaper(PaperScheme Scheme)
        {
        }
        #endregion
    }
}
