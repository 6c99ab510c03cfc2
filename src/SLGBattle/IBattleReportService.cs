/*
 * Battle report contract: serialise a BattleRecord or parse raw strings into records or team data,
 * reporting success via callback.
 */
namespace SLGBattle
{
    public interface IBattleReportService
    {
        void SerializeData( BattleRecord _data, BattleReportProcessHandler _callback );
        BattleRecord DeserializeData( string _rawData, BattleReportProcessHandler _callback );
        MailDataRecord DeserializeTeamData(string _rawData, BattleReportProcessHandler _callback);
    }

    public delegate void BattleReportProcessHandler( bool _succeed );
}
