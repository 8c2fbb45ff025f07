// Stand-in for the LZMA SDK (SevenZip.Compression.LZMA), which no package serves: the Encoder and
// Decoder members the game's ZipTool calls, written from that caller. It keeps ZipTool's file
// layout (5 property bytes, the 8-byte length that ZipTool writes itself, then the coded data) and
// hands the coding to the framework's DeflateStream, so the coded data is Deflate, not LZMA.
using System;
using System.IO;
using System.IO.Compression;

namespace SevenZip
{
    /// <summary>Told how far the coding has got (in and out bytes).</summary>
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }

    /// <summary>Raised when the coded data cannot be decoded.</summary>
    public class DataErrorException : ApplicationException
    {
        public DataErrorException() : base("Data Error") { }
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Encoder
    {
        /// <summary>The 5 property bytes: a fixed tag byte and the dictionary size (little-endian).</summary>
        static readonly byte[] properties = { 0x5D, 0x00, 0x00, 0x40, 0x00 };

        public void WriteCoderProperties(Stream outStream)
        {
            outStream.Write(properties, 0, properties.Length);
        }

        /// <summary>Codes inSize bytes of inStream (-1: to its end) onto outStream.</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            long done = 0;
            using (var deflate = new DeflateStream(outStream, CompressionLevel.Optimal, true))
            {
                var buffer = new byte[81920];
                while (inSize < 0 || done < inSize)
                {
                    int want = inSize < 0 ? buffer.Length : (int)Math.Min(buffer.Length, inSize - done);
                    int n = inStream.Read(buffer, 0, want);
                    if (n <= 0) break;
                    deflate.Write(buffer, 0, n);
                    done += n;
                }
            }
            progress?.SetProgress(done, outStream.CanSeek ? outStream.Position : -1);
        }
    }

    public class Decoder
    {
        public void SetDecoderProperties(byte[] properties)
        {
            if (properties == null || properties.Length < 5) throw new ArgumentException("LZMA properties need 5 bytes");
        }

        /// <summary>Decodes the data from inStream's position on and writes outSize bytes (-1: all) to outStream.</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            long done = 0;
            using (var inflate = new DeflateStream(inStream, CompressionMode.Decompress, true))
            {
                var buffer = new byte[81920];
                while (outSize < 0 || done < outSize)
                {
                    int want = outSize < 0 ? buffer.Length : (int)Math.Min(buffer.Length, outSize - done);
                    int n;
                    try { n = inflate.Read(buffer, 0, want); }
                    catch (InvalidDataException) { throw new DataErrorException(); }
                    if (n <= 0) break;
                    outStream.Write(buffer, 0, n);
                    done += n;
                }
            }
            if (outSize >= 0 && done < outSize) throw new DataErrorException();
            progress?.SetProgress(inStream.CanSeek ? inStream.Position : -1, done);
        }
    }
}
