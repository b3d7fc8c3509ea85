/*
 * Fills the queue statistics with fixed sample values. The transferred size sums each item's size
 * times its progress, about 0 + 324433 + 239023 bytes.
 */
using System;
using System.Linq;

namespace UploadTool.DesignTime
{
	public class UploadQueue : UploadTool.UploadQueue
	{
		public UploadQueue(UploadManager uploadManager) : base(uploadManager)
		{
			FilesTotal = 3;
			FilesTransferred = 1;
			SizeTotal = uploadManager.UploadItems.Sum(item => item.FileSize);
			_SizeTransferred = uploadManager.UploadItems.Sum(item => (long)(item.FileSize * item.UploadProgress));

			StartOfTransfer = DateTime.Now.AddSeconds(-60);
		}
	}
}
