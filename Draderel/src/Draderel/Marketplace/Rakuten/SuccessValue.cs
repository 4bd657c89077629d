/*
 * Three-state outcome code whose sign separates error, empty and success.
 */
namespace Draderel.Marketplace.Rakuten
{
	public enum SuccessValue
	{
		Error = -1,
		/// <summary>
		/// Zero is the enum default, so unset values read as Empty.
		/// </summary>
		Empty = 0,
		Success = 1
	}
}
