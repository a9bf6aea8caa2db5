/*
 * Holds no fields, so every call returns the same zero whatever the instance or call order.
 */
namespace Instaboost
{
    partial class Haylie179
    {
        public long Shanon13141()
        {
            return 0;
        }
        public int Moses18295()
        {
            return 0;
        }
        public int Daryl4239()
        {
            return 0;
        }
        public decimal Beatrice6964()
        {
            // decimal.Zero is the same value as the literal 0m.
            return decimal.Zero;
        }
    }
}
