using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Small helpers on UI objects.
    /// </summary>
    public static class UGUITool
    {
        /// <summary>Lets taps pass through the object for _seconds (stops repeated taps).</summary>
        public static void IgnoreRaycast(Component _target, float _seconds)
        {
            if (null == _target)
            {
                return;
            }
            CanvasGroup group = _target.GetComponent<CanvasGroup>();
            if (null == group)
            {
                group = _target.gameObject.AddComponent<CanvasGroup>();
            }
            group.blocksRaycasts = false;
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
            {
                if (null != group)
                {
                    group.blocksRaycasts = true;
                }
            }), _seconds);
        }
    }
}
