/*
 * Builds a file search request, turning the search settings held in fields into query parameters
 * and session headers, and reads the response as a CFileSearchRoot. A search needs a session id
 * and either a keyword or at least one tag. When either is missing, OnRequest sets InvalidArgment
 * and returns false without building the request. Otherwise it writes every query and header for
 * one search into m_RequestParam and asks for the two result-count response headers.
 * OnRequestResultRetrieved adds nothing beyond the base check.
 */
using Bratadex.Http.ResponseData;
using System;
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceFileSearch : CInterface
	{
		private OrderBy m_enumOrderBy;
		private SortBy m_enumSortBy;
		/// <summary>
		/// Page size sent as limit; it defaults to 100.
		/// </summary>
		private int m_nLimit;
		/// <summary>
		/// Number of results to skip, sent as offset.
		/// </summary>
		private int m_nOffset;
		private Kind m_enumKind;
		/// <summary>
		/// Tag ids, each sent as its own tag[] entry. With no keyword, this list must exist and be
		/// non-empty.
		/// </summary>
		private List<string> m_lstTag;
		private string m_strKeyword;
		private string m_strFromDatetime;
		private string m_strToDatetime;
		/// <summary>
		/// Folder kinds to search, each mapped to a target_folder[] entry. Values with no mapping
		/// are skipped.
		/// </summary>
		private List<FolderType> m_lstTargetFolder;
		private string m_strTargetFolderId;
		/// <summary>
		/// Each disable flag is sent as its integer value with no range check. Only
		/// sync_root_disable and target_folder_disable default to 1; the rest default to 0.
		/// </summary>
		private int m_nSecretDisable;
		private int m_nViewOnlyDisable;
		private int m_nFilePlacementViewOnlyDisable;
		private int m_nFtpDisable;
		private int m_nSyncRootDisable;
		private SearchType m_enumSearchType;
		private int m_nTargetFolderDisable;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		public CInterfaceFileSearch()
		{
			this.m_enumOrderBy = OrderBy.Asc;
			this.m_enumSortBy = SortBy.Name;
			this.m_nLimit = 100;
			this.m_nOffset = 0;
			this.m_enumKind = Kind.All;
			this.m_lstTag = null;
			this.m_strKeyword = null;
			this.m_strFromDatetime = null;
			this.m_strToDatetime = null;
			this.m_lstTargetFolder = null;
			this.m_strTargetFolderId = null;
			this.m_nSecretDisable = 0;
			this.m_nViewOnlyDisable = 0;
			this.m_nFilePlacementViewOnlyDisable = 0;
			this.m_nFtpDisable = 0;
			this.m_nSyncRootDisable = 1;
			this.m_enumSearchType = SearchType.PartialMatch;
			this.m_nTargetFolderDisable = 1;
			this.m_strSessionId = null;
			this.m_strTerminalAuthId = null;
		}
		public OrderBy OrderBy
		{
			get
			{
				return this.m_enumOrderBy;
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
				return this.m_enumSortBy;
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
				return this.m_nLimit;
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
				return this.m_nOffset;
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
				return this.m_enumKind;
			}
			set
			{
				this.m_enumKind = value;
			}
		}
		public List<string> Tag
		{
			get
			{
				return this.m_lstTag;
			}
			set
			{
				this.m_lstTag = value;
			}
		}
		public string Keyword
		{
			get
			{
				return this.m_strKeyword;
			}
			set
			{
				this.m_strKeyword = value;
			}
		}
		public string FromDatetime
		{
			get
			{
				return this.m_strFromDatetime;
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
				return this.m_strToDatetime;
			}
			set
			{
				this.m_strToDatetime = value;
			}
		}
		public List<FolderType> TargetFolder
		{
			get
			{
				return this.m_lstTargetFolder;
			}
			set
			{
				this.m_lstTargetFolder = value;
			}
		}
		public string TargetFolderId
		{
			get
			{
				return this.m_strTargetFolderId;
			}
			set
			{
				this.m_strTargetFolderId = value;
			}
		}
		public int SecretDisable
		{
			get
			{
				return this.m_nSecretDisable;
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
				return this.m_nViewOnlyDisable;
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
				return this.m_nFilePlacementViewOnlyDisable;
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
				return this.m_nFtpDisable;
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
				return this.m_nSyncRootDisable;
			}
			set
			{
				this.m_nSyncRootDisable = value;
			}
		}
		public SearchType SearchType
		{
			get
			{
				return this.m_enumSearchType;
			}
			set
			{
				this.m_enumSearchType = value;
			}
		}
		public int TargetFolderDisable
		{
			get
			{
				return this.m_nTargetFolderDisable;
			}
			set
			{
				this.m_nTargetFolderDisable = value;
			}
		}
		public string SessionId
		{
			get
			{
				return this.m_strSessionId;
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
				return this.m_strTerminalAuthId;
			}
			set
			{
				this.m_strTerminalAuthId = value;
			}
		}
		/// <summary>
		/// Returns false without building the request when the base check fails or the inputs are
		/// missing.
		/// </summary>
		protected override bool OnRequest()
		{
			string text = null;
			string text2 = null;
			string str;
			string text3 = null;
			string text4 = null;
			bool result;
			if (!base.OnRequest())
			{
				result = false;
			}
			else
			{
				if (string.IsNullOrEmpty(this.m_strSessionId))
				{
					this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					result = false;
				}
				else
				{
					// An empty keyword is allowed only when the tag list holds at least one id; a
					// null list and an empty list are both rejected.
					if (string.IsNullOrEmpty(this.m_strKeyword))
					{
						if (this.m_lstTag == null)
						{
							this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
							result = false;
							return result;
						}
						if (this.m_lstTag.Count == 0)
						{
							this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
							result = false;
							return result;
						}
					}
					this.m_RequestParam.InterfaceUri = "/service/velrinix/filesearch";
					this.m_RequestParam.RequestMethod = RequestMethod.GET;
					this.m_RequestParam.ResponseDataType = typeof(CFileSearchRoot);
					text = null;
					FolderType folderType;
					int num;
					int i;
					// Only Desc produces a value; for Asc, order_by is still added, with null
					// text.
					if (this.m_enumOrderBy == OrderBy.Desc)
					{
						text = "desc";
					}
					this.m_RequestParam.AddQuery("order_by", text);
					text3 = null;
					// Extension, ModifiedTime and SaveTime map to words. Name, the default, and
					// any other value leave sort_by null.
					SortBy sortBy = this.m_enumSortBy;
					if (sortBy != SortBy.Extension)
					{
						if (sortBy != SortBy.ModifiedTime)
						{
							if (sortBy == SortBy.SaveTime)
							{
								text3 = "save_time";
							}
						}
						else
						{
							text3 = "modified_time";
						}
					}
					else
					{
						text3 = "extension";
					}
					this.m_RequestParam.AddQuery("sort_by", text3);
					// Limit and offset are always sent as decimal strings, for example "100" and
					// "0" with the defaults.
					str = Convert.ToString(this.m_nLimit);
					this.m_RequestParam.AddQuery("limit", str);
					text2 = Convert.ToString(this.m_nOffset);
					this.m_RequestParam.AddQuery("offset", text2);
					text4 = null;
					// File, Folder and Photo map to words. All, the default, leaves kind null.
					Kind kind = this.m_enumKind;
					if (kind != Kind.File)
					{
						if (kind != Kind.Folder)
						{
							if (kind == Kind.Photo)
							{
								text4 = "photo";
							}
						}
						else
						{
							text4 = "folder";
						}
					}
					else
					{
						text4 = "file";
					}
					this.m_RequestParam.AddQuery("kind", text4);
					if (this.m_lstTag != null)
					{
						num = this.m_lstTag.Count;
						// One tag[] query is added per id, in list order, so three tags add three
						// entries.
						for (i = 0; i < num; i++)
						{
							string tagId = this.m_lstTag[i];
							this.m_RequestParam.AddQuery("tag[]", tagId);
						}
					}
					// These three are added even when null or empty, and the date strings are
					// passed on without any format check.
					this.m_RequestParam.AddQuery("keyword", this.m_strKeyword);
					this.m_RequestParam.AddQuery("from_date_time", this.m_strFromDatetime);
					this.m_RequestParam.AddQuery("to_date_time", this.m_strToDatetime);
					if (this.m_lstTargetFolder != null)
					{
						num = this.m_lstTargetFolder.Count;
						for (i = 0; i < num; i++)
						{
							folderType = this.m_lstTargetFolder[i];
							text = null;
							FolderType folderType2 = folderType;
							string text5;
							// My, Group and Backup map to my, group and backup. Any other value
							// yields null, which the IsNullOrEmpty check below skips.
							if (folderType2 != FolderType.My)
							{
								if (folderType2 != FolderType.Group)
								{
									if (folderType2 != FolderType.Backup)
									{
										text5 = null;
									}
									else
									{
										text5 = "backup";
									}
								}
								else
								{
									text5 = "group";
								}
							}
							else
							{
								text5 = "my";
							}
							text = text5;
							if (!string.IsNullOrEmpty(text))
							{
								this.m_RequestParam.AddQuery("target_folder[]", text);
							}
						}
					}
					// Added only when set, unlike the keyword and date queries above.
					if (!string.IsNullOrEmpty(this.m_strTargetFolderId))
					{
						this.m_RequestParam.AddQuery("target_folder_id", this.m_strTargetFolderId);
					}
					this.m_RequestParam.AddQuery("secret_disable", Convert.ToString(this.m_nSecretDisable));
					this.m_RequestParam.AddQuery("view_only_disable", Convert.ToString(this.m_nViewOnlyDisable));
					this.m_RequestParam.AddQuery("file_placement_view_only_disable", Convert.ToString(this.m_nFilePlacementViewOnlyDisable));
					this.m_RequestParam.AddQuery("ftp_disable", Convert.ToString(this.m_nFtpDisable));
					this.m_RequestParam.AddQuery("sync_root_disable", Convert.ToString(this.m_nSyncRootDisable));
					text = null;
					SearchType searchType = this.m_enumSearchType;
					// PartialMatch is the default; a value outside the four cases sends a null
					// search_type.
					switch (searchType)
					{
						case SearchType.ForwardMatch:
							text = "forward_match";
							break;
						case SearchType.ExactMatch:
							text = "exact_match";
							break;
						case SearchType.BackwardMatch:
							text = "backward_match";
							break;
						case SearchType.PartialMatch:
							text = "partial_match";
							break;
						default:
							text = null;
							break;
					}
					this.m_RequestParam.AddQuery("search_type", text);
					this.m_RequestParam.AddQuery("target_folder_disable", Convert.ToString(this.m_nTargetFolderDisable));
					this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
					// The terminal auth header is added only under protocol '1', and only with a
					// non-empty id.
					if (CInterface.Protocol == '1')
					{
						if (!string.IsNullOrEmpty(this.m_strTerminalAuthId))
						{
							this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
						}
					}
					// Both count headers are captured from the response for the caller to read.
					this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");
					this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-All-Count");
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Adds no checks beyond the base call.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			bool result;
			if (!base.OnRequestResultRetrieved(rr))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
	}
}
