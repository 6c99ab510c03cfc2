using System;

namespace SLGBattle
{
    /// <summary>
    /// The team part of a mailed battle report, as IBattleReportService reads it.
    /// </summary>
    [Serializable]
    public class MailDataRecord
    {
    }
}
