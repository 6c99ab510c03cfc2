namespace SLGGame.RefData
{
    /// <summary>
    /// A data table registered with CLRefDataModule; Init loads its file.
    /// </summary>
    public interface IRefData
    {
        void Init();
    }
}
