/*
 * Compression contract for strings and byte arrays, each with a matching decompression call.
 */
namespace SLGBattle
{
/// <summary>
/// 数据压缩服务
/// </summary>
public interface IZipService
{
    byte[] CompressString( string sourceString );

    byte[] Compress(byte[] _data);

    string DecompressString( byte[] zippedData );

    byte[] Decompress(byte[] zippedData);
}
}
