/*
 * Pairs a DevExpress rich-edit document Field with two file name strings; each property reads or
 * writes its backing field directly, with no validation or null checks.
 */
using DevExpress.XtraRichEdit.API.Native;
using System.Diagnostics;

namespace WindowsFormsApplication1;

public class FileFieldInfo
{
	/// <summary>
	/// The backing fields are hidden from debugger variable windows, so only the properties show
	/// there.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Field docField;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string fileName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string fullFileName;

	public Field DocField
	{
		get
		{
			return docField;
		}
		set
		{
			docField = value;
		}
	}

	public string FileName
	{
		get
		{
			return fileName;
		}
		set
		{
			fileName = value;
		}
	}

	public string FullFileName
	{
		get
		{
			return fullFileName;
		}
		set
		{
			fullFileName = value;
		}
	}
}
