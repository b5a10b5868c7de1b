/*
 * Each method of this Bratadex.Module1 forwards its arguments unchanged to the method of the same
 * name in VELRINIX.Module1 and returns that method's result. Code in the Bratadex namespaces that
 * calls bare Module1 therefore reaches the single VELRINIX implementation. The global:: prefix
 * resolves the target from the root namespace, so no call can bind back to this class and recurse
 * into itself.
 */
namespace Bratadex
{
    /// <summary>
    /// The data accessors that files of the Bratadex namespaces call as bare Module1 (which binds
    /// to Bratadex.Module1 there); each hands on to global::VELRINIX.Module1.
    /// </summary>
    public static unsafe partial class Module1
    {
        /// <summary>
        /// The -1 or 0 comes from the VELRINIX method, which marks entry idx done and uses only the
        /// list and idx.
        /// </summary>
        public static int countFileCompletedSize(BackupFileList* p, char* pAccountId, char* pHistoryId, int idx) { return global::VELRINIX.Module1.countFileCompletedSize(p, pAccountId, pHistoryId, idx); }
        public static char* getLoginData(LoginData* p) { return global::VELRINIX.Module1.getLoginData(p); }
        public static char* getBackupHistoryData(HistoryData* p) { return global::VELRINIX.Module1.getBackupHistoryData(p); }
        public static BackupFileData* getBackupFileData(BackupFileList* p, int i) { return global::VELRINIX.Module1.getBackupFileData(p, i); }
        public static long getFileSize(BackupFileData* p) { return global::VELRINIX.Module1.getFileSize(p); }
        public static bool getIsMultipart(BackupFileData* p) { return global::VELRINIX.Module1.getIsMultipart(p); }
        public static void setBackupFileDataState(BackupFileData* p, char c) { global::VELRINIX.Module1.setBackupFileDataState(p, c); }
        public static char getErrorFlg(BackupFileData* p) { return global::VELRINIX.Module1.getErrorFlg(p); }
        public static void setErrorFlg(BackupFileData* p, char c) { global::VELRINIX.Module1.setErrorFlg(p, c); }
        /// <summary>
        /// The free functions pass the flag through untouched, so the VELRINIX rule holds here as
        /// well: a nonzero flag frees the block itself.
        /// </summary>
        public static void acod(ClientData* p, uint flag) { global::VELRINIX.Module1.acod(p, flag); }
        public static void acoe(LoginData* p, uint flag) { global::VELRINIX.Module1.acoe(p, flag); }
        public static void acof(FileData* p, uint flag) { global::VELRINIX.Module1.acof(p, flag); }
        public static int actn(FileList* p) { return global::VELRINIX.Module1.actn(p); }
        public static void adjl(ConnectSettings* p, uint flag) { global::VELRINIX.Module1.adjl(p, flag); }
        public static void adjp(FileList* p, uint flag) { global::VELRINIX.Module1.adjp(p, flag); }
        public static void LogoutForRelogin(LoginData* pLoginData, char cMode) { global::VELRINIX.Module1.LogoutForRelogin(pLoginData, cMode); }
    }
}
