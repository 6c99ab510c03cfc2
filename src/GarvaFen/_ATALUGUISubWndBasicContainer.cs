using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// A list inside a window: addItemWnd copies the container's hidden item template and wraps the copy
    /// through _createItemWnd; the subclass keeps its items in _m_lItemWndList.
    /// </summary>
    public abstract class _ATALUGUISubWndBasicContainer<IM, CM, IW> : _ATALBasicUISubWnd<CM>
        where IM : _AALBasicUIWndMono
        where CM : _TALUGUIMonoContainerWnd<IM>
        where IW : _ATALBasicUISubWnd<IM>
    {
        protected List<IW> _m_lItemWndList;

        protected _ATALUGUISubWndBasicContainer(CM _containerMono) : base(_containerMono)
        {
            if (null != _containerMono && null != _containerMono.itemTemplate)
            {
                _containerMono.itemTemplate.gameObject.SetActive(false);
            }
        }

        protected abstract IW _createItemWnd(IM _itemMono);

        /// <summary>A new hidden item, or null when the container has no template.</summary>
        public IW addItemWnd()
        {
            if (null == wnd || null == wnd.itemTemplate)
            {
                return null;
            }
            IM template = wnd.itemTemplate;
            IM mono = UnityEngine.Object.Instantiate<IM>(template);
            mono.transform.SetParent(null != template.transform.parent ? template.transform.parent : wnd.transform, false);
            mono.name = template.name;
            mono.gameObject.SetActive(false);
            return _createItemWnd(mono);
        }
    }
}
