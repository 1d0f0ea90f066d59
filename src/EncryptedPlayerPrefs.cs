/*
 * Keeps PlayerPrefs strings AES-CBC encrypted under one fixed key: SetString stores base64 of a
 * fresh IV followed by the ciphertext, and GetString splits those leading 16 IV bytes back off to
 * decrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// PlayerPrefs strings kept AES-encrypted at rest (fresh IV per write, base64 of IV + cipher).
/// </summary>
public static class EncryptedPlayerPrefs {

	static readonly byte[] gKey = Encoding.UTF8.GetBytes("knight#prefs#aes#key#0123456789!");

	public static void SetString(string nKey, string nValue) {
		using(Aes tAes = Aes.Create()) {
			tAes.Key = gKey;
			byte[] tPlain = Encoding.UTF8.GetBytes(nValue);
			byte[] tCipher = tAes.EncryptCbc(tPlain, tAes.IV);
			byte[] tAll = new byte[tAes.IV.Length + tCipher.Length];
			tAes.IV.CopyTo(tAll, 0);
			tCipher.CopyTo(tAll, tAes.IV.Length);
			PlayerPrefs.SetString(nKey, Convert.ToBase64String(tAll));
		}
	}

	public static string GetString(string nKey, string nDefault = "") {
		string tStored = PlayerPrefs.GetString(nKey, string.Empty);
		// A missing or empty entry returns nDefault without decrypting.
		if(tStored.Length == 0) {
			return nDefault;
		}
		byte[] tAll = Convert.FromBase64String(tStored);
		using(Aes tAes = Aes.Create()) {
			tAes.Key = gKey;
			// The 16 is the AES block size, so it matches the IV SetString wrote; malformed base64
			// or failed padding throws here rather than returning nDefault.
			return Encoding.UTF8.GetString(tAes.DecryptCbc(tAll.AsSpan(16), tAll.AsSpan(0, 16)));
		}
	}
}
