/*
 * Tests of the views in src/Views, built as a page builds them and run on the stand-in platform,
 * whose clock each test moves by hand. They run one at a time: the views share App's switch and
 * Xamarin.Forms' animation state.
 */
using System;
using System.IO;
using System.Threading;
using Instaboost;
using Instaboost.Views;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// Checks the animated views against the hand-moved clock of Forms.Advance: each starts at its
    /// resting values, reaches its target within the asserted time, and takes its final values at
    /// once when App.AnimationEnabled is false. The constructor sets up the platform before any
    /// view is made, and the collection attribute keeps the tests one at a time, since they share
    /// the static switch and the one ticker.
    /// </summary>
    public class ViewTests : IDisposable
    {
        public ViewTests()
        {
            Forms.Init();
        }

        public void Dispose()
        {
            // A test that turns the switch off would otherwise leave every later test without
            // animation.
            App.AnimationEnabled = true;
        }

        [Fact]
        public void FrameStartsHiddenAndFollowsIsShown()
        {
            var toggle = new Switch();
            var frame = new AnimatedFrame();
            // Driving IsShown through a binding from a Switch sets it as a page would.
            frame.SetBinding(AnimatedFrame.IsShownProperty, new Binding("IsToggled", source: toggle));
            Forms.Advance(400);
            // With IsShown still false after 400 ms, the frame stays hidden: opacity 0, moved down
            // 200.
            Assert.Equal((0.0, 200.0), (frame.Opacity, frame.TranslationY));

            toggle.IsToggled = true;
            Forms.Advance(200);
            // Halfway through, only a range is checked, so the exact curve of the animation does
            // not matter.
            Assert.InRange(frame.Opacity, 0.1, 0.9);
            Assert.InRange(frame.TranslationY, 10, 190);
            Forms.Advance(200);
            Assert.Equal((1.0, 0.0), (frame.Opacity, frame.TranslationY));

            toggle.IsToggled = false;
            Forms.Advance(400);
            Assert.Equal((0.0, 200.0), (frame.Opacity, frame.TranslationY));
        }

        [Fact]
        public void CellAnimatesEachItemOnceWhenAnimationIsOn()
        {
            var cell = ListCell();
            cell.SendAppearing();
            // Appearing at once moves the view to opacity 0, shifted 200 to the left, before any
            // time passes.
            Assert.Equal((0.0, -200.0), (cell.View.Opacity, cell.View.TranslationX));
            Forms.Advance(300);
            Assert.Equal((1.0, 0.0), (cell.View.Opacity, cell.View.TranslationX));
            // A second Appearing on the same item leaves the view at rest, so each item is
            // revealed only once.
            cell.SendAppearing();
            Assert.Equal((1.0, 0.0), (cell.View.Opacity, cell.View.TranslationX));

            App.AnimationEnabled = false;
            // A fresh cell is needed, as the first one has already played its reveal.
            cell = ListCell();
            cell.SendAppearing();
            Assert.Equal((1.0, 0.0), (cell.View.Opacity, cell.View.TranslationX));
        }

        [Fact]
        public void ImageIsRevealedOnceAfterItsFirstLoad()
        {
            var file = Path.GetTempFileName();
            var image = new AnimatedCachedImage();
            image.SetBinding(Image.SourceProperty, ".");
            Assert.Equal((0.0, 0.0), (image.Scale, image.Opacity));

            image.BindingContext = file;
            // Waits up to 5000 ms for both animations to start before moving the clock.
            Assert.True(SpinWait.SpinUntil(() => image.AnimationIsRunning("ScaleTo") && image.AnimationIsRunning("FadeTo"), 5000));
            Forms.Advance(200);
            Assert.InRange(image.Scale, 0.1, 0.9);
            Forms.Advance(200);
            Assert.Equal((1.0, 1.0), (image.Scale, image.Opacity));
            // Setting Source again loads it again and raises Finish, yet the reveal is not
            // replayed.
            image.Source = file;
            Assert.Equal((1.0, 1.0), (image.Scale, image.Opacity));
            File.Delete(file);

            var toggle = new Switch();
            // With a two-way binding, IsLoaded follows the toggle, and setting IsLoaded pushes the
            // value back to it.
            image.SetBinding(AnimatedCachedImage.IsLoadedProperty, new Binding("IsToggled", BindingMode.TwoWay, source: toggle));
            toggle.IsToggled = true;
            Assert.True(image.IsLoaded);
            image.IsLoaded = false;
            Assert.False(toggle.IsToggled);
            Assert.False(image.IsLoading);

            var unbound = new AnimatedCachedImage { Source = file };
            // With no binding, setting Source directly leaves the image hidden at scale 0 and
            // opacity 0.
            Assert.Equal((0.0, 0.0), (unbound.Scale, unbound.Opacity));

            App.AnimationEnabled = false;
            var shown = new AnimatedCachedImage();
            Assert.Equal((1.0, 1.0), (shown.Scale, shown.Opacity));
        }

        [Fact]
        public void TapPulsesTheImageThenRunsItsCommand()
        {
            object received = null;
            var image = new AnimatedCachedImage { BindingContext = "item", TappedCommand = new Command(item => received = item) };
            Tap(image);
            Forms.Advance(100);
            // 100 ms after the tap the scale is 1.25 and opacity 0, and the command has already
            // got the BindingContext.
            Assert.Equal((1.25, 0.0), (image.Scale, image.Opacity));
            Assert.Equal("item", received);
            Forms.Advance(100);
            Assert.Equal((1.0, 1.0), (image.Scale, image.Opacity));

            image.TappedCommand = new Command(item => received = null, item => false);
            Tap(image);
            Forms.Advance(200);
            // CanExecute returns false, so the command does not run and received keeps "item".
            Assert.Equal("item", received);

            // A tap with no command throws nothing; a throw here would end the whole run.
            image.TappedCommand = null;
            Tap(image);
            Forms.Advance(200);
        }

        static AnimatedViewCell ListCell()
        {
            var list = new ListView
            {
                ItemsSource = new[] { "item" },
                ItemTemplate = new DataTemplate(() => new AnimatedViewCell { View = new Label() })
            };
            // Reading TemplatedItems[0] makes the template build the cell for the only item.
            return (AnimatedViewCell)list.TemplatedItems[0];
        }

        static void Tap(View view)
        {
            ((TapGestureRecognizer)view.GestureRecognizers[0]).SendTapped(view);
        }
    }
}
