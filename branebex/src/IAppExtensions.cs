/*
 * Declares platform services reached from shared code; permission requests answer later through
 * PermissionCallback with a granted flag, while DisplayAlert returns the user's choice as a
 * Task<bool>.
 */
using Xamarin.Forms;
using System.Threading.Tasks;

namespace branebex
{
	public delegate void PermissionCallback(bool granted);

	public interface IAppExtensions
	{
		string getHash(string token, string message);
		void doPhotoCaptureOnPage(Page page);

		void lockPortraitOrientation();
		void lockLandscapeOrientation();

		void dismissReceiptPage(Page page);

		void requestRecordPermission(PermissionCallback cb);

		void disablePagePopAnimations();
		void restorePagePopAnimations();

		Task<bool> DisplayAlert(string title, string message, string yesBtn, string noBtn);

		void dismissKeyboard();
	}
}
