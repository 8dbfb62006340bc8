// Stands in for the Facebook SDK for Unity (Facebook.Unity): login, share, app links, token refresh
// and canvas pay. No one signs in here: calls answer with an error naming the call unless a test set
// AccessToken.CurrentAccessToken (a signed-in user); a share answers only FB.nextShareResult.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}
	public interface ILoginResult : IResult { }
	public interface IShareResult : IResult { string PostId { get; } }
	public interface IAppLinkResult : IResult { }
	public interface IAccessTokenRefreshResult : IResult { }
	public interface IPayResult : IResult { }

	public class FBResult : ILoginResult, IShareResult, IAppLinkResult, IAccessTokenRefreshResult, IPayResult
	{
		public string Error { get; set; }
		public string RawResult { get; set; }
		public bool Cancelled { get; set; }
		public string PostId { get; set; }
	}

	public class AccessToken
	{
		// Set by a test to sign a user in; null means no one is.
		public static AccessToken CurrentAccessToken;
		public readonly string UserId;
		public readonly IEnumerable<string> Permissions;

		public AccessToken(string userId, params string[] permissions)
		{
			UserId = userId;
			Permissions = permissions;
		}
	}

	public static class Constants
	{
		public static bool IsMobile { get { return true; } }
	}

	public static class FB
	{
		// Set by a test as the answer of the next ShareLink; cleared once used.
		public static IShareResult nextShareResult;

		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			Answer("LogInWithReadPermissions", null, callback);
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
		{
			IShareResult result = nextShareResult;
			nextShareResult = null;
			if (result == null)
				result = new FBResult { Error = "ShareLink: no share made", Cancelled = true };
			if (callback != null)
				callback(result);
		}

		public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
		{
			Answer("GetAppLink", null, callback);
		}

		// Answers with an error naming the call (not logged in, or the given one); without it only when signed in.
		static void Answer<T>(string call, string error, FacebookDelegate<T> callback) where T : IResult
		{
			if (error == null && !IsLoggedIn)
				error = "not logged in";
			FBResult result = new FBResult { RawResult = call };
			if (error != null)
			{
				result.Error = call + ": " + error;
				result.Cancelled = true;
			}
			if (callback != null)
				callback((T)(object)result);
		}

		public static class Mobile
		{
			public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
			{
				Answer("RefreshCurrentAccessToken", null, callback);
			}

			public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback)
			{
				Answer("FetchDeferredAppLinkData", null, callback);
			}
		}

		public static class Canvas
		{
			// Nothing is paid here, signed in or not.
			public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax,
				string requestId, string pricepointId, string testCurrency, FacebookDelegate<IPayResult> callback)
			{
				Answer("Pay " + product, "no payment made", callback);
			}
		}
	}
}
