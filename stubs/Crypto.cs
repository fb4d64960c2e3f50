// Stands in for Basic4ppc's Crypto library (Common.Crypto): symmetric encryption of bytes with a passphrase,
// here AES-256-CBC, key = SHA-256 of the UTF-8 passphrase, IV = first 16 bytes of its MD5, PKCS7 padding.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
	public class Crypto
	{
		public byte[] Encrypt(string pass, byte[] data)
		{
			using (Aes aes = Create(pass))
			using (ICryptoTransform t = aes.CreateEncryptor())
				return t.TransformFinalBlock(data, 0, data.Length);
		}

		public byte[] Decrypt(string pass, byte[] data)
		{
			using (Aes aes = Create(pass))
			using (ICryptoTransform t = aes.CreateDecryptor())
				return t.TransformFinalBlock(data, 0, data.Length);
		}

		private static Aes Create(string pass)
		{
			byte[] p = Encoding.UTF8.GetBytes(pass);
			Aes aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			using (SHA256 sha = SHA256.Create())
				aes.Key = sha.ComputeHash(p);
			using (MD5 md5 = MD5.Create())
				aes.IV = md5.ComputeHash(p);
			return aes;
		}
	}
}
