/*
 * Starts the app on the stand-in platform and plays the platform's part: shows a frame holding a
 * read-only editor and a list of the image files given, makes the rows appear, shows the frame and
 * taps each image, printing the frame and each row's image after every 100 ms of the clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Instaboost;
using Instaboost.Views;
using Xamarin.Forms;

namespace Example
{
    static class Program
    {
        static void Main(string[] files)
        {
            Forms.Init();
            var editor = new ReadOnlyEditor { Text = string.Join(", ", files) };
            var frame = new AnimatedFrame { Content = editor };
            var list = new ListView
            {
                ItemsSource = files,
                ItemTemplate = new DataTemplate(() =>
                {
                    var image = new AnimatedCachedImage { TappedCommand = new Command(item => Console.WriteLine("tapped " + item)) };
                    image.SetBinding(Image.SourceProperty, ".");
                    return new AnimatedViewCell { View = image };
                })
            };
            new App { MainPage = new ContentPage { Content = new StackLayout { Children = { frame, list } } } };
            Console.WriteLine(editor.Text);

            var cells = list.TemplatedItems.Cast<AnimatedViewCell>().ToList();
            var images = cells.Select(cell => (AnimatedCachedImage)cell.View).ToList();
            foreach (var cell in cells)
                cell.SendAppearing();
            // Each reveal goes on on another thread after its 100 ms delay, and starts its fade
            // just after its scale.
            SpinWait.SpinUntil(() => images.All(image => image.AnimationIsRunning("ScaleTo")), 5000);
            Thread.Sleep(50);
            Play(frame, images, 5);

            frame.IsShown = true;
            Play(frame, images, 4);

            foreach (var image in images)
                ((TapGestureRecognizer)image.GestureRecognizers[0]).SendTapped(image);
            Play(frame, images, 2);
        }

        static void Play(AnimatedFrame frame, List<AnimatedCachedImage> images, int steps)
        {
            for (int i = 0; i < steps; i++)
            {
                Forms.Advance(100);
                Console.WriteLine($"frame {frame.Opacity:0.00} {frame.TranslationY:0}" + string.Concat(images.Select(image => $" | image {image.Scale:0.00} {image.Opacity:0.00} {image.TranslationX:0}")));
            }
        }
    }
}
