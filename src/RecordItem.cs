/*
 * A mutable data record with auto-properties; its helper methods return constants and never read
 * or change those properties.
 */
namespace Instaboost
{
	internal class RecordItem
	{
		public int DefaultNumber ()
		{
			return 0;
		}

		/// <summary>
		/// Returns null, so callers must handle a missing text.
		/// </summary>
		public string DefaultText ()
		{
			return null;
		}

		public long Id { get; set; }

		public decimal Amount { get; set; }

		public string Title { get; set; }

		public decimal Price { get; set; }

		public int Count { get; set; }

		public double DefaultRatio ()
		{
			return 0;
		}

		public double DefaultScale ()
		{
			return 0;
		}

		public double DefaultWeight ()
		{
			return 0;
		}

		public string Description { get; set; }

		public int Position { get; set; }
	}
}
