/*
 * Loads the battle scene once the logic context has LoadLevel. The first Execute creates a level
 * progress view entity and starts the scene load; later frames refresh that entity until the load
 * callback marks it done. Scene progress is halved so it fills 0 to 0.5 of the bar, leaving the
 * rest for actor loading. After completion, main cameras under a DungeonStage parent are switched
 * off once.
 */
using Entitas;
using SLGGame;
using SLGGame.RefData;

namespace SLGBattle.View
{
    public class LoadLevelViewSystem : IExecuteSystem
    {
        private LogicContext _logic;
        private ViewContext _view;
        /// <summary>
        /// Set once those cameras have been disabled, so the tag search does not repeat every
        /// frame.
        /// </summary>
        private bool _sceneCamera_flag;

        public LoadLevelViewSystem(Contexts _contexts)
        {
            _logic = _contexts.logic;
            _view = _contexts.view;
            _sceneCamera_flag = false;
        }

        private void levelLoadedNotice()
        {
            if (_view.hasLoadLevelProgressView)
            {
                _view.loadLevelProgressView.IsDone = true;
            }
        }

        private void processNotice(float progress)
        {
            if (_view.hasLoadLevelProgressView)
            {
                // Halving maps the scene's 0..1 progress onto 0..0.5.
                _view.loadLevelProgressView.Progress = (float) progress * 0.5f;
            }
        }

        public void LoadScene(int levelId)
        {
            // The progress entity doubles as the guard: while it exists, a further call only logs
            // a warning instead of starting another load.
            if (_view.hasLoadLevelProgressView == false)
            {
                var bgMusicResIndex = new WCGGSceneIndex();
                // Level 0 uses the fixed scene index 4/2; other ids go through the level and
                // chapter tables to the chapter's fight scene.
                if (levelId != 0)
                {
                    var level = LevelDocTable.LevelDocsByKey(levelId);
                    var chapter = ChapterDocTable.ChapterDocsByKey(level.SceneChapterId);
                    bgMusicResIndex.mainId = chapter.SceneFight.Value.MainId;
                    bgMusicResIndex.subId = chapter.SceneFight.Value.SubId;
                }
                else
                {
                    bgMusicResIndex.mainId = 4;
                    bgMusicResIndex.subId = 2;
                }
                // Created before EnterScene so the progress and completion callbacks find the
                // entity.
                var loadProgressView = _view.CreateEntity();
                loadProgressView.AddLoadLevelProgressView(0f, false);
                _NORRADORBasicUIScene<SLGBattleScene>.instance.EnterScene(bgMusicResIndex, levelLoadedNotice, processNotice);
            }
            else
            {
                Services.Debug.LogWarning("场景正在加载中");
            }
        }

        public void UpdateLoadLevelViewProgress()
        {
            if (_view.hasLoadLevelProgressView)
            {
                float progress = _view.loadLevelProgressView.Progress;
                if (_view.loadLevelProgressView.IsDone)
                {
                    if (!_sceneCamera_flag)
                    {
                        var cameras = UnityEngine.GameObject.FindGameObjectsWithTag("MainCamera");
                        foreach (var camera in cameras)
                        {
                            if (camera.transform.parent != null &&
                                camera.transform.parent.gameObject.name.Contains("DungeonStage"))
                            {
                                camera.SetActive(false);
                            }
                        }
                        _sceneCamera_flag = true;
                    }

                    // Once done, progress is forced to 1 whatever the last callback reported.
                    progress = 1f;
                }

                _view.ReplaceLoadLevelProgressView(progress, _view.loadLevelProgressView.IsDone);
            }
        }

        public void Execute()
        {
            if (!_logic.hasLoadLevel)
            {
                return;
            }

            if (_view.hasLoadLevelProgressView == false)
            {
                LoadScene(_logic.loadLevel.LevelId);
            }
            else
            {
                UpdateLoadLevelViewProgress();
            }
        }
    }
}
