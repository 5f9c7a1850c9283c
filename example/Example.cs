// Does a COM client's part. Usage: Example.exe <file> <data> <size> <format>
using System;

class Example
{
  static void Main(string[] aArgs)
  {
    QRCodeCom.QRCodeComInterface qrCode = new QRCodeCom.QRCodeCom();
    int size = int.Parse(aArgs[2]);
    int format = int.Parse(aArgs[3]);
    qrCode.GenerateToFile(aArgs[0], aArgs[1], size, format);
    byte[] buff;
    qrCode.GenerateToBuff(out buff, aArgs[1], size, format);
    Console.WriteLine("Wrote " + aArgs[0] + "; the buffer holds " + buff.Length + " bytes");
  }
}
