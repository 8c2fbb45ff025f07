/*
 * Compresses and decompresses whole files with the LZMA encoder and decoder. The compressed layout
 * is the encoder property bytes, then the original length as an 8-byte BitConverter long, then the
 * encoded data. DecompressFileLZMA reads those fields back in the same order, so the two methods
 * must keep the layout in step.
 */
using UnityEngine;
using System.IO;
using SevenZip.Compression;
using SevenZip.Compression.LZMA;

public class ZipTool : MonoBehaviour
{
    //compress a file to LZMA
    public static void CompressFileLZMA(string inFile, string outFile)
    {
        SevenZip.Compression.LZMA.Encoder coder = new SevenZip.Compression.LZMA.Encoder();
        FileStream input = new FileStream(inFile, FileMode.Open);

        string outDirectory = Path.GetDirectoryName(outFile);
        // A bare file name has an empty directory part, so nothing is created for it.
        if (!string.IsNullOrEmpty(outDirectory) && !Directory.Exists(outDirectory))
        {
            Directory.CreateDirectory(outDirectory);
        }
        FileStream output = new FileStream(outFile, FileMode.Create);

        // Write the encoder properties
        coder.WriteCoderProperties(output);

        // Write the decompressed file size.
        output.Write(System.BitConverter.GetBytes(input.Length), 0, 8);

        // Encode the file.
        coder.Code(input, output, input.Length, -1, null);
        // The layout written above is 5 property bytes, then 8 length bytes, then the encoded
        // data, so the header is 13 bytes before the compressed data.
        output.Flush();
        output.Close();
        input.Flush();
        input.Close();


    }


    //decompress a file to LZMA
    public static void DecompressFileLZMA(string inFile, string outFile)
    {
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        FileStream input = new FileStream(inFile, FileMode.Open);
        FileStream output = new FileStream(outFile, FileMode.Create);

        // Read the decoder properties
        byte[] properties = new byte[5];
        // These 5 bytes are the properties that CompressFileLZMA writes first.
        input.Read(properties, 0, 5);

        // Read in the decompress file size.
        byte[] fileLengthBytes = new byte[8];
        // The next 8 bytes hold the original length, in the byte order BitConverter used when
        // writing it.
        input.Read(fileLengthBytes, 0, 8);
        long fileLength = System.BitConverter.ToInt64(fileLengthBytes, 0);

        coder.SetDecoderProperties(properties);
        // The decoded length read from the header tells the decoder how many bytes to produce.
        coder.Code(input, output, input.Length, fileLength, null);
        output.Flush();
        output.Close();
        input.Flush();
        input.Close();
    }
}
