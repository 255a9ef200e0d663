/*
 * Hashes strings with MD5 into hex, encrypts strings with DES into uppercase hex text and back,
 * and encrypts or decrypts whole files with DES. EncodeDES and DecodeDES take key and IV as
 * 8-character ASCII strings and convert text with Encoding.Default, so a round trip needs the same
 * key, IV and code page. EncryptDES and DecryptDES take the key from the first eight characters
 * and share one fixed IV, so DecryptDES with the same key string is what recovers such a file.
 * DESENCODE_KEY and DESENCODE_IV are 8-character values sized for the string methods.
 */
using System.Text;
using System.Data;
using System;
using System.IO;
using System.Security.Cryptography;
public class myCipher
{
	//----8バイトの設定値 お客様毎に変更して下さい----
	public const string DESENCODE_KEY = "abcdefgh";
	public const string DESENCODE_IV = "12345678";
	
	//押し込みキーのハッシュ化用関数
	public static string MD5(string Str)
	{
		// Text is converted with Encoding.Default, so one string can hash differently under
		// another ANSI code page.
		MD5 md5 = new MD5CryptoServiceProvider();
		byte[] Value1;
		byte[] Value2;
		Value1 = System.Text.Encoding.Default.GetBytes(Str);
		Value2 = md5.ComputeHash(Value1);
		string Str3;
		Str3 = "";
		int i;
		for (i = 0; i <= Value2.Length - 1; i++) {
			// Each of the 16 hash bytes becomes two hex digits, padded so 0x0A gives "0a", and the
			// result is uppercased to 32 characters.
			Str3 += Value2[i].ToString("x").PadLeft(2, '0');
		}
		return Str3.ToUpperInvariant();
	}
	
	public static string MD5(string Str, string AddStr)
	{
		
		// Concatenates before hashing, so MD5("ab", "c") equals MD5("abc").
		return MD5(Str + AddStr);
	}
	
	/// <summary>
	/// DES暗号化
	///</summary>
	///<param name="data"></param>
	///<param name="KEY8"></param>
	///<param name="IV8"></param>
	///<remarks></remarks>
	public static string EncodeDES(string data, string KEY8, string IV8)
	{
		
		DESCryptoServiceProvider des = new DESCryptoServiceProvider();
		byte[] dataByteArray = System.Text.Encoding.Default.GetBytes(data);
		// DES needs exactly 8 key and IV bytes; ASCII gives that for an 8-character string, and
		// other lengths make the setters throw.
		des.Key = System.Text.Encoding.ASCII.GetBytes(KEY8);
		des.IV = System.Text.Encoding.ASCII.GetBytes(IV8);
		MemoryStream ms = new MemoryStream();
		CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
		cs.Write(dataByteArray, 0, dataByteArray.Length);
		// With the default CBC mode and PKCS7 padding the output is whole 8-byte blocks, so 5
		// characters give 8 bytes, or 16 hex characters, and 8 characters give 32.
		cs.FlushFinalBlock();
		StringBuilder ret = new StringBuilder();
		foreach (var b in ms.ToArray()) {
			ret.AppendFormat("{0:X2}", b);
		}
		return ret.ToString();
	    
	}
	    
