// Stand-in for the LZMA SDK (SevenZip.Compression.LZMA), which no package serves: the Encoder and
// Decoder members the game's ZipTool calls, written from that caller. It hands the coding to the
// SharpCompress package's LzmaStream, so ZipTool's file is LZMA: the 5 property bytes of the
// encoder, the 8-byte length that ZipTool writes itself, then the LZMA data (no end marker).
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    /// <summary>Told how far the coding has got (in and out bytes).</summary>
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Encoder
    {
        /// <summary>The encoding stream, made on the output when the properties are written.</summary>
        LzmaStream stream;

        public void WriteCoderProperties(Stream outStream)
        {
            stream = new LzmaStream(LzmaEncoderProperties.Default, false, outStream);
            outStream.Write(stream.Properties, 0, stream.Properties.Length);
        }

        /// <summary>Codes inSize bytes of inStream (-1: to its end) onto outStream.</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            if (stream == null) stream = new LzmaStream(LzmaEncoderProperties.Default, false, outStream);
            long done = 0;
            var buffer = new byte[81920];
            while (inSize < 0 || done < inSize)
            {
                int want = inSize < 0 ? buffer.Length : (int)System.Math.Min(buffer.Length, inSize - done);
                int n = inStream.Read(buffer, 0, want);
                if (n <= 0) break;
                stream.Write(buffer, 0, n);
                done += n;
            }
            stream.Dispose();
            stream = null;
            progress?.SetProgress(done, outStream.CanSeek ? outStream.Position : -1);
        }
    }

    public class Decoder
    {
        byte[] properties;

        public void SetDecoderProperties(byte[] properties)
        {
            this.properties = properties;
        }

        /// <summary>Decodes the data from inStream's position on and writes outSize bytes (-1: up to the end marker) to outStream.
        /// inSize is not used, as in the SDK (ZipTool gives the whole file's length).</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            var lzma = new LzmaStream(properties, inStream, -1, outSize);
            lzma.CopyTo(outStream);
            progress?.SetProgress(inStream.CanSeek ? inStream.Position : -1, outStream.CanSeek ? outStream.Position : -1);
        }
    }
}
