/*
 * Replacement for the FFImageLoading.Forms library, which no registry here serves: a cached image
 * is a Xamarin.Forms Image that loads its Source itself, at once, whenever a non-null Source is
 * set, reading a file source's bytes, and raises Finish after every load, failed or not.
 */
using System;
using System.IO;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public event EventHandler<CachedImageEvents.FinishEventArgs> Finish;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName && Source != null)
                Load();
        }

        void Load()
        {
            try
            {
                if (Source is FileImageSource file)
                    File.ReadAllBytes(file.File);
            }
            catch (Exception)
            {
                // A failed load ends like a good one: Finish is raised below.
            }
            Finish?.Invoke(this, new CachedImageEvents.FinishEventArgs());
        }
    }

    public static class CachedImageEvents
    {
        public class FinishEventArgs : EventArgs
        {
        }
    }
}
