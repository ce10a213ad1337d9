/*
 * Event payload carrying the custom native template ad that the event concerns.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
	public class CustomNativeEventArgs : EventArgs
	{
		public CustomNativeTemplateAd nativeAd { get; set; }
	}
}
