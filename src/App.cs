/*
 * The app's Xamarin.Forms application. AnimationEnabled is the switch that the views read: true
 * plays their animations, false shows them at once.
 */
using Xamarin.Forms;

namespace Instaboost
{
    public class App : Application
    {
        public static bool AnimationEnabled = true;
    }
}
