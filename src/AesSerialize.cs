using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 라이선스 키를 복호화하여 만료일을 읽는다.
/// 키는 16바이트 IV와 AES로 암호화한 만료일(yyyy-MM-dd)을 이어 붙인 바이트의 16진수 문자열.
/// </summary>
internal sealed class AesSerialize
{
	/// <summary>
	/// 복호화 키.
	/// </summary>
	private static readonly byte[] Key =
	{
		0xA1, 0xD3, 0x92, 0xFF, 0x1E, 0x49, 0xC8, 0x84, 0x39, 0x84, 0xB5, 0xC9, 0x65, 0xAC, 0xCF, 0xBB,
		0x0A, 0x9C, 0x57, 0xE8, 0xCE, 0x16, 0xED, 0x72, 0xDA, 0x46, 0x3E, 0x5F, 0x7F, 0x76, 0x50, 0xCB
	};

	/// <summary>
	/// 키가 만료일을 담고 있는지 확인한다. 예외를 던지지 않는다.
	/// </summary>
	public bool DeSerialize(string enc, out string message)
	{
		DateTime expireDate;
		if (TryDecrypt(enc, out expireDate))
		{
			message = "The licence key is valid.";
			return true;
		}
		message = "The licence key is not valid.";
		return false;
	}

	/// <summary>
	/// 키가 담은 만료일. DeSerialize가 받아들이지 않는 키는 DateTime.MinValue.
	/// </summary>
	public DateTime GetExpireDate(string enc)
	{
		DateTime expireDate;
		TryDecrypt(enc, out expireDate);
		return expireDate;
	}

	private static bool TryDecrypt(string enc, out DateTime expireDate)
	{
		expireDate = DateTime.MinValue;
		byte[] data = FromHex(enc);
		if (data == null || data.Length < 32 || data.Length % 16 != 0)
		{
			return false;
		}

		byte[] iv = new byte[16];
		Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
		string text;
		try
		{
			using (Aes aes = Aes.Create())
			using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, iv))
			{
				text = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
			}
		}
		catch (CryptographicException)
		{
			return false;
		}
		return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out expireDate);
	}

	/// <summary>
	/// 16진수 문자열을 바이트로 바꾼다. 16진수가 아니면 null.
	/// </summary>
	private static byte[] FromHex(string hex)
	{
		if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0)
		{
			return null;
		}
		byte[] bytes = new byte[hex.Length / 2];
		for (int i = 0; i < bytes.Length; i++)
		{
			if (!byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i]))
			{
				return null;
			}
		}
		return bytes;
	}
}
