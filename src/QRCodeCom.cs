/*
 * Encodes a string as a square QR code bitmap using the zxing QRCodeWriter and exposes it through
 * QRCodeComInterface. Each public method builds the bitmap, maps an integer to an image format,
 * then saves the image to a file or to a byte array, disposing the bitmap afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using com.google.zxing.qrcode;
using com.google.zxing;
using com.google.zxing.common;

namespace QRCodeCom
{

  /// <summary>
  /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
  /// methods only through QRCodeComInterface.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("E5DAAE10-9ABA-4859-9836-97F168F21BF7")]
  public class QRCodeCom : QRCodeComInterface
  {
    private Bitmap GenerateQRCode(string aData, int aSize)
    {
      QRCodeWriter writer = new QRCodeWriter();

      // aSize is passed as both width and height, so the output is always square.
      ByteMatrix matrix = writer.encode(aData, BarcodeFormat.QR_CODE, aSize, aSize);

      return matrix.ToBitmap();
 
    }

    /// <summary>
    /// Declaration order gives eBmp through eTiff the values 0 to 4, which callers pass as
    /// aImageFormat.
    /// </summary>
    enum QRCodeImageFormat
    {
      eBmp,
      eGif,
      eJpeg,
      ePng,
      eTiff

    }

    private ImageFormat GetImageFormat(int aImageFormat)
    {

      // Bmp is the fallback, so 0 and any unmatched value, for example 7 or -1, produce a BMP.
      ImageFormat format = ImageFormat.Bmp;

      switch (aImageFormat)
      {
        case (int)QRCodeImageFormat.eGif:
          format = ImageFormat.Gif;
          break;
        case (int)QRCodeImageFormat.eJpeg:
          format = ImageFormat.Jpeg;
          break;
        case (int)QRCodeImageFormat.ePng:
          format = ImageFormat.Png;
          break;
        case (int)QRCodeImageFormat.eTiff:
          format = ImageFormat.Tiff;
          break;
      }

      return format;

    }

    public void GenerateToFile(string aFilePath, string aData, int aSize, int aImageFormat)
    {
      Bitmap qrCodeImage = GenerateQRCode(aData, aSize);

      ImageFormat format = GetImageFormat(aImageFormat);

      using (qrCodeImage)
        qrCodeImage.Save(aFilePath, format);
    }


    public void GenerateToBuff(out byte[] aBuff, string aData, int aSize, int aImageFormat)
    {
      Bitmap qrCodeImage = GenerateQRCode(aData, aSize);

      ImageFormat format = GetImageFormat(aImageFormat);

      using (qrCodeImage)
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        qrCodeImage.Save(ms, format);

        ms.Flush();

        // ToArray copies the whole stream regardless of its position, so no rewind is needed after
        // Save.
        aBuff = ms.ToArray();
      }

    }
  }

}
