// Stand-in for the phone's billing (Google Play / App Store purchase and restore): answers unpaid unless a test sets Paid;
// a restore hands back the products it sold paid since the game started.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace Billing
{
	public static class Store
	{
		public static bool Paid;
		static readonly HashSet<string> gTokens = new HashSet<string>();
		static readonly List<string> gPaidProducts = new List<string>();

		public static string Buy(string nProductId)
		{
			if (!Paid)
			{
				Debug.Log("[billing] " + nProductId + ": unpaid");
				return null;
			}
			string tToken = Guid.NewGuid().ToString("N");
			lock (gTokens) { gTokens.Add(tToken); gPaidProducts.Add(nProductId); }
			string tJson = JsonSerializer.Serialize(new { productId = nProductId, purchaseToken = tToken, purchaseTime = DateTimeOffset.Now.ToUnixTimeMilliseconds() });
			string tSig = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(tJson)));
			Debug.Log("[billing] " + nProductId + ": paid " + tToken);
			Player.Post("MyIAP", "BuyProduct_Android", "OK$" + tSig + "$" + tJson);
			return tToken;
		}

		public static string[] Restore() { lock (gTokens) return gPaidProducts.ToArray(); }

		internal static void Reset() { lock (gTokens) gPaidProducts.Clear(); }

		public static bool IsPaidToken(string nToken) { lock (gTokens) return nToken != null && gTokens.Contains(nToken); }
	}
}
