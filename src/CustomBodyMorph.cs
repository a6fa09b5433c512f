/*
 * Applies and saves the player's body shape. Start loads the stored fat, muscle and slim weights
 * onto blend shapes 5, 6 and 7. Each slider handler scales its value by 100, applies it and writes
 * it back to the same key.
 */
using UnityEngine;

public class CustomBodyMorph : MonoBehaviour
{
    public GameObject PlayerMesh;

    void Start ()
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("BodyFat"));
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("BodyMuscle"));
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("BodySlim"));
    }
	
    public void FatSlider (float FatFloat)
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, FatFloat * 100);
        PlayerPrefs.SetFloat("BodyFat", FatFloat * 100);
        // Above 50, the heavy normal map BodyNormal4 replaces the stored definition map: a slider
        // value of 0.6 stores 60 and picks BodyNormal4, while 0.4 stores 40 and loads BodyNormal
        // plus the Normals index.
        if (FatFloat * 100 > 50)
        {                       
            Texture tNormalText = Resources.Load("Normals/BodyNormal4") as Texture;
            PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", tNormalText);
        }
        else {
            Texture tNormalText = Resources.Load("Normals/BodyNormal"+PlayerPrefs.GetInt("Normals")) as Texture;
            PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", tNormalText);
        }
    }

    public void MuscleSlider(float MuscleFloat)
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, MuscleFloat * 100);
        PlayerPrefs.SetFloat("BodyMuscle", MuscleFloat * 100);
    }

    public void SlimSlider(float SlimFloat)
    {
        PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, SlimFloat * 100);
        PlayerPrefs.SetFloat("BodySlim", SlimFloat * 100);
    }
}
