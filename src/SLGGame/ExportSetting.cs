/*
 * Keeps one long value, autoExpandResNum, in local storage under "_export_setting" through the
 * _AALBasicSettingInfo base. setAutoExpandAssetVersion stores a non-zero value and saves it,
 * _makeSettingStr writes it out, and _initSettingStr reads it back from the first '|'-separated
 * field.
 */
using System.Text;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 游戏设置
    /// </summary>
    public class ExportSetting : _AALBasicSettingInfo
    {
        #region Member Fields

        /// <summary>
        /// 本地保存资源名字.
        /// </summary>
        private static string _m_sAIExportPath = "_export_setting";

        /// <summary>
        /// Created lazily by the instance getter on first access.
        /// </summary>
        private static ExportSetting _g_instance;

        private long _m_lAutoExpandResNum;
        #endregion Member Fields

        #region Constructors



        public ExportSetting(string _savePath) : base(_savePath)
        {
            _m_lAutoExpandResNum = 0;
        }

        #endregion Constructors
        #region Properties
        public static ExportSetting instance
        {
            get
            {

                if (_g_instance == null)
                {
                    _g_instance = new ExportSetting(_m_sAIExportPath);
                }
                return _g_instance;
            }
        }


        public long autoExpandResNum
        {
            get
            {
                return _m_lAutoExpandResNum;
            }
        }
        #endregion Properties
        #region Methods
        public const char settingLocalSaveSplit = '|';
        protected override string _makeSettingStr()
        {
            StringBuilder _builder = new StringBuilder();
            // The value is followed by a trailing separator, so 42 is written as "42|"; splitting
            // that gives ["42", ""] and only index 0 is read.
            _builder.Append(this._m_lAutoExpandResNum);
            _builder.Append(settingLocalSaveSplit);
            return _builder.ToString();
        }

        protected override void _initSettingStr(string _infoStr)
        {
            if (string.IsNullOrEmpty(_infoStr))
            {
                return;
            }

            string[] infoList = _infoStr.Split(settingLocalSaveSplit);
            if (infoList.Length > 0)
            {
                // long.Parse throws on a non-numeric first field; it is not caught here.
                _m_lAutoExpandResNum = long.Parse(infoList[0]);
            }


        }


        public void setAutoExpandAssetVersion(long _autoExpandAssetVersion)
        {
            // A zero argument is ignored, so this method cannot reset the stored value to 0.
            if (_autoExpandAssetVersion == 0)
            {
                return;
            }

            _m_lAutoExpandResNum = _autoExpandAssetVersion;
            this.saveSetting();
        }
        #endregion Methods

    }
}
