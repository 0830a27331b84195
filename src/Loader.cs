/*
 * Shows a full-screen, transparent, non-cancellable dialog holding only an indeterminate spinner,
 * then hides it; callers pass the same Dialog to Start and later to Stop.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using System.Threading.Tasks;

namespace BELDALIX
{
    public class Loader
    {
        public static void Start(Dialog dialog,ProgressBar progress)
        {
            // Window features must be requested before content is added, so this comes ahead of
            // AddContentView.
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCanceledOnTouchOutside(false);
            // Neither outside taps nor the back key can dismiss it, so only Stop closes it.
            dialog.SetCancelable(false);
            Window window = dialog.Window;
            window.SetLayout(WindowManagerLayoutParams.MatchParent, WindowManagerLayoutParams.MatchParent);
            window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            progress.LayoutParameters = new ViewGroup.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
            progress.Indeterminate = true;
            dialog.AddContentView(progress, progress.LayoutParameters);
            dialog.Show();
        
        }

        public static async Task Stop(Dialog dialog)
        {
            dialog.Dismiss();
        }
    }
}
