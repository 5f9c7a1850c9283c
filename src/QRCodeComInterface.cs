using System.Runtime.InteropServices;

namespace QRCodeCom
{
  /// <summary>
  /// The members COM clients see of QRCodeCom.
  /// </summary>
  [Guid("D5AB8650-EEE6-477A-A9D5-D5379C1D8606")]
  public interface QRCodeComInterface
  {
    void GenerateToFile(string aFilePath, string aData, int aSize, int aImageFormat);

    void GenerateToBuff(out byte[] aBuff, string aData, int aSize, int aImageFormat);
  }
}
