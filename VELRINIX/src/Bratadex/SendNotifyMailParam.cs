/*
 * Bundles a history record pointer, connection settings pointer and title for one mail.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Bratadex;

namespace Bratadex
{
	namespace VELRINIXBackupHistory
	{
		internal unsafe class SendNotifyMailParam
		{
			public HistoryData* historyData;
			public ConnectSettings* connectionSettings;
			public string title;
		}
	}
}
