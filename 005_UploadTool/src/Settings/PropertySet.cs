/*
 * A plain string-to-string dictionary used as one named settings group.
 */
using System.Collections.Generic;

namespace UploadTool.Settings
{
	public class PropertySet : Dictionary<string, string>
	{
		public PropertySet() : base() { }
	}
}
