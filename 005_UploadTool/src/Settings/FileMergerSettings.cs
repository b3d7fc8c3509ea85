/*
 * Maps each name to its own set of string properties.
 */
using System.Collections.Generic;

namespace UploadTool.Settings
{
	public class FileMergerSettings : Dictionary<string, PropertySet>
	{
	}
}
