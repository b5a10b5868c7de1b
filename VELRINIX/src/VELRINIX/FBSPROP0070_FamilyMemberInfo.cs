/*
 * Edits one family member's record in a WinForms panel: surname and given name with their katakana
 * readings, a personal number, a birthday, one personal-number file, a stack of identity-file
 * boxes, and related files. SetEdit fills the child controls from a CEmployeeFamily and GetEdit
 * copies them back. ValidRequired, ValidLength and ValidFormat check the input and return a
 * message code, adding parameters that name the item as 家族情報[n]. Child-control events come out as
 * the panel's own events: edits become EditChanged, and height changes resize the panel and raise
 * Layout. SetConnectSettings stores a session id and a terminal id and pushes them to every child
 * that takes them, and AddIdentityFile copies them to boxes it creates later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bratadex;
using Bratadex.EventArgs;
using Bratadex.Data;
using Microsoft.Win32;
using System.Web;
using System.Runtime.InteropServices;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VELRINIX
{
    /// <summary>
    /// Tracks identity-file boxes in m_lstIdentityFile, in on-screen order, so that loading,
    /// saving, id propagation and stacking all walk the same list.
    /// </summary>
    public class FBSPROP0070_FamilyMemberInfo : UserControl
    {
        private Label lblTitle;
        private PictureBox picLine1;
        private PictureBox picLine2;
        private Label lblFullName;
        private PictureBox picFullName;
        private BratadexPlaceholderTextBox txtLastName;
        private BratadexPlaceholderTextBox txtFirstName;
        private Label lblFullNameComment;
        private Label lblFullNameKana;
        private PictureBox picFullNameKana;
        private BratadexPlaceholderTextBox txtLastNameKana;
        private BratadexPlaceholderTextBox txtFirstNameKana;
        private Label lblFullNameKanaComment;
        private Label lblMyNumber;
        /// <summary>
        /// Holds both the stored and the newly typed personal number and a dirty flag, which drive
        /// the conditional checks in ValidLength and ValidFormat.
        /// </summary>
        private FBSPROP0070_MyNumberBox mnbMyNumber;
        private Label lblBirthday;
        private FBSPROP0070_DateComboBox dcbBirthday;
        private Label lblRelationFile;
        private FBSPROP0070_RelationFileBox rfbRelationFile;
        private Label lblMyNumberFile;
        private FBSPROP0070_FileImageBox fibMyNumberFile;
        private Label lblIdentityFile;
        /// <summary>
        /// Created by InitializeComponent and made element 0 of m_lstIdentityFile. Every box
        /// AddIdentityFile creates copies its Left and is stacked below it.
        /// </summary>
        private FBSPROP0070_FileImageBox fibIdentityFile;
        /// <summary>
        /// Its Top and Enabled state are rewritten by AddIdentityFile, and its Bottom is one of the
        /// two values that set the panel height.
        /// </summary>
        private FBSPROP0050_ImageButton btnAddIdentityFile;
        private FBSPROP0050_ImageButton btnRemove;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This hides Control.Layout. Subscribers through this type get the panel's own notice that
        /// its height or arrangement changed.
        /// </summary>
        public new event EventHandler Layout;
        /// <summary>
        /// Raised only after the user confirms in btnRemove_OnCommand. The panel does not take
        /// itself out of its parent; a subscriber has to do that.
        /// </summary>
        public event EventHandler Remove;
        /// <summary>
        /// Raised through Controls_OnChanged with the panel as sender. It also fires while SetEdit
        /// loads text and while ValidLength writes back trimmed names.
        /// </summary>
        public event EventHandler EditChanged;
        /// <summary>
        /// Forwarded unchanged from the number box and the file boxes, so the sender is the child
        /// control, not the panel.
        /// </summary>
        public event Bratadex.Message.VELRINIXMessageHandler VELRINIXMessage;
        public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
        public event Bratadex.Delegate.PreviewFileHandler PreviewFile;
        /// <summary>
        /// Raised with the panel as sender during removal confirmation, and with the related-file
        /// box as sender when that box raises its own ScrollLock.
        /// </summary>
        public event EventHandler ScrollLock;
        public event EventHandler ScrollUnlock;

        /// <summary>
        /// Zero-based position of this panel. Validation and removal messages show it plus one.
        /// Setting it does not change Title.
        /// </summary>
        public int ControlIndex
        {
            get
            {
                return m_nIndex;
            }
            set
            {
                m_nIndex = value;
            }
        }

        /// <summary>
        /// Writes lblTitle directly. The designer text is "家族情報1", and nothing here keeps it in
        /// step with ControlIndex.
        /// </summary>
        public string Title
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Returns the text exactly as typed. The box holds trimmed text only after ValidLength has
        /// written it back.
        /// </summary>
        public string LastName
        {
            get
            {
                return txtLastName.Text;
            }
        }

        public string FirstName
        {
            get
            {
                return txtFirstName.Text;
            }
        }

        public string LastNameKana
        {
            get
            {
                return txtLastNameKana.Text;
            }
        }

        public string FirstNameKana
        {
            get
            {
                return txtFirstNameKana.Text;
            }
        }

        public string MyNumber
        {
            get
            {
                return mnbMyNumber.MyNumber;
            }
            // Initialize runs after each assignment, so setting this property also resets the
            // box's other state.
            set
            {
                mnbMyNumber.MyNumber = value;
                mnbMyNumber.Initialize();
            }
        }

        /// <summary>
        /// The value typed as a replacement number, kept apart from MyNumber. GetEdit writes both,
        /// along with whether the number was edited.
        /// </summary>
        public string NewMyNumber
        {
            get
            {
                return mnbMyNumber.NewMyNumber;
            }
            set
            {
                mnbMyNumber.NewMyNumber = value;
            }
        }

        /// <summary>
        /// Passes through the string produced by dcbBirthday. ValidFormat parses the same string
        /// with DateTime.TryParse.
        /// </summary>
        public string Birthday
        {
            get
            {
                return dcbBirthday.GetDateString();
            }
        }

        /// <summary>
        /// Returns false and changes nothing when the session id is null or empty. The terminal id
        /// is passed on as given, even if it is null.
        /// </summary>
        public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
        {
            if (string.IsNullOrEmpty(strSessionId))
            {
                return false;
            }

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            // fibIdentityFile gets no direct assignment here. It receives the ids through the loop
            // below, because it is element 0 of m_lstIdentityFile.
            mnbMyNumber.SessionId = m_strSessionId;
            mnbMyNumber.TerminalAuthId = m_strTerminalAuthId;
            fibMyNumberFile.SessionId = m_strSessionId;
            fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;
            rfbRelationFile.SessionId = m_strSessionId;
            rfbRelationFile.TerminalAuthId = m_strTerminalAuthId;

            if (m_lstIdentityFile != null)
            {
                int nCount = m_lstIdentityFile.Count;
                // Covers every identity box present at this moment, the designer box included.
                // Boxes added afterwards copy the stored fields in AddIdentityFile.
                for (int i = 0; i < nCount; ++i)
                {
                    FBSPROP0070_FileImageBox FileBox = m_lstIdentityFile[i];
                    FileBox.SessionId = m_strSessionId;
                    FileBox.TerminalAuthId = m_strTerminalAuthId;
                }
            }

            return true;
        }

        public void btnAddIdentityFile_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // Passing null appends an empty box. AddIdentityFile does not count boxes itself, so
            // the button's Enabled state is what limits additions from the UI.
            AddIdentityFile(null);
        }

        /// <summary>
        /// ScrollLock is raised before the confirmation dialog. It is released here only when the
        /// user cancels. On confirm, Remove is raised and ScrollUnlock is not raised here.
        /// </summary>
        public void btnRemove_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            List<string> lstMessageParam = null;
            string strItemName;

            raise_ScrollLock(this, new EventArgs());

            // Message numbers are one-based, so ControlIndex 0 is shown as item 1. ValidLength and
            // ValidFormat use the same "家族情報[n]" numbering.
            strItemName = Convert.ToString(m_nIndex + 1);
            lstMessageParam = new List<string>();
            lstMessageParam.Add(strItemName);

            // A false result from the confirmation is handled as a cancel: scrolling is unlocked
            // and nothing else happens.
            if (!Module1.ShowConfirmMessage(VELRINIXMessageCode.MWPCP118, lstMessageParam))
            {
                raise_ScrollUnlock(this, new EventArgs());
                return;
            }

            // The panel is the sender. Whoever handles Remove is left with the scroll lock raised
            // at the start of this method.
            raise_Remove(this, new EventArgs());
        }

        /// <summary>
        /// Copies the panel's current input into Family and returns false if Family is null or the
        /// related-file box cannot write its list. Fields that are not written keep whatever Family
        /// already held.
        /// </summary>
        public bool GetEdit(CEmployeeFamily Family)
        {
            CEmployeeFile IdentityFile = null;
            FBSPROP0070_FileImageBox FileBox = null;

            if (Family == null)
            {
                return false;
            }

            // The id comes from the number box, which SetEdit loaded from Family.FamilyId, so a
            // load followed by a save keeps the same id.
            Family.FamilyId = mnbMyNumber.Id;
            Family.LastName = txtLastName.Text;
            Family.FirstName = txtFirstName.Text;
            Family.LastNameKana = txtLastNameKana.Text;
            Family.FirstNameKana = txtFirstNameKana.Text;
            Family.NewMyNumber = mnbMyNumber.NewMyNumber;
            Family.MyNumber = mnbMyNumber.MyNumber;
            Family.MyNumberDirty = mnbMyNumber.IsDirty();
            Family.Birthday = dcbBirthday.GetDateString();

            // MyNumberFile is replaced only when the box holds valid data. Otherwise the value
            // already on Family is kept.
            if (fibMyNumberFile.ValidData())
            {
                Family.MyNumberFile = new CEmployeeFile();
                Family.MyNumberFile.FileId = fibMyNumberFile.FileId;
                Family.MyNumberFile.FilePath = fibMyNumberFile.FilePath;
                Family.MyNumberFile.SourceLocation = fibMyNumberFile.SourceLocation;
                Family.MyNumberFile.LocalFileData = fibMyNumberFile.LocalFileData;
                Family.MyNumberFile.PreviewSupportFile = fibMyNumberFile.PreviewSupport;
                Family.MyNumberFile.Dirty = fibMyNumberFile.Dirty;
            }

            if (m_lstIdentityFile != null)
            {
                int nCount = m_lstIdentityFile.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    // Boxes without valid data are skipped, so the saved order follows box order
                    // among the valid ones only. New entries are appended to any list Family
                    // already holds, which is not cleared here.
                    FileBox = m_lstIdentityFile[i];
                    if (FileBox.ValidData())
                    {
                        // The list is created only when at least one valid identity file exists,
                        // so it stays null when there are none.
                        if (Family.IdentityFileList == null)
                        {
                            Family.IdentityFileList = new List<CEmployeeFile>();
                        }

                        IdentityFile = new CEmployeeFile();
                        IdentityFile.FileId = FileBox.FileId;
                        IdentityFile.FilePath = FileBox.FilePath;
                        IdentityFile.SourceLocation = FileBox.SourceLocation;
                        IdentityFile.LocalFileData = FileBox.LocalFileData;
                        IdentityFile.PreviewSupportFile = FileBox.PreviewSupport;
                        IdentityFile.Dirty = FileBox.Dirty;

                        Family.IdentityFileList.Add(IdentityFile);
                    }
                }
            }

            // RelationFileList is replaced only when the box holds related files. When it is
            // empty, Family keeps its earlier list.
            if ((rfbRelationFile.RelationFileList != null) && (rfbRelationFile.RelationFileList.Count > 0))
            {
                // The old list is replaced before rfbRelationFile fills the new one. If that
                // fails, Family keeps the partly filled list and every field written above.
                Family.RelationFileList = new List<CEmployeeRelationFile>();
                if (!rfbRelationFile.GetEdit(Family.RelationFileList))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Loads Family into the controls and returns false on null or at the first file a child
        /// box rejects, leaving earlier assignments in place. Identity boxes added earlier are not
        /// removed, and related files are added to those already held, so calling this on a panel
        /// that already has files adds to them.
        /// </summary>
        public bool SetEdit(CEmployeeFamily Family)
        {
            if (Family == null)
            {
                return false;
            }
            txtLastName.Text = Family.LastName;
            txtFirstName.Text = Family.FirstName;
            txtLastNameKana.Text = Family.LastNameKana;
            txtFirstNameKana.Text = Family.FirstNameKana;
            // Sets the number without calling Initialize, unlike the public MyNumber setter.
            mnbMyNumber.MyNumber = Family.MyNumber;
            dcbBirthday.SetDateString(Family.Birthday);

            // IdType is set to 2 whatever Family holds, replacing the designer value 0, and is
            // assigned before Id.
            mnbMyNumber.IdType = 2;
            mnbMyNumber.Id = Family.FamilyId;

            // The my-number file box is reset even when Family.MyNumberFile is null, so it ends up
            // empty in that case.
            fibMyNumberFile.Initialize();
            if ((Family.MyNumberFile != null) && !fibMyNumberFile.SetSource(Family.MyNumberFile))
            {
                return false;
            }

            // Only the designer box is reset. Boxes that AddIdentityFile added earlier keep their
            // content.
            fibIdentityFile.Initialize();
            // The first stored identity file goes into the designer box fibIdentityFile, and each
            // further file gets a new box through AddIdentityFile. The loop stops at the first
            // file that fails and returns false.
            if (Family.IdentityFileList != null)
            {
                int i, nCount = Family.IdentityFileList.Count;
                CEmployeeFile IdentityFile = null;
                for (i = 0; i < nCount; ++i)
                {
                    IdentityFile = Family.IdentityFileList[i];
                    if (i == 0)
                    {
                        if (!fibIdentityFile.SetSource(IdentityFile))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!AddIdentityFile(IdentityFile))
                        {
                            return false;
                        }
                    }
                }
            }

            if (Family.RelationFileList != null)
            {
                CEmployeeRelationFile RelationFile = null;

                int i, nCount = Family.RelationFileList.Count;
                for (i = 0; i < nCount; ++i)
                {
                    RelationFile = Family.RelationFileList[i];
                    if (!rfbRelationFile.AddFile(RelationFile))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Appends one identity-file box below the current last one and returns false if SetSource
        /// rejects the given file. A null IdentityFile adds an empty box, as the add button does.
        /// The list always holds at least fibIdentityFile, added in the constructor, so reading
        /// index nCount - 1 does not go out of range.
        /// </summary>
        public bool AddIdentityFile(Bratadex.Data.CEmployeeFile IdentityFile)
        {
            FBSPROP0070_FileImageBox NewFileBox = null;
            int nCount;

            nCount = m_lstIdentityFile.Count;
            // Read before the new box joins the list, so this is the box the new one goes under.
            FBSPROP0070_FileImageBox OldFileBox = m_lstIdentityFile[nCount - 1];

            NewFileBox = new FBSPROP0070_FileImageBox();
            // The box is parented before it is positioned. It stays in Controls and in the list
            // even if SetSource fails later.
            this.Controls.Add(NewFileBox);

            m_lstIdentityFile.Add(NewFileBox);
            nCount = m_lstIdentityFile.Count;

            NewFileBox.Mode = FileImageBoxMode.Edit;
            NewFileBox.Type = FileImageBoxType.IdentityFile;

            // New boxes take the ids stored by SetConnectSettings, so boxes added after that call
            // still get them. Boxes added before it receive the ids from the loop in
            // SetConnectSettings instead.
            NewFileBox.SessionId = m_strSessionId;
            NewFileBox.TerminalAuthId = m_strTerminalAuthId;

            // Copying Left from the designer box keeps every identity box in one column.
            NewFileBox.Left = fibIdentityFile.Left;
            // The new box is placed directly under the previous last box, so the boxes stack
            // downward in the order they were added.
            NewFileBox.Top = OldFileBox.Bottom;

            // Added boxes share the designer box's handlers, so their messages and previews leave
            // through the same forwarders with the added box as sender.
            NewFileBox.FileChanged += new EventHandler(Controls_OnChanged);
            NewFileBox.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(fibIdentityFile_OnVELRINIXMessage);
            NewFileBox.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(fibIdentityFile_OnPreviewFile);

            // Initialize runs before SetSource, the same order SetEdit uses for the designer box.
            NewFileBox.Initialize();

            if (IdentityFile != null)
            {
                // On this failure the button position, its Enabled state and the panel height are
                // not updated, and Layout is not raised.
                if (!NewFileBox.SetSource(IdentityFile))
                {
                    return false;
                }
            }

            // With the designer sizes the first added box spans 394 to 532, so the button moves
            // from 401 to 532 and its Bottom becomes 556.
            btnAddIdentityFile.Top = NewFileBox.Bottom;

            // The add button stays enabled while fewer than five boxes exist. For example, when
            // the fifth box is added, nCount is 5 and the button is disabled.
            if (nCount < 5)
            {
                btnAddIdentityFile.Enabled = true;
            }
            else
            {
                btnAddIdentityFile.Enabled = false;
            }

            // The panel's height follows whichever column reaches lower: the identity files with
            // the add button, or the related files. Layout is then raised so the parent can
            // rearrange the panels below.
            int nHeight = Math.Max(btnAddIdentityFile.Bottom, rfbRelationFile.Bottom);
            // With the designer sizes after one added box, Max(556, 305) gives a panel height of
            // 556.
            this.Height = nHeight;
            raise_Layout(this, new EventArgs());

            return true;
        }

        /// <summary>
        /// Does not trim, so a name made only of ASCII spaces passes here and becomes empty only
        /// after ValidLength trims it.
        /// </summary>
        public bool ValidRequired()
        {
            if (String.IsNullOrEmpty(txtLastName.Text))
            {
                return false;
            }
            if (String.IsNullOrEmpty(txtFirstName.Text))
            {
                return false;
            }
            if (String.IsNullOrEmpty(txtLastNameKana.Text))
            {
                return false;
            }
            if (String.IsNullOrEmpty(txtFirstNameKana.Text))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first length error it finds and adds the item name and limit to
        /// lstMessageParam. The limit is 50 characters for each name field and exactly 12 for a
        /// newly entered personal number.
        /// </summary>
        public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
        {
            int nMaxLength = 50;
            string strText = null, strText2 = null, strText3 = null, strText4 = null;

            char[] trimChars = null;

            // Only the ASCII space is trimmed, so full-width spaces at either end stay. Writing
            // the trimmed text back into the boxes fires TextChanged, which can raise EditChanged.
            trimChars = new char[] { ' ' };
            strText = txtLastName.Text.Trim(trimChars);
            txtLastName.Text = strText;

            trimChars = new char[] { ' ' };
            strText2 = txtFirstName.Text.Trim(trimChars);
            txtFirstName.Text = strText2;

            trimChars = new char[] { ' ' };
            strText3 = txtLastNameKana.Text.Trim(trimChars);
            txtLastNameKana.Text = strText3;

            trimChars = new char[] { ' ' };
            strText4 = txtFirstNameKana.Text.Trim(trimChars);
            txtFirstNameKana.Text = strText4;

            // Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            // counts as two toward the limit of 50.
            if (txtLastName.Text.Length > nMaxLength)
            {
                // Each length error adds two parameters, the item name and then the limit.
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(nMaxLength));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtFirstName.Text.Length > nMaxLength)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(nMaxLength));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtLastNameKana.Text.Length > nMaxLength)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(nMaxLength));
                return VELRINIXMessageCode.MEPCP102;
            }

            if (txtFirstNameKana.Text.Length > nMaxLength)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(nMaxLength));
                return VELRINIXMessageCode.MEPCP102;
            }

            nMaxLength = 12;

            // The 12-digit rule applies only when the number was edited and the new value is not
            // empty. A stored number that was not edited is not checked.
            if (mnbMyNumber.IsDirty() && !string.IsNullOrEmpty(mnbMyNumber.NewMyNumber))
            {
                // For example, an edited number of 11 digits returns MEPCP103 with the parameters
                // "家族情報[n]の個人番号" and "12". Whether it is all digits is checked later, in
                // ValidFormat.
                if (mnbMyNumber.NewMyNumber.Length != nMaxLength)
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の個人番号", m_nIndex + 1));
                    lstMessageParam.Add(Convert.ToString(nMaxLength));
                    return VELRINIXMessageCode.MEPCP103;
                }
            }

            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        /// <summary>
        /// Returns the first format error it finds, in this order: comma or double quote in either
        /// name, non-katakana reading, personal number not all digits or failing its check digit,
        /// then birthday.
        /// </summary>
        public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
        {
            string strText = null, strText2 = null, strText3 = null, strText4 = null;
            string strPattern;
            Regex regex;

            // No trimming happens here, so the result depends on whether ValidLength has already
            // written trimmed text back.
            strText = txtLastName.Text;
            // Matches a comma or a double quote anywhere in the text. The plus does not change
            // which strings match.
            strPattern = "[,\"]+";
            regex = new Regex(strPattern);
            if (regex.IsMatch(strText))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", m_nIndex + 1));
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            strText2 = txtFirstName.Text;
            strPattern = "[,\"]+";
            regex = new Regex(strPattern);
            if (regex.IsMatch(strText2))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", m_nIndex + 1));
                lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            strText3 = txtLastNameKana.Text;
            // The readings must be one or more characters from the Katakana block, the Katakana
            // Phonetic Extensions (U+31F0–U+31FF), or the combining and spacing voiced sound marks
            // (U+3099–U+309C). An empty reading therefore fails this test.
            strPattern = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
            regex = new Regex(strPattern);
            // Reading errors add only the item name, one parameter, while comma errors add two.
            if (!regex.IsMatch(strText3))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP105;
            }

            strText4 = txtFirstNameKana.Text;
            strPattern = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
            regex = new Regex(strPattern);
            if (!regex.IsMatch(strText4))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP105;
            }

            // As in ValidLength, a personal number is checked only when it has been edited and is
            // not empty. The digits test runs before the check-digit test.
            if (mnbMyNumber.IsDirty() && !string.IsNullOrEmpty(mnbMyNumber.NewMyNumber))
            {
                strText = mnbMyNumber.NewMyNumber;
                // Only ASCII digits match, so full-width digits return MEPCP104 before the
                // check-digit test runs.
                strPattern = "^[0-9]+$";
                regex = new Regex(strPattern);
                if (!regex.IsMatch(strText))
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の個人番号", m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP104;
                }

                if (!Module1.ValidMyNumberCheckDigit(mnbMyNumber.NewMyNumber))
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の個人番号", m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP113;
                }
            }

            // A partly chosen date is rejected. An empty birthday passes, and a complete one must
            // parse as a date and must not be later than the current local time.
            if (dcbBirthday.SelectionIncomplete())
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP109;
            }
            else
            {
                strText = dcbBirthday.GetDateString();
                if (!string.IsNullOrEmpty(strText))
                {
                    DateTime birthday;
                    // TryParse uses the current culture, so the accepted formats depend on how
                    // GetDateString formats the date and on the machine's settings.
                    if (!DateTime.TryParse(strText, out birthday))
                    {
                        lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
                        return VELRINIXMessageCode.MEPCP109;
                    }
                    else
                    {
                        DateTime dNow = DateTime.Now;
                        // Now includes the time of day. A string with no time parses as midnight,
                        // so today's date passes and tomorrow's returns MEPCP109.
                        if (dNow.CompareTo(birthday) < 0)
                        {
                            lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
                            return VELRINIXMessageCode.MEPCP109;
                        }
                    }
                }
            }

            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        /// <summary>
        /// Moves the birthday row and everything under the second line to follow the
        /// personal-number box when that box changes height, then resizes the panel and passes
        /// Layout on.
        /// </summary>
        public void mnbMyNumber_OnLayout(object sender, EventArgs e)
        {
            lblBirthday.Top = mnbMyNumber.Bottom;
            // Centers the date combo vertically on its label. With the designer sizes, (12 - 21) /
            // 2 is -4 after integer division, so the combo sits 4 pixels above the label's top.
            dcbBirthday.Top = lblBirthday.Top + (lblBirthday.Height - dcbBirthday.Height) / 2;
            // With the designer sizes and an unchanged number box, whose Bottom is 187, the label
            // moves to 187, the combo to 183 with Bottom 204, the line to 212, the label under it
            // to 222 and rfbRelationFile to 214.
            picLine2.Top = dcbBirthday.Bottom + 8;
            lblRelationFile.Top = picLine2.Bottom + 8;
            // Only the right-hand column moves. The identity boxes and the add button keep their
            // positions, but the button's Bottom still counts in the height.
            rfbRelationFile.Top = picLine2.Bottom;
            int nHeight = Math.Max(btnAddIdentityFile.Bottom, rfbRelationFile.Bottom);
            this.Height = nHeight;
            raise_Layout(this, new EventArgs());
        }

        public void mnbMyNumber_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
        {
            // The sender is forwarded as received, so subscribers see the number box rather than
            // the panel.
            raise_VELRINIXMessage(sender, e);
        }

        public void rfbRelationFile_OnLayout(object sender, EventArgs e)
        {
            // Nothing is moved here. Only the panel height is recomputed from the two columns, and
            // Layout is passed on.
            int nHeight = Math.Max(btnAddIdentityFile.Bottom, rfbRelationFile.Bottom);
            this.Height = nHeight;
            raise_Layout(this, new EventArgs());
        }

        public void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            raise_VELRINIXFileLinkClicked(sender, e);
        }

        public void rfbRelationFile_OnScrollLock(object sender, EventArgs e)
        {
            // Lets the related-file box lock and unlock scrolling through the same events the
            // removal flow uses.
            raise_ScrollLock(sender, e);
        }

        public void rfbRelationFile_OnScrollUnlock(object sender, EventArgs e)
        {
            raise_ScrollUnlock(sender, e);
        }

        /// <summary>
        /// Serves every hooked child, including identity boxes added later, and replaces the child
        /// with the panel as sender.
        /// </summary>
        public void Controls_OnChanged(object sender, EventArgs e)
        {
            raise_EditChanged(this, new EventArgs());
        }

        public void fibMyNumberFile_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
        {
            raise_VELRINIXMessage(sender, e);
        }

        public void fibIdentityFile_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
        {
            raise_VELRINIXMessage(sender, e);
        }

        public void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        public void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        /// <summary>
        /// Defaults to 0 until ControlIndex is set, so messages show item 1 for a panel that was
        /// never numbered.
        /// </summary>
        private int m_nIndex;
        /// <summary>
        /// Nothing in this class removes entries. The list grows with each AddIdentityFile call and
        /// keeps on-screen order.
        /// </summary>
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;

        /// <summary>
        /// Both ids stay null until SetConnectSettings succeeds. Identity boxes added before that
        /// call copy null.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        public FBSPROP0070_FamilyMemberInfo()
        {
            bool fSuccess = false;

            try
            {
                // SupportsTransparentBackColor must be set before InitializeComponent assigns
                // Color.Transparent to this control's BackColor, which WinForms otherwise rejects.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                // The list must exist before the designer code runs and before fibIdentityFile is
                // added as its first element, which AddIdentityFile relies on.
                m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();

                this.InitializeComponent();

                // Handlers are attached only after InitializeComponent has created the children
                // they refer to.
                txtLastName.TextChanged += new EventHandler(Controls_OnChanged);
                txtFirstName.TextChanged += new EventHandler(Controls_OnChanged);
                txtLastNameKana.TextChanged += new EventHandler(Controls_OnChanged);
                txtFirstNameKana.TextChanged += new EventHandler(Controls_OnChanged);
                mnbMyNumber.ValueChanged += new EventHandler(Controls_OnChanged);
                mnbMyNumber.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(mnbMyNumber_OnVELRINIXMessage);
                dcbBirthday.SelectionChanged += new EventHandler(Controls_OnChanged);
                fibMyNumberFile.FileChanged += new EventHandler(Controls_OnChanged);
                fibMyNumberFile.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(fibMyNumberFile_OnVELRINIXMessage);
                fibIdentityFile.FileChanged += new EventHandler(Controls_OnChanged);
                fibIdentityFile.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(fibIdentityFile_OnVELRINIXMessage);
                fibMyNumberFile.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(fibMyNumberFile_OnPreviewFile);
                fibIdentityFile.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(fibIdentityFile_OnPreviewFile);
                btnAddIdentityFile.Command += new Bratadex.Delegate.ButtonCommandHandler(btnAddIdentityFile_OnCommand);
                btnRemove.Command += new Bratadex.Delegate.ButtonCommandHandler(btnRemove_OnCommand);
                mnbMyNumber.Layout += new EventHandler(mnbMyNumber_OnLayout);

                rfbRelationFile.Layout += new EventHandler(rfbRelationFile_OnLayout);
                rfbRelationFile.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(rfbRelationFile_OnVELRINIXFileLinkClicked);
                rfbRelationFile.ScrollLock += new EventHandler(rfbRelationFile_OnScrollLock);
                rfbRelationFile.ScrollUnlock += new EventHandler(rfbRelationFile_OnScrollUnlock);

                mnbMyNumber.Initialize();
                fibMyNumberFile.Initialize();
                fibIdentityFile.Initialize();
                // The designer's identity box is element 0, so SetEdit and AddIdentityFile treat
                // it as the first of up to five.
                m_lstIdentityFile.Add(fibIdentityFile);
                rfbRelationFile.SetEditable(true);

                fSuccess = true;
            }
            finally
            {
                // If any step above throws, the control disposes itself before the exception
                // leaves the constructor.
                if (!fSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Builds the starting layout at 770 by 442. The left column holds the personal-number file
        /// box, the first identity box and the add button. The right column holds names, number,
        /// birthday and related files. mnbMyNumber_OnLayout and AddIdentityFile later recompute
        /// some of these positions and the panel height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_FamilyMemberInfo));
            this.lblTitle = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.picLine2 = new System.Windows.Forms.PictureBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.picFullName = new System.Windows.Forms.PictureBox();
            this.txtLastName = new BratadexPlaceholderTextBox();
            this.txtFirstName = new BratadexPlaceholderTextBox();
            this.lblFullNameComment = new System.Windows.Forms.Label();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.picFullNameKana = new System.Windows.Forms.PictureBox();
            this.txtLastNameKana = new BratadexPlaceholderTextBox();
            this.txtFirstNameKana = new BratadexPlaceholderTextBox();
            this.lblFullNameKanaComment = new System.Windows.Forms.Label();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.mnbMyNumber = new FBSPROP0070_MyNumberBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.dcbBirthday = new FBSPROP0070_DateComboBox();
            this.lblRelationFile = new System.Windows.Forms.Label();
            this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
            this.lblMyNumberFile = new System.Windows.Forms.Label();
            this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
            this.lblIdentityFile = new System.Windows.Forms.Label();
            this.fibIdentityFile = new FBSPROP0070_FileImageBox();
            this.btnAddIdentityFile = new FBSPROP0050_ImageButton();
            this.btnRemove = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(36, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(64, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine1
            // 
            this.picLine1.BackColor = System.Drawing.Color.Transparent;
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(36, 38);
            this.picLine1.Margin = new System.Windows.Forms.Padding(0);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(730, 2);
            this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 0;
            this.picLine1.TabStop = false;
            // 
            // picLine2
            // 
            this.picLine2.BackColor = System.Drawing.Color.Transparent;
            this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
            this.picLine2.Location = new System.Drawing.Point(261, 229);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new System.Drawing.Size(505, 2);
            this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine2.TabIndex = 0;
            this.picLine2.TabStop = false;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(262, 53);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 1;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullName
            // 
            this.picFullName.BackColor = System.Drawing.Color.Transparent;
            this.picFullName.Image = ((System.Drawing.Image)(resources.GetObject("picFullName.Image")));
            this.picFullName.Location = new System.Drawing.Point(302, 51);
            this.picFullName.Name = "picFullName";
            this.picFullName.Size = new System.Drawing.Size(31, 16);
            this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullName.TabIndex = 198;
            this.picFullName.TabStop = false;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(392, 50);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(140, 19);
            this.txtLastName.TabIndex = 2;
            this.txtLastName.WatermarkText = "姓";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(552, 50);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(140, 19);
            this.txtFirstName.TabIndex = 3;
            this.txtFirstName.WatermarkText = "名";
            // 
            // lblFullNameComment
            // 
            this.lblFullNameComment.AutoSize = true;
            this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblFullNameComment.Location = new System.Drawing.Point(695, 54);
            this.lblFullNameComment.Name = "lblFullNameComment";
            this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameComment.TabIndex = 4;
            this.lblFullNameComment.Text = "50文字以内";
            this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(262, 84);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 5;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullNameKana
            // 
            this.picFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.picFullNameKana.Image = ((System.Drawing.Image)(resources.GetObject("picFullNameKana.Image")));
            this.picFullNameKana.Location = new System.Drawing.Point(317, 82);
            this.picFullNameKana.Name = "picFullNameKana";
            this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
            this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullNameKana.TabIndex = 199;
            this.picFullNameKana.TabStop = false;
            // 
            // txtLastNameKana
            // 
            this.txtLastNameKana.Location = new System.Drawing.Point(392, 81);
            this.txtLastNameKana.Name = "txtLastNameKana";
            this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtLastNameKana.TabIndex = 6;
            this.txtLastNameKana.WatermarkText = "セイ";
            // 
            // txtFirstNameKana
            // 
            this.txtFirstNameKana.Location = new System.Drawing.Point(552, 81);
            this.txtFirstNameKana.Name = "txtFirstNameKana";
            this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtFirstNameKana.TabIndex = 7;
            this.txtFirstNameKana.WatermarkText = "メイ";
            // 
            // lblFullNameKanaComment
            // 
            this.lblFullNameKanaComment.AutoSize = true;
            this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblFullNameKanaComment.Location = new System.Drawing.Point(695, 85);
            this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
            this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameKanaComment.TabIndex = 8;
            this.lblFullNameKanaComment.Text = "50文字以内";
            this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(262, 112);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 9;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnbMyNumber
            // 
            this.mnbMyNumber.Id = null;
            this.mnbMyNumber.IdType = 0;
            this.mnbMyNumber.Location = new System.Drawing.Point(388, 105);
            this.mnbMyNumber.MyNumber = null;
            this.mnbMyNumber.Name = "mnbMyNumber";
            this.mnbMyNumber.NewMyNumber = "";
            this.mnbMyNumber.SessionId = null;
            this.mnbMyNumber.Size = new System.Drawing.Size(370, 82);
            this.mnbMyNumber.TabIndex = 10;
            this.mnbMyNumber.TerminalAuthId = null;
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(262, 201);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 11;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dcbBirthday
            // 
            this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
            this.dcbBirthday.Location = new System.Drawing.Point(398, 197);
            this.dcbBirthday.Name = "dcbBirthday";
            this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
            this.dcbBirthday.TabIndex = 12;
            // 
            // lblRelationFile
            // 
            this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
            this.lblRelationFile.Location = new System.Drawing.Point(265, 243);
            this.lblRelationFile.Name = "lblRelationFile";
            this.lblRelationFile.Size = new System.Drawing.Size(120, 14);
            this.lblRelationFile.TabIndex = 13;
            this.lblRelationFile.Text = "関連ファイル／フォルダ";
            this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rfbRelationFile
            // 
            this.rfbRelationFile.Location = new System.Drawing.Point(313, 243);
            this.rfbRelationFile.Name = "rfbRelationFile";
            this.rfbRelationFile.SessionId = null;
            this.rfbRelationFile.Size = new System.Drawing.Size(450, 62);
            this.rfbRelationFile.TabIndex = 14;
            this.rfbRelationFile.TerminalAuthId = null;
            // 
            // lblMyNumberFile
            // 
            this.lblMyNumberFile.AutoSize = true;
            this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberFile.Location = new System.Drawing.Point(40, 70);
            this.lblMyNumberFile.Name = "lblMyNumberFile";
            this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
            this.lblMyNumberFile.TabIndex = 15;
            this.lblMyNumberFile.Text = "個人番号確認用ファイル";
            this.lblMyNumberFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fibMyNumberFile
            // 
            this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.fibMyNumberFile.Dirty = false;
            this.fibMyNumberFile.DispType = DispType.Show;
            this.fibMyNumberFile.DispVisible = false;
            this.fibMyNumberFile.ExpandVisible = false;
            this.fibMyNumberFile.FileId = null;
            this.fibMyNumberFile.FilePath = null;
            this.fibMyNumberFile.LocalFileData = null;
            this.fibMyNumberFile.Location = new System.Drawing.Point(25, 87);
            this.fibMyNumberFile.Mode = FileImageBoxMode.Edit;
            this.fibMyNumberFile.Name = "fibMyNumberFile";
            this.fibMyNumberFile.PreviewSupport = false;
            this.fibMyNumberFile.SessionId = null;
            this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
            this.fibMyNumberFile.SourceLocation = VELRINIX.SourceLocation.Default;
            this.fibMyNumberFile.TabIndex = 16;
            this.fibMyNumberFile.TerminalAuthId = null;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.XVisible = false;
            // 
            // lblIdentityFile
            // 
            this.lblIdentityFile.AutoSize = true;
            this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentityFile.Location = new System.Drawing.Point(40, 241);
            this.lblIdentityFile.Name = "lblIdentityFile";
            this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
            this.lblIdentityFile.TabIndex = 17;
            this.lblIdentityFile.Text = "身元確認用ファイル";
            this.lblIdentityFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fibIdentityFile
            // 
            this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.fibIdentityFile.Dirty = false;
            this.fibIdentityFile.DispType = DispType.Show;
            this.fibIdentityFile.DispVisible = false;
            this.fibIdentityFile.ExpandVisible = false;
            this.fibIdentityFile.FileId = null;
            this.fibIdentityFile.FilePath = null;
            this.fibIdentityFile.LocalFileData = null;
            this.fibIdentityFile.Location = new System.Drawing.Point(25, 256);
            this.fibIdentityFile.Mode = FileImageBoxMode.Edit;
            this.fibIdentityFile.Name = "fibIdentityFile";
            this.fibIdentityFile.PreviewSupport = false;
            this.fibIdentityFile.SessionId = null;
            this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
            this.fibIdentityFile.SourceLocation = VELRINIX.SourceLocation.Default;
            this.fibIdentityFile.TabIndex = 18;
            this.fibIdentityFile.TerminalAuthId = null;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.XVisible = false;
            // 
            // btnAddIdentityFile
            // 
            this.btnAddIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.btnAddIdentityFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.Image")));
            this.btnAddIdentityFile.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.ImageHover")));
            this.btnAddIdentityFile.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddIdentityFile.ImageNormal")));
            this.btnAddIdentityFile.Location = new System.Drawing.Point(103, 401);
            this.btnAddIdentityFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddIdentityFile.Name = "btnAddIdentityFile";
            this.btnAddIdentityFile.Size = new System.Drawing.Size(138, 24);
            this.btnAddIdentityFile.TabIndex = 19;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageHover")));
            this.btnRemove.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageNormal")));
            this.btnRemove.Location = new System.Drawing.Point(732, 10);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            this.btnRemove.TabIndex = 20;
            // 
            // FBSPROP0070_FamilyMemberInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.picLine2);
            this.Controls.Add(this.dcbBirthday);
            this.Controls.Add(this.mnbMyNumber);
            this.Controls.Add(this.lblIdentityFile);
            this.Controls.Add(this.lblMyNumberFile);
            this.Controls.Add(this.btnAddIdentityFile);
            this.Controls.Add(this.fibIdentityFile);
            this.Controls.Add(this.fibMyNumberFile);
            this.Controls.Add(this.lblRelationFile);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.picFullNameKana);
            this.Controls.Add(this.lblFullNameKanaComment);
            this.Controls.Add(this.txtFirstNameKana);
            this.Controls.Add(this.txtLastNameKana);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.picFullName);
            this.Controls.Add(this.lblFullNameComment);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rfbRelationFile);
            this.Name = "FBSPROP0070_FamilyMemberInfo";
            this.Size = new System.Drawing.Size(770, 442);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Dispose runs even for corrupted-state exceptions, and base.Dispose(true) runs even if
        /// disposing components throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing path frees components first, then the base control. The finalizer path
            // goes straight to the base.
            if ((disposing))
            {
                try
                {
                    if ((components != null))
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }


        /// <summary>
        /// Each raise helper copies the event into a local before testing it for null, so a handler
        /// removed in between does not cause a null call.
        /// </summary>
        protected void raise_Layout(
            object value0, 
            EventArgs value1)
        {
            EventHandler handler = null;
            handler = Layout;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


        /// <summary>
        /// Passes the sender through as given. btnRemove_OnCommand always supplies the panel.
        /// </summary>
        protected void raise_Remove(
            object value0, 
            EventArgs value1)
        {
            EventHandler handler = null;
            handler = Remove;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


        protected void raise_EditChanged(
            object value0, 
            EventArgs value1)
        {
            EventHandler handler = null;
            handler = EditChanged;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


        /// <summary>
        /// Forwarders pass the child control as value0, so the sender identifies which box produced
        /// the message.
        /// </summary>
        protected void raise_VELRINIXMessage(
            object value0, 
            Bratadex.Message.CFBSMessageEventArgs value1)
        {
            Bratadex.Message.VELRINIXMessageHandler handler = null;
            handler = VELRINIXMessage;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


        protected void raise_VELRINIXFileLinkClicked(
            object value0, 
            CFBSFileLinkClickedEventArgs value1)
        {
            Bratadex.Delegate.VELRINIXFileLinkClickedHandler handler = null;
            handler = VELRINIXFileLinkClicked;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


        protected void raise_PreviewFile(
            object value0, 
            CPreviewFileEventArgs value1)
        {
            Bratadex.Delegate.PreviewFileHandler handler = null;
            handler = PreviewFile;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


        /// <summary>
        /// value0 is either the panel, from btnRemove_OnCommand, or the related-file box, from its
        /// forwarded ScrollLock.
        /// </summary>
        protected void raise_ScrollLock(
            object value0, 
            EventArgs value1)
        {
            EventHandler handler = null;
            handler = ScrollLock;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


        /// <summary>
        /// Pairs with raise_ScrollLock. In the removal flow it is raised here only on cancel.
        /// </summary>
        protected void raise_ScrollUnlock(
            object value0, 
            EventArgs value1)
        {
            EventHandler handler = null;
            handler = ScrollUnlock;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }


    }
}
