/*
 * Holds four URL strings as plain properties over backing fields: a success URL and a failure URL
 * for the Pro variant, and the same pair for the Oem variant.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;

public class UrlListData
{
	/// <summary>
	/// None of the four fields is initialized, so each property returns null until it is set.
	/// </summary>
	private string _successUrlPro;
	public string SuccessUrlPro
	{
		get
		{
			return this._successUrlPro;
		}
		set
		{
			this._successUrlPro = value;
		}
	}	

	private string _failureUrlPro;
	public string FailureUrlPro
	{
		get
		{
			return this._failureUrlPro;
		}
		set
		{
			this._failureUrlPro = value;
		}
	}

	private string _successUrlOem;
	public string SuccessUrlOem
	{
		get
		{
			return this._successUrlOem;
		}
		set
		{
			this._successUrlOem = value;
		}
	}

	private string _failureUrlOem;
	public string FailureUrlOem
	{
		get
		{
			return this._failureUrlOem;
		}
		set
		{
			this._failureUrlOem = value;
		}
	}		
}
