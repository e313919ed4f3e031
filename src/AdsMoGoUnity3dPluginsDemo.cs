/*
 * Holds two button textures assigned in the Inspector. Start and Update do nothing.
 */
using UnityEngine;


public class AdsMoGoUnity3dPluginsDemo : MonoBehaviour
{
    public Texture Button0;
    public Texture Button1;

    void Start()
    {

    }

    void Update()
    {
    }
}
