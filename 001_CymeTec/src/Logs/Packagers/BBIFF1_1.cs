/*
 * Builds, writes and parses BBIFF packages and provides the symmetric encrypt and decrypt helpers
 * used with them. A package is an 8-byte header ('P', 'M', 'F', a version byte, four 0xFF flag
 * bytes) followed by BBIFF1Content records. CreateV1_1 produces version 0x02 packages. It
 * generates a 256-bit session key, encrypts that key with the recipient's RSA public key, then
 * gzips the log and encrypts it in CFB mode with the session key. Description, key, IV and payload
 * are stored as four records.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using CymeTec.IO.Compression;

namespace CymeTec.Logs.Packagers
{
  public class BBIFF1_1
  {
    private static Type SymmetricAlgorithmType = typeof(RijndaelManaged);
    /// <summary>
    /// Record-count limit FromStream uses to reject oversized packages.
    /// </summary>
    private const int MaxBBIFFPackageSize = 8;

    private byte _versionByte;

    public byte VersionByte
    {
      get
      {
        return _versionByte;
      }
    }

    public BBIFF1_1(byte versionByte)
    {
      _versionByte = versionByte;
      _contents = new List<BBIFF1Content>();
    }

    public static BBIFF1_1 FromStream(System.IO.Stream s)
    {
      // A mismatch in the three signature bytes rejects the stream, and so does end of stream,
      // since ReadByte then returns -1.
      if (s.ReadByte() != 'P' || s.ReadByte() != 'M' || s.ReadByte() != 'F')
      {
        throw new InvalidDataException("Stream does not contain a valid BBIFF format.");
      }

      //reads version number
      byte bbifVersion = (byte)s.ReadByte();

      //reads flags
      s.Seek(4, SeekOrigin.Current);

      BBIFF1_1 toReturn = new BBIFF1_1(bbifVersion);

      BBIFF1Content fif1p;

      do
      {
        // The limit is checked before each read, including the read that would find the end, so a
        // stream with eight records is already rejected and seven is the most accepted.
        if (toReturn.Contents.Count >= MaxBBIFFPackageSize)
        {
          throw new InvalidDataException("Stream does not contain a valid BBIFF format.");
        }

        fif1p = BBIFF1Content.FromStream(s);
        if (fif1p != null)
        {
          toReturn.Contents.Add(fif1p);
        }

      } while (fif1p != null);

      return toReturn;
    }

    private List<BBIFF1Content> _contents;

    public List<BBIFF1Content> Contents
    {
      get
      {
        return _contents;
      }
    }

    public void Save(System.IO.Stream s)
    {
      this.Save(s, false);
    }

    /// <summary>
    /// excludeContentForHashing drops the payloads of records flagged SkipContentOnHashing while
    /// still writing every header.
    /// </summary>
    public void Save(System.IO.Stream s, bool excludeContentForHashing)
    {
      s.WriteByte((byte)'P');
      s.WriteByte((byte)'M');
      s.WriteByte((byte)'F');
      s.WriteByte(this.VersionByte);
      s.WriteByte((byte)0xFF);
      s.WriteByte((byte)0xFF);
      s.WriteByte((byte)0xFF);
      s.WriteByte((byte)0xFF);

      foreach (BBIFF1Content content in this.Contents)
      {
        content.Save(s, excludeContentForHashing);
      }
    }

    private static BBIFF1_1 CreateV1_1Internal(byte[] signedSessionKey, byte[] content, byte[] IV, string description)
    {
      // Descriptor/qualifier pairs identify the records: (3,1) ASCII description, (1,1)
      // RSA-encrypted session key, (1,2) IV, (2,1) encrypted compressed log; readers look records
      // up by these pairs, not by order.
      BBIFF1_1 ret = new BBIFF1_1(0x02);

      ret.Contents.Add(new BBIFF1Content(0x03, 0x01, Encoding.ASCII.GetBytes(description)));
      ret.Contents.Add(new BBIFF1Content(0x01, 0x01, signedSessionKey));
      ret.Contents.Add(new BBIFF1Content(0x01, 0x02, IV));
      ret.Contents.Add(new BBIFF1Content(0x02, 0x01, content));

      return ret;
    }

    public static BBIFF1_1 CreateV1_1(string publicKeyXML, byte[] IV, byte[] clearContent, bool simulateEncryptionError, bool simulateGZipError, string description)
    {
      //generate simmetric key
      SymmetricAlgorithm AES = (SymmetricAlgorithm)Activator.CreateInstance(SymmetricAlgorithmType);
      AES.KeySize = 256;
      AES.GenerateKey();
      byte[] rijkeyToSign = AES.Key;

      RSACryptoServiceProvider rsacrypt = new RSACryptoServiceProvider();
      rsacrypt.FromXmlString(publicKeyXML);

      // fOAEP false selects PKCS#1 v1.5 padding, so the receiving side must decrypt with the same
      // setting.
      byte[] signedSessionKey = rsacrypt.Encrypt(rijkeyToSign, false);
      byte[] gzippedClearByteArray = GZip.Compress(clearContent);

      // When set, overwriting the first two bytes of the gzip output makes decompression fail on
      // the receiving side.
      if (simulateGZipError)
      {
        gzippedClearByteArray[0] = 0x02;
        gzippedClearByteArray[1] = 0x03;
      }

      byte[] encryptedContent = Encrypt(SymmetricAlgorithmType, gzippedClearByteArray, rijkeyToSign, IV);

      // When set, the first quarter of the ciphertext is zeroed (25 of 100 bytes, for example),
      // corrupting decryption.
      if (simulateEncryptionError)
      {
        for (int i = 0; i < encryptedContent.Length / 4; i++)
        {
          encryptedContent[i] = 0x00;
        }
      }

      return CreateV1_1Internal(signedSessionKey, encryptedContent, IV, description);
    }

    public static byte[] Encrypt(Type SymmetricAlgorithmType, byte[] buffer, byte[] simmetricKey, byte[] IV)
    {
      SymmetricAlgorithm algo = (SymmetricAlgorithm)Activator.CreateInstance(SymmetricAlgorithmType);
      algo.Mode = CipherMode.CFB;
      // Padding is left at the algorithm's default here.
      ICryptoTransform ct = algo.CreateEncryptor(simmetricKey, IV);
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        // Disposing the CryptoStream flushes the final block, which is why ms.ToArray runs only
        // after this inner using ends.
        using (CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write))
        {
          cs.Write(buffer, 0, buffer.Length);
        }
        return ms.ToArray();
      }
    }

    public static byte[] Decrypt(Type SymmetricAlgorithmType, byte[] buffer, byte[] simmetricKey, byte[] IV)
    {

      SymmetricAlgorithm algo = (SymmetricAlgorithm)Activator.CreateInstance(SymmetricAlgorithmType);
      algo.Mode = CipherMode.CFB;
      // With Zeros padding no padding bytes are stripped; output is copied in 4096-byte chunks
      // until the CryptoStream reports its end.
      algo.Padding = PaddingMode.Zeros;
      ICryptoTransform ct = algo.CreateDecryptor(simmetricKey, IV);

      using (Stream decryptStream = new CryptoStream(new MemoryStream(buffer), ct, CryptoStreamMode.Read))
      {
        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
        {
          byte[] destinationArray = new byte[0x1000];
          int read;
          while ((read = decryptStream.Read(destinationArray, 0, destinationArray.Length)) > 0)
          {
            ms.Write(destinationArray, 0, read);
          }

          return ms.ToArray();
        }
      }
    }    
  }
}
