/*
 * Shows a modal dialog in which the user picks a destination folder from a tree and then passes
 * the choice on to an FBSPRON0150 form. Form_Load builds the native virtual manual-backup folder
 * data, loads the icon list and fills the root nodes. Expanding a node starts a BackgroundWorker
 * and animates a timer-driven icon on that node. Selecting a node checks it against folder rules
 * and stores its file id and client path for btnSelect_OnCommand. The native folder data built in
 * Form_Load is used by the tree and freed in releaseResources; LoadFlg and the worker fields tie
 * the load, expand and close handlers together.
 */
namespace VELRINIX
{
    using Bratadex;
    using Bratadex.Delegate;
    using Bratadex.EventArgs;
    using Bratadex.Form;
    using Bratadex.VELRINIX;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Web;
    using System.Windows.Forms;

    public partial class FBSPRON0140 : VELRINIXExForm
    {
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXTreeView trvFolderList;
        private ImageList imlTreeSmall;
        private FBSPROP0050_ImageButton btnCancel;
        private FBSPROP0050_ImageButton btnSelect;
        /// <summary>
        /// Holds the most recent folder-list worker only; each call to asyncFolderList replaces it,
        /// so Form_Closed can cancel just that one.
        /// </summary>
        private BackgroundWorker bwFolderList;
        private BackgroundWorker bwSecurityFolderList;
        /// <summary>
        /// The form this dialog returns to; set only by ShowDialog1 when a non-null form is passed,
        /// and reshown or closed by the cancel and close handlers.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        private FBSPRON0150 m_frm0150;
        /// <summary>
        /// Destination file id and client path of the last node that passed every check in
        /// trvFolderList_AfterSelect; a later rejected selection only disables btnSelect and leaves
        /// these values as they were.
        /// </summary>
        private string m_p_sSaveDestFileId;
        private string m_p_sSaveDestFilePath;
        /// <summary>
        /// Native folder data built by makeVirtualManualbackupfolderData in Form_Load and attached
        /// to the manual backup tree node; releaseResources frees it with Utility.deleteFileData
        /// and nulls it.
        /// </summary>
        private unsafe FileData* m_p_cVirtualManualbackupfolderData;
        /// <summary>
        /// Set to true in Form_Closed and never cleared in this class.
        /// </summary>
        private bool m_bFolderListCancellationPending;
        /// <summary>
        /// False while Form_Load runs and true after it; trvFolderList_BeforeExpand clears it to
        /// start the security folder load at most once until it is set again.
        /// </summary>
        private bool LoadFlg;
        private IContainer components;

        /// <summary>
        /// Centers this dialog over frmBackTo and shows it modally; the return value is true in
        /// every case, once the modal loop ends.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowDialog1(VELRINIXExForm frmBackTo)
        {
            if (frmBackTo != null)
            {
                this.m_frmBackTo = frmBackTo;
            }
            // A disposed form still gets stored as m_frmBackTo above, but is not used for
            // positioning.
            if ((frmBackTo != null) && !frmBackTo.IsDisposed)
            {
                Point location = frmBackTo.Location;
                Size size = frmBackTo.Size;
                Size size2 = this.Size;
                // Integer centering, e.g. an owner at (100, 50) sized 1000x700 and this form sized
                // 800x500 give X = 100 + (1000 - 800) / 2 = 200 and Y = 50 + (700 - 500) / 2 =
                // 150.
                Location = new Point(frmBackTo.Location.X+(frmBackTo.Size.Width-size2.Width)/2, location.Y+(size.Height-size2.Height)/2);
                this.setLocation(this.Location);
            }
            this.ShowDialog();
            return true;
        }

