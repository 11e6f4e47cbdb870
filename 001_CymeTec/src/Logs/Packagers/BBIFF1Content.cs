/*
 * Models one record of a BBIFF package: an 8-byte header (a 4-byte length from BitConverter,
 * descriptor, qualifier and two 0xFF filler bytes) followed by the payload. Save writes a record
 * from a byte array. FromStream indexes an existing record by offset without reading its payload
 * and leaves the stream at the next record.
 */
using System;
using System.Text;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Data.SqlTypes;

namespace CymeTec.Logs.Packagers
{
  public class BBIFF1Content
  {
    private byte[] ContentToWrite;
    private byte _descriptor;
    private System.IO.Stream s;
    /// <summary>
    /// Offset of the record's length field in the stream; the payload starts 8 bytes later.
    /// </summary>
    private long _position;
    private byte _qualifier;
    /// <summary>
    /// Counts the 8-byte header too, so a 256-byte payload gives 264.
    /// </summary>
    private int _totalLength;
    private bool _skipContentOnHashing;

    #region Public Properties

    public byte Descriptor
    {
      get
      {
        return _descriptor;
      }
      set
      {
        _descriptor = value;
      }
    }

    public long Position
    {
      get
      {
        return _position;
      }
      set
      {
        _position = value;
      }
    }

    public byte Qualifier
    {
      get
      {
        return _qualifier;
      }
      set
      {
        _qualifier = value;
      }
    }

    public int TotalLength
    {
      get
      {
        return _totalLength;
      }
      set
      {
        _totalLength = value;
      }
    }

    public int StreamLength
    {
      get
      {
        if(TotalLength == 0)
        {
          return 0;
        }
        return TotalLength - 8; //RTTL or Row Total Data Length(4) + Row Descriptor(1) + Row Qualif(1) + Filler(2)
      }
    }

    public bool SkipContentOnHashing
    {
      get
      {
        return _skipContentOnHashing;
      }
      set
      {
        _skipContentOnHashing = value;
      }
    }


    #endregion

    protected BBIFF1Content()
    {
    }

    public BBIFF1Content(byte descriptor, byte qualifier, byte[] buffer, bool skipContentOnHashing)
    {
      this.Descriptor = descriptor;
      this.Qualifier = qualifier;
      this.ContentToWrite = buffer;
      this.SkipContentOnHashing = skipContentOnHashing;
    }
    public BBIFF1Content(byte descriptor, byte qualifier, byte[] buffer)
      : this(descriptor, qualifier, buffer, false)
    {
    }

    internal void Save(System.IO.Stream s, bool excludeContentForHashing)
    {
      // The written length includes the header even when the payload is then skipped, so hashing
      // output still carries the real size.
      int totalLength = ContentToWrite.Length + 8;
      byte[] temp1 = BitConverter.GetBytes(totalLength);
      s.Write(temp1, 0, 4);
      s.WriteByte(Descriptor);
      s.WriteByte(Qualifier);
      s.WriteByte(0xFF);
      s.WriteByte(0xFF);
      // With hashing exclusion, records flagged SkipContentOnHashing contribute only their header.
      if (excludeContentForHashing && SkipContentOnHashing)
      {
        return;
      }

      s.Write(ContentToWrite,0, ContentToWrite.Length);
    }

    internal static BBIFF1Content FromStream(System.IO.Stream s)
    {
      byte[] totalLength = new byte[4];
      int read = s.Read(totalLength, 0, 4);
      // Zero bytes read means end of stream, which ends the caller's record loop.
      if (read < 1)
      {
        return null;
      }
      
      BBIFF1Content ret = new BBIFF1Content();
      ret.s = s;
      ret.TotalLength = BitConverter.ToInt32(totalLength, 0);
      // A length below 8 cannot even cover the header.
      if (ret.TotalLength < 8)
      {
        throw new System.IO.InvalidDataException("Stream does not contain a valid BBIFF format");
      }

      // The 4 length bytes were already consumed, so subtracting 4 points at the record start.
      ret.Position = s.Position - 4;

      ret.Descriptor = (byte)s.ReadByte();
      ret.Qualifier = (byte)s.ReadByte();
      s.Seek(2, SeekOrigin.Current);

      // Skips the payload so the next call starts at the next record; with TotalLength 264 this
      // seeks 256 bytes.
      s.Seek(ret.TotalLength - 8, SeekOrigin.Current);

      return ret;
    }

    

    public override string ToString()
    {
      return "Descriptor: " + this.Descriptor + ", Qualifier: " + this.Qualifier + ", Content Size:" + (this.TotalLength - 8).ToString() + " bytes";
    }
  }


}
