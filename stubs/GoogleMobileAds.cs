// A stand-in for the ads plug-in: each call on a banner is printed; no ad is fetched or shown.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.position = position;
			Print("made for " + adUnitId);
		}

		public void LoadAd(AdRequest request) => Print("loaded");
		public void Show() => Print("shown");
		public void Hide() => Print("hidden");
		public void Destroy() => Print("destroyed");

		void Print(string what) => Debug.Log("Ads: banner at the " + position + " " + what);
	}
}
