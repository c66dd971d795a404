/*
 * Guesses a file's text encoding. The whole file is read into memory and checked first for valid
 * UTF-8 or a UTF-8 BOM, then for big- and little-endian UTF-16 BOMs, falling back to
 * Encoding.Default.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace WaituiAssistant
{
	public class EncodingType
	{

		public static Encoding GetType(string FILE_NAME)
		{
			FileStream fs = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read);
			Encoding r = GetType(fs);
			fs.Close();
			return r;
		}
		/// <summary>
		/// 通过给定的文件流，判断文件的编码类型
		/// </summary>
		/// <param name="fs">文件流</param>
		/// <returns>文件的编码类型</returns>
		public static Encoding GetType(FileStream fs)
		{
			byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
			byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
			byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF };

			Encoding reVal = Encoding.Default;

			try
			{
				BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
				long fileLength = fs.Length;
				int i;
				int.TryParse(fileLength.ToString(), out i);
				byte[] ss = r.ReadBytes(i);
				// Plain ASCII is valid UTF-8, so it reports UTF8, and so does an empty file. A
				// one-byte file that is not UTF-8 either throws on ss[1] inside the try or matches
				// no BOM, and yields Encoding.Default either way.
				if (IsUTF8Bytes(ss) || (ss[0] == UTF8[0] && ss[1] == UTF8[1] && ss[2] == UTF8[2]))
				{
					reVal = Encoding.UTF8;
				}
				else if (ss[0] == UnicodeBIG[0] && ss[1] == UnicodeBIG[1])
				{
					reVal = Encoding.BigEndianUnicode;
				}
				else if (ss[0] == Unicode[0] && ss[1] == Unicode[1])
				{
					reVal = Encoding.Unicode;
				}
				r.Close();
			}
			catch { }
			return reVal;
		}
		/// <summary>
		/// 判断是否是不带 BOM 的 UTF8 格式
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static bool IsUTF8Bytes(byte[] data)
		{
			int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数
			for (int i = 0; i < data.Length; i++)
			{
				byte curByte = data[i];
				if (charByteCounter == 1)
				{
					if (curByte >= 0x80)
					{
						// Counts the leading 1 bits of a lead byte: 0xE4 (1110 0100) gives 3,
						// meaning a lead byte plus two continuation bytes; 0xFF gives 8 and is
						// rejected.
						while (((curByte <<= 1) & 0x80) != 0)
						{
							charByteCounter++;
						}
						//标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X　
						if (charByteCounter == 1 || charByteCounter > 6)
						{
							return false;
						}
					}
				}
				else
				{
					//若是UTF-8 此时前两位必须为10
					if ((curByte & 0xC0) != 0x80)
					{
						return false;
					}
					charByteCounter--;
				}
			}
			// A multi-byte sequence cut off by the end of data is not valid UTF-8.
			if (charByteCounter > 1)
			{
				return false;
			}
			return true;
		}
	}
}
