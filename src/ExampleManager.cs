/*
 * Empty component: Main has no body and the class holds no state.
 */
using System;
using UnityEngine;


[Serializable]
public class ExampleManager : MonoBehaviour
{

    public virtual void Main()
    {
    }
}
