/*
 * Stores values in plain auto-properties without checks, and every Get method returns a fixed
 * default.
 */
using System;

namespace Instaboost
{
	class UnusedData
	{
		public Guid GetId()
		{
			return default(Guid);
		}
		public double FirstValue { get; set; }
		public String Text { get; set; }
		/// <summary>
		/// Both object getters always return null, so callers must check for null.
		/// </summary>
		public Object GetFirstObject()
		{
			return null;
		}
		public Object GetSecondObject()
		{
			return null;
		}
		public double SecondValue { get; set; }
	}
}
