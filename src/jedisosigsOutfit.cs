using UnityEngine;
using FistVR;
using UnityEngine.Networking;
using IODiskFilesystem;
using UnityEngine.Audio;
using MeatKit;
using Valve.VR.Extras;
using HarmonyLib;

namespace talroZa
{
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
