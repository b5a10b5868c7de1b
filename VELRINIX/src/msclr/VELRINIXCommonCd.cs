/*
 * Provides helpers that tie unmanaged string buffers to a context so they are released together.
 * context_node_wchar copies a managed string into unmanaged UTF-16 memory and writes out the
 * pointer, and marshal_context disposes each IDisposable in its clean-up list. GeneralSetting
 * keeps the account id as a managed string and reads or writes a two-byte value in a file under
 * base directory, account id and file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;


namespace msclr
{
	namespace interop
	{
		/// <summary>
		/// コンテキストを必要とする変換の共通基底クラス
		/// </summary>
		internal class context_node_base
		{
			public context_node_base()
			{
			}

			public static bool _Needs_Context = true;
		}

		#region marshal_context

		/// <summary>
		/// 文字列変換で確保した領域を、破棄時にまとめて解放するためのクラス
		/// </summary>
		internal class marshal_context : IDisposable
		{
			/// <summary>
			/// Dispose walks the list in insertion order and skips entries that are not
			/// IDisposable.
			/// </summary>
			internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

			public marshal_context()
			{
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					foreach (object o in this._clean_up_list)
					{
						IDisposable node = o as IDisposable;
						if (node != null)
						{
							node.Dispose();
						}
					}
				}
			}

			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}

			public class protection_node
			{
				public protection_node()
				{
				}
			}

			public class clean_up_guard
			{
				public clean_up_guard()
				{
				}
			}
		}

		#endregion

		#region 変換ノード

		/// <summary>
		/// char* の領域を保持し、破棄時に解放する
		/// </summary>
		internal class context_node_char : context_node_base, IDisposable
		{
			private unsafe sbyte* _ptr;

			private unsafe void FreePointer()
			{
				NativeModule.DeleteArray(this._ptr);
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				this.FreePointer();
			}

			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// String を wchar_t* に変換し、破棄時に解放する
		/// </summary>
		internal class context_node_wchar : context_node_base, IDisposable
		{
			private IntPtr _ip;

			public unsafe context_node_wchar(char** _to_object, string _from_object)
			{
				// Allocates a zero-terminated copy in unmanaged memory; the pointer handed back
				// stays valid only until this node is disposed.
				this._ip = Marshal.StringToHGlobalUni(_from_object);
				*_to_object = (char*)this._ip.ToPointer();
			}

			private void FreeHGlobal()
			{
				if (this._ip != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this._ip);
				}
			}

			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				this.FreeHGlobal();
			}

			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		#endregion
	}
}


/// <summary>
/// <c>GeneralSetting</c>は、一般設定に関わるモジュールで構成されています。
/// ここで、ライブラリに各設定値の読み書きを要求します。
/// 一般設定とは、端末識別子です。
/// </summary>
internal partial class GeneralSetting : IDisposable
{
	private string m_accountId;

	/// <summary>
	/// アカウントIDを指定して一般設定を生成します。
	/// </summary>
	public unsafe GeneralSetting(char* pa_chAccountId)
	{
		// A null pointer leaves m_accountId null, which concatenates as empty, so the paths built
		// later look like base\\name.
		if (null != pa_chAccountId)
		{
			m_accountId = new string(pa_chAccountId);
		}
	}

	/// <summary>
	/// 使用したリソースを解放します。
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	/// <summary>
	/// 使用したリソースをすべて、明示的に解放します。
	/// </summary>
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// ファイルの先頭2バイトから端末設定情報を取得し、返却する
	/// </summary>
	/// <param name="iDirType">未使用</param>
	/// <param name="iFileType">未使用</param>
	/// <param name="filename">アカウントフォルダ内のファイル名</param>
	/// <returns>取得した端末設定情報</returns>
	public int LoadFileWord(int iDirType, int iFileType, string filename)
	{
		byte[] buf = null;

		// Read用バイト配列
		string fileName;
		string lastPathStr;

		fileName = GetBaseDirectory(2, 2, true);

		// ファイル名の出力
		fileName = fileName + "\\" + this.m_accountId + "\\" + filename;

		// ファイルから読込む
		int retValue = 0;
		// A missing file reads as 0, the same value as a stored zero or a failed read.
		if (!File.Exists(fileName)) return retValue;

		try
		{
			buf = new byte[2];
			buf[1] = 0;
			buf[0] = 0;
			FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

			fs.Read(buf, 0, 2);
			// Little-endian: bytes 0x34 then 0x12 give 0x34 + 0x12*256 = 4660, and a one-byte file
			// leaves the high byte at 0.
			retValue = buf[0] + (buf[1] * 256);
			fs.Close();
		}
		catch (Exception e)
		{
			// The exception is discarded and the value read so far is returned, normally 0.
			lastPathStr = e.Message;
		}
		return retValue;
	}

	/**
	 * ファイルに端末設定情報を保存する
	 * @param iDirType 未使用
	 * @param iFileType 未使用
	 * @param filename アカウントフォルダ内のファイル名
	 * @param value 保存する値
	 */
	public void SaveFileWord(int iDirType, int iFileType, string filename, int value)
	{
		byte[] buf = null;

		// 書込み用バイト配列
		string fileName;
		string lastPathStr;

		fileName = GetBaseDirectory(2, 2, true);

		// ファイル名の出力
		fileName = fileName + "\\" + this.m_accountId + "\\" + filename;

		try
		{

			buf = new byte[2];
			// Round-trips with LoadFileWord for values from 0 to 65535; for example, 4660 writes
			// 0x34 and then 0x12.
			buf[0] = (byte)(value % 256);
			buf[1] = (byte)(value / 256);

			// ファイルに書込む
			FileStream fs = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None);

			fs.Write(buf, 0, 2);
			fs.Close();

		}
		catch (Exception e)
		{
			lastPathStr = e.Message;
		}
	}
}
