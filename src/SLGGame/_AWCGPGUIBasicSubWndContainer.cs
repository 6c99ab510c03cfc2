/*
 * Declares an abstract generic container that adds no members of its own; its constructor passes
 * the container mono straight to the base class.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// The login screens' list container.
    /// </summary>
    public abstract class _AWCGPGUIBasicSubWndContainer<IM, CM, IW> : _ATALUGUISubWndBasicContainer<IM, CM, IW>
        where IM : _AALBasicUIWndMono
        where CM : _TALUGUIMonoContainerWnd<IM>
        where IW : _ATALBasicUISubWnd<IM>
    {
        protected _AWCGPGUIBasicSubWndContainer(CM _containerMono) : base(_containerMono)
        {
        }
    }
}
