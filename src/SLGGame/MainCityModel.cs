/*
 * Keeps the main city's state as the server notices push it: passive effect values per effect
 * type, timers per timer type and uid, and the castle fire flag. Effect values are read back
 * through GetPassiveEffectValueFormula. Each timer notice is stored in timerDic and also handed,
 * by type, to the model that owns it (buffs, buildings, research, astrology, apparatus) or to the
 * fire flag. Fire changes only through SetFire, which sends UPDATE_CITY_FIRE_CALLBACK once per
 * change.
 */
using System.Collections.Generic;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// The main city's state from the server: its passive effects, its running timers and whether
    /// the castle is on fire.
    /// </summary>
    public class MainCityModel : Singleton<MainCityModel>
    {
        /// <summary>
        /// Effect values keyed by the int of EnumPassiveEffectType; Recv_100_022 writes into
        /// _m_dicFixed.
        /// </summary>
        private Dictionary<int, float> _m_dicFixed = new Dictionary<int, float>();
        private Dictionary<int, float> _m_dicPercent = new Dictionary<int, float>();
        /// <summary>Timer type to (uid to end time in server seconds).</summary>
        public Dictionary<int, Dictionary<long, long>> timerDic = new Dictionary<int, Dictionary<long, long>>();

        public bool Fire { get; private set; }

        /// <summary>A value of the effect type: the fixed bonus or the percent bonus.</summary>
        public float GetValueByPassiveEffectType(EnumPassiveEffectType _type, BuffValueType _valueType)
        {
            float value;
            // Any BuffValueType other than Percent reads the fixed map.
            Dictionary<int, float> dic = _valueType == BuffValueType.Percent ? _m_dicPercent : _m_dicFixed;
            // A type that is not held gives 0, so it adds nothing to the formula.
            return dic.TryGetValue((int)_type, out value) ? value : 0f;
        }

        /// <summary>The base value with the effect applied: base * (1 + percent / 100) + fixed.</summary>
        public float GetPassiveEffectValueFormula(EnumPassiveEffectType _type, float _baseValue)
        {
            // Example: base 100, percent 20 and fixed 5 give 100 * 1.2 + 5 = 125; with neither
            // held, the base comes back unchanged.
            return _baseValue * (1f + GetValueByPassiveEffectType(_type, BuffValueType.Percent) / 100f) + GetValueByPassiveEffectType(_type, BuffValueType.FixedValue);
        }

        public void Recv_100_022_PassiveEffectInfosNoticeRes(GC2GS_100_022_PassiveEffectInfosNoticeRes _msg)
        {
            List<GC2GS_PassiveEffectInfo> effects = _msg.getEffects();
            // Each effect replaces the value held for its type; types missing from the message
            // keep their earlier value, since nothing is cleared.
            for (int i = 0; i < effects.Count; i++)
            {
                _m_dicFixed[effects[i].getType()] = effects[i].getValue();
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_RECOVERSTATE_CALLBACK, null);
        }

        public void Recv_100_028_TimerInfoNoticeRes(GC2GS_100_028_TimerInfoNoticeRes _msg)
        {
            List<GC2GS_TimerInfo> timers = _msg.getTimers();
            for (int i = 0; i < timers.Count; i++)
            {
                GC2GS_TimerInfo t = timers[i];
                Dictionary<long, long> dic;
                // The inner map of a timer type is made the first time that type arrives.
                if (!timerDic.TryGetValue(t.getTimerType(), out dic))
                {
                    dic = new Dictionary<long, long>();
                    timerDic.Add(t.getTimerType(), dic);
                }
                // A later notice for the same uid overwrites its end time.
                dic[t.getUid()] = t.getEndTime();
                // Timer types without a case below are only stored in timerDic.
                switch ((TimerTypeEnum)t.getTimerType())
                {
                    case TimerTypeEnum.CityOpenShield:
                        Singleton<CharacterMgr>.instance.SetBuffEndTime((int)EnumBuffType.BuffShield, t.getEndTime());
                        break;
                    case TimerTypeEnum.Fight_Fanatic:
                        Singleton<CharacterMgr>.instance.SetBuffEndTime((int)EnumBuffType.BuffHuntGrow, t.getEndTime());
                        break;
                    case TimerTypeEnum.BLDG_UPGRADE:
                    case TimerTypeEnum.BLDG_BUILD:
                    case TimerTypeEnum.BARRACKS_RECRUIT:
                    case TimerTypeEnum.HOSPITAL_CURE:
                    case TimerTypeEnum.CityWall_WallMHPStore:
                        Singleton<CityBuildModel>.instance.SetTimer((TimerTypeEnum)t.getTimerType(), t.getUid(), t.getEndTime());
                        break;
                    case TimerTypeEnum.Institute_Study:
                        Singleton<ScienceModel>.instance.SetUpgradeEndTime((int)t.getUid(), t.getEndTime());
                        break;
                    case TimerTypeEnum.PetSchool_AstologyUp:
                        Singleton<AstrologyModel>.instance.SetUpgradeEndTime((int)t.getUid(), t.getEndTime());
                        break;
                    case TimerTypeEnum.Ordnance_ApparatusUp:
                        // The apparatus model gets the seconds between the end time and the
                        // client's current time, cut to int, not the end time itself.
                        Singleton<ApparatusModel>.instance.SetUpgradeTime((int)t.getUid(), (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetDataTime(t.getEndTime()), TimeUtil.GetCurrentTimeByClient()));
                        break;
                    case TimerTypeEnum.CastleFire:
                        // The castle burns while that difference is positive, so a notice whose
                        // end time has passed puts the fire out.
                        SetFire(TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetDataTime(t.getEndTime()), TimeUtil.GetCurrentTimeByClient()) > 0);
                        break;
                }
            }
        }

        public void Recv_100_049_CastleExtinguishNoticeRes(GC2GS_100_049_CastleExtinguishNoticeRes _msg)
        {
            // Any other result code leaves the fire as it is.
            if (_msg.getResultCode() == 0)
            {
                SetFire(false);
            }
        }

        private void SetFire(bool _fire)
        {
            // An unchanged state sends no event, so listeners hear only real changes.
            if (Fire == _fire)
            {
                return;
            }
            Fire = _fire;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CITY_FIRE_CALLBACK, _fire);
        }
    }
}
