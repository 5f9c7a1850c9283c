// Stand-in for the com.google.zxing library QRCodeCom was written against; hands on to ZXing.Net.
using System.Drawing;
using com.google.zxing.common;

namespace com.google.zxing
{
  public enum BarcodeFormat
  {
    QR_CODE = ZXing.BarcodeFormat.QR_CODE
  }
}

namespace com.google.zxing.common
{
  public class ByteMatrix
  {
    private readonly ZXing.Common.BitMatrix mMatrix;
    private readonly BarcodeFormat mFormat;

    public ByteMatrix(ZXing.Common.BitMatrix aMatrix, BarcodeFormat aFormat)
    {
      mMatrix = aMatrix;
      mFormat = aFormat;
    }

    public Bitmap ToBitmap()
    {
      return new ZXing.Rendering.BitmapRenderer().Render(mMatrix, (ZXing.BarcodeFormat)mFormat, null);
    }
  }
}

namespace com.google.zxing.qrcode
{
  public class QRCodeWriter
  {
    public ByteMatrix encode(string aContents, BarcodeFormat aFormat, int aWidth, int aHeight)
    {
      ZXing.Common.BitMatrix matrix =
        new ZXing.QrCode.QRCodeWriter().encode(aContents, (ZXing.BarcodeFormat)aFormat, aWidth, aHeight);
      return new ByteMatrix(matrix, aFormat);
    }
  }
}
