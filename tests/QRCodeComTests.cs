/*
 * Drives the COM interface through a QRCodeCom instance and checks, with ZXing.Net's
 * BarcodeReader, that each generated image decodes back to its input text. The file test checks
 * that a 120-pixel request gives a 120 by 120 image; the buffer theory checks, for formats 0 to 5,
 * the bytes each buffer starts with.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;
using ZXing;

namespace QRCodeCom
{
  public class QRCodeComTests
  {
    /// <summary>
    /// xUnit builds a new test class instance for each test, so no QRCodeCom is shared between
    /// tests.
    /// </summary>
    private readonly QRCodeComInterface mCom = new QRCodeCom();

    [Fact]
    public void GenerateToFileWritesSquareImageOfData()
    {
      string path = Path.GetTempFileName();
      mCom.GenerateToFile(path, "file data", 120, 3);
      using (Bitmap image = new Bitmap(path))
      {
        Assert.Equal(new Size(120, 120), image.Size);
        Assert.Equal("file data", new BarcodeReader().Decode(image).Text);
      }
    }

    [Theory]
    [InlineData(0, "42-4D")]
    [InlineData(1, "47-49-46")]
    [InlineData(2, "FF-D8")]
    [InlineData(3, "89-50-4E-47")]
    [InlineData(4, "49-49")]
    [InlineData(5, "42-4D")]
    public void GenerateToBuffGivesFormatsBytesOfData(int aFormat, string aMagic)
    {
      byte[] buff;
      mCom.GenerateToBuff(out buff, "buffer data", 100, aFormat);
      // BitConverter.ToString writes bytes as uppercase hex pairs joined by hyphens, so bytes
      // 0x42, 0x4D, 0x36 give "42-4D-36", which starts with "42-4D".
      Assert.StartsWith(aMagic, BitConverter.ToString(buff));
      using (Bitmap image = new Bitmap(new MemoryStream(buff)))
      {
        Assert.Equal("buffer data", new BarcodeReader().Decode(image).Text);
      }
    }
  }
}
