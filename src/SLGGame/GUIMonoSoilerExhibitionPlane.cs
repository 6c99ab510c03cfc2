/*
 * Passes calls on to every entry in SoilerExhibitionItem: ShowSoilerExhibitionItem gives all of
 * them the same soldier ID, and SetAnimChage gives them the same animation index.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class GUIMonoSoilerExhibitionPlane : MonoBehaviour
    {
        public void ShowSoilerExhibitionItem(int _soilderID)
        {
            for (int i = 0; i < SoilerExhibitionItem.Count; i++)
            {
                SoilerExhibitionItem[i].InitSoilderInfo(_soilderID);
            }
        }

        public void SetAnimChage(int _index)
        {
            for (int i = 0; i < SoilerExhibitionItem.Count; i++)
            {
                SoilerExhibitionItem[i].SetAnimChage(_index);
            }


        }
    }
}
