// Stand-in for BannerView of the Google Mobile Ads Unity plugin. It serves a blank banner:
// LoadAd raises AdLoaded on the next frame, as a real load answers later, and Show/Hide only set
// Visible, which the host reads to print the banner; Destroy hides it and drops its handlers.
// Nothing else is ever raised here.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		// Only a real ad server raises these; the blank banner never fails, opens or closes.
#pragma warning disable 0067
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;
#pragma warning restore 0067

		private string adUnitId;
		private AdSize adSize;
		private AdPosition position;
		private bool visible = false;

		/// <summary>
		/// True between Show and Hide.
		/// </summary>
		public bool Visible
		{
			get { return visible; }
		}

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		/// <summary>
		/// The answer comes from a small object in the current scene on the next frame; it is lost
		/// if the scene changes first.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			GameObject loader = new GameObject("AdLoader");
			loader.AddComponent<BannerLoader>().banner = this;
		}

		public void Show()
		{
			visible = true;
		}

		public void Hide()
		{
			visible = false;
		}

		/// <summary>
		/// Releases the view: it is hidden and raises no event any more.
		/// </summary>
		public void Destroy()
		{
			visible = false;
			AdLoaded = null;
		}

		internal void RaiseAdLoaded()
		{
			if (AdLoaded != null)
			{
				AdLoaded(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// Answers one LoadAd with AdLoaded on its first frame, then removes itself.
	/// </summary>
	internal class BannerLoader : MonoBehaviour
	{
		internal BannerView banner;

		private void Update()
		{
			BannerView loaded = banner;
			banner = null;
			Destroy(gameObject);
			if (loaded != null)
			{
				loaded.RaiseAdLoaded();
			}
		}
	}
}
