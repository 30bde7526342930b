/*
 * Holds terrain detail, tree distance and level-of-detail values, plus a flag marking that the
 * scene was initialized.
 */
using UnityEngine;

public class SceneSettings
{
    public bool sceneInitialized;
    public float detailObjectDistance;
    public float detailObjectDensity;
    public float treeDistance;
    public float nearTerrainPixelError;
    public float terrainTreesBillboardStart;
    public int maxMeshTrees;
    public int heightmapMaximumLOD;
}
