/*
 * Provides one shared 16×16 ImageList that holds two blank bitmaps, one for the open and one for
 * the closed folder state. A folder state is turned into its image index by the enum's numeric
 * value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 图标列表：文件夹打开、关闭两个占位图标（空白图像，不读取系统图标）
    /// </summary>
    public static class IconList
    {
        #region 私有字段
        private static ImageList m_ImageList;
        #endregion

        #region 构造函数
        /// <summary>
        /// 静态构造函数：按IconReader.FolderType的顺序放入打开、关闭两个空白图像
        /// </summary>
        static IconList()
        {
            // The static constructor runs once, before the class is first used.
            m_ImageList = new ImageList();
            m_ImageList.ImageSize = new Size(16, 16);
            // The order matters: index 0 serves FolderType.Open and index 1 serves
            // FolderType.Closed.
            m_ImageList.Images.Add(new Bitmap(16, 16));
            m_ImageList.Images.Add(new Bitmap(16, 16));
        }
        #endregion

        #region 属性
        /// <summary>
        /// 图像列表
        /// </summary>
        public static ImageList ImageList
        {
            get { return m_ImageList; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 取得文件夹图像在ImageList中的索引
        /// </summary>
        /// <param name="path">文件夹路径</param>
        /// <param name="folderType">文件夹状态</param>
        /// <returns>图像索引</returns>
        public static int GetFolderImageIndex(string path, IconReader.FolderType folderType)
        {
            // The path is ignored, so Open always gives 0 and Closed gives 1.
            return (int)folderType;
        }
        #endregion
    }
}
