// The native data structs are named bare in files of every namespace (the global one, Bratadex.*,
// VELRINIX); these aliases make the one definition of each visible everywhere.
global using FileData = Bratadex.FolderFileListData.FileData;
global using FileList = VELRINIX.FileList;
global using LoginData = VELRINIX.LoginData;
global using ConnectSettings = VELRINIX.ConnectSettings;
global using ClientData = VELRINIX.ClientData;
global using HistoryData = VELRINIX.HistoryData;
global using HistoryList = VELRINIX.HistoryList;
global using BackupFileData = VELRINIX.BackupFileData;
global using BackupFileList = VELRINIX.BackupFileList;
global using BackupFolderData = VELRINIX.BackupFolderData;
global using BackupSettings = VELRINIX.BackupSettings;
global using LoginSettings = VELRINIX.LoginSettings;
global using WindowSettings = VELRINIX.WindowSettings;
global using WidgetSettings = VELRINIX.WidgetSettings;
global using NoticeSettings = VELRINIX.NoticeSettings;
global using NoticeData = VELRINIX.NoticeData;
global using NoticeList = VELRINIX.NoticeList;
global using BinaryData = VELRINIX.BinaryData;
global using PageList = VELRINIX.PageList;
