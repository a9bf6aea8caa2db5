/*
 * Holds a few text, number and object values in auto-properties, while its methods ignore that
 * state and return fixed results.
 */
using System;

namespace Instaboost
{
    internal partial class Haylie179
    {
        public int Kareem5819()
        {
            return 0;
        }

        /// <summary>
        /// Returns Guid.Empty on every call, so each instance gives the same value.
        /// </summary>
        public Guid Nick19154()
        {
            return Guid.Empty;
        }
        public double Wilfred13927 { get; set; }
        public string Finn6689
        {
            get;
            set;
        }
        public int Ephraim15305()
        {
            return 0;
        }
        public decimal Johnpaul10607 { get; set; }
        public long Kaelyn16890 { get; set; }
        /// <summary>
        /// Typed as object, so it can hold any value or null, and the class never reads it.
        /// </summary>
        public object Devin794 { get; set; }
        public double Gerhard8406()
        {
            return 0d;
        }
        public double Tommie12357()
        {
            return 0d;
        }
        public string Dorothea16520
        {
            get;
            set;
        }
        public double Joany16603
        {
            get;
            set;
        }
    }
}
