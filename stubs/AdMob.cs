// Stand-in for the AdMob plugin (namespace admob): an ad stand-in, no ad network. It keeps the set of
// banners shown, by name, and prints each call.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
	/// <summary>
	/// Prints each call and keeps shown banner names in a sorted set, which show calls add to and
	/// remove calls drop from; no ad is fetched or displayed.
	/// </summary>
	public enum AdPosition { TOP_CENTER, TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT }

	public class AdSize
	{
		public readonly int width, height;
		public AdSize(int width, int height) { this.width = width; this.height = height; }
		public static readonly AdSize Banner = new AdSize(320, 50);
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();
		readonly SortedSet<string> shown = new SortedSet<string>();

		public static Admob Instance() => instance;

		public IEnumerable<string> banners => shown;

		public void initAdmob(string bannerID, string fullID)
		{
			Engine.Print("admob: init " + bannerID + " " + fullID);
		}

		public void loadInterstitial()
		{
			Engine.Print("admob: load interstitial");
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			shown.Add(instanceName);
			Engine.Print("admob: show banner " + instanceName + " " + size.width + "x" + size.height + " at " + position);
		}

		public void removeBanner(string instanceName)
		{
			shown.Remove(instanceName);
			Engine.Print("admob: remove banner " + instanceName);
		}

		public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string nativeID, string instanceName)
		{
			shown.Add(instanceName);
			Engine.Print("admob: show native banner " + instanceName + " " + size.width + "x" + size.height + " at " + position);
		}

		public void removeNativeBanner(string instanceName)
		{
			shown.Remove(instanceName);
			Engine.Print("admob: remove native banner " + instanceName);
		}

		internal void Clear()
		{
			shown.Clear();
		}
	}
}
