/*
 * A list cell that, when animation is enabled, fades its view in and slides it from 200 units left
 * to its place over 300 ms, the first time each binding context appears in this cell.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Instaboost.Views
{
    public class AnimatedViewCell : ViewCell
    {
        Dictionary<object, bool> animatedObjects = new Dictionary<object, bool>();
        public AnimatedViewCell()
        {
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (!Instaboost.App.AnimationEnabled || View == null || BindingContext == null)
                return;

            // Recorded contexts are never removed, so showing an item this cell has already
            // displayed does not animate it again.
            if (animatedObjects.ContainsKey(BindingContext))
                return;
            animatedObjects[BindingContext] = true;

            try
            {
                View.Opacity = 0;
                View.TranslationX = -200;
                View.FadeTo(1, 300, Easing.CubicInOut);
                View.TranslateTo(0, 0, 300, Easing.CubicInOut);
            }
            catch
            {
                View.Opacity = 1;
                View.TranslationX = 0;
            }
        }
    }
}
