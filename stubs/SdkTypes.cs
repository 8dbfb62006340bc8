// Stands in for the SDK types the scripts only name: Google Mobile Ads (AdRequest, AdSize,
// AdPosition, CustomNativeEventArgs), PlayFab's CallRequestContainer and OneSignal's LOG_LEVEL.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }
	public class CustomNativeEventArgs : EventArgs { }
}

namespace PlayFab.Internal
{
	public class CallRequestContainer { }
}

public class OneSignal
{
	public enum LOG_LEVEL { NONE, FATAL, ERROR, WARN, INFO, DEBUG, VERBOSE }
}
