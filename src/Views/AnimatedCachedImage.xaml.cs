/*
 * Extends a cached image so that, when animation is enabled, it starts invisible and shrunk to
 * nothing, then grows and fades in after each load finishes, once per binding context. Every tap
 * plays a short pulse that fades the image out and enlarges it, starts the return to normal, and
 * then runs TappedCommand with the binding context as its parameter. Animation errors are
 * swallowed so that the command still runs.
 */
using Xamarin.Forms;
using System.Windows.Input;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Instaboost.Views
{
    public class AnimatedCachedImage : FFImageLoading.Forms.CachedImage
    {
        public static BindableProperty TappedCommandProperty = BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(AnimatedCachedImage));

        public ICommand TappedCommand
        {
            get { return GetValue(TappedCommandProperty) as ICommand; }
            set
            {
                // Skips the store and the extra change notification when the same command is
                // assigned again.
                if (object.Equals(TappedCommand, value))
                    return;
                
                SetValue(TappedCommandProperty, value);
                OnPropertyChanged("TappedCommand");
            }
        }


        /// <summary>
        /// Binding contexts this instance has already revealed; entries are never removed, so a
        /// context that comes back later does not animate again.
        /// </summary>
        Dictionary<object, bool> animatedObjects = new Dictionary<object, bool>();
        public AnimatedCachedImage()
        {
            if (Instaboost.App.AnimationEnabled)
            {
                // Hidden starting state, which the Finish handler reveals once the image has
                // loaded; with animation off, no handler is attached and the image shows normally.
                Scale = 0;
                Opacity = 0;
                Finish += AnimatedCachedImage_Finish;
            }

            GestureRecognizers.Add(new TapGestureRecognizer(async (view) =>
            {
                try
                {
                    if (Instaboost.App.AnimationEnabled)
                    {
                        // First half of the pulse: over 100 ms the image fades to transparent and
                        // scales to 1.25 at the same time, and this is awaited so the restore
                        // below starts only afterwards.
                        await Task.WhenAll(view.FadeTo(0, 100, Easing.CubicInOut), view.ScaleTo(1.25, 100, Easing.CubicInOut));

                        // The restore is started but not awaited, so the command below runs while
                        // the image is still returning to full size and opacity.
                        Task.WhenAll(view.FadeTo(1, 100, Easing.CubicInOut), view.ScaleTo(1, 100, Easing.CubicInOut));
                    }
                }
                catch { }

                // Reached whether or not the animation threw; the command receives BindingContext,
                // not the tapped view.
                if (TappedCommand != null && TappedCommand.CanExecute(BindingContext))
                {
                    TappedCommand.Execute(BindingContext);
                }
            }));
        }

        void AnimatedCachedImage_Finish(object sender, FFImageLoading.Forms.CachedImageEvents.FinishEventArgs e)
        {
            AnimateImage();
        }

        public static BindableProperty IsLoadedProperty = BindableProperty.Create("IsLoaded", typeof(bool), typeof(AnimatedCachedImage), default(bool), BindingMode.TwoWay);

        public bool IsLoaded
        {
            get { return (bool)GetValue(IsLoadedProperty); }
            set
            {
                if (IsLoaded == value)
                    return;

                SetValue(IsLoadedProperty, value);
                OnPropertyChanged("IsLoaded");
            }
        }

        /// <summary>
        /// Returns early for a null context or one already recorded; otherwise it resets to hidden,
        /// waits 100 ms, then scales and fades to full over 400 ms together. Any exception leaves
        /// the image at full size and opacity, so it never stays invisible.
        /// </summary>
        async void AnimateImage()
        {
            if (!Instaboost.App.AnimationEnabled)
                return;

            try
            {
                if (BindingContext == null || animatedObjects.ContainsKey(BindingContext))
                    return;

                animatedObjects[BindingContext] = true;

                this.Scale = 0;
                this.Opacity = 0;
                await Task.Delay(100);
                this.ScaleTo(1, 400, Easing.CubicInOut);
                this.FadeTo(1, 400, Easing.CubicInOut);
            }
            catch
            {
                this.Scale = 1;
                this.Opacity = 1;
            }
        }
    }
}
