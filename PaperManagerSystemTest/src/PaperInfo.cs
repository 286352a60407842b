/*
 * Holds the metadata of one test paper: ID, name, grade, course, owner, creation date and total
 * score. Every property is a plain read and write of its field except TotalScore, which ignores
 * negative values.
 */
using System;
using System.Windows.Forms;

using Common;
namespace PaperManagerSystemTest
{
    /// <summary>
    /// 试卷信息
    /// </summary>
    public class PaperInfo
    {
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public PaperInfo()
        {
        }
        #endregion
        #region 私有字段

        private string m_PaperID;
        private string m_PaperName;
        private string m_Grade;//属性名可能都不应当改，因为有可能在别的地方用到了
        private string m_Course;
        private string m_Owner;
        /// <summary>
        /// Holds the default DateTime value until a caller sets it.
        /// </summary>
        private DateTime m_CreateDate;
        private float m_TotalScore;
       
        #endregion
        #region 属性
        /// <summary>
        /// 试卷ID
        /// </summary>
        public string PaperID
        {
            get { return m_PaperID; }
            set { m_PaperID = value; }
        }
        /// <summary>
        /// 试卷名称
        /// </summary>
        public string PaperName
        {
            get { return m_PaperName; }
            set { m_PaperName = value; }
        }
        /// <summary>
        /// 年级
        /// </summary>
        public string Grade
        {
            get { return m_Grade; }
            set { m_Grade = value; }
        }
        /// <summary>
        /// 学科
        /// </summary>
        public string Course
        {
            get { return m_Course; }
            set { m_Course = value; }
        }
        /// <summary>
        /// 创建者
        /// </summary>
        public string Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get { return m_CreateDate; }
            set { m_CreateDate = value; }
        }
        
        /// <summary>
        /// 试卷总分值
        /// </summary>
        public float TotalScore
        {
            get
            {
                return this.m_TotalScore;
            }
            set
            {
                // A rejected value leaves the old score in place. For example, setting 80 and then
                // -5 keeps 80. NaN also fails this test and is ignored.
                if (value >= 0)//根据先关规则分值不应当小于0
                {
                    this.m_TotalScore = value;
                }
            }
        }
        #endregion
    }
}
