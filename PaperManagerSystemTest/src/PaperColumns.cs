/*
 * Shows the paper catalogue from BIZ_NRM_PAPERCATLOG as a tree inside a dock panel. When the panel
 * loads, LoadColumns builds the tree. Selecting a node passes the code stored in its Tag to
 * View.RefreshView. View has to be assigned by the owner; until then selections do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 试卷栏目：试卷目录树，选中栏目时刷新试卷视图
    /// </summary>
    public class PaperColumns : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 私有字段

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tvColumns;
        /// <summary>
        /// 栏目驱动的试卷视图
        /// </summary>
        private PaperView m_View;
        /// <summary>
        /// This initializer reads GlobalConstants when the panel is constructed, so those values
        /// must be filled in before that.
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PaperColumns()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 试卷视图
        /// </summary>
        public PaperView View
        {
            get { return m_View; }
            set { m_View = value; }
        }
        /// <summary>
        /// 选中的栏目节点，Tag为栏目编号
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return this.tvColumns.SelectedNode; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 按试卷目录表生成栏目树
        /// </summary>
        private void PaperColumns_Load(object sender, EventArgs e)
        {
            // The tree is cleared first, so loading again does not duplicate nodes.
            this.tvColumns.Nodes.Clear();
            LoadColumns(this.tvColumns, this.dataService);
        }

        /// <summary>
        /// 按试卷目录表在树中生成栏目节点，Tag为栏目编号；上级编号不是任何栏目的为顶层节点（保存试卷时也用）
        /// </summary>
        /// <param name="Tree">目录树</param>
        /// <param name="Data">数据服务</param>
        internal static void LoadColumns(TreeView Tree, DataService Data)
        {
            // Building the tree takes two passes. The first creates every node keyed by its code;
            // the second attaches each node to its parent. A child row may therefore come before
            // its parent row.
            Dictionary<string, TreeNode> Nodes = new Dictionary<string, TreeNode>();
            DataTable dt = Data.GetDataTable("select COL_NRM_CODE, COL_NRM_NAME, COL_NRM_PARENTID from BIZ_NRM_PAPERCATLOG order by COL_NRM_ORDERNO");
            foreach (DataRow dr in dt.Rows)
            {
                TreeNode node = new TreeNode(dr["COL_NRM_NAME"].ToString());
                node.Tag = dr["COL_NRM_CODE"].ToString();
                // Codes are expected to be unique; a repeated code replaces the earlier entry in
                // the dictionary.
                Nodes[node.Tag.ToString()] = node;
            }
            foreach (DataRow dr in dt.Rows)
            {
                TreeNode node = Nodes[dr["COL_NRM_CODE"].ToString()];
                string ParentCode = dr["COL_NRM_PARENTID"].ToString();
                // A node whose parent code matches no row becomes a top-level node. Siblings keep
                // the COL_NRM_ORDERNO order because rows are attached in query order.
                if (Nodes.ContainsKey(ParentCode))
                {
                    Nodes[ParentCode].Nodes.Add(node);
                }
                else
                {
                    Tree.Nodes.Add(node);
                }
            }
            Tree.ExpandAll();
        }

        /// <summary>
        /// 选中栏目，刷新该栏目的试卷列表
        /// </summary>
        private void tvColumns_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.m_View != null)
            {
                // Tag holds the catalogue code string set in LoadColumns.
                this.m_View.RefreshView(e.Node.Tag.ToString());
            }
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        private void InitializeComponent()
        {
            this.tvColumns = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvColumns
            // 
            this.tvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvColumns.HideSelection = false;
            this.tvColumns.Location = new System.Drawing.Point(0, 0);
            this.tvColumns.Name = "tvColumns";
            this.tvColumns.Size = new System.Drawing.Size(228, 456);
            this.tvColumns.TabIndex = 0;
            this.tvColumns.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvColumns_AfterSelect);
            // 
            // PaperColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(228, 456);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.tvColumns);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PaperColumns";
            this.TabText = "试卷栏目";
            this.Text = "试卷栏目";
            this.Load += new System.EventHandler(this.PaperColumns_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
