/*
 * Lists the files and folders under one parent with a GET request, filtered, sorted and paged by
 * the values set on its properties. OnRequest runs the base setup and rejects a missing session id
 * with InvalidArgment. It then builds the folder URI and adds most query parameters only when a
 * property differs from its initial value. The response body is typed as CFileFolderListRoot, and
 * two count headers are captured along with the base error headers. Sending and retries come from
 * the inherited SyncRequest or AsyncRequest.
 */
using System;
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceGetFileFolderList : CInterface
    {
        private string m_strParentFileId;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private OrderBy m_enumOrderBy;
        private SortBy m_enumSortBy;
        /// <summary>
        /// Starts at 100, the value OnRequest treats as not worth sending.
        /// </summary>
        private int m_nLimit;
        /// <summary>
        /// Starts at 0; OnRequest sends it only when nonzero.
        /// </summary>
        private int m_nOffset;
        private Kind m_enumKind;
        private string m_strFromDatetime;
        private string m_strToDatetime;
        private int m_nSecretDisable;
        /// <summary>
        /// These int flags are sent as their decimal value. The first four are sent only when
        /// nonzero.
        /// </summary>
        private int m_nViewOnlyDisable;
        private int m_nFilePlacementViewOnlyDisable;
        private int m_nFtpDisable;
        /// <summary>
        /// These four start at 0, but OnRequest omits them only when they equal 1. With the initial
        /// 0, each appears as "...=0" on every request.
        /// </summary>
        private int m_nSyncRootDisable;
        private int m_nSyncStopDisable;
        private int m_nSyncWithdrawalDisable;
        private int m_nSyncPlanfreeDisable;

        /// <summary>
        /// Most of these initial values match the skip tests in OnRequest, so OrderBy.Asc, Limit
        /// 100, Offset 0 and Kind.All add nothing to the query. SortBy.Name still produces
        /// sort_by=name.
        /// </summary>
        public CInterfaceGetFileFolderList()
        {
            CInterface interface1 = new CInterface();
            this.m_strParentFileId = null;
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
            this.m_enumOrderBy = OrderBy.Asc;
            this.m_enumSortBy = Bratadex.Http.VELRINIX.SortBy.Name;
            this.m_nLimit = 100;
            this.m_nOffset = 0;
            this.m_enumKind = Kind.All;
            this.m_strFromDatetime = null;
            this.m_strToDatetime = null;
            this.m_nSecretDisable = 0;
            this.m_nViewOnlyDisable = 0;
            this.m_nFilePlacementViewOnlyDisable = 0;
            this.m_nFtpDisable = 0;
            this.m_nSyncRootDisable = 0;
            this.m_nSyncStopDisable = 0;
            this.m_nSyncWithdrawalDisable = 0;
            this.m_nSyncPlanfreeDisable = 0;
        }

        public string ParentFileId
        {
            get
            {
                string parentFileId = this.m_strParentFileId;
                return parentFileId;
            }
            set
            {
                this.m_strParentFileId = value;
            }
        }

        public string SessionId
        {
            get
            {
                string sessionId = this.m_strSessionId;
                return sessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        public string TerminalAuthId
        {
            get
            {
                string terminalAuthId = this.m_strTerminalAuthId;
                return terminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }

        public OrderBy OrderBy
        {
            get
            {
                OrderBy orderBy = this.m_enumOrderBy;
                return orderBy;
            }
            set
            {
                this.m_enumOrderBy = value;
            }
        }

        public SortBy SortBy
        {
            get
            {
                SortBy sortBy = this.m_enumSortBy;
                return sortBy;
            }
            set
            {
                this.m_enumSortBy = value;
            }
        }

        public int Limit
        {
            get
            {
                int limit = this.m_nLimit;
                return limit;
            }
            set
            {
                this.m_nLimit = value;
            }
        }

        public int Offset
        {
            get
            {
                int offset = this.m_nOffset;
                return offset;
            }
            set
            {
                this.m_nOffset = value;
            }
        }

        public Kind Kind
        {
            get
            {
                Kind kind = this.m_enumKind;
                return kind;
            }
            set
            {
                this.m_enumKind = value;
            }
        }

        public string FromDatetime
        {
            get
            {
                string fromDatetime = this.m_strFromDatetime;
                return fromDatetime;
            }
            set
            {
                this.m_strFromDatetime = value;
            }
        }

        public string ToDatetime
        {
            get
            {
                string toDatetime = this.m_strToDatetime;
                return toDatetime;
            }
            set
            {
                this.m_strToDatetime = value;
            }
        }

        public int SecretDisable
        {
            get
            {
                int secretDisable = this.m_nSecretDisable;
                return secretDisable;
            }
            set
            {
                this.m_nSecretDisable = value;
            }
        }

        public int ViewOnlyDisable
        {
            get
            {
                int viewOnlyDisable = this.m_nViewOnlyDisable;
                return viewOnlyDisable;
            }
            set
            {
                this.m_nViewOnlyDisable = value;
            }
        }

        public int FilePlacementViewOnlyDisable
        {
            get
            {
                int placementViewOnlyDisable = this.m_nFilePlacementViewOnlyDisable;
                return placementViewOnlyDisable;
            }
            set
            {
                this.m_nFilePlacementViewOnlyDisable = value;
            }
        }

        public int FtpDisable
        {
            get
            {
                int ftpDisable = this.m_nFtpDisable;
                return ftpDisable;
            }
            set
            {
                this.m_nFtpDisable = value;
            }
        }

        public int SyncRootDisable
        {
            get
            {
                int rootDisable = this.m_nSyncRootDisable;
                return rootDisable;
            }
            set
            {
                this.m_nSyncRootDisable = value;
            }
        }

        public int SyncStopDisable
        {
            get
            {
                int stopDisable = this.m_nSyncStopDisable;
                return stopDisable;
            }
            set
            {
                this.m_nSyncStopDisable = value;
            }
        }

        public int SyncWithdrawalDisable
        {
            get
            {
                int withdrawalDisable = this.m_nSyncWithdrawalDisable;
                return withdrawalDisable;
            }
            set
            {
                this.m_nSyncWithdrawalDisable = value;
            }
        }

        public int SyncPlanfreeDisable
        {
            get
            {
                int planfreeDisable = this.m_nSyncPlanfreeDisable;
                return planfreeDisable;
            }
            set
            {
                this.m_nSyncPlanfreeDisable = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            string str1 = null;
            string strValue1 = null;
            string strValue2 = null;
            string str2 = null;
            string str3 = null;

            bool flag;
            // The base must run first because it resets the query and headers; anything added
            // before it would be wiped.
            if (!base.OnRequest())
            {
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                flag = false;
            }
            else
            {
                string strUri;
                // A null parent lists the top level. An empty string is not null, so it gives
                // "/service/velrinix/folder//list".
                if ((object)this.m_strParentFileId == null)
                    strUri = "/service/velrinix/folder/list";
                else
                    strUri = string.Format("/service/velrinix/folder/{0}/list", this.m_strParentFileId);

                this.m_RequestParam.InterfaceUri = strUri;
                this.m_RequestParam.RequestMethod = RequestMethod.GET;
                // GetResponseBodyType reports this type for the response body.
                this.m_RequestParam.ResponseDataType = typeof(CFileFolderListRoot);

                // Only Desc is sent; Asc adds no order_by parameter.
                if (this.m_enumOrderBy == OrderBy.Desc)
                {
                    str1 = "desc";
                    this.m_RequestParam.AddQuery("order_by", str1);
                }

                strValue1 = null;

                // Each of the four listed values maps to a sort_by string. Any other SortBy value
                // leaves strValue1 null, so no sort_by is added.
                switch (this.m_enumSortBy)
                {
                    case Bratadex.Http.VELRINIX.SortBy.Extension:
                        strValue1 = "extension";
                        break;

                    case Bratadex.Http.VELRINIX.SortBy.ModifiedTime:
                        strValue1 = "modified_time";
                        break;

                    case Bratadex.Http.VELRINIX.SortBy.Name:
                        strValue1 = "name";
                        break;

                    case Bratadex.Http.VELRINIX.SortBy.SaveTime:
                        strValue1 = "save_time";
                        break;
                }

                if (strValue1 != null)
                    this.m_RequestParam.AddQuery("sort_by", strValue1);

                // Limit 50 adds limit=50; Limit 100 adds nothing.
                if (this.m_nLimit != 100)
                {
                    str3 = Convert.ToString(this.m_nLimit);
                    this.m_RequestParam.AddQuery("limit", str3);
                }

                // Offset 200 adds offset=200; Offset 0 adds nothing.
                if (this.m_nOffset != 0)
                {
                    str2 = Convert.ToString(this.m_nOffset);
                    this.m_RequestParam.AddQuery("offset", str2);
                }

                strValue2 = null;

                // File, Folder and Photo map to a kind value. Kind.All and any other value add no
                // kind parameter.
                switch (this.m_enumKind)
                {
                    case Kind.File:
                        strValue2 = "file";
                        break;

                    case Kind.Folder:
                        strValue2 = "folder";
                        break;

                    case Kind.Photo:
                        strValue2 = "photo";
                        break;
                }

                if (strValue2 != null)
                    this.m_RequestParam.AddQuery("kind", strValue2);

                // The date strings are passed exactly as set, with no parsing or formatting, and
                // skipped when null or empty.
                if (!string.IsNullOrEmpty(this.m_strFromDatetime))
                    this.m_RequestParam.AddQuery("from_date_time", this.m_strFromDatetime);

                if (!string.IsNullOrEmpty(this.m_strToDatetime))
                    this.m_RequestParam.AddQuery("to_date_time", this.m_strToDatetime);

                // SecretDisable 1 adds secret_disable=1. The same rule holds for the next three
                // flags.
                if (this.m_nSecretDisable != 0)
                    this.m_RequestParam.AddQuery("secret_disable", Convert.ToString(this.m_nSecretDisable));

                if (this.m_nViewOnlyDisable != 0)
                    this.m_RequestParam.AddQuery("view_only_disable", Convert.ToString(this.m_nViewOnlyDisable));

                if (this.m_nFilePlacementViewOnlyDisable != 0)
                    this.m_RequestParam.AddQuery("file_placement_view_only_disable", Convert.ToString(this.m_nFilePlacementViewOnlyDisable));

                if (this.m_nFtpDisable != 0)
                    this.m_RequestParam.AddQuery("ftp_disable", Convert.ToString(this.m_nFtpDisable));

                // These compare against 1: a value of 1 omits the parameter, 0 sends "0" and 2
                // sends "2".
                if (this.m_nSyncRootDisable != 1)
                    this.m_RequestParam.AddQuery("sync_root_disable", Convert.ToString(this.m_nSyncRootDisable));

                if (this.m_nSyncStopDisable != 1)
                    this.m_RequestParam.AddQuery("sync_stop_disable", Convert.ToString(this.m_nSyncStopDisable));

                if (this.m_nSyncWithdrawalDisable != 1)
                    this.m_RequestParam.AddQuery("sync_withdrawal_disable", Convert.ToString(this.m_nSyncWithdrawalDisable));

                if (this.m_nSyncPlanfreeDisable != 1)
                    this.m_RequestParam.AddQuery("sync_planfree_disable", Convert.ToString(this.m_nSyncPlanfreeDisable));

                // The session header goes on every list request; the earlier check guarantees it
                // is not empty.
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);

                // The terminal auth header is sent only under Protocol '1' and only with a
                // non-empty id. Under any other Protocol value it is never added.
                if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(this.m_strTerminalAuthId))
                    this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);

                // These keys are added after the base keys, so the result captures the error
                // headers and both counts.
                this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");
                this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-All-Count");

                flag = true;
            }

            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            bool flag;

            if (!base.OnRequestResultRetrieved(rr))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }

            return flag;
        }
    }
}
