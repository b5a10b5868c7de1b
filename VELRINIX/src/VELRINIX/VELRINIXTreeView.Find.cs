using System;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXTreeView
    {
        /// <summary>
        /// Finds the node of a client path ("//a/b/c"; empty segments are skipped) from segment
        /// iDepth on, matching node texts level by level.
        /// </summary>
        private static unsafe VELRINIXTreeNode findNode(TreeNodeCollection nodes, string sPath, int iDepth)
        {
            if (nodes == null || sPath == null) return null;
            return findNode(nodes, sPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries), iDepth, null);
        }

        /// <summary>
        /// Finds the node of a client path; among nodes of the same path, the one holding the file
        /// id of p_cFileData is preferred.
        /// </summary>
        public static unsafe VELRINIXTreeNode findNode(TreeNodeCollection nodes, string sPath, FileData* p_cFileData)
        {
            if (nodes == null || sPath == null) return null;
            return findNode(nodes, sPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries), 0, p_cFileData);
        }

        private static unsafe VELRINIXTreeNode findNode(TreeNodeCollection nodes, string[] astrPath, int iDepth, FileData* p_cFileData)
        {
            VELRINIXTreeNode cFirst = null;
            if (iDepth >= astrPath.Length) return null;
            foreach (TreeNode node in nodes)
            {
                VELRINIXTreeNode cNode = node as VELRINIXTreeNode;
                if (cNode == null || cNode.Text != astrPath[iDepth]) continue;
                if (iDepth < astrPath.Length - 1)
                {
                    VELRINIXTreeNode cFound = findNode(cNode.Nodes, astrPath, iDepth + 1, p_cFileData);
                    if (cFound != null) return cFound;
                    continue;
                }
                if (p_cFileData == null || cNode.getFileData() == null
                    || new string(Module1.getFileId(cNode.getFileData())) == new string(Module1.getFileId(p_cFileData)))
                {
                    return cNode;
                }
                if (cFirst == null) cFirst = cNode;
            }
            return cFirst;
        }
    }
}
