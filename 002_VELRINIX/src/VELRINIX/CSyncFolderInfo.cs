using System;
using System.Collections.Generic;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
    /// <summary>
    /// 同期フォルダ情報: the folder, its author (LoginId, Email, AccountId) and its other members,
    /// as the input, confirmation and detail screens show and send it.
    /// </summary>
    public class CSyncFolderInfo
    {
        public string FileId;
        public string AccountId;
        public string LoginId;
        public string Email;
        public string FolderName;
        public int LimitCapacity;
        public decimal UsedCapacity;
        public string Message;
        public string CreateDate;
        public List<CSyncFolderMember> Members = new List<CSyncFolderMember>();

        /// <summary>
        /// The folder as the detail reply gives it.
        /// </summary>
        public static CSyncFolderInfo FromDetail(CSyncGetFolderDetailFile cFile)
        {
            CSyncFolderInfo cInfo = new CSyncFolderInfo();
            decimal dUsed = 0;

            cInfo.FileId = cFile.FileId;
            cInfo.AccountId = cFile.AccountId;
            cInfo.LoginId = cFile.LoginId;
            cInfo.Email = cFile.Email;
            cInfo.FolderName = cFile.FolderName;
            cInfo.LimitCapacity = (cFile.LimitCapacity == "1") ? 1 : 0;
            decimal.TryParse(cFile.UsedCapacity, out dUsed);
            cInfo.UsedCapacity = dUsed;
            cInfo.Message = cFile.Message;
            cInfo.CreateDate = cFile.CreateDate;
            if (cFile.Members != null && cFile.Members.Member != null)
            {
                foreach (CSyncGetFolderDetailMember cMember in cFile.Members.Member)
                {
                    cInfo.Members.Add(new CSyncFolderMember(cMember.AccountId, cMember.LoginId, cMember.Email));
                }
            }
            return cInfo;
        }

        /// <summary>
        /// The account ids of the members, as the create and edit requests send them.
        /// </summary>
        public List<string> MemberAccountIds()
        {
            List<string> lstId = new List<string>();
            foreach (CSyncFolderMember cMember in Members)
            {
                lstId.Add(cMember.AccountId);
            }
            return lstId;
        }
    }
}
