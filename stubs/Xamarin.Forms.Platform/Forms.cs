/*
 * Plain stand-in for the Xamarin.Forms platform (no Android, iOS or GTK host runs here). Init
 * gives Xamarin.Forms its platform services and an empty set of system resources, so that the app
 * and its views can be made; Advance moves the clock that drives their animations, in place of a
 * display's frames, so they run frame by frame and the same on every run.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        static readonly ManualTicker ticker = new ManualTicker();

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        public static void Advance(int milliseconds)
        {
            ticker.Advance(milliseconds);
        }

        class ManualTicker : Ticker
        {
            public void Advance(int milliseconds)
            {
                SendSignals(milliseconds);
            }

            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                return new ResourceDictionary();
            }
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public void BeginInvokeOnMainThread(Action action)
            {
                action();
            }

            public Ticker CreateTicker()
            {
                return ticker;
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ =>
                {
                    if (!callback())
                        timer.Dispose();
                }, null, interval, interval);
            }

            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public string RuntimePlatform => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}
