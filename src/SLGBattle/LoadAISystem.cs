/*
 * Reacts to entities gaining ActorInstance and makes sure an AI entity exists for the attack AI id
 * and the defence AI id of the actor's level record. An id is served from an existing AI entity,
 * from this system's cache of parsed AI, or by reading the text ai_<id> and parsing it with
 * MainAIRef.read. The text comes from a file under the Resources folder or from WCGGame, depending
 * on the global isRefLoadAB setting.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;
using SLGGame;
using System.IO;
using GarvaFen;

namespace SLGBattle
{
    /// <summary>
    /// 载入角色AI
    /// </summary>
    public class LoadAISystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _logic;
        /// <summary>
        /// Parsed AI per AI id, kept for the life of this system. It lets a second request for the
        /// same id create an entity without reading the text again.
        /// </summary>
        Dictionary<int,MainAIRef> MainAIRefDic = new Dictionary<int,MainAIRef>();
        public LoadAISystem(Contexts contexts) :base(contexts.logic)
        {
            _logic = contexts.logic;
            MainAIRefDic.Clear();
        }

        protected override void Execute(List<LogicEntity> entities)
        {
            for (int i = 0; i < entities.Count; i++)
            {
                var _aie = entities[i];
                ActorInstanceComponent _instance = _aie.actorInstance;
                // The AI ids come from the ActorLvl row keyed by the actor's reference id.
                ActorLvl _aiDoc = ActorLvlTable.ActorLvlsByKey(_instance.ActorRef.Id);

                //跟Actor相关的AI。 目前此处是全部预加载了，不符合手机平台的内存要求。
                LoadActorAI(_aiDoc.AiId);
                LoadActorAI(_aiDoc.DefenceAiId);
            }
        }

        protected override bool Filter(LogicEntity entity)
        {
            // Every collected entity is processed.
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            // Collects entities when the ActorInstance component is added.
            return context.CreateCollector(LogicMatcher.ActorInstance.Added());
        }

        private void LoadActorAI(int _aiID)
        {
            // Ids of 0 or less mean the actor has no AI in that slot.
            if (_aiID <= 0)
            {
                return;
            }
          
            // An AI entity for this id already exists, so it is not created again.
            var _entity = _logic.GetEntityWithAI(_aiID);
            if (_entity != null)
            {
                return;
            }

            if (MainAIRefDic.ContainsKey(_aiID))
            {
                // Cached but without an entity: an entity is made from the cached reference and
                // the text is not read again.
                _logic.CreateEntity().AddAI(_aiID, MainAIRefDic[_aiID]);
                return;
            }

            MainAIRef _aiRef = null;
            string _content = string.Empty;
            // For example, id 12 gives the name ai_12, which maps to the file ai_12.txt in the
            // file branch.
            string _fileName = "ai_" + _aiID;
            if (!ALSOGlobalSetting.Instance.isRefLoadAB)
            {
                string _path = UnityEngine.Application.dataPath + "/Resources/Refdata/AI/" + _fileName + ".txt";
                if (!File.Exists(_path))
                {
                    // A missing file is logged and nothing is cached, so the next request for this
                    // id tries the file again.
                    Services.Debug.LogError("ai file not exist" + _aiID + " Error!");
                    return;
                }
                using (StreamReader _sr = new StreamReader(_path))
                {
                    _content = _sr.ReadToEnd();
                    _sr.Close();
                    _sr.Dispose();
                }

                _aiRef = MainAIRef.read(_content, _aiID);
            }
            else
            {
                _content = Singleton<WCGGame>.instance.GetAI(_fileName);
                _aiRef = MainAIRef.read(_content, _aiID);
            }

            if (_aiRef == null)
            {
                // A null parse result is only logged, and the code below still caches it and
                // creates the AI entity.
                Services.Debug.LogError("ai " + _aiID + " is null!");
            }

            MainAIRefDic.Add(_aiID, _aiRef);
            _logic.CreateEntity().AddAI(_aiID, _aiRef);
        }
    }
}
