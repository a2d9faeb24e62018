/*
 * Generates one random AES key and IV per instance and uses that same pair to encrypt bytes to
 * Base64 and decrypt Base64 back to bytes with BouncyCastle's AES-GCM. It also GZip-compresses
 * UTF-8 strings and decompresses them. Encrypt and Decrypt share Key and IV, so decryption
 * succeeds only for data encrypted with the same pair.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.IO.Compression;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace Brivevan.Cs.Lib.Net.GateKeeper
{
	public class Crypto
	{
		internal byte[] Key { get; private set; }
		internal byte[] IV { get; private set; }


		public Crypto()
		{
			using( RijndaelManaged rm = new RijndaelManaged() )
			{
				// A 128-bit key gives 16 key bytes; RijndaelManaged's default 128-bit block size
				// makes the generated IV 16 bytes as well.
				rm.KeySize = 128;
				rm.GenerateKey();
				rm.GenerateIV();
				Key = rm.Key;
				IV = rm.IV;
			}
		}


		public string Encrypt( byte[] data )
		{
			var cipher = new GcmBlockCipher( new AesEngine() );
			var parameters = new ParametersWithIV( new KeyParameter( Key ), IV );

			cipher.Init( true, parameters );

			// For encryption, GetOutputSize includes the 16-byte GCM authentication tag, so a
			// 10-byte input needs a 26-byte buffer.
			var encryptedBytes = new byte[cipher.GetOutputSize( data.Length )];
			Int32 o = cipher.ProcessBytes( data, 0, data.Length, encryptedBytes, 0 );
			// DoFinal writes the remaining ciphertext and appends the tag after the o bytes
			// already produced. Without it, Decrypt could not verify the data.
			cipher.DoFinal( encryptedBytes, o );

			return Convert.ToBase64String( encryptedBytes );
		}


		public byte[] Decrypt( string data )
		{
			try
			{
				var encryptedData = Convert.FromBase64String( data );

				var cipher = new GcmBlockCipher( new AesEngine() );
				var parameters = new ParametersWithIV( new KeyParameter( Key ), IV );

				cipher.Init( false, parameters );

				// When decrypting, the size excludes the 16-byte tag. DoFinal checks the tag and
				// throws InvalidCipherTextException if it does not match.
				var decryptedBytes = new byte[cipher.GetOutputSize( encryptedData.Length )];
				int outputLength = cipher.ProcessBytes( encryptedData, 0, encryptedData.Length, decryptedBytes,
					0 );
				cipher.DoFinal( decryptedBytes, outputLength );

				return decryptedBytes;
			}
			catch( InvalidCipherTextException e )
			{
				Console.WriteLine( "Error decrypting: " + e );
				return null;
			}
			catch( FormatException )
			{
				return null;
			}
		}


		public byte[] Zip( string data )
		{
			byte[] bytes = UTF8Encoding.UTF8.GetBytes( data );

			using( var msi = new MemoryStream( bytes ) )
			using( var mso = new MemoryStream() )
			{
				// The GZipStream must be disposed before ToArray so the final compressed block and
				// the footer reach mso. MemoryStream.ToArray still works after the stream is
				// closed.
				using( var gs = new GZipStream( mso, CompressionMode.Compress ) )
				{
					CopyTo( msi, gs );
				}

				return mso.ToArray();
			}
		}


		public string Unzip( byte[] bytes )
		{
			using( var msi = new MemoryStream( bytes ) )
			using( var gs = new GZipStream( msi, CompressionMode.Decompress ) )
			using( var sr = new StreamReader( gs, Encoding.UTF8 ) )
			{
				return sr.ReadToEnd();
			}
		}

		/// <summary>
		/// Copies in 4096-byte chunks until Read returns 0 (end of stream), writing only the cnt
		/// bytes actually read each time.
		/// </summary>
		public static void CopyTo( Stream src, Stream dest )
		{
			byte[] bytes = new byte[4096];

			int cnt;

			while( ( cnt = src.Read( bytes, 0, bytes.Length ) ) != 0 )
			{
				dest.Write( bytes, 0, cnt );
			}
		}
	}
}
