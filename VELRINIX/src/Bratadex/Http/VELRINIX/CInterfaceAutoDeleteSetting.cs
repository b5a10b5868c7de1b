/*
 * Builds a POST request that applies auto-delete settings to a list of files. Each of the four
 * flag fields must be 0 or 1, and the retention period is range-checked against its unit before
 * anything is written to m_RequestParam. When every check passes, the request carries the flags,
 * an optional start date, the retention values and each non-empty file id as form fields; no
 * response type is set. The first failed check sets InvalidArgment on m_RequestResult and returns
 * false.
 */
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteSetting : CInterface
	{
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private int m_nAutoDelete;
		private int m_nAutoDeleteWarning;
		/// <summary>
		/// Controls whether CountStartDate is required: the date must be non-empty only when both
		/// AutoDelete and this flag are 1.
		/// </summary>
		private int m_nCountStartDateSet;
		private string m_strCountStartDate;
		/// <summary>
		/// Unit 0 limits RetentionPeriod to 1..8; the other accepted unit, 1, allows 1..3000.
		/// </summary>
		private int m_nRetentionPeriodUnit;
		private int m_nRetentionPeriod;
		private List<string> m_lstFileId;

		public CInterfaceAutoDeleteSetting()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_nAutoDelete = 0;
			m_nAutoDeleteWarning = 0;
			m_nCountStartDateSet = 0;
			m_strCountStartDate = null;
			m_nRetentionPeriodUnit = 0;
			m_nRetentionPeriod = 0;
			// Starts empty, so at least one id must be added before OnRequest will pass.
			m_lstFileId = new List<string>();
		}

		public string SessionId
		{
			get
			{
				string rslt = m_strSessionId;
				return rslt;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				string rslt = m_strTerminalAuthId;
				return rslt;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public int AutoDelete
		{
			get
			{
				int rslt = m_nAutoDelete;
				return rslt;
			}
			set
			{
				m_nAutoDelete = value;
			}
		}

		public int AutoDeleteWarning
		{
			get
			{
				int rslt = m_nAutoDeleteWarning;
				return rslt;
			}
			set
			{
				m_nAutoDeleteWarning = value;
			}
		}

		public int CountStartDateSet
		{
			get
			{
				int rslt = m_nCountStartDateSet;
				return rslt;
			}
			set
			{
				m_nCountStartDateSet = value;
			}
		}

		public string CountStartDate
		{
			get
			{
				string rslt = m_strCountStartDate;
				return rslt;
			}
			set
			{
				m_strCountStartDate = value;
			}
		}

		public int RetentionPeriodUnit
		{
			get
			{
				int rslt = m_nRetentionPeriodUnit;
				return rslt;
			}
			set
			{
				m_nRetentionPeriodUnit = value;
			}
		}

		public int RetentionPeriod
		{
			get
			{
				int rslt = m_nRetentionPeriod;
				return rslt;
			}
			set
			{
				m_nRetentionPeriod = value;
			}
		}

		public List<string> FileIdList
		{
			get
			{
				List<string> rslt = m_lstFileId;
				return rslt;
			}
			set
			{
				m_lstFileId = value;
			}
		}

		/// <summary>
		/// Checks run in a fixed order: session, file list, the four 0/1 flags, then the rules that
		/// depend on AutoDelete. The date and retention rules apply only when AutoDelete is 1, so
		/// with AutoDelete 0 a RetentionPeriod of 0 is accepted and sent as retention_period=0.
		/// </summary>
		protected override bool OnRequest()
		{
			bool rslt;
			int i;
			string str1;
			string str2 = null;
			string str3 = null;
			string str4 = null;
			string str5 = null;
			string str6 = null;

			if (base.OnRequest() == false)
			{
				rslt = false;
			}
			else if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_lstFileId == null)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_lstFileId.Count == 0)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nAutoDelete != 0 && m_nAutoDelete != 1)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nAutoDeleteWarning != 0 && m_nAutoDeleteWarning != 1)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nCountStartDateSet != 0 && m_nCountStartDateSet != 1)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nRetentionPeriodUnit != 0 && m_nRetentionPeriodUnit != 1)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nAutoDelete == 1 && m_nCountStartDateSet == 1 &&
				string.IsNullOrEmpty(m_strCountStartDate))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nAutoDelete == 1 && m_nRetentionPeriodUnit == 0 &&
				(m_nRetentionPeriod < 1 || 8 < m_nRetentionPeriod))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else if (m_nAutoDelete == 1 && m_nRetentionPeriodUnit != 0 &&
				(m_nRetentionPeriod < 1 || 3000 < m_nRetentionPeriod))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				rslt = false;
			}
			else
			{
				m_RequestParam.InterfaceUri =
					"/service/velrinix/auto_delete";
				m_RequestParam.RequestMethod = RequestMethod.POST;
				m_RequestParam.ResponseDataType = null;
				m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
				if (CInterface.Protocol == '1')
				{
					if (string.IsNullOrEmpty(m_strTerminalAuthId) == false)
					{
						m_RequestParam.AddRequestHeader(
							"X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
					}
				}

				// All four flags and both retention values are always sent once validation passes,
				// even when AutoDelete is 0.
				str2 = System.Convert.ToString(m_nAutoDelete);
				m_RequestParam.AddRequestBody("auto_delete", null, str2, true);

				str3 = System.Convert.ToString(m_nAutoDeleteWarning);
				m_RequestParam.AddRequestBody("auto_delete_warning", null, str3, true);

				str4 = System.Convert.ToString(m_nCountStartDateSet);
				m_RequestParam.AddRequestBody("count_start_date_set", null, str4, true);

				// The start date is sent whenever it is non-empty, whatever CountStartDateSet
				// holds.
				if (string.IsNullOrEmpty(m_strCountStartDate) == false)
				{
					m_RequestParam.AddRequestBody("count_start_date", null, m_strCountStartDate, true);
				}

				str5 = System.Convert.ToString(m_nRetentionPeriodUnit);
				m_RequestParam.AddRequestBody("retention_period_unit", null, str5, true);

				str6 = System.Convert.ToString(m_nRetentionPeriod);
				m_RequestParam.AddRequestBody("retention_period", null, str6, true);

				// Empty entries are skipped, so a list of only empty strings passes the Count
				// check but sends no file_id[] field.
				if (m_lstFileId != null)
				{
					for (i = 0; i < m_lstFileId.Count; i++)
					{
						str1 = m_lstFileId[i];
						if (string.IsNullOrEmpty(str1) == false)
						{
							m_RequestParam.AddRequestBody("file_id[]", null, str1, true);
						}
					}
				}

				rslt = true;
			}

			return rslt;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			bool rslt;

			if (base.OnRequestResultRetrieved(rr) == false)
			{
				rslt = false;
			}
			else
			{
				rslt = true;
			}

			return rslt;
		}
	}
}
