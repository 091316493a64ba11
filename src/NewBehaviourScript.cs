/*
 * Main requests scene index 1, then requests the scene MoreStuff loaded additively.
 */
using System;

using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour {
    public virtual void Main () {
        Application.LoadLevel(1);
        // Additive loading keeps objects already loaded instead of replacing them.
        Application.LoadLevelAdditive("MoreStuff");
    }
}
