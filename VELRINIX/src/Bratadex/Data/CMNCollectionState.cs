/*
 * Holds one collection request's header data as plain properties and classifies today's date
 * against its request period. CheckRequestPeriod reads only RequestStartOrg and RequestEndOrg, so
 * those two must be filled before it is called. RequestStart and RequestEnd play no part in the
 * check.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Bratadex.Data
{	
	#region クラス定義：CMNCollectionState
	/// <summary>
	/// MNCollectionState
	/// </summary>
	public class CMNCollectionState
	{
        public CMNCollectionState()
        {
        }

        #region 構造体定義
        #endregion

        #region メンバー変数定義
		private string	m_strRequestID;
		private string	m_strTitle;
		private string	m_strPurpose;
		private string	m_strRequestStart;
		private string	m_strRequestEnd;
		private string	m_strComment;
		private string	m_strCreateDate;
        private int m_nRegistrationCount;
        private int m_nRequestCount;
        private int m_nCancel;
        private int m_nCancelPropriety;
        private int m_nRequestStep;

        /// <summary>
        /// Period bounds kept as strings for CheckRequestPeriod to parse. They are separate from
        /// m_strRequestStart and m_strRequestEnd, which that method never reads.
        /// </summary>
        private string m_strRequestStartOrg;
        private string m_strRequestEndOrg;

        #endregion

        #region プロパティ
        /// <summary>依頼ID</summary>
        public string RequestID
        {
            get { return m_strRequestID; }
            set { m_strRequestID = value; }
        }

        /// <summary>件名</summary>
        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        /// <summary>趣旨</summary>
        public string Purpose
        {
            get { return m_strPurpose; }
            set { m_strPurpose = value; }
        }

        /// <summary>依頼対象期間　開始日</summary>
        public string RequestStart
        {
            get { return m_strRequestStart; }
            set { m_strRequestStart = value; }
        }

        /// <summary>依頼対象期間　終了</summary>
        public string RequestEnd
        {
            get { return m_strRequestEnd; }
            set { m_strRequestEnd = value; }
        }

        /// <summary>備考</summary>
        public string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        /// <summary>作成日時</summary>
        public string CreateDate
        {
            get { return m_strCreateDate; }
            set { m_strCreateDate = value; }
        }

        /// <summary>登録件数</summary>
        public int RegistrationCount
        {
            get { return m_nRegistrationCount; }
            set { m_nRegistrationCount = value; }
        }

        /// <summary>依頼人数</summary>
        public int RequestCount
        {
            get { return m_nRequestCount; }
            set { m_nRequestCount = value; }
        }

        /// <summary>依頼キャンセル</summary>
        public int Cancel
        {
            get { return m_nCancel; }
            set { m_nCancel = value; }
        }

        /// <summary>疎明キャンセル</summary>
        public int CancelPropriety
        {
            get { return m_nCancelPropriety; }
            set { m_nCancelPropriety = value; }
        }

        /// <summary>ステップ（0:作成中、1:作成済み、2:依頼済み）</summary>
        public int RequestStep
        {
            get { return m_nRequestStep; }
            set { m_nRequestStep = value; }
        }

        public string RequestStartOrg
        {
            get { return m_strRequestStartOrg; }
            set { m_strRequestStartOrg = value; }
        }

        public string RequestEndOrg
        {
            get { return m_strRequestEndOrg; }
            set { m_strRequestEndOrg = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 依頼対象期間の範囲チェックを行います
        /// </summary>
        /// <returns>[-1]:日付不正 [0]:期間前 [1]:期間中 [2]:期間後</returns>
        public int CheckRequestPeriod()
        {
            int iResult;
            DateTime dt_end;
            // TryParse overwrites this initial value on every path, so MinValue is never compared
            // against. dt_end needs no initial value because the method returns before reading it
            // whenever a parse fails.
            DateTime dt_start = DateTime.MinValue;
            // Parsing uses the current culture. A null, empty or unparsable string in either bound
            // gives -1, and because of || the end string is not parsed at all once the start
            // string fails.
            if (DateTime.TryParse(this.RequestStartOrg, out dt_start) == false ||
                DateTime.TryParse(this.RequestEndOrg, out dt_end) == false)
            {
                return -1;
            }            

            // Today is midnight of the current date. So a start that parses with a later time of
            // day on today's date still counts as before the period and gives 0.
            if (DateTime.Today.CompareTo(dt_start) < 0)
            {
                iResult = 0;
            }
            else if (DateTime.Today.CompareTo(dt_end) <= 0)
            {
                // The end bound is inclusive. An end string with no time parses to midnight, which
                // equals Today on that day and gives 1; from the next day the result is 2. Start
                // and end are not checked against each other, so an end earlier than the start
                // yields 0 before the start and 2 after it.
                iResult = 1;
            }
            else
            {
                iResult = 2;
            }
            return iResult;
        }
        #endregion
	}
	#endregion
}
