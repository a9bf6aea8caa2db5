/*
 * Holds settings as plain auto-properties; the helper methods never read them and always return
 * fixed values.
 */
using System;

namespace Instaboost
{
    partial class SettingEntry
    {
        public Guid GetId()
        {
            // new Guid() gives the all-zero value, equal to Guid.Empty, so every entry reports the
            // same identifier.
            return new Guid();
        }
        public string Title { get; set; }
        public decimal Amount { get; set; }
        public long GetTotal()
        {
            return 0;
        }
        public string Label { get; set; }
        public double GetRatio()
        {
            return 0;
        }
        public string Description { get; set; }
        public int Count { get; set; }
        public long GetTimestamp()
        {
            return 0;
        }
    }
}
