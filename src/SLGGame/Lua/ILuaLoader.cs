namespace SLGGame.Lua
{
    /// <summary>
    /// lua script loader
    /// </summary>
    public interface ILuaLoader
    {
        /// <summary>
        /// The path is passed by ref, so an implementation can replace it, for example with the
        /// resolved path. Callers should read it again after the call.
        /// </summary>
        byte[] Load(ref string filePath);

        /// <summary>
        /// Done and Error report the loader state. Read Error when loading did not succeed.
        /// </summary>
        bool Done { get; }

        string Error { get; }

        /// <summary>
        /// Preparation step for the loader. Call it before Load.
        /// </summary>
        void Init();
    }
}
