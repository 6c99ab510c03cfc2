/*
 * Arms kinds Apparatus, Science, Astrology and BackupWeapon, valued 0 to 3.
 */
namespace SLGGame

{
    public enum EArmsType
    {
        Apparatus = 0,
        Science,
        Astrology,
        BackupWeapon,
    }
}
