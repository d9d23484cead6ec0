/*
 * Packs and unpacks data blocks that carry a 16-byte header followed by a zlib stream, and loads
 * fonts from raw bytes. ProcessFileData writes the header and puts the compressed length at offset
 * 8 and the original length at offset 12. DecompressData reads those two fields back to size its
 * input and output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using App.Holders;
using Countriess;
using ICSharpCode.SharpZipLib.Zip.Compression;
using MetroFramework.Components;
using MetroFramework.Forms;

namespace PES_2017_Player_Editor
{
	public partial class Form1 : MetroForm
	{
		private string NationalityIniOne = Path.Combine(Application.StartupPath, StringResources.Get(20549));

		private string NationalityIniTwo = Path.Combine(Application.StartupPath, StringResources.Get(20590));

		private string NationalityIniThree = Path.Combine(Application.StartupPath, StringResources.Get(20631));

		private Encoding TextEncoding = Encoding.UTF8;

		private byte[] EmptyData = new byte[0];

		private CountryTable countryData = new CountryTable();

		private readonly PrivateFontCollection privateFonts = new PrivateFontCollection();

		private IContainer components = null;

		public Form1()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Copies the font bytes into unmanaged memory and registers them with both GDI and the
		/// private collection, then returns the collection's last family.
		/// </summary>
		private FontFamily LoadFontFamily(byte[] fontdata)
		{
			int length = fontdata.Length;
			IntPtr intPtr = Marshal.AllocCoTaskMem(length);
			Marshal.Copy(fontdata, 0, intPtr, length);
			uint num = 0u;
			Form1.AddFontMemResourceEx(intPtr, (uint)fontdata.Length, IntPtr.Zero, ref num);
			this.privateFonts.AddMemoryFont(intPtr, length);
			return ((IEnumerable<FontFamily>)this.privateFonts.Families).Last<FontFamily>();
		}

		/// <summary>
		/// Returns an empty array if anything fails, including input shorter than 16 bytes or a
		/// corrupt stream.
		/// </summary>
		private byte[] DecompressData(byte[] XyzData)
		{
			byte[] result = new byte[0];
			try
			{
				// Passing false makes the inflater expect a zlib header, which matches what the
				// default Deflater writes.
				Inflater inflater = new Inflater(false);
				int num = BitConverter.ToInt32(XyzData.Skip(8).Take(4).ToArray<byte>(), 0);
				int num2 = BitConverter.ToInt32(XyzData.Skip(12).Take(4).ToArray<byte>(), 0);
				inflater.SetInput(XyzData, 16, num);
				// The buffer is sized from the stored original length, so any bytes the stream
				// does not fill stay zero.
				byte[] array = new byte[num2];
				inflater.Inflate(array);
				result = array;
			}
			catch
			{
			}
			return result;
		}

		private byte[] ProcessFileData(byte[] data)
		{
			Deflater deflater = new Deflater();
			deflater.SetInput(data);
			deflater.Finish();
			MemoryStream stream = new MemoryStream();
			stream.Write(new byte[] { 0, 1, 1, 87, 69, 83, 89, 83, 0, 0, 0, 0, 0, 0, 0, 0 }, 0, 16);
			byte[] buffer = new byte[4096];
			while (!deflater.IsFinished)
			{
				stream.Write(buffer, 0, deflater.Deflate(buffer));
			}
			byte[] result = stream.ToArray();
			// For example, 100 compressed bytes give a 116-byte result, and 100 is written at
			// offset 8.
			BitConverter.GetBytes(result.Length - 16).CopyTo(result, 8);
			BitConverter.GetBytes(data.Length).CopyTo(result, 12);
			return result;
		}
	}
}
