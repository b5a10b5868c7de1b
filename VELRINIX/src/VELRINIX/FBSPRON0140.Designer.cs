using Bratadex;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.Form;
using Bratadex.VELRINIX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
  public partial class FBSPRON0140 : VELRINIXExForm
  {
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FBSPRON0140));
      this.pictureBox1 = new PictureBox();
      this.lblTitle = new VELRINIXLabel();
      this.lblMessage1 = new VELRINIXLabel();
      this.trvFolderList = new VELRINIXTreeView();
      this.imlTreeSmall = new ImageList(this.components);
      this.btnCancel = new FBSPROP0050_ImageButton();
      this.btnSelect = new FBSPROP0050_ImageButton();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.pictureBox1.SuspendLayout();
      this.SuspendLayout();
      PictureBox pictureBox1 = this.pictureBox1;
      Color transparent = Color.Transparent;
      pictureBox1.BackColor = transparent;
      this.pictureBox1.BackgroundImage = (Image) componentResourceManager.GetObject("pictureBox1.BackgroundImage");
      this.pictureBox1.Controls.Add((Control) this.lblTitle);
      this.pictureBox1.Controls.Add((Control) this.lblMessage1);
      this.pictureBox1.Controls.Add((Control) this.trvFolderList);
      this.pictureBox1.Location = new Point(64, 27);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(706, 420);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      TextBoxBase lblTitle1 = (TextBoxBase) this.lblTitle;
      transparent = Color.Transparent;
      lblTitle1.BackColor = transparent;
      this.lblTitle.BorderStyle = BorderStyle.None;
      this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128);
      this.lblTitle.Location = new Point(10, 14);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.ReadOnly = true;
      this.lblTitle.Size = new Size(682, 12);
      this.lblTitle.TabIndex = 1;
      this.lblTitle.TabStop = false;
      this.lblTitle.Text = "自動削除設定状況CSVファイル　保存先指定";
      TextBoxBase lblMessage1 = (TextBoxBase) this.lblMessage1;
      transparent = Color.Transparent;
      lblMessage1.BackColor = transparent;
      this.lblMessage1.BorderStyle = BorderStyle.None;
      this.lblMessage1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 128);
      this.lblMessage1.Location = new Point(21, 37);
      this.lblMessage1.Name = "lblMessage1";
      this.lblMessage1.ReadOnly = true;
      this.lblMessage1.Size = new Size(670, 12);
      this.lblMessage1.TabIndex = 2;
      this.lblMessage1.TabStop = false;
      this.lblMessage1.Text = "保存先のフォルダを選択してください。";
      this.trvFolderList.ImageIndex = 0;
      this.trvFolderList.ImageList = this.imlTreeSmall;
      this.trvFolderList.Location = new Point(21, 60);
      this.trvFolderList.Name = "trvFolderList";
      this.trvFolderList.PathSeparator = "/";
      this.trvFolderList.SelectedImageIndex = 0;
      this.trvFolderList.Size = new Size(664, 345);
      this.trvFolderList.TabIndex = 11;
      this.imlTreeSmall.ColorDepth = ColorDepth.Depth8Bit;
      this.imlTreeSmall.ImageSize = new Size(20, 20);
      this.imlTreeSmall.TransparentColor = Color.Transparent;
      this.btnCancel.AutoSize = true;
      this.btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.btnCancel.BackColor = Color.Transparent;
      this.btnCancel.Cursor = Cursors.Hand;
      this.btnCancel.Image = (Image) componentResourceManager.GetObject("btnCancel.Image");
      this.btnCancel.ImageHover = (Image) componentResourceManager.GetObject("btnCancel.ImageHover");
      this.btnCancel.ImageNormal = (Image) componentResourceManager.GetObject("btnCancel.ImageNormal");
      this.btnCancel.Location = new Point(60, 452);
      this.btnCancel.Margin = new Padding(0);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(138, 43);
      this.btnCancel.TabIndex = 91;
      this.btnSelect.AutoSize = true;
      this.btnSelect.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.btnSelect.BackColor = Color.Transparent;
      this.btnSelect.Cursor = Cursors.Hand;
      this.btnSelect.Image = (Image) componentResourceManager.GetObject("btnSelect.Image");
      this.btnSelect.ImageHover = (Image) componentResourceManager.GetObject("btnSelect.ImageHover");
      this.btnSelect.ImageNormal = (Image) componentResourceManager.GetObject("btnSelect.ImageNormal");
      this.btnSelect.Location = new Point(634, 452);
      this.btnSelect.Margin = new Padding(0);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Size = new Size(138, 43);
      this.btnSelect.TabIndex = 93;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = (Image) componentResourceManager.GetObject("$this.BackgroundImage");
      this.ClientSize = new Size(834, 520);
      this.Controls.Add((Control) this.btnSelect);
      this.Controls.Add((Control) this.btnCancel);
      this.Controls.Add((Control) this.pictureBox1);
      this.Name = "FBSPRON0140";
      this.ShowIcon = true;
      this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
      this.Load += new EventHandler(this.Form_Load);
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.pictureBox1.ResumeLayout(false);
      this.pictureBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public unsafe FBSPRON0140()
    {
      bool flag1 = false;
      try
      {
        this.InitializeComponent();
        this.m_frm0150 = (FBSPRON0150) null;
        this.m_p_sSaveDestFileId = (string) null;
        this.m_p_sSaveDestFilePath = (string) null;
        this.m_p_cVirtualManualbackupfolderData = null;
        this.m_bFolderListCancellationPending = false;
        this.trvFolderList.BeforeExpand += new TreeViewCancelEventHandler(this.trvFolderList_BeforeExpand);
        this.trvFolderList.AfterSelect += new TreeViewEventHandler(this.trvFolderList_AfterSelect);
        this.btnCancel.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnCancel_OnCommand);
        this.btnSelect.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnSelect_OnCommand);
        flag1 = true;
      }
      finally
      {
        if (!flag1)
          base.Dispose(true);
      }
    }

    private unsafe void releaseResources()
    {
      if ((string) null != this.m_p_sSaveDestFileId)
        this.m_p_sSaveDestFileId = (string) null;
      if ((string) null != this.m_p_sSaveDestFilePath)
        this.m_p_sSaveDestFilePath = (string) null;
      if (null != this.m_p_cVirtualManualbackupfolderData)
      {
        FileData* fileDataPtr = this.m_p_cVirtualManualbackupfolderData;
        if (fileDataPtr != null)
          Utility.deleteFileData(fileDataPtr, 1U);
        this.m_p_cVirtualManualbackupfolderData = null;
      }
      if (this.components == null)
        return;
      IDisposable components = (IDisposable) this.components;
      if (components == null)
        return;
      components.Dispose();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.releaseResources();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