	public static string DecodeDES(string data, string KEY8, string IV8)
	{
		
		try {
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			
			// Converts each hex pair to a byte, so "0A1B" gives {0x0A, 0x1B}; integer division
			// drops an odd trailing character.
			byte[] dataByteArray = new byte[data.Length / 2];
			int i;
			int number;
			for (i = 0; i < data.Length / 2; i++) {
				number = Convert.ToInt32(data.Substring(i * 2, 2), 16);
				dataByteArray[i] = (byte)number;
			}
			
			des.Key = System.Text.Encoding.ASCII.GetBytes(KEY8);
			des.IV = System.Text.Encoding.ASCII.GetBytes(IV8);
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
			cs.Write(dataByteArray, 0, dataByteArray.Length);
			cs.FlushFinalBlock();
			
			return System.Text.Encoding.Default.GetString(ms.ToArray());
		} catch (Exception ex) {
			// Any failure (bad hex, wrong key or IV, bad padding) returns "", the same result as
			// decrypting an empty string.
			return "";
		}
	}
	
	
	/// <summary>
	/// ファイルをDESで暗号化する
	/// </summary>
	/// <param name="inFilePath"></param>
	/// <param name="outFilePath"></param>
	/// <param name="KEY8"></param>
	/// <returns></returns>
	/// <remarks></remarks>
	public static bool EncryptDES(string inFilePath, string outFilePath, string KEY8)
	{
		// The same fixed IV appears in DecryptDES; both must match for a file to decrypt.
		System.Byte[] IV = {
			0x12,
			0x34,
			0x56,
			0x78,
			0x90,
			0xab,
			0xcd,
			0xef
		};
		FileStream fsEncrypted = null, fsDecrypted = null;
		// Substring throws when KEY8 has fewer than 8 characters, and non-ASCII characters give
		// more than 8 UTF-8 bytes, which the encryptor rejects; both end in the catch and return
		// false.
		try {
			//鍵の設定
			byte[] byteKey = System.Text.Encoding.UTF8.GetBytes(KEY8.Substring(0, 8));
			//暗号化する
			//入力ファイルの作成
			fsDecrypted = new FileStream(inFilePath, FileMode.Open, FileAccess.Read);
			//読み込むファイルを開く
			//出力ファイルの作成
			fsEncrypted = new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write);
			//暗号化したデータを書き込むファイルを開く
			fsEncrypted.SetLength(0L);
			//ファイルサイズを0にする
			//読み込むデータサイズ
			byte[] bufByte = new byte[100];
			// Reads in 100-byte chunks until the count reaches the length taken at the start, so a
			// 250-byte file is read as 100, 100 and 50.
			long sizeCurrent = 0;
			long fileSize = fsDecrypted.Length;
		
			//DESのインスタンスを作成
			DES des = new DESCryptoServiceProvider();
			//暗号化ストリーム
			CryptoStream cs = new CryptoStream(fsEncrypted, des.CreateEncryptor(byteKey, IV), CryptoStreamMode.Write);
			int readSize;
			//暗号化できていなかったとき用に、ストリームを閉じずに
			//後から暗号化ストリームを閉じるようにする
			while (sizeCurrent < fileSize) {
				//ファイルからデータを少し読み込む。読み込んだサイズがreadSizeに返される
				readSize = fsDecrypted.Read(bufByte, 0, 100);
				//ファイルから読み込んだデータを暗号化して、書き込む
				cs.Write(bufByte, 0, readSize);
				sizeCurrent += readSize;
			}
			//Cryptographic Stream を閉じる
			cs.Close();
		
			// cs.Close writes the final padded block and also closes fsEncrypted, so this call
			// repeats the close.
			fsEncrypted.Close();
			//出力するファイルを閉じる
			fsDecrypted.Close();
			//入力するファイルを閉じる
			return true;
		} catch (Exception ex) {
			// Closes whichever streams were opened; the output keeps whatever was written before
			// the failure.
			if (fsEncrypted != null) fsEncrypted.Close();
			if (fsDecrypted != null) fsDecrypted.Close();
			return false;
		}
	}
	
	
	/// <summary>
	/// ファイルをDESで復号する
	/// </summary>
	/// <param name="inFilePath">暗号化されたファイルのパス</param>
	/// <param name="outFilePath">復号化されたファイルのパス</param>
	/// <param name="KEY8">8桁のパスワード文字列</param>
	/// <returns></returns>
	/// <remarks></remarks>
	public static bool DecryptDES(string inFilePath, string outFilePath, string KEY8)
	{
		//初期化ベクトル
		
		System.Byte[] IV = {
			0x12,
			0x34,
			0x56,
			0x78,
			0x90,
			0xab,
			0xcd,
			0xef
		};
		// Mirrors EncryptDES with input and output roles swapped; the key and IV must match the
		// ones used to encrypt.
		FileStream fsEncrypted = null, fsDecrypted = null;
		try {
			//鍵の設定
			byte[] byteKey = System.Text.Encoding.UTF8.GetBytes(KEY8.Substring(0, 8));
			//復号する
			//入力ファイルの作成
			fsEncrypted = new FileStream(inFilePath, FileMode.Open, FileAccess.Read);
			//読み込むファイルを開く
			//出力ファイルの作成
			fsDecrypted = new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write);
			//デコードを書き込むファイルを開く
			fsDecrypted.SetLength(0L);
			//ファイルサイズを0にする
			//読み込むデータサイズ
			byte[] bufByte = new byte[100];
			long sizeCurrent = 0;
			long fileSize = fsEncrypted.Length;
		
			//DESのインスタンスを作成
			DES des = new DESCryptoServiceProvider();
			//復号ストリーム
			CryptoStream cs = new CryptoStream(fsDecrypted, des.CreateDecryptor(byteKey, IV), CryptoStreamMode.Write);
			// With a wrong key, the padding check on the last block fails in cs.Close, and the
			// catch turns that into false.
			int readSize;
			//復号できていなかったとき用に、ストリームを閉じずに
			//後から復号ストリームを閉じるようにする
			while (sizeCurrent < fileSize) {
				//ファイルからデータを少し読み込む。読み込んだサイズがreadSizeに返される
				readSize = fsEncrypted.Read(bufByte, 0, 100);
				//ファイルから読み込んだデータを復号して、書き込む
				cs.Write(bufByte, 0, readSize);
				sizeCurrent += readSize;
			}
			//Cryptographic Stream を閉じる
			cs.Close();
		
			// cs.Close has already closed fsDecrypted, so this call repeats the close.
			fsDecrypted.Close();
			//出力するファイルを閉じる
			fsEncrypted.Close();
			//入力するファイルを閉じる
			return true;
		} catch (Exception ex) {
			// Closes whichever streams were opened; a partially decrypted output file stays on
			// disk.
			if (fsDecrypted != null) fsDecrypted.Close();
			if (fsEncrypted != null) fsEncrypted.Close();
			return false;
		}
	}
	
	
}
