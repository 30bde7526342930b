/*
 * Holds size and emission ranges as plain min and max float pairs.
 */
using UnityEngine;


class AmbientParticleSettings
{
    public float minSize;
    public float maxSize;
    public float minEmission;
    public float maxEmission;
}
