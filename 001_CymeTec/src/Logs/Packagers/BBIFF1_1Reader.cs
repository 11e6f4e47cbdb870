/*
 * Opens a BBIFF package file, validates its header and indexes its records once. It then serves
 * record payloads by descriptor and qualifier from a FileStream it keeps open. ReadContent copies
 * a payload into memory. GetPositionedStream returns the shared FileStream itself, positioned at a
 * payload, so a later ReadContent call moves that stream. Disposing either the reader or the
 * returned stream closes the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using CymeTec.Logs.Receiver;

namespace CymeTec.Logs.Packagers
{
  public class BBIFF1_1Reader : IDisposable
  {
    private FileStream s;
    private List<BBIFF1Content> _contents;
    private const int MaxBBIFFPackageSize = 8;

    public BBIFF1_1Reader(string path)
    {
      s = new FileStream(path, FileMode.Open, FileAccess.Read);

      try
      {
        if (s.ReadByte() != 'P' || s.ReadByte() != 'M' || s.ReadByte() != 'F')
        {
          throw new InvalidDataException("Stream does not contain a valid BBIFF format");
        }

        //reads version number
        version = (byte)s.ReadByte();

        //reads flags
        s.Seek(4, SeekOrigin.Current);

        _contents = new List<BBIFF1Content>();
        BBIFF1Content fif1p;

        do
        {
          // FromStream leaves the stream after each record, so repeated calls walk the file until
          // null marks its end.
          fif1p = BBIFF1Content.FromStream(s);
          if (fif1p != null)
          {
            _contents.Add(fif1p);
          }
          // The count is checked after adding, so a ninth record is rejected and eight are
          // accepted.
          if (_contents.Count > MaxBBIFFPackageSize)
          {
            throw new InvalidDataException("Stream does not contain a valid BBIFF format");
          }
        } while (fif1p != null);
      }
      catch (Exception ex)
      {
        // The file is closed before the error is wrapped, since a failed constructor leaves no
        // reader to dispose.
        s.Dispose();
        throw new BBIFFFormatException("Error Reading BBIFF Content", ex);
      }
    }

    private byte version;

    public byte Version
    {
      get { return version; }
    }

    public void Dispose()
    {
      if (s != null)
      {
        s.Dispose();
      }
    }

    public byte[] ReadContent(BBIFF1ContentTypes contentType)
    {
      try
      {
        // On a little-endian machine the low byte of the enum value is the descriptor and the high
        // byte the qualifier; 0x0201 gives descriptor 0x01 and qualifier 0x02.
        byte[] buffer = BitConverter.GetBytes((short)contentType);
        return this.ReadContent(buffer[0], buffer[1]);
      }
      catch (Exception ex)
      {
        throw new BBIFFFormatException("Error Reading BBIFF Content", ex);
      }
    }

    public Stream GetPositionedStream(BBIFF1ContentTypes contentType)
    {
      try
      {
        byte[] buffer = BitConverter.GetBytes((short)contentType);
        foreach (BBIFF1Content bbf in _contents)
        {
          if (bbf.Descriptor == buffer[0] && bbf.Qualifier == buffer[1])
          {
            //Bypass content header
            s.Position = bbf.Position + 8;
            // The caller gets the reader's own stream; it is not bounded to this record and reads
            // on to the end of the file.
            return s;
          }
        }

        return null;
      }
      catch (Exception ex)
      {
        throw new BBIFFFormatException("Error Positioning Stream on BBIFF Content", ex);
      }


    }
    protected byte[] ReadContent(byte descriptor, byte qualifier)
    {
      foreach (BBIFF1Content bbf in _contents)
      {
        if (bbf.Descriptor == descriptor && bbf.Qualifier == qualifier)
        {
          // Rejects a record whose declared length runs past the file; a 264-byte record at offset
          // 8 needs a file of at least 272 bytes.
          if (bbf.Position + (long)bbf.TotalLength > s.Length)
          {
            throw new InvalidDataException("Stream does not contain a valid BBIFF format");
          }

          byte[] buffer = new byte[bbf.TotalLength - 8];

          //Bypass content header;
          s.Position = bbf.Position + 8;

          s.Read(buffer, 0, buffer.Length);
          return buffer;
        }
      }
      // Reached when no record has the requested pair.
      return null;
    }
  }
}
