using UnityEngine;
using FistVR;
using HarmonyLib;

namespace talroZa
{
    /// <summary>
    /// Start and Update are empty, so this component adds no behaviour.
    /// </summary>
    public class jedisosigsOutfit : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

    }
}
