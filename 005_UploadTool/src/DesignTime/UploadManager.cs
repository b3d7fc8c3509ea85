/*
 * Sample manager holding an idle, a half-sent and a fully sent item. The queue is built last
 * because its constructor sums over these items.
 */
namespace UploadTool.DesignTime
{
	public class UploadManager : UploadTool.UploadManager
	{
		public UploadManager() : base()
		{
			UploadItems.Add(new UploadItem(
				"c:\\This is a idle file.bmsbin",
				129023,
				0));

			UploadItems.Add(new UploadItem(
				"c:\\This is a transmitting file.bmsbin",
				636323,
				324433));

			UploadItems.Add(new UploadItem(
				"c:\\This is a sent file.bmsbin",
				239023,
				239023));

			UploadQueue = new UploadQueue(this);
		}
	}
}
