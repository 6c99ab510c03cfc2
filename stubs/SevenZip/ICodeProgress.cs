// Stand-in for the LZMA SDK's SevenZip.ICodeProgress (progress callback of a coder); the SDK is not on NuGet.
namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}
