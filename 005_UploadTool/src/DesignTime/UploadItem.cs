/*
 * Design-time upload item built from a path, a size and a transmitted byte count. Zero bytes gives
 * Idle, a full count gives Sent, and anything else gives Sending.
 */
using System;

namespace UploadTool.DesignTime
{
	public class UploadItem : UploadTool.UploadItem
	{
		public UploadItem() :
			this("c:\\This is a transmitting file.bmsbin",
				636323,
				324433)
		{ }

		public UploadItem(
			string filePath,
			long fileSize,
			long sizeTransmitted)
		{
			FilePath = filePath;
			FileSize = fileSize;
			CreationTime = DateTime.Now - TimeSpan.FromSeconds(new Random().Next(3600));
			if (sizeTransmitted == 0)
			{
				_SendState = eSendState.Idle;
			}
			else if (fileSize == sizeTransmitted)
			{
				_SendState = eSendState.Sent;
			}
			else
			{
				_SendState = eSendState.Sending;
			}

			// Progress is a fraction, not a percentage: 324433 of 636323 bytes gives about 0.51.
			_UploadProgress = (double)sizeTransmitted / fileSize;
		}
	}
}
