/*
 * One rune slot; goSelect is the object that marks it as selected.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoRuneItem : _AALBasicUIWndMono
    {
        public GameObject goSelect;
    }
}
