/*
 * Provides extension helpers for string lists, for big-endian conversion between int and 4 bytes,
 * and for a length-prefixed format that concatenates memory streams and later counts them. It also
 * gzips and un-gzips streams, with System.IO.Compression for file output and SharpZipLib for
 * stream-to-stream work. The file-writing helpers close the FileStream they are given. The
 * SharpZipLib helpers log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.GZip;
public static class ListExtensions
{

    public static bool IsNull(this List<string> resNameList)
    {
        return resNameList == null;
    }

    public static bool IsNullOrEmpty(this List<string> resNameList)
    {
        return IsNull(resNameList) || !(resNameList.Count > 0);
    }

    /// <summary>
    /// Only null or empty entries are removed; all other values stay, repeated or not. The --i
    /// re-checks the index that the next item shifted into.
    /// </summary>
    public static void Unique(this List<string> resNameList)
    {
        if (IsNull(resNameList))
        {
            return;
        }
        for (int i = 0; i < resNameList.Count; i++)
        {
            if (string.IsNullOrEmpty(resNameList[i]))
            {
                resNameList.RemoveAt(i);
                --i;
            }
        }
    }

	/// <summary>
	/// 将4字节拆成int(用于Stream末尾压入数据长度位置, 从Stream末尾往前读)
	/// </summary>
	public static int ParseToInt(this byte[] buffer)
	{
		// Reads big-endian, so buffer[0] is the most significant byte; {0,0,1,2} gives 258. At
		// least 4 bytes are needed, and any bytes after them are ignored.
		int number = 0;
		number = (buffer[3]);
		number |= (buffer[2] << (8));
		number |= (buffer[1] << (16));
		number |= (buffer[0] << (24));
		
		return number;
	}
	
	/// <summary>
	/// 将 Int 型转成 长度为4的 byte[]
	/// </summary>
	public static byte[] ExtToBytes(this int number)
	{
		// This is the inverse of ParseToInt: 258 becomes {0,0,1,2}.
		byte[] bufferLength = new byte[4];
		
		bufferLength[3] = (byte)(number);
		bufferLength[2] = (byte)(number >> (8));
		bufferLength[1] = (byte)(number >> (16));
		bufferLength[0] = (byte)(number >> (24));
		return bufferLength;
	}
	
	/// <summary>
	/// "byte[]转bytes"
	/// </summary>
	public static byte[] ExtToBytes(this Stream stream)
	{
		// Rewinds first, so the whole stream is copied whatever its current position.
		stream.Seek(0, SeekOrigin.Begin);
		byte[] datas = new byte[stream.Length];
		stream.Read(datas, 0, datas.Length);
		
		return datas;
	}
	
	/// <summary>
	/// 合并Steam
	/// </summary>
	public static MemoryStream ExtToMemoryStream(this Stream[] streams)
	{
		// Each MemoryStream element is written as a 4-byte big-endian length followed by its
		// bytes; elements of other types are skipped. Two streams of 3 and 5 bytes give 4+3+4+5 =
		// 16 bytes. The result is left positioned at its end.
		MemoryStream ms = new MemoryStream();
		byte[] bufferLength = null;
		for (int i = 0; i < streams.Length; i++)
		{
			if (streams[i] is MemoryStream)
			{
				MemoryStream dataStream = streams[i] as MemoryStream;
				
				int length = (int)dataStream.Length;
				bufferLength = length.ExtToBytes();
				ms.Write(bufferLength, 0, 4);
				dataStream.WriteTo(ms);
			}
		}
		
		return ms;
		
	}
	
	/// <summary>
	/// 检查Steam说得正确性
	/// </summary>
	public static int ExtGetStreamArrayCount(this Stream stream)
	{
		
		if (StringExtensions.IsNull(stream))
		{
			Debuger.LogError("reportStream=null");
			return 0;
		}
		
		int arrayCount = 0;
		
		int seekCount = 0;
		byte[] datasLength = new byte[4];
		// Walks the frames by reading each 4-byte length and jumping past its payload. For the
		// 16-byte example: at 0 it reads 3 and moves to 7; at 7 it reads 5 and moves to 16, which
		// equals the length, so it returns 2.
		while (seekCount < stream.Length)
		{
			arrayCount++;
			// A trailing piece shorter than a 4-byte header makes the whole stream count as 0.
			if (stream.Length < seekCount + 4)
			{
				Debuger.LogError("remain report length < 4,must >=4");
				return 0;
			}
			
			stream.Seek(seekCount, SeekOrigin.Begin);
			seekCount += 4;
			stream.Read(datasLength, 0, 4);
			
			
			int lenght = datasLength.ParseToInt();
			
			seekCount += lenght;
		}
		
		// A last frame whose length runs past the end leaves seekCount above the stream length, so
		// 0 is returned.
		if (seekCount == stream.Length)
		{
			return arrayCount;
		}
		
		return 0;
	}
	
	/// <summary>
	/// 写入流到文件流
	/// </summary>
	public static void ExtToFileStream(this Stream stream, FileStream fileStream)
	{
		// Both the writer and fileStream are closed here, so the caller must not use fileStream
		// afterwards.
		byte[] datas = stream.ExtToBytes();
		BinaryWriter w = new BinaryWriter(fileStream);
		w.Write(datas);
		w.Close();
		fileStream.Close();
	}
	
	/// <summary>
	/// 压缩二进制流至文本
	/// </summary>
	public static void ExtToZipFileStream(this Stream stream, FileStream fileStream)
	{
		stream.Seek(0, SeekOrigin.Begin);
		GZipStream zipStream = null;
		byte[] buffer = new byte[1024];
		BinaryWriter writer = new BinaryWriter(fileStream);
		try
		{
			// The true argument is leaveOpen, so closing zipStream does not close fileStream. The
			// finally block then closes the writer and the file in that order.
			zipStream = new GZipStream(fileStream, CompressionMode.Compress, true);
			while (true)
			{
				int size = stream.Read(buffer, 0, buffer.Length);
				
				if (size == 0)
					break;
				
				
				zipStream.Write(buffer, 0, size);
			}
		}
		finally
		{
			if (zipStream != null)
				zipStream.Close();
			writer.Close();
			fileStream.Close();
		}
	}
	
	/// <summary>
	/// 压缩二进制流至文本
	/// </summary>
	public static void ExtCompressToGZip(this Stream inputStream, Stream outStream)
	{
		try
		{
			GZipOutputStream outPutStream = new GZipOutputStream(outStream);
			// With IsStreamOwner false, Close leaves outStream open so the caller can still read
			// it. Finish writes the gzip trailer.
			outPutStream.IsStreamOwner = false;
			inputStream.Seek(0, SeekOrigin.Begin);
			int bufferSize = 1024;
			int len;
			byte[] buffer = new byte[bufferSize];
			while ((len = inputStream.Read(buffer, 0, bufferSize)) > 0)
			{
				outPutStream.Write(buffer, 0, len);
			}
			outPutStream.Finish();
			outPutStream.Flush();
			outPutStream.Close();
			
		}
		catch (Exception e)
		{
			Debuger.LogError(e);
		}
	}

    
	
	/// <summary>
	/// 获取压缩二进制
	/// </summary>
	public static byte[] ExtGetCompressGZip(this Stream inputStream)
	{
		
		// If compression fails, the error is logged and the bytes written so far are still
		// returned; ExtToBytes rewinds before copying.
		MemoryStream outPutStream = new MemoryStream();
		try
		{
			inputStream.ExtCompressToGZip(outPutStream);
			
		}
		catch (Exception e)
		{
			Debuger.LogError(e);
			
		}
		
		
		return outPutStream.ExtToBytes();
		
	}
	
	
	
	public static void ExtDecompressToGZip(this Stream inputStream, Stream outStream)
	{
		try
		{
			// Decompressed bytes are written at outStream's current position, and outStream is not
			// rewound afterwards.
			inputStream.Seek(0, SeekOrigin.Begin);
			GZipInputStream inputGZipStream = new GZipInputStream(inputStream);
			int bufferSize = 1024;
			int len;
			byte[] buffer = new byte[bufferSize];

			while ((len = inputGZipStream.Read(buffer, 0, bufferSize)) > 0)
			{
				outStream.Write(buffer, 0, len);
			}
			inputGZipStream.Close();
			
		}
		catch (Exception e)
		{
			Debuger.LogError(e);
		}
	}

	/// <summary>
	/// 获取解压缩后的二进制
	/// </summary>
	public static MemoryStream ExtGetDecompressGZip(this byte[] inputDatas)
	{
		// Null or empty input yields an empty stream rather than a gzip error.
		if (StringExtensions.IsNullOrEmpty(inputDatas))
		{
			return new MemoryStream();
		}
		MemoryStream outStream = new MemoryStream();
		MemoryStream inputSream = new MemoryStream(inputDatas);
		inputSream.ExtDecompressToGZip(outStream);
		
		// The stream is positioned at the end of the decompressed data, so callers must seek to 0
		// before reading.
		return outStream;
		
	}
	
}
