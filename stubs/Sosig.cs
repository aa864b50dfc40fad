// Stand-in for H3VR's FistVR.Sosig: its team (IFF, 0 is the player's) and armor.
namespace FistVR
{
    public class Sosig : UnityEngine.MonoBehaviour
    {
        public int IFF;
        public string Armor;
    }
}
