/*
 * A tree view that keeps two VELRINIXTreeNode references for other code: a node set aside as the
 * evacuation target, and the node last right-clicked. Each set and get pair just stores and
 * returns its reference, with no check that the node belongs to this tree. findNode looks up a
 * node from a path string by delegating to a three-argument overload. Explicit disposal clears
 * both references before the base control is disposed.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace VELRINIX
{
    public partial class VELRINIXTreeView : TreeView
    {
        /// <summary>退避対象ノード</summary>
        private VELRINIXTreeNode m_tnEvacuationNode;

        /// <summary>右クリックノード</summary>
        private VELRINIXTreeNode m_tnRightClickNode;

        /// <summary>
        /// 
        /// コンストラクタ
        /// 
        /// </summary>
        public VELRINIXTreeView()
        {
            // Set last in the try block; if the setup throws, the finally disposes the base
            // control so a half-built view is released.
            bool bInit = false;

            try
            {
                m_tnEvacuationNode      = null;
                m_tnRightClickNode      = null;
                bInit = true;
            }
            finally
            {
                if (!bInit)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 
        /// 終端化で、マネージドリソースの解放をします。
        /// 
        /// </summary>
        private void finalizeManaged()
        {
            // Only drops the references; the nodes themselves are not disposed here.
            m_tnEvacuationNode      = null;
            m_tnRightClickNode      = null;
        }

        /// <summary>
        /// 
        /// 退避対象ノードを設定。
        /// 
        /// </summary>
        /// <param name="tnEvacuationNode">退避対象ノード</param>
        public void setEvacuationNode(VELRINIXTreeNode tnEvacuationNode)
        {
            // Null is accepted and clears the stored node.
            m_tnEvacuationNode = tnEvacuationNode;
        }

        /// <summary>
        /// 
        /// 退避対象ノードを取得する。
        /// 
        /// </summary>
        /// <returns>
        /// 退避対象ノード
        /// </returns>
        public VELRINIXTreeNode getEvacuationNode()
        {
            return m_tnEvacuationNode;
        }

        /// <summary>
        /// 
        /// 右クリックノードを記憶する。
        /// 
        /// </summary>
        /// <param name="tnRightClickNode">右クリックノード</param>
        public void setRightClickNode(VELRINIXTreeNode tnRightClickNode)
        {
            // Replaces any earlier right-clicked node; only the latest one is kept.
            m_tnRightClickNode = tnRightClickNode;
        }

        /// <summary>
        /// 
        /// 記憶しておいた右クリックノードを取得する。
        /// 
        /// </summary>
        /// <returns>
        /// 右クリックノード
        /// </returns>
        public VELRINIXTreeNode getRightClickNode()
        {
            return m_tnRightClickNode;
        }

        //---------------------------------------
        // 木構造操作
        //---------------------------------------

        /// <summary>
        /// 
        /// 【static】 パス文字列からツリーノードを特定する。
        /// 
        /// </summary>
        /// <param name="nodes">ノードの一覧、nullだと失敗する。</param>
        /// <param name="sPath">
        ///     sPathのパス文字列。
        ///     先頭又は途中にルートシンボルを含む必要はない。
        /// </param>
        /// <returns>
        /// 成功又はnull
        /// </returns>
        unsafe
        public static VELRINIXTreeNode findNode(TreeNodeCollection nodes, string sPath)
        {
            // Forwards to the overload with 0 as its third argument.
            return findNode(nodes, sPath, 0);
        }

        /// <summary>
        /// 
        /// Dispose
        /// 
        /// </summary>
        /// <param name="bDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // The references are dropped first, and the finally block still disposes the
                    // base control if that throws.
                    finalizeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base class runs; the stored references are left
                // as they are.
                base.Dispose(false);
            }
        }
    }
}
