/*
 * Top-level upload settings, an inbox folder and the named merger property sets, both empty by
 * default.
 */
using System;

namespace UploadTool.Settings
{
	public class UploadSettings
	{
		public String InboxFolder { get; set; } = String.Empty;
		public FileMergerSettings FileMerger { get; set; } = new FileMergerSettings();
	}
}
