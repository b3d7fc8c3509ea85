/*
 * Wraps a JSON object that describes an uploaded file. It reads and writes the object's Id and
 * exposes its Properties sub-object as read-only strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace UploadTool.Settings
{
	public class UploadFileInfo
	{
		private JsonObject _JsonObject;

		public UploadFileInfo(JsonObject jsonObject)
		{
			JsonObject = jsonObject;
		}

		public JsonObject JsonObject
		{
			get => _JsonObject;
			private set
			{
				_JsonObject = value;
				// A missing Properties member gives a null inner object, which the wrapper turns
				// into empty results.
				Properties = new JsonProperties(_JsonObject["Properties"]?.AsObject());
			}
		}

		public Guid Id {
			// A missing Id, or one that is not a value, gives Guid.Empty. Malformed text makes
			// Guid.Parse throw.
			get => JsonObject["Id"] is JsonValue value ? Guid.Parse(value.ToString()) : Guid.Empty;
			set => JsonObject["Id"] = value.ToString();
		}

		public JsonProperties Properties { get; private set; }

		public class JsonProperties
		{
			JsonObject JsonObject;

			internal JsonProperties(JsonObject? jsonObject)
			{
				JsonObject = jsonObject;
			}

			/// <summary>
			/// A missing object, key or value gives an empty string rather than null.
			/// </summary>
			public String this[String key] => JsonObject?[key]?.AsValue()?.ToString() ?? "";

			public IEnumerable<(String key, String value)> Enumerate() =>
				JsonObject?.Select(pair => (pair.Key, pair.Value?.ToString() ?? "")) ?? Enumerable.Empty<(String key, String value)>();
		}
	}
}
