/*
 * Design-time view model that fills the window with the sample upload manager.
 */
namespace UploadTool.DesignTime
{
	public class MainWindowViewModel : MainWindow.ViewModel
	{
		public MainWindowViewModel() : base()
		{
			UploadManager = new UploadManager();
		}
	}
}
