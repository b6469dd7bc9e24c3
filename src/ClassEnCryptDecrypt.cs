using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Scrambles save values (AES, written as Base64 so it fits an XML node and a PlayerPrefs string).
/// The plain calls use one fixed key; the KEY calls use the key given (a map index or a save path
/// plus a level index). Decrypting text that is not a ciphertext gives the text back unchanged.
/// </summary>
public class ClassEnCryptDecrypt {

	private const string _keyDefault = "zombie-defense-save";

	public static string Function_Encrypt (string _text) {
		return Function_EncryptWithKEY (_text, _keyDefault);
	}

	public static string Function_Decrypt (string _text) {
		return Function_DecryptWithKEY (_text, _keyDefault);
	}

	public static string Function_EncryptWithKEY (string _text, string _key) {
		using (Aes _aes = Function_CreateAes (_key)) {
			byte[] _plain = Encoding.UTF8.GetBytes (_text);
			return Convert.ToBase64String (_aes.CreateEncryptor ().TransformFinalBlock (_plain, 0, _plain.Length));
		}
	}

	public static string Function_DecryptWithKEY (string _text, string _key) {
		try {
			using (Aes _aes = Function_CreateAes (_key)) {
				byte[] _cipher = Convert.FromBase64String (_text);
				return Encoding.UTF8.GetString (_aes.CreateDecryptor ().TransformFinalBlock (_cipher, 0, _cipher.Length));
			}
		}
		catch (FormatException) {
			return _text;
		}
		catch (CryptographicException) {
			return _text;
		}
	}

	private static Aes Function_CreateAes (string _key) {
		byte[] _hash = SHA256.HashData (Encoding.UTF8.GetBytes (_key));
		Aes _aes = Aes.Create ();
		_aes.Key = _hash;
		_aes.IV = MD5.HashData (_hash);
		return _aes;
	}
}
