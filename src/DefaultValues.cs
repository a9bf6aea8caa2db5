/*
 * Hands out fixed empty results: each getter returns null or zero regardless of any state, and the
 * three auto-properties store values that no method here reads.
 */
namespace Instaboost
{
    class DefaultValues
    {
        public string GetText()
        {
            return null ;
        }
        public object GetObject()
        {
            return null ;
        }
        public double GetNumber()
        {
            return 0;
        }
        public int GetCount()
        {
            return 0;
        }
        
        public decimal Amount { get; set; }
        public object GetItem()
        {
            return null ;
        }
        public string GetLabel()
        {
            return null ;
        }
        
        /// <summary>
        /// Setting Count or Label leaves GetCount and GetLabel unchanged.
        /// </summary>
        public int Count { get; set; }
        public string Label { get; set; }
        
    }    
}