        /// <summary>
        /// Rebuilds the tree's image list from embedded PNG resources under string keys that the
        /// nodes' ImageKey values refer to. Clearing first lets a repeat call avoid duplicate keys.
        /// "default" must stay first because the designer points ImageIndex and SelectedImageIndex
        /// at index 0. A resource name that is not found gives a null stream, which the Bitmap
        /// constructor rejects with an exception.
        /// </summary>
        private void initTreeImageList()
        {
            this.imlTreeSmall.Images.Clear();
            this.imlTreeSmall.Images.Add("default", new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefaultSmall.png")));
            this.imlTreeSmall.Images.Add("dir", new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_backup", new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_device", new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_ftpupload", new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_group",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_info",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_mail",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_my",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_sp",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolderSmall.png")));
            this.imlTreeSmall.Images.Add("dir_transfer",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolderSmall.png")));
            this.imlTreeSmall.Images.Add("excel",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcelSmall.png")));
            this.imlTreeSmall.Images.Add("file",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFileSmall.png")));
            this.imlTreeSmall.Images.Add("image",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImageSmall.png")));
            this.imlTreeSmall.Images.Add("movie",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovieSmall.png")));
            this.imlTreeSmall.Images.Add("pdf",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdfSmall.png")));
            this.imlTreeSmall.Images.Add("powerpoint",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpointSmall.png")));
            this.imlTreeSmall.Images.Add("sound",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSoundSmall.png")));
            this.imlTreeSmall.Images.Add("word",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWordSmall.png")));
            this.imlTreeSmall.Images.Add("ManualUserFolder",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolderSmall.png")));
            this.imlTreeSmall.Images.Add("AutoUserFolder",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolderSmall.png")));
            this.imlTreeSmall.Images.Add("OnlineStorage",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorageSmall.png")));
            this.imlTreeSmall.Images.Add("SecurityArea",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityAreaSmall.png")));
            // The Running_1 to Running_6 keys are the frames cycled by
            // tmrDispLoadingTreeIcon_Tick.
            this.imlTreeSmall.Images.Add("Running",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2.png")));
            this.imlTreeSmall.Images.Add("Running_1",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_1.png")));
            this.imlTreeSmall.Images.Add("Running_2",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_2.png")));
            this.imlTreeSmall.Images.Add("Running_3",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_3.png")));
            this.imlTreeSmall.Images.Add("Running_4",   new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_4.png")));
            this.imlTreeSmall.Images.Add("Running_5",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_5.png")));
            this.imlTreeSmall.Images.Add("Running_6",  new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_6.png")));
        }

        /// <summary>
        /// Clears the tree and adds the fixed root nodes; it returns 0 on every path.
        /// </summary>
        private unsafe int dispFolderList()
        {
            VELRINIXTreeNode node2 = null;
            VELRINIXTreeNode node = null;
            VELRINIXTreeNode node3 = null;
            this.trvFolderList.Nodes.Clear();
            node2 = new VELRINIXTreeNode();
            node2.Name = "treeNode";
            node2.Text = "オンラインストレージ";
            node2.ToolTipText = "オンラインストレージ";
            node2.ImageKey = "OnlineStorage";
            node2.SelectedImageKey = node2.ImageKey;
            node2.Expand();
            // Runs for index 0 and 1, adding the two top-level folder nodes in that order.
            int index = 0;
            do 
            {
                node = new VELRINIXTreeNode();
                if (0 == index)
                {
                    node.Name = "treeNodeChild1";
                    node.Text = "マイフォルダ";
                    node.ToolTipText = "マイフォルダ";
                    node.ImageKey = "dir_my";
                    node.SelectedImageKey = node.ImageKey;
                    node.setFileData(Bratadex.VELRINIX.CParam.m_p_cMyfolderData);
                    // The "..." placeholder child gives the node an expand button, and the dummy
                    // flag tells trvFolderList_BeforeExpand to load the real children when it is
                    // expanded.
                    node.Nodes.Add("...");
                    node.setChildDummyFlg(true);
                }
                else if (1 == index)
                {
                    node.Name = "treeNodeChild2";
                    node.Text = "グループフォルダ";
                    node.ToolTipText = "グループフォルダ";
                    node.ImageKey = "dir_group";
                    node.SelectedImageKey = node.ImageKey;
                    node.setFileData(Bratadex.VELRINIX.CParam.m_p_cGroupfolderData);
                    node.Nodes.Add("...");
                    node.setChildDummyFlg(true);
                }
                node2.Nodes.Add(node);
                index++;
            }
            while (index < 2);
            this.trvFolderList.Nodes.Add(node2);
            // The security root is added only when Utility.LoggedIn accepts the login data; this
            // differs from the LoggedIn method of this class, which checks the connect settings
            // string.
            if (Utility.LoggedIn(Bratadex.VELRINIX.CParam.m_p_cLoginData))
            {
                node2 = new VELRINIXTreeNode();
                node2.Name = "treeNode";
                node2.Text = "セキュリティ領域（フォルダ）";
                node2.ToolTipText = "セキュリティ領域（フォルダ）";
                node2.ImageKey = "SecurityArea";
                node2.SelectedImageKey = node2.ImageKey;
                node2.Expand();
                // Runs exactly once, with i = 0.
                for(int i = 0; i < 1; ++i)
                {
                    if (0 == i)
                    {
                        node = new VELRINIXTreeNode();
                        node.Name = "treeNodeChild3";
                        node.Text = "手動バックアップ";
                        node.ImageKey = "dir_device";
                        node.SelectedImageKey = node.ImageKey;
                        // This node gets the native data made in Form_Load. Unlike the two nodes
                        // above, the "..." placeholder and the dummy flag go on the inner node3,
                        // not on this node, and trvFolderList_BeforeExpand also recognises this
                        // node by its Text.
                        node.setFileData(this.m_p_cVirtualManualbackupfolderData);
                        node3 = new VELRINIXTreeNode();
                        node3.Nodes.Add("...");
                        node3.setChildDummyFlg(true);
                        node.Nodes.Add(node3);
                        node2.Nodes.Add(node);
                    }
                }
                this.trvFolderList.Nodes.Add(node2);
            }
            return 0;
        }

        /// <summary>
        /// Starts the busy animation on a node. The current ImageKey is saved first so
        /// hideLoadingTreeIcon can restore it after the tick handler has overwritten it. Each call
        /// creates a new Forms timer that ticks every 70 ms on the UI thread. The node sits in Tag
        /// so the handler can find it, and the timer is stored on the node so it can be stopped
        /// later.
        /// </summary>
        private void dispLoadingTreeIcon(VELRINIXTreeNode treeNode, EventHandler eventHandler)
        {
            Timer timer = null;
            treeNode.setTmpImageKey(treeNode.ImageKey);
            timer = new Timer();
            timer.Tick += eventHandler;
            timer.Interval = 70;
            timer.Tag = treeNode;
            timer.Start();
            treeNode.setTimer(timer);
        }

        /// <summary>
        /// Reverses dispLoadingTreeIcon: stops the node's timer, puts back the saved image key for
        /// both states and clears the saved key.
        /// </summary>
        private void hideLoadingTreeIcon(VELRINIXTreeNode treeNode)
        {
            treeNode.getTimer().Stop();
            treeNode.ImageKey = treeNode.getTmpImageKey();
            treeNode.SelectedImageKey = treeNode.ImageKey;
            treeNode.setTmpImageKey("");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool LoggedIn()
        {
            if (Utility.getConnectSettingsString(Bratadex.VELRINIX.CParam.m_p_cConnectSettings) != null)
            {
                char *chPtr = Utility.getConnectSettingsString(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
                char* pointer2 = chPtr;
                while (pointer2[0] != '\0')
                {
                    pointer2++;
                }
                if (1 <= (pointer2 - chPtr))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each call makes a new worker and wires its handlers. The worker is started only when
        /// LoggedIn holds, with parameters from CreateThreadSafeParam for the node; otherwise it is
        /// created but never run.
        /// </summary>
        private void asyncFolderList(VELRINIXTreeNode treeNode)
        {
            object[] p_sParams = null;
            this.bwFolderList = new  BackgroundWorker() ;
            this.bwFolderList.WorkerReportsProgress = true;
            this.bwFolderList.WorkerSupportsCancellation = true;
            this.bwFolderList.DoWork += new DoWorkEventHandler(this.bwFolderList_DoWork);
            this.bwFolderList.ProgressChanged += new ProgressChangedEventHandler(this.bwFolderList_ProgressChanged);
            this.bwFolderList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwFolderList_RunWorkerCompleted);
            if (this.LoggedIn())
            {
                p_sParams = CreateThreadSafeParam(treeNode);
                this.bwFolderList.RunWorkerAsync(p_sParams);
            }
        }

        /// <summary>
        /// Same pattern as asyncFolderList but for the security-area list, stored in its own field
        /// so both loads can be cancelled separately on close.
        /// </summary>
        private void asyncSecurityFolderList(VELRINIXTreeNode treeNode)
        {
            object[] p_sParams = null;
            this.bwSecurityFolderList = new  BackgroundWorker() ;
            this.bwSecurityFolderList.WorkerReportsProgress = true;
            this.bwSecurityFolderList.WorkerSupportsCancellation = true;
            this.bwSecurityFolderList.DoWork += new DoWorkEventHandler(this.bwSecurityFolderList_DoWork);
            this.bwSecurityFolderList.ProgressChanged += new ProgressChangedEventHandler(this.bwSecurityFolderList_ProgressChanged);
            this.bwSecurityFolderList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwSecurityFolderList_RunWorkerCompleted);
            if (this.LoggedIn())
            {
                p_sParams = CreateThreadSafeParam(treeNode);
                this.bwSecurityFolderList.RunWorkerAsync(p_sParams);
            }
        }

        /// <summary>
        /// Decides whether a folder may be chosen as the destination, based on its full path text.
        /// Some special folders are rejected with their whole subtree, by exact match or a prefix
        /// that ends in "/". Others are rejected only on exact match, so their subfolders pass. For
        /// example, "//マイフォルダ/メールアップロードフォルダ/x" is rejected, while "//マイフォルダ/高速転送受信フォルダ/x" passes
        /// this check.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool isAllowedFolder(FileData *p_cFileData)
        {
            string a = null;
            a = new string(Bratadex.VELRINIX.CParam.getFullPath(p_cFileData));
            if (((0L == (String.Compare("//マイフォルダ/スマートフォンフォルダ", a))) || a.StartsWith("//マイフォルダ/スマートフォンフォルダ/")))
            {
                return false;
            }
            if (((0L == (String.Compare("//マイフォルダ/メールアップロードフォルダ", a))) || a.StartsWith("//マイフォルダ/メールアップロードフォルダ/")))
            {
                return false;
            }
            if (0L == (String.Compare("//マイフォルダ/高速転送受信フォルダ", a)))
            {
                return false;
            }
            // IndexOf returning 0 means the path starts with this text, so any longer name with
            // the same beginning is rejected too.
            if (0L == a.IndexOf("//マイフォルダ/あずけ〜るからのお知らせ"))
            {
                return false;
            }
            if (0L == (String.Compare("//マイフォルダ/FTPアップロードフォルダ", a)))
            {
                return false;
            }
            // The group folder root itself is rejected here, while the my-folder root is not
            // checked in this method.
            if (0L == (String.Compare("//グループフォルダ", a)))
            {
                return false;
            }
            if (((0L == (String.Compare("//グループフォルダ/スマートフォンフォルダ", a))) || a.StartsWith("//グループフォルダ/スマートフォンフォルダ/")))
            {
                return false;
            }
            if (((0L == (String.Compare("//グループフォルダ/メールアップロードフォルダ", a))) || a.StartsWith("//グループフォルダ/メールアップロードフォルダ/")))
            {
                return false;
            }
            if (0L == (String.Compare("//グループフォルダ/高速転送受信フォルダ", a)))
            {
                return false;
            }
            if (0L == a.IndexOf("//グループフォルダ/あずけ〜るからのお知らせ"))
            {
                return false;
            }
            if (0L == (String.Compare("//グループフォルダ/FTPアップロードフォルダ", a)))
            {
                return false;
            }
            // Deleted folders are rejected whatever their path; the manual backup root below is
            // rejected only on exact match.
            if (Bratadex.VELRINIX.CParam.isDeletedFolder(p_cFileData))
            {
                return false;
            }
            if (0L == (String.Compare("//手動バックアップ", a)))
            {
                return false;
            }
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the native virtual folder data, then the icons and the tree, and stops at the
        /// first nonzero error code. The error is shown unless the code is 9006 and the
        /// force-logout byte is 1. Codes 9006, 1132 and 1133 close the form through closeSelf; any
        /// other code leaves it open. LoadFlg is set true on every path, even after an error.
        /// </summary>
        private unsafe void Form_Load(object sender, EventArgs e)
        {
            int p_nErrorCode = 0;
            this.LoadFlg = false;
            p_nErrorCode = this.makeVirtualManualbackupfolderData();
            if (0 == p_nErrorCode)
            {
                this.initTreeImageList();
                p_nErrorCode = this.dispFolderList();
            }
            if (0 != p_nErrorCode)
            {
                if (9006 != p_nErrorCode || 1 != *(byte*)m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(p_nErrorCode);
                }
                if (9006 == p_nErrorCode)
                {
                    this.closeSelf(true, 5);
                }
                else if (1132 == p_nErrorCode)
                {
                    this.closeSelf(true, 5);
                }
                else if (1133 == p_nErrorCode)
                {
                    this.closeSelf(true, 5);
                }
            }
            this.LoadFlg = true;
        }

        /// <summary>
        /// Marks the worker lists as cancelled, asks any busy worker to stop, and closes the return
        /// form when it is exactly an FBSPRON0150, so that form does not stay open with nothing
        /// behind it.
        /// </summary>
        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
            this.m_bFolderListCancellationPending = true;
            if ((null != this.bwFolderList) && this.bwFolderList.IsBusy)
            {
                this.bwFolderList.CancelAsync();
            }
            if ((null != this.bwSecurityFolderList) && this.bwSecurityFolderList.IsBusy)
            {
                this.bwSecurityFolderList.CancelAsync();
            }
            if ((null != this.m_frmBackTo) && this.m_frmBackTo.GetType() == typeof(FBSPRON0150))
            {
                this.m_frmBackTo.Close();
            }
        }

        /// <summary>
        /// Starts lazy loading when a node is expanded. A node with file data and the dummy flag
        /// gets the animated icon and a folder-list worker. Otherwise, the manual backup node
        /// starts the security list, but only while LoadFlg is true. A null node does nothing.
        /// </summary>
        private unsafe void trvFolderList_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            bool TreeloadF = true;
            VELRINIXTreeNode node = null;
            node = (VELRINIXTreeNode) e.Node;
            if (null == node)
            {
            }
            else if ((null != node.getFileData()) && node.getChildDummyFlg())
            {
                this.dispLoadingTreeIcon(node, new EventHandler(this.tmrDispLoadingTreeIcon_Tick));
                this.asyncFolderList(node);
            }
            else
            if (node.Text == "手動バックアップ" && TreeloadF == LoadFlg)
            {
                // Clearing LoadFlg stops further expands of this node from starting another
                // security worker.
                LoadFlg = false;
                this.dispLoadingTreeIcon(node, new EventHandler(this.tmrDispLoadingTreeIcon_Tick));
                this.asyncSecurityFolderList(node);
            }
        }

        /// <summary>
        /// Enables btnSelect only for a node that has file data, is neither a backup nor an
        /// identifier folder, and passes isAllowedFolder. In that case the file id and the first
        /// element of the converted client path are stored for btnSelect_OnCommand.
        /// </summary>
        private unsafe void trvFolderList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FileData* fileData = null;
            string[] strArray = null;
            if (null == this.trvFolderList.SelectedNode)
            {
                this.btnSelect.Enabled = false;
            }
            else if (null == ((VELRINIXTreeNode) this.trvFolderList.SelectedNode).getFileData())
            {
                this.btnSelect.Enabled = false;
            }
            else
            {
                fileData = ((VELRINIXTreeNode) this.trvFolderList.SelectedNode).getFileData();
                if (Utility.isBackup(fileData) || Utility.isIdentifierFolder(fileData))
                {
                    this.btnSelect.Enabled = false;
                }
                else
                {
                    if (!this.isAllowedFolder(fileData))
                    {
                        this.btnSelect.Enabled = false;
                        return;
                    }
                    strArray = VELRINIXCommon.convertFilePathToClientPath(fileData, Bratadex.VELRINIX.CParam.m_p_cLoginData, Bratadex.VELRINIX.CParam.m_p_cAutobackupfolderList, Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList);
                    this.m_p_sSaveDestFileId = new string(Bratadex.VELRINIX.CParam.getFileId(fileData));
                    this.m_p_sSaveDestFilePath = strArray[0];
                    this.btnSelect.Enabled = true;
                }
            }
        }

        /// <summary>
        /// When the return form is exactly an FBSPRON0150, this dialog is hidden and that form is
        /// shown again with this one passed back; otherwise the dialog closes, which runs
        /// Form_Closed.
        /// </summary>
        private void btnCancel_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            FBSPRON0150 fbspron0 = null;
            if ((null != this.m_frmBackTo) && this.m_frmBackTo.GetType() == typeof(FBSPRON0150))
            {
                this.Hide();
                fbspron0 = this.m_frmBackTo as FBSPRON0150;
                fbspron0.Show1(this);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Disposes any FBSPRON0150 opened by an earlier select before hiding this dialog and
        /// opening a new one modally with the stored file id, path and this form to return to.
        /// </summary>
        private void btnSelect_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            if ((this.m_frm0150 != null) && (null != this.m_frm0150))
            {
                this.m_frm0150.Dispose();
                this.m_frm0150 = null;
            }
            this.Hide();
            this.m_frm0150 = new FBSPRON0150();
            this.m_frm0150.ShowDialog1(this.m_p_sSaveDestFileId, this.m_p_sSaveDestFilePath, this);
        }

        /// <summary>
        /// Advances a node's busy icon one frame per tick, Running_1 to Running_6 and back. Any
        /// other key, such as the original icon on the first tick, goes to Running_1, so one full
        /// cycle takes 6 ticks, or 420 ms at 70 ms per tick. After the form is disposed, the tick
        /// only disables its timer.
        /// </summary>
        private void tmrDispLoadingTreeIcon_Tick(object sender, EventArgs e)
        {
            VELRINIXTreeNode node = null;
            Timer timer = null;
            node = null;
            if (this.IsDisposed)
            {
                if (sender.GetType() == typeof(Timer))
                {
                    timer = sender as Timer;
                    timer.Enabled = false;
                }
            }
            else
            {
                node = null;
                node = (VELRINIXTreeNode) ((Timer) sender).Tag;
                if (0L == (string.Compare("Running_1", node.ImageKey)))
                {
                    node.ImageKey = "Running_2";
                    node.SelectedImageKey = node.ImageKey;
                }
                else if (0L == (string.Compare("Running_2", node.ImageKey)))
                {
                    node.ImageKey = "Running_3";
                    node.SelectedImageKey = node.ImageKey;
                }
                else if (0L == (string.Compare("Running_3", node.ImageKey)))
                {
                    node.ImageKey = "Running_4";
                    node.SelectedImageKey = node.ImageKey;
                }
                else if (0L == (string.Compare("Running_4", node.ImageKey)))
                {
                    node.ImageKey = "Running_5";
                    node.SelectedImageKey = node.ImageKey;
                }
                else if (0L == (string.Compare("Running_5", node.ImageKey)))
                {
                    node.ImageKey = "Running_6";
                    node.SelectedImageKey = node.ImageKey;
                }
                else
                {
                    node.ImageKey = "Running_1";
                    node.SelectedImageKey = node.ImageKey;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the folder-list worker ends. The error code is read from
        /// e.Error.Message, which must hold a decimal number, or Convert.ToInt32 throws. The error
        /// is shown unless it is 9006 with the force-logout byte at 1. Code 9006 just closes the
        /// form, 1132 logs out through LogoutDeletingTerminalAuthId2 first, and 1133 through
        /// Logout2 first. A null e.Error does nothing here.
        /// </summary>
        private unsafe void bwFolderList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int p_nErrorCode = 0;
            CAutoDeleteFormManager manager = null;
            if (!this.IsDisposed)
            {
                p_nErrorCode = 0;
                if (null != e.Error)
                {
                    p_nErrorCode = Convert.ToInt32(e.Error.Message);
                    if (9006 != p_nErrorCode || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(p_nErrorCode);
                    }
                    manager = new CAutoDeleteFormManager();
                    if (9006 == p_nErrorCode)
                    {
                        this.closeSelf(true, 5);
                    }
                    else if (1132 == p_nErrorCode)
                    {
                        manager.LogoutDeletingTerminalAuthId2();
                        this.closeSelf(true, 5);
                    }
                    else if (1133 == p_nErrorCode)
                    {
                        manager.Logout2();
                        this.closeSelf(true, 5);
                    }
                }
            }
        }

        /// <summary>
        /// Same error handling as bwFolderList_RunWorkerCompleted, applied to the security-area
        /// worker; nothing is done when the form is already disposed or e.Error is null.
        /// </summary>
        private unsafe void bwSecurityFolderList_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            int p_nErrorCode = 0;
            CAutoDeleteFormManager manager = null;
            if (!this.IsDisposed)
            {
                p_nErrorCode = 0;
                if (null != e.Error)
                {
                    p_nErrorCode = Convert.ToInt32(e.Error.Message);
                    if (9006 != p_nErrorCode || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(p_nErrorCode);
                    }
                    manager = new CAutoDeleteFormManager();
                    if (9006 == p_nErrorCode)
                    {
                        this.closeSelf(true, 5);
                    }
                    else if (1132 == p_nErrorCode)
                    {
                        manager.LogoutDeletingTerminalAuthId2();
                        this.closeSelf(true, 5);
                    }
                    else if (1133 == p_nErrorCode)
                    {
                        manager.Logout2();
                        this.closeSelf(true, 5);
                    }
                }
            }
        }

    }
}
