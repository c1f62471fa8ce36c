// Stand-in for AdSize, AdPosition and Gender of the Google Mobile Ads Unity plugin, with only the
// values the game uses.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		/// <summary>
		/// The standard 320x50 banner.
		/// </summary>
		public static readonly AdSize Banner = new AdSize(320, 50);

		private int width;
		private int height;

		private AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public enum AdPosition
	{
		Top
	}

	public enum Gender
	{
		Male
	}
}
