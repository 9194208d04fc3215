// Stand-in for the minimap asset's item: no minimap is drawn; whether the item's icon is hidden is
// kept as state.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
	public bool isIconHidden { get; private set; }

	public void HideItem () { isIconHidden = true; }
}
