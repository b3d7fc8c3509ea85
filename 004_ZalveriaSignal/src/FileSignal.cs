/*
 * Declares four component types that can be placed from the designer toolbox, each tagged with its
 * own toolbox bitmap and the same unit name. Their bodies are empty, so all their behavior comes
 * from TSignalList or TAnalysis.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Delphi.System;
using JalraVik;

namespace Zalveria.Signal
{
	/// <summary>
	/// Tool for reading samples from a signal file.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(TSignalReadList), "TSignalReadList.bmp")]
	[Designer("Zalveria.Signal.SignalReadListEditor,Zalveria.Signal.Editors.dll")]
	[TUnitName("Zalveria.Signal.FileSignal")]
	[DesignerCategory("Component")]
	public class TSignalReadList : TSignalList
	{
	}

	/// <summary>
	/// Adds no members, and unlike TSignalReadList it names no custom designer, so it uses the
	/// inherited one.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(TSignalWriteList), "TSignalWriteList.bmp")]
	[TUnitName("Zalveria.Signal.FileSignal")]
	public class TSignalWriteList : TSignalList
	{
	}

	/// <summary>
	/// The only type here derived from TAnalysis rather than TSignalList.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(TSignalBrowse), "TSignalBrowse.bmp")]
	[TUnitName("Zalveria.Signal.FileSignal")]
	public class TSignalBrowse : TAnalysis
	{
	}

	/// <summary>
	/// Empty like its siblings.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(TSignalBrowseList), "TSignalBrowseList.bmp")]
	[TUnitName("Zalveria.Signal.FileSignal")]
	public class TSignalBrowseList : TSignalList
	{
	}
}
