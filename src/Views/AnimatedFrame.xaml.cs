/*
 * A frame whose visibility follows the bindable IsShown flag. Showing fades it to full opacity
 * over 300 ms while it slides back to its resting position over 400 ms. Hiding fades it out while
 * it slides 200 units down. The property-changed callback drives each change, and the constructor
 * applies the starting state.
 */
using Xamarin.Forms;

namespace Instaboost.Views
{
    public class AnimatedFrame : Frame
    {
        public static BindableProperty IsShownProperty = BindableProperty.Create("IsShown", typeof(bool), typeof(AnimatedFrame), default(bool), BindingMode.OneWay, propertyChanged: IsShownPropertyChanged);

        private static void IsShownPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var control = bindable as AnimatedFrame;

            if (control == null || oldvalue == newvalue)
                return;

            var isShown = (bool)newvalue;

            Animate(control, isShown);
        }

        public bool IsShown
        {
            get { return (bool)GetValue(IsShownProperty); }
            set
            {
                if (IsShown == value)
                    return;

                SetValue(IsShownProperty, value);
                OnPropertyChanged("IsShown");
            }
        }


        /// <summary>
        /// Both animations start without being awaited and run in parallel.
        /// </summary>
        static void Animate(AnimatedFrame control, bool isShown)
        {
            if (isShown)
            {
                control.FadeTo(1, 300, Easing.CubicInOut);
                control.TranslateTo(0, 0, 400, Easing.CubicInOut);
            }
            else
            {
                control.FadeTo(0, 300, Easing.CubicInOut);
                control.TranslateTo(0, 200, 400, Easing.CubicInOut);
            }
        }

        public AnimatedFrame()
        {
            // IsShown defaults to false, so a new frame immediately fades out and moves down, and
            // it starts hidden.
            Animate(this, IsShown);
        }
    }
}
