/*
 * Holds five settable values and exposes four methods that read none of them, always returning
 * null, an empty Guid or zero.
 */
using System;
namespace Instaboost
{
    partial class Haylie179
    {
        public string Frida4380()
        {
            return null;
        }

        public decimal Newell13230 { get; set; }

        public object Elmore937 { get; set; }

        public object Adalberto11042 { get; set; }

        public string Harold15017 { get; set; }
        public Guid Viva926()
        {
            // The parameterless constructor yields Guid.Empty, not a fresh unique value;
            // Guid.NewGuid() creates one.
            return new Guid();
        }

        public decimal Leora4141 { get; set; }

        public double Elta18575()
        {
            return 0;
        }

        public decimal Jayda2836()
        {
            return 0;
        }
    }
}
