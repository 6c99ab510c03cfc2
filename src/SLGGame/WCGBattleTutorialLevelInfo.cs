namespace SLGGame
{
    /// <summary>
    /// What a tutorial shows: the prefab that carries its steps, and for a step that leads on,
    /// the UI path to point at and the effect a click on it runs. Read from
    /// "&lt;tutorial_info&gt;&lt;asset_path&gt;..&lt;/asset_path&gt;&lt;asset_name&gt;..&lt;/asset_name&gt;&lt;click_event&gt;..&lt;/click_event&gt;&lt;/tutorial_info&gt;";
    /// an empty info uses the common tutorial window.
    /// </summary>
    public class WCGBattleTutorialLevelInfo
    {
        public const string DefaultAssetPath = "ui/ui_game";
        public const string DefaultAssetName = "Win_Tutorial";

        public string assetPath = DefaultAssetPath;
        public string assetName = DefaultAssetName;
        public string detailPath = string.Empty;
        public string clickEvent = string.Empty;

        public static WCGBattleTutorialLevelInfo readInfo(string _str, string _tag, string _detailPath, string _clickEvent)
        {
            WCGBattleTutorialLevelInfo info = new WCGBattleTutorialLevelInfo();
            string body = WCGTutorialConditionGroupObj.readTag(_str, _tag);
            string path = WCGTutorialConditionGroupObj.readTag(body, "asset_path");
            string name = WCGTutorialConditionGroupObj.readTag(body, "asset_name");
            if (!string.IsNullOrEmpty(path))
            {
                info.assetPath = path;
            }
            if (!string.IsNullOrEmpty(name))
            {
                info.assetName = name;
            }
            info.detailPath = _detailPath ?? string.Empty;
            // A tutorial row (no edge) may name its step's click effects itself.
            info.clickEvent = string.IsNullOrEmpty(_clickEvent) ? WCGTutorialConditionGroupObj.readTag(body, "click_event") ?? string.Empty : _clickEvent;
            return info;
        }
    }
}
