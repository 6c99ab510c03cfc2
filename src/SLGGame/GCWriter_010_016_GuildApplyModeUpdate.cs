/*
 * Carries one int apply mode under main order 10, sub order 16. make_010_016_GuildApplyModeUpdate
 * sets it, writePackage puts it, and readPackage takes it back.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_016 GuildApplyModeUpdate; make_010_016_GuildApplyModeUpdate builds it.
    /// </summary>
    public class GCWriter_010_016_GuildApplyModeUpdate : _IALProtocolStructure
    {
        private int _m_applyMode;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 16; }

        public int getApplyMode() { return _m_applyMode; }

        /// <summary>
        /// The mode is stored as any int; nothing here limits it to known values, so whatever the
        /// caller passes is what gets written.
        /// </summary>
        public static GCWriter_010_016_GuildApplyModeUpdate make_010_016_GuildApplyModeUpdate(int _applyMode)
        {
            GCWriter_010_016_GuildApplyModeUpdate mes = new GCWriter_010_016_GuildApplyModeUpdate();
            mes._m_applyMode = _applyMode;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_applyMode);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_applyMode = _buf.getInt();
        }
    }
}
