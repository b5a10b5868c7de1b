/*
 * Holds process-wide pointers to the current login, connection, client and folder structures, so
 * other code such as the CSV notification form can read them without passing them around. SetParam
 * stores each pointer exactly as given and does not copy the data behind it, so every structure
 * must stay alive at a fixed address while these fields are read. It also keeps a managed copy of
 * the login ID. The three helpers at the end forward a FileData pointer to Module1 lookups.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using System;
using Bratadex;
namespace Bratadex
{
	namespace VELRINIX
	{

		internal unsafe class CParam
		{
			// セッションID
            public static String LoginId;

			// ログイン情報
			public static LoginData* m_p_cLoginData;

			// 接続先情報
			public static ConnectSettings* m_p_cConnectSettings;

			// クライアント情報
			public static ClientData* m_p_cClientData;
			// 現在接続しているフォルダ情報
			public static FileData* m_p_cFileListFileData;

			// マイフォルダデータ
			public static FileData* m_p_cMyfolderData;
			// 共同フォルダデータ
			public static FileData* m_p_cGroupfolderData;
			// 同期フォルダデータ
			public static FileData* m_p_cSyncfolderData;
			// 自動バックアップフォルダデータ
			public static FileData* m_p_cAutobackupfolderData;
			// 手動バックアップフォルダデータ
			public static FileData* m_p_cManualbackupfolderData;

			// 自動バックアップフォルダリスト
			public static FileList* m_p_cAutobackupfolderList;
			// 手動バックアップフォルダリスト
			public static FileList* m_p_cManualbackupfolderList;

			/// <summary>
			/// Must run before anything dereferences these fields; FBSPROG0280.WaitForUpdate reads
			/// m_p_cLoginData and m_p_cConnectSettings directly, with no null check. Null arguments
			/// are stored as null.
			/// </summary>
			public static void SetParam(ConnectSettings* pConnectSettings, LoginData* pLoginData, ClientData* pClientData, FileData* pFileDataMy, 
				FileData* pFileDataGroup, FileData* pFileDataSync, FileData* pFileDataAutobackup, FileData* pFileDataManualbackup, 
				FileData* pFileDataFileListCurrDir, FileList* pAutobackupfolderList, FileList* pManualbackupfolderList)
			{
    			// When the login pointer is null or carries no session ID, LoginId keeps whatever
    			// value an earlier call set.
    			if (pLoginData != null && (*pLoginData).strSessionId != null)
    			{
    				// Copies the login ID into a managed string so it stays readable even after
    				// the login data behind the pointer changes.
    				LoginId = new string((*pLoginData).szLoginId);
    			}

				// ログイン情報をセットする。
				m_p_cLoginData = pLoginData;
				// 接続先情報をセットする。
				m_p_cConnectSettings = pConnectSettings;
				// クライアント情報をセットする。
				m_p_cClientData = pClientData;

				// 現在接続中フォルダ情報
				m_p_cFileListFileData = pFileDataFileListCurrDir;
				// マイフォルダデータ
				m_p_cMyfolderData = pFileDataMy;
				// 共同フォルダデータ
				m_p_cGroupfolderData = pFileDataGroup;
				// 同期フォルダデータ
				m_p_cSyncfolderData = pFileDataSync;
				// 自動バックアップフォルダデータ
				m_p_cAutobackupfolderData = pFileDataAutobackup;
				// 手動バックアップフォルダデータ
				m_p_cManualbackupfolderData = pFileDataManualbackup;

				// 自動バックアップフォルダリスト
				m_p_cAutobackupfolderList = pAutobackupfolderList;
				// 手動バックアップフォルダリスト
				m_p_cManualbackupfolderList = pManualbackupfolderList;
			}

			public static char* getFileId(FileData* p) { return global::VELRINIX.Module1.getFileId(p); }
			public static char* getFullPath(FileData* p) { return global::VELRINIX.Module1.getFilePath(p); }
			/// <summary>
			/// True only when Module1 reports the type character 'd'; any other character gives
			/// false.
			/// </summary>
			public static bool isDeletedFolder(FileData* p) { return global::VELRINIX.Module1.getFileType(p) == 'd'; }
		}
	}
}
